namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC
{
    using System;
    using System.Collections.Generic;

    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.Common.Permission;
    using Dorderex.InstrumentLink.Common.Reflection;
    using Dorderex.InstrumentLink.Devices;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.HelpFile;

    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC;
    using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
    using Dorderex.InstrumentLink.Common.RegisterFormat;

    public partial class IxrozoMCCData : Window, IUICompanyLanguages, IUIDeviceValuesContainer
    {
        #region Constants

        /// <summary>
        /// Minimum menu value.
        /// </summary>
        private const ushort minMenu = 0;

        /// <summary>
        /// Maximum menu value.
        /// </summary>
        private const ushort maxMenu = 15;

        #endregion

        #region Fields

        /// <summary>
        /// Display value container for update of display values.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Contains data type
        /// </summary>
        private IxrozoMCCDataType? m_dataType;

        /// <summary>
        /// Instance of connected devices.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;

        private CompanyNameOEM m_CompanySettings;

        /// <summary>
        /// Position of data. Base 1.
        /// </summary>
        private int m_MCCPos;

        /// <summary>
        /// Minimum value of menu.
        /// </summary>
        private ushort m_MinMenuCurrent;

        /// <summary>
        /// Maximum value of menu.
        /// </summary>
        private ushort m_MaxMenuCurrent;

        #endregion

        #region Events

        /// <summary>
        /// Event for when device values changes.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="IxrozoMCCData"/> class.
        /// </summary>
        /// <param name="deviceValueSupplier">
        /// The device value supplier.
        /// </param>
        /// <param name="pos">
        /// The position of data. Base 1.
        /// </param>
        public IxrozoMCCData(IDeviceValueSupplier deviceValueSupplier, int pos, CompanyNameOEM companySettings)
        {
            // InitializeComponent must run first, because every step below uses controls named in
            // the XAML.
            this.InitializeComponent();

            // Fields
            this.m_DeviceValueSupplier = deviceValueSupplier;
            // The position is kept so that ShowMenu can pass it to each new Menu.
            this.m_MCCPos = pos;
            // The header reads as the data title, then the setup word, then the base-1 position.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MCC") + " : " +  CompanyNameOEM.OEMLanguageString(LanguageKeys.Global_Setup.ToString()) + " " + pos;

            // Test if OEM uses old desgin resource
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) LocalLanguageResource_Initialized();

            // Check what kind of controls should be visiable and for what data type.
            try
            {
                // The device value id is built by name from the base-1 position, e.g. pos 3 gives
                // "MCCData3". If parsing or reading fails, the catch below logs it and m_dataType
                // stays null.
                object val = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}", pos)));

                uint registerValue;
                if (val != null && uint.TryParse(val.ToString(), out registerValue))
                {
                    ushort result = IxrozoMCCFormat.DataFormatVal16(registerValue);

                    // Only values that are members of IxrozoMCCDataType are kept. Any other
                    // value leaves m_dataType null, so no holder is collapsed and the numeric
                    // min/default/max fields are registered below.
                    bool isDefined = Enum.IsDefined(typeof(IxrozoMCCDataType), (int)result);

                    if (isDefined)
                    {
                        this.m_dataType = (IxrozoMCCDataType)result;
                    }
                }

                // A null type means the register was unreadable or undefined. In that case every
                // holder stays visible.
                if (this.m_dataType.HasValue)
                {
                    // There is no default branch. A defined type that is not listed here keeps all
                    // three holders visible.
                    switch (m_dataType)
                    {
                        case IxrozoMCCDataType.Float_numberDecimals_0:
                        case IxrozoMCCDataType.Integer_U16_U32:
                        case IxrozoMCCDataType.Float_numberDecimals_1:
                        case IxrozoMCCDataType.Float_numberDecimals_2:
                        case IxrozoMCCDataType.Float_numberDecimals_3:
                        case IxrozoMCCDataType.Float_numberDecimals_4:
                        case IxrozoMCCDataType.Integer:
                        case IxrozoMCCDataType.IntegerTime:
                        case IxrozoMCCDataType.IntegerTime60:
                            // Number types show only the min/default/max value group.
                            this.HolderBinType.Visibility = this.HolderMenuType.Visibility = Visibility.Collapsed;
                            break;

                        case IxrozoMCCDataType.IntegerBin:
                            // Bit types show only the default numeric value and bit count group.
                            this.HolderNumberType.Visibility = this.HolderMenuType.Visibility = Visibility.Collapsed;
                            break;

                        case IxrozoMCCDataType.IntegerMenu:
                            // Menu types show only the menu range group. The menu list itself is
                            // made visible further down.
                            this.HolderBinType.Visibility = this.HolderNumberType.Visibility = Visibility.Collapsed;
                            break;
                        case IxrozoMCCDataType.Text:
                        case IxrozoMCCDataType.Group:
                            // Text and group entries show none of the typed groups, only the alarm
                            // text and description.
                            this.HolderBinType.Visibility = this.HolderNumberType.Visibility = this.HolderMenuType.Visibility = Visibility.Collapsed;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and construction continues, so the window still opens with
                // whatever holders are visible.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoMCCData and func. IxrozoMCCData()", ex.Message);
            }

            // Register devices for text box controls
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Helper events are re-raised with this window as sender, so subscribers only need to
            // listen to the window.
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            // These four bindings are registered for every data type, even when their holder is
            // collapsed.
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_CentralSystemlarmTexBox, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}CentralSystemAlarm", pos)), DeviceValueVirtualDataType.String40, UserRights.ReadAndWrite);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(DefaultNumericValue, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}DefaultNumeric", pos)), DeviceValueVirtualDataType.UInt16, UserRights.ReadAndWrite);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AmountOfBits, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}AmoutBits", pos)), DeviceValueVirtualDataType.UInt16, UserRights.ReadAndWrite);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DescriptionBox, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}Description", pos)), DeviceValueVirtualDataType.String255, UserRights.ReadAndWrite);

            //// If display data is of menu type
            if (this.m_dataType == IxrozoMCCDataType.IntegerMenu)
            {
                // The class name is needed because the locals minMenu and maxMenu declared below
                // hide the constants. These three boxes are limited to the range 0 to 15.
                this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_MinMenuValue, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}MenuMinValue", pos)), DeviceValueVirtualDataType.UInt16, IxrozoMCCData.minMenu, IxrozoMCCData.maxMenu);
                this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_DefaultMenuValue, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}MenuDefaultValue", pos)), DeviceValueVirtualDataType.UInt16, IxrozoMCCData.minMenu, IxrozoMCCData.maxMenu);
                this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_MaxMenuValue, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}MenuMaxValue", pos)), DeviceValueVirtualDataType.UInt16, IxrozoMCCData.minMenu, IxrozoMCCData.maxMenu);
                this.m_Menus.Visibility = Visibility.Visible;

                object min = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}MenuMinValue", pos)));
                object max = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}MenuMaxValue", pos)));
                // TryParse sets these to 0 on failure, so an unreadable or null value counts as 0
                // in the range check below. The matching field keeps its earlier value.
                ushort minMenu = 0;
                ushort maxMenu = 0;
                if (min != null && ushort.TryParse(min.ToString(), out minMenu)) this.m_MinMenuCurrent = minMenu;
                if (max != null && ushort.TryParse(max.ToString(), out maxMenu)) this.m_MaxMenuCurrent = maxMenu;

                // Verify that max is larger then min
                if (minMenu < maxMenu) this.ShowMenu(minMenu, maxMenu);
                else this.ShowMenu(0, maxMenu);
            }
            else
            {
                // Non-menu types, including an unknown or null type, bind min/default/max as
                // 32-bit floats.
                this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_MinValue, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}MinValue", pos)), DeviceValueVirtualDataType.F32, UserRights.ReadAndWrite);
                this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_DefaultValue, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}DefaultValue", pos)), DeviceValueVirtualDataType.F32, UserRights.ReadAndWrite);
                this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_MaxValue, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}MaxValue", pos)), DeviceValueVirtualDataType.F32, UserRights.ReadAndWrite);
            }
        }

        /// <summary>
        /// Shows the menu based on minimum and maximum value.
        /// .
        /// </summary>
        /// <param name="min">
        /// The minimum value.
        /// </param>
        /// <param name="max">
        /// The maximum value.
        /// </param>
        private void ShowMenu(ushort min, ushort max)
        {
            // Removeing menu if any
            if (this.m_Menus.Children.Count > 0) this.m_Menus.Children.RemoveAt(0);

            // Creating new menu with paramters as start and end.
            this.m_Menus.Children.Clear();
            // The menu gets the same supplier and base-1 position as this window, so it reads and
            // writes the same data point's values.
            Menu menu = new Menu(this.m_DeviceValueSupplier, this.m_MCCPos, min, max);
            // Menu events are re-raised with this window as sender, so listeners of this window
            // also see changes made inside the menu.
            menu.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            this.m_Menus.Children.Add(menu);
        }



        #endregion

        #region XAML event handlers

        /// <summary>
        /// The event handler for when the min value text box has lost focus.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void m_MinMenuValue_Label_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                ushort menuMin;
                // TryParse rejects empty text, signs, fractions and values above 65535, so the
                // menu is left unchanged for those inputs.
                if (this.m_MinMenuValue.Text != null && ushort.TryParse(this.m_MinMenuValue.Text, out menuMin))
                {
                    // Removeing menu if any
                    if (this.m_Menus.Children.Count > 0) this.m_Menus.Children.RemoveAt(0);

                    // Setting new values to General values and updating menus
                    this.m_MinMenuCurrent = menuMin;
                    // A min above the stored max restarts the menu at 0. For example, min 7 with
                    // max 4 gives ShowMenu(0, 4). The field still stores 7, so a later max of 10
                    // gives ShowMenu(7, 10).
                    if (menuMin > this.m_MaxMenuCurrent) this.ShowMenu(0, this.m_MaxMenuCurrent);
                    else this.ShowMenu(menuMin, this.m_MaxMenuCurrent);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Menu and func. m_MinMenuValue_Label_LostFocus()", ex.Message);
            }
        }

        /// <summary>
        /// The event handler for when the max value text box has lost focus.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void m_MaxMenuValue_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                ushort menuMax;
                // The same parse rules as the min box apply. A rejected value leaves
                // m_MaxMenuCurrent and the shown menu as they were.
                if (this.m_MaxMenuValue.Text != null && ushort.TryParse(this.m_MaxMenuValue.Text, out menuMax))
                {
                    // Removeing menu if any
                    if (this.m_Menus.Children.Count > 0) this.m_Menus.Children.RemoveAt(0);

                    // Setting new values to General values and updating menus
                    this.m_MaxMenuCurrent = menuMax;
                    // This mirrors the min handler. With stored min 7, a max of 4 gives
                    // ShowMenu(0, 4) and a max of 12 gives ShowMenu(7, 12).
                    if (this.m_MinMenuCurrent > menuMax) this.ShowMenu(0, menuMax);
                    else this.ShowMenu(this.m_MinMenuCurrent, menuMax);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Menu and func. m_MaxMenuValue_LostFocus()", ex.Message);
            }
        }

        /// <summary>
        /// The event handler for when the close button has been clicked.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Processes the updated values.
        /// </summary>
        /// <param name="values">
        /// The values.
        /// </param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The window's own text boxes are updated first, then each menu gets the same
            // dictionary.
            this.m_ContainerHelper.ProcessUpdatedValues(values);

            // Every child of m_Menus is cast to IUIDeviceValuesContainer. Only Menu instances are
            // ever added, so each child must keep implementing that interface.
            foreach (IUIDeviceValuesContainer c in this.m_Menus.Children)
            {
                c.ProcessUpdatedValues(values);
            }
        }

        #endregion

        #region Language

        /// <summary>
        /// Language has been Initialized.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Labels keep their XAML text unless this runs. The constructor calls it only for
                // OEM companies other than Dorderex.
                this.m_CentralSystemlarmText_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Central_System");
                this.m_MinValue_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MinValue");
                this.m_DefaultValue_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_DefaultValue");
                this.m_MaxValue_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MaxValue");
                this.m_DefaultNumericValue_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_DefaultNumericValue");
                this.AmountOfBits_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_AmountBits");
                this.m_Description_Label.Content = CompanyNameOEM.OEMLanguageString(LanguageKeys.Global_Description.ToString());
                this.m_Btn_Close.Content = CompanyNameOEM.OEMLanguageString(LanguageKeys.Global_Close.ToString());
            }
            catch (Exception ex)
            {
                // A missing language entry is only logged. Labels set before the failure keep
                // their new text.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoMCCData and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        #endregion

        #region Help

        /// <summary>
        /// The event handler for when Help click has been clicked.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink whose Tag is set. The XAML sets the tag
            // "IxrozoMCCData" as the help token.
            string helpToken = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpToken);
        }

        #endregion
    }
}
