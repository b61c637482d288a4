/*
 * Two WPF user controls edit the settings of one numbered digital output and one numbered digital
 * input. Each builds device value ids from its sequence number and registers its text boxes and
 * combo boxes with a UIDeviceValuesContainerHelper. The helper pushes incoming device values into
 * those controls through ProcessUpdatedValues. It also reports user edits, which each control
 * re-raises as its own DeviceValuesChanged event. The output control also shows or hides its
 * timing fields from the chosen relay function. The input control can open a modal template window
 * whose changes are forwarded through the same event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for DigitalOutput.xaml
    /// </summary>
    public partial class DigitalOutput : UserControl, IUIDeviceValuesContainer
    {
        #region Private member variables

        /// <summary>
        /// Owns the mapping between the registered UI controls and their device values; the
        /// constructor creates it before any registration.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private int m_sequenceNumber;
        /// <summary>
        /// Starts true; the constructor sets it false only when Is844017EnableParams holds, and it
        /// is then passed with the function combo box registration.
        /// </summary>
        private bool m_CompatibilityRequired = true;
        private EnumValueWithRawValue m_OFFDelayValue;
        /// <summary>
        /// Values kept out of the relay function combo box; stays null when compatibility is not
        /// required.
        /// </summary>
        private EnumValueWithRawValue[] m_notAllowedValues;

        #endregion

        #region Public constructors

        public DigitalOutput( IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            this.InitializeComponent();

            this.m_sequenceNumber = sequenceNumber;

            //Initialize header text
            this.m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Output");

            // The config flag picks the mode: when set, the full ConstantTimed list is offered;
            // otherwise Delay_OFF is built as an enum/raw pair and listed as not allowed.
            if (ConfigVersion.Is844017EnableParams)
            {
                this.m_CompatibilityRequired = false;
            }
            else
            {
                //Setup Off-Delay value to be removed
                this.m_OFFDelayValue = new EnumValueWithRawValue();
                this.m_OFFDelayValue.EnumValue = ConstantTimed.Delay_OFF;
                this.m_OFFDelayValue.RawValue = (int)ConstantTimed.Delay_OFF;
                this.m_notAllowedValues = new EnumValueWithRawValue[] { this.m_OFFDelayValue };
                this.m_CompatibilityRequired = true;
            }


            // The helper must exist and its event must be forwarded before the controls are
            // registered, so edits are reported with this control as sender.
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Each id name is built from the sequence number, e.g. sequenceNumber 2 gives
            // "DigitalOutput2Label", which EnumHelper.Parse turns into a DeviceValueId.
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_NameTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Label", sequenceNumber)), DeviceValueVirtualDataType.String20);
            this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_RelayNoNcComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}_NO_NC", sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(NoNc));
            this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_RelayFunctionComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Function", sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(ConstantTimed), m_CompatibilityRequired, m_notAllowedValues);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_RunInSecTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}CloseTime", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_DelayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Delay", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
        }

        #endregion

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Starts with an empty delegate so raising it needs no null check even with no
        /// subscribers.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Passes the incoming values to the helper, which updates whichever registered controls
        /// they concern.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            this.m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion

        private void m_RelayFunctionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if(m_RelayFunctionComboBox.SelectedItem != null)
                {
                    // The item Tag is unboxed as ushort, then widened to int for the
                    // Enum.IsDefined check; a raw value that is not a defined ConstantTimed member
                    // changes nothing.
                    ushort selectedValue = (ushort)((ComboBoxItem)m_RelayFunctionComboBox.SelectedItem).Tag;
                    bool isDefined = Enum.IsDefined(typeof(ConstantTimed), (int)selectedValue);

                    if (isDefined)
                    {
                        // Constant hides the close/off-delay panel; Timed and Delay_OFF both show
                        // it and differ only in the label over the seconds box.
                        switch ((ConstantTimed)selectedValue)
                        {
                            case ConstantTimed.Constant:
                                {
                                    this.m_Close_OFFDelayStack.Visibility = Visibility.Collapsed;
                                    break;
                                }
                            case ConstantTimed.Timed:
                                {
                                    this.m_Close_OFFDelayStack.Visibility = Visibility.Visible;
                                    this.m_RunInSeclb.Content = CompanyNameOEM.OEMLanguageString("Close_Time_In_Seconds_Label");
                                    break;
                                }
                            case ConstantTimed.Delay_OFF:
                                {
                                    this.m_Close_OFFDelayStack.Visibility = Visibility.Visible;
                                    this.m_RunInSeclb.Content = CompanyNameOEM.OEMLanguageString("Global_Delay_OFF_Seconds");                                
                                    break;
                                }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Errors here are only logged, so a bad item leaves the panel in its previous
                // state rather than breaking the UI.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualAnalogInput and func. m_FunctionTypeValues_SelectionChanged()", err.Message);
            }
        }

        //************ -----  Action to show ? tooltip with option params and description
        #region Help handler
        void Help_Click(object sender, RoutedEventArgs e)
        {
            // The clicked Hyperlink's Tag holds the help topic key that is passed to the help
            // viewer.
            string uc = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(uc);
        }
        #endregion
    }

    public partial class DigitalInput : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Private member variables

        /// <summary>
        /// Contains references to UI object (TextBox, ListBox, CheckBox etc),
        /// so it can update it UI when device values changes and also detect when
        /// when user changes values of UI objects.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Kept so the template window opened later gets the same supplier, sequence number and
        /// company settings.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        private int m_SequenceNumber, m_LanguageSelectedRawValue;

        #endregion

        #region Public constructors

        public DigitalInput(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber, CompanyNameOEM companySettings)
        {
            // Filled only on the template-mode path below: the raw language value and its
            // LanguagesAQV enum form.
            object languageRawValueObj, languageLabelAndAcronymParam;

            //Loads WPF UI component
            this.InitializeComponent();

            //Initialize header text and variables
            this.m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input") + " " + sequenceNumber;
            this.m_SequenceNumber = sequenceNumber;
            this.m_DeviceValueSupplier = deviceValueSupplier;
            this.m_CompanySettings = companySettings;

            // Template mode needs all three conditions; then the header gets the current language
            // appended, e.g. "<Digital Input> 3 <language text>_<enum name>". If the device value
            // is null or not an integer, the header keeps its plain text and the button stays
            // visible.
            if ((CompanyNameOEM.OEMIxrozoModeIsActive) &&
                (ConfigVersion.DeviceTypeConnected == DeviceType.Connect && ConfigVersion.Is844008EnableParams))
            {
                languageRawValueObj = this.m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                if (languageRawValueObj != null)
                    if (int.TryParse(languageRawValueObj.ToString(), out this.m_LanguageSelectedRawValue))
                    {
                        // The parsed integer is turned back into a string so Enum.Parse can map it
                        // to a LanguagesAQV member by its numeric value.
                        languageLabelAndAcronymParam = Enum.Parse(typeof(Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT.LanguagesAQV), this.m_LanguageSelectedRawValue.ToString());
                        this.m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input") + " " + sequenceNumber + " " +
                             EnumResolver.GetUIText((Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT.LanguagesAQV)languageLabelAndAcronymParam) +
                             "_" + languageLabelAndAcronymParam.ToString();
                    }
            }
            else //Hide the SignalAquaTemplate Button
            {
                // Outside template mode the template button is hidden, so m_AqTempaleBtn_Click can
                // only run in that mode.
                this.m_AqTempaleBtn.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Non-Dorderex OEMs get their label texts replaced from the OEM language strings;
            // Dorderex keeps the texts set in XAML.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                //Initialized constrols outside xaml
                LocalLanguageResource_Initialized();
            }

            // Same setup order as DigitalOutput: create the helper, forward its event, then
            // register the name, delay, NO/NC and call-on-alarm values.
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_NameTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}Label", sequenceNumber)), DeviceValueVirtualDataType.String20);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_DelayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}Delay", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
            this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_RelayNoNcComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}_NO_NC", sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(NoNc));
            this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_AlarmYesNoComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}CallIfAlarm", sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));
        }

        #endregion

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Initialized with an empty delegate so it can always be raised safely.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            this.m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion

        #region IUICompanyLanguages Members

        /// <summary>
        /// Each label is set from the OEM language string; if any lookup fails, the error is logged
        /// and the labels set before it keep their new text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                this.m_Signal_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
                this.m_Relay_Function_Label.Header = CompanyNameOEM.OEMLanguageString("Relay_Function_Label");
                this.m_NO_NC_Label.Content = CompanyNameOEM.OEMLanguageString("NO_NC_Label");
                this.m_Delay_In_Seconds.Content = CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds");
                this.m_Alarm_Label.Header = CompanyNameOEM.OEMLanguageString("Global_Alarm");
                this.m_Alarm_Call_Question.Content = CompanyNameOEM.OEMLanguageString("Global_CallOnAlarm");
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DigitalInput and func. LocalLanguageResource_Initialized()", err.Message);
            }
        }

        #endregion

        //************ -----  Action to show ? tooltip with option params and description
        #region Help handler
        void Help_Click(object sender, RoutedEventArgs e)
        {
            string uc = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(uc);
        }

        /// <summary>
        /// Same as Help_Click, but opens the topic at a fixed sub-topic id.
        /// </summary>
        void Help_Click1(object sender, RoutedEventArgs e)
        {
            string uc = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            string subTopicHelp = "1311220700";
            MyHelp.GetHelp(uc, subTopicHelp);
        }
        #endregion


        private void m_AqTempaleBtn_Click(object sender, RoutedEventArgs e)
        {
            Connect.DeviceValueEnums.SignalTypeOptionGral typeSignal = DeviceValueEnums.SignalTypeOptionGral.Digital_Input_Acronym;
            // The window edits the alarm template for this input; its changes are re-raised as
            // this control's DeviceValuesChanged, so the parent sees them like any other edit.
            IxrozoTemplates.IxrozoAlarmCodeData aqWinAlarm = new IxrozoTemplates.IxrozoAlarmCodeData(m_DeviceValueSupplier, m_SequenceNumber, typeSignal, m_CompanySettings, false);
            aqWinAlarm.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);

            aqWinAlarm.Topmost = true;
            aqWinAlarm.BringIntoView();
            aqWinAlarm.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // ShowDialog blocks until the window closes, and Topmost plus center-screen placement
            // keep it in front of the main window.
            aqWinAlarm.ShowDialog();
        }
    }
}
