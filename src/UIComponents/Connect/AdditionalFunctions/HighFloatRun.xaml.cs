/*
 * A WPF control for editing the high float run settings of one pump control on a device. The
 * constructor picks a device value id prefix from the pump control number. It then registers the
 * combo boxes and text boxes with a container helper, hosts a signal picker and a label
 * configuration item, and re-raises each one's DeviceValuesChanged as its own.
 * ProcessUpdatedValues passes incoming values to the helper, the signal picker and every child of
 * the label stack. LocalLanguageResource_Initialized fills the captions with localized texts.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.AdditionalFunctions
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using Dorderex.InstrumentLink.Devices;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
    using Dorderex.InstrumentLink.Common.Reflection;
    using Dorderex.InstrumentLink.HelpFile;
    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.UIComponents.GeneralLabels;
    using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;

    /// <summary>
    /// Interaction logic for HighFloatRun.xaml
    /// </summary>
    public partial class HighFloatRun : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private VirtualDevice m_VirtualDevice;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IUIDeviceValuesContainer m_OutputSignalContainer;
        /// <summary>
        /// Filled by TryParse only when OEM mode is active and the current language value parses as
        /// an integer; otherwise it stays 0.
        /// </summary>
        private int m_LanguageSelectedRawValue;

        public HighFloatRun(IDeviceValueSupplier deviceValueSupplier, PumpControlNumber pcNumber, CompanyNameOEM companySettings, bool isPumpControlinUse)
        {
            InitializeComponent();
            // The direct cast throws InvalidCastException if the supplier is not a VirtualDevice.
            m_VirtualDevice = (VirtualDevice)deviceValueSupplier;
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_AddFunctionsNoPumpsInPumpControl.IsEnabled = isPumpControlinUse;

            if (CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                object L = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                if (L != null && int.TryParse(L.ToString(), out m_LanguageSelectedRawValue))
                {
                    // The numeric string is parsed into a LanguagesAQV member, so the title
                    // becomes the localized text, a space, that member's UI text, an underscore
                    // and the member name.
                    object LanguageEnumString = Enum.Parse(typeof(Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                    m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_High_Float_Run") + " " + EnumResolver.GetUIText(LanguageEnumString) + "_" + LanguageEnumString.ToString();
                }
            }            

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The sender is replaced by this control, so subscribers see this control rather than
            // the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            string PumpControl = string.Empty;

            // The default branch covers PumpControl1 and any other value. For example,
            // PumpControl2 produces ids such as PumpControl2HighFloatLevel through the
            // string.Format calls below.
            switch (pcNumber)
            {
                default: PumpControl = "PumpControl1"; break;
                case PumpControlNumber.PumpControl2: PumpControl = "PumpControl2"; break;
                case PumpControlNumber.PumpControlEnergyOptimizing: PumpControl = "EnergyOptimizingPumpControl1"; break;
            }

            // Reads the current label address so the matching label item is shown before the user
            // changes any selection.
            object labelItemII = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("{0}HighFloatLabelAddress", PumpControl)));
            int labelNrII;
            if (labelItemII != null && int.TryParse(labelItemII.ToString(), out labelNrII))
            {
                this.labelNameItem(labelNrII);
            }
            // This combo box and the call-on-alarm box both edit the same
            // HighFloatCallOnAlarmInUseYesNo value: this one edits bit 0 as YesNo, the other edits
            // bit 1 as InUseNotInUse.
            m_ContainerHelper.RegisterUIEnumOneBitComboBoxComponent(m_UseHighFloatComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("{0}HighFloatCallOnAlarmInUseYesNo", PumpControl)), 0, typeof(YesNo));
            // The level is edited as a 32-bit float, while the running time below is edited as an
            // unsigned 16-bit value.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Level, EnumHelper.Parse<DeviceValueId>(string.Format("{0}HighFloatLevel", PumpControl)), DeviceValueVirtualDataType.F32);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_RunningTimeSS, EnumHelper.Parse<DeviceValueId>(string.Format("{0}HighFloatRunningTime", PumpControl)), DeviceValueVirtualDataType.UInt16);
            // The picker is not registered with the helper, so it receives updates through
            // m_OutputSignalContainer in ProcessUpdatedValues.
            HighFloatSignalPicker HighFloatSettingsSignalPicker = new HighFloatSignalPicker(
                deviceValueSupplier, EnumHelper.Parse<DeviceValueId>(string.Format("{0}HighFloatSignalType", PumpControl)), 
                EnumHelper.Parse<DeviceValueId>(string.Format("{0}HighFloatSignalNumber", PumpControl)), 
                string.Empty, typeof(SignalTypeOption));
            HighFloatSettingsSignalPicker.Style = (Style)FindResource("ComponentFieldStyle");
            m_HighFloatSignalSignalPickerPresenter.Content = HighFloatSettingsSignalPicker;
            HighFloatSettingsSignalPicker.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_OutputSignalContainer = HighFloatSettingsSignalPicker;

            m_ContainerHelper.RegisterUIEnumOneBitComboBoxComponent(m_CallOnAlarm_HighFloat, EnumHelper.Parse<DeviceValueId>(string.Format("{0}HighFloatCallOnAlarmInUseYesNo", PumpControl)), 1, typeof(InUseNotInUse));
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_AlarmLabel, EnumHelper.Parse<DeviceValueId>(string.Format("{0}HighFloatLabelAddress", PumpControl)), DeviceValueVirtualDataType.UInt16, typeof(CustomDataLabels));
        }

        /// <summary>
        /// Initialized with an empty delegate so it can be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
            if (m_OutputSignalContainer != null)
            {
                m_OutputSignalContainer.ProcessUpdatedValues(values);
            }

            // Each child is cast to IUIDeviceValuesContainer; labelNameItem only ever adds
            // LabelConfigurationItem instances here.
            foreach (IUIDeviceValuesContainer item in m_LabelNameStack.Children )
            {
                item.ProcessUpdatedValues(values);
            }
        }

	    private void Help_Click(object sender, RoutedEventArgs e)
	    {
            // The hyperlink's Tag carries the help topic key passed to MyHelp.
            Hyperlink Sender = (Hyperlink)sender;
            string sHelpTag = Sender.Tag.ToString();
            MyHelp.GetHelp(sHelpTag);
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_InUseQuestion.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_High_Float_Run");
                m_UseHighFlowGroupBox.Header = CompanyNameOEM.OEMLanguageString("Global_Setup");
                m_HighFloatSignallb.Content = CompanyNameOEM.OEMLanguageString("Global_Measurement_IO_Type");
                m_Levellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level");
                m_RunningTimeSSlb.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Running_SS");
                m_Alarm_Label.Header = CompanyNameOEM.OEMLanguageString("Global_Alarm");
                m_CallOnAlarm_HighFloatlb.Content = CompanyNameOEM.OEMLanguageString("Global_CallOnAlarm");
                m_AlarmLabellb.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_Label");
                m_LabelNamelb.Content = CompanyNameOEM.OEMLanguageString("Global_Label_Name");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FlowCalculation and func. LocalLanguageResource_Initialized()", ex.Message);
            }

        }
        /// <summary>
        /// Replaces the stack's contents with a single new LabelConfigurationItem for the given
        /// label number, so the stack holds at most one item. Any exception is swallowed, which can
        /// leave the stack empty after the Clear.
        /// </summary>
        private void labelNameItem(int labelNr)
        {
            try
            {
                m_LabelNameStack.Children.Clear();
                LabelConfigurationItem labelItemII = new LabelConfigurationItem(m_DeviceValueSupplier, labelNr, m_CompanySettings);

                // Changes made inside the label item are re-raised with this control as sender.
                labelItemII.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                m_LabelNameStack.Children.Add(labelItemII);
            }
            catch { }
        }


        private void m_UseHighFloatComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_UseHighFloatComboBox.SelectedItem != null)
                {
                    // Tag is unboxed as ushort, so a Tag of any other type throws and is logged
                    // below. The settings group is enabled only when the selected item's Tag
                    // equals 1.
                    HighFloatGroups.IsEnabled = ((ushort)((ComboBoxItem)m_UseHighFloatComboBox.SelectedItem).Tag == 1);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in HighFloatRun and func. m_UseHighFloatComboBox_SelectionChanged()", ex.Message);
            }
        }

        private void m_AlarmLabel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_AlarmLabel.SelectedItem != null)
                {
                    // Selecting an alarm label shows the label name caption and rebuilds the label
                    // item for the chosen address. For example, a Tag of 3 yields
                    // labelNameItem(3).
                    m_LabelNamelb.Visibility = Visibility.Visible;
                    ushort labelValueChanged = (ushort)((ComboBoxItem)m_AlarmLabel.SelectedItem).Tag;
                    this.labelNameItem((int)labelValueChanged);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in HighFloatRun and func. m_AlarmLabel_SelectionChanged()", ex.Message);
            }
        }
    }
}
