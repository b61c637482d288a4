/*
 * A WPF user control for setting how many SmartRun VFD entries exist, from zero to three, and for
 * showing one SmartRunVFDitem per entry in three fixed panels. The constructor reads the current
 * count from the device value supplier and registers the count combo box through
 * UIDeviceValuesContainerHelper. It then builds the items with ShowWindow, which runs again
 * whenever the combo selection changes. Change events from the helper and from every item are
 * re-raised as this control's DeviceValuesChanged with this as sender. Incoming updates in
 * ProcessUpdatedValues fan out to the helper and to each item.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;


namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for SmartRunVFD.xaml
    /// </summary>
    public partial class SmartRunVFD : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Top value offered by the count combo box; ShowWindow separately accepts only 1 to 3, one
        /// per panel.
        /// </summary>
        const ushort m_maxSmartRunVFDAmount = 3;
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        VirtualDevice m_VirtualDevice;
        IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Stays 0 if reading or parsing the device value throws, in which case ShowWindow builds
        /// no items.
        /// </summary>
        ushort m_SmartrunVFDAmount = 0;
        /// <summary>
        /// Serialises the panel rebuild done on a selection change.
        /// </summary>
        private object m_VMLockObj = new object();
        int m_LanguageSelectedRawValue;
        private CompanyNameOEM m_CompanySettings;

        /// <summary>
        /// Starts with an empty handler so it can be raised even when nothing has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public SmartRunVFD(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            try
            {
                m_DeviceValueSupplier = deviceValueSupplier;
                // The value is converted through its string form. A non-numeric value, or one
                // outside the ushort range, throws and skips the rest of this block, leaving
                // m_VirtualDevice null and RebuildTree untouched.
                m_SmartrunVFDAmount = ushort.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.SmartRunVFDAmount).ToString());
                // Assumes the supplier is a VirtualDevice; any other type throws
                // InvalidCastException, which is logged below.
                m_VirtualDevice = (VirtualDevice)deviceValueSupplier;
                m_VirtualDevice.RebuildTree = false;

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunVFD and func. SmartRunVFD()", ex.Message);
            }
            // Load the strings and translations
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            m_CompanySettings = companySettings;

            // Get the relevant title of the SmarRunVFD screen
            if (CompanyNameOEM.OEMIxrozoModeIsActive && ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                // The raw template value goes through int.TryParse, then Enum.Parse of its numeric
                // string. The title becomes the caption, a space, the UI text, an underscore and
                // the member name, so a parsed value of 2 yields "<caption> <UI text for member
                // 2>_<name of member 2>".
                object val = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                if (val != null)
                {
                    if (int.TryParse(val.ToString(), out m_LanguageSelectedRawValue))
                    {
                        Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT.LanguagesAQV eLang = (Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT.LanguagesAQV)Enum.Parse(typeof(Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                        m_SmartrunVFDSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Smartrun_VFD") + " " + EnumResolver.GetUIText(eLang) + "_" + eLang.ToString();
                    }
                }
            }


            // Created after the title is set; its events are forwarded with this control as
            // sender.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea); ;

            //****** Number Of VFD Smartrun *****************//

            m_ContainerHelper.RegisterNumericSelectionComboBox(
                                                               m_Register_SmartrunVFD_NumberOfComboBox,
                                                               0,
                                                               m_maxSmartRunVFDAmount,
                                                               DeviceValueId.SmartRunVFDAmount,
                                                               DeviceValueVirtualDataType.UInt16
                                                              );

            // The first build uses the count read at construction.
            ShowWindow(m_SmartrunVFDAmount);

        }



        /// <summary>
        /// Show the smartrun VFD window
        /// </summary>
        /// <param name="smartrunAlarms"></param>
        public void ShowWindow( ushort smartrunAlarms)
        {
            
            try
            {
                // Re-enables and empties all three panels first, so repeated calls replace items
                // rather than stacking them.
                m_SmartrunVFD1.IsEnabled = m_SmartrunVFD2.IsEnabled = m_SmartrunVFD3.IsEnabled = true;
                m_SmartrunVFD1.Children.RemoveRange(0, m_SmartrunVFD1.Children.Count);
                m_SmartrunVFD2.Children.RemoveRange(0, m_SmartrunVFD2.Children.Count);
                m_SmartrunVFD3.Children.RemoveRange(0, m_SmartrunVFD3.Children.Count);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunVFD and func. ShowWindow()", ex.Message);
            }
            // A count outside 1 to 3, including 0, leaves every panel empty. With a count of 2,
            // item 1 goes to panel 1 and item 2 to panel 2, and panel 3 stays empty.
            if (smartrunAlarms > 0 && smartrunAlarms <= 3)
            {
                for (int i = 1; i <= smartrunAlarms; i++)
                {
                    SmartRunVFDitem m_SmartRunItem = new SmartRunVFDitem( m_DeviceValueSupplier, i, m_CompanySettings);
                    // Each new item's changes are re-raised with this control as sender.
                    m_SmartRunItem.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                    switch (i)
                    {
                        case 1:
                            m_SmartrunVFD1.Children.Add(m_SmartRunItem);
                            // The horizontal scroll bar is hidden after item 1 and shown once item
                            // 2 is added; case 3 leaves it visible.
                            m_SmartrunVFDDataSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
                            break;
                        case 2:
                            m_SmartrunVFD2.Children.Add(m_SmartRunItem);
                            m_SmartrunVFDDataSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                            break;
                        case 3:
                            m_SmartrunVFD3.Children.Add(m_SmartRunItem);
                            break;
                    }

                }
            }
        }


        private void m_Register_SmartrunVFD_NumberOfComboBox_SelectionChanged(object sender1, SelectionChangedEventArgs e1)
        {
            ushort selectedAmount;
            try
            {
                lock (m_VMLockObj)
                {
                    // The selected item's Tag is unboxed directly as ushort. A null selection, or
                    // a Tag of another type, throws; the exception is logged and the panels stay
                    // as they were.
                    selectedAmount = (ushort)((ComboBoxItem)m_Register_SmartrunVFD_NumberOfComboBox.SelectedItem).Tag;

                    ShowWindow(selectedAmount);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunVFD and func. m_Register_SmartrunVFD_NumberOfComboBox_SelectionChanged()", ex.Message);
            }
        }
        #region IUIDeviceValuesContainer Members

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper is updated first, then each item in panel order. Every panel child is
            // cast to IUIDeviceValuesContainer, so a child of another type would throw here
            // without being caught.
            m_ContainerHelper.ProcessUpdatedValues(values);
            IUIDeviceValuesContainer m_IUIDeviceContainter;
            foreach (object tab in m_SmartrunVFD1.Children)
            {
                m_IUIDeviceContainter = (IUIDeviceValuesContainer)tab;
                m_IUIDeviceContainter.ProcessUpdatedValues(values);
            }
            foreach (object tab in m_SmartrunVFD2.Children)
            {
                m_IUIDeviceContainter = (IUIDeviceValuesContainer)tab;
                m_IUIDeviceContainter.ProcessUpdatedValues(values);
            }
            foreach (object tab in m_SmartrunVFD3.Children)
            {
                m_IUIDeviceContainter = (IUIDeviceValuesContainer)tab;
                m_IUIDeviceContainter.ProcessUpdatedValues(values);
            }
        }

        #endregion


        #region IUICompanyLanguages Members

        /// <summary>
        /// The title set here is overwritten in the constructor when the Ixrozo language suffix
        /// applies.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A failed lookup is logged; labels after it keep their XAML content.
            try
            {
                // Context name = SmartRunVFD
                m_SmartrunVFDSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Smartrun_VFD");
                m_Register_SmartrunVFD_NumberOf_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Smartrun_VFD_NumberOf");
               

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunVFD and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        #endregion

        // Open this screen help
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Same Tag-based help lookup as in the settings window: the hyperlink's Tag supplies
            // the topic key.
            string MyTag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(MyTag);
        }
    }
}
