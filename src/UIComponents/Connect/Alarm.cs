/*
 * Builds the alarm settings panel. The constructor localizes the labels, sets the header, and
 * registers each combo box and name text box with a UIDeviceValuesContainerHelper bound to the
 * device value supplier. Value changes from the helper and from the template dialogs are re-raised
 * through DeviceValuesChanged with this control as sender. Incoming device values reach the helper
 * through ProcessUpdatedValues. Two selection handlers enable the voltage-drop and low-battery
 * panels only while their call setting is in use. In Ixrozo mode the header also names the current
 * template language and the template buttons open modal alarm-code dialogs; otherwise those
 * buttons are collapsed.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Alarm.xaml
    /// </summary>
    public partial class Alarm : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Kept for the template dialogs, which take the same supplier that the helper is built
        /// from.
        /// </summary>
        private Dorderex.InstrumentLink.Devices.IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Raw language template number read in Ixrozo mode; int.TryParse leaves it at zero when
        /// the value is not an integer.
        /// </summary>
        int m_LanguageSelectedRawValue;

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler<Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        UIDeviceValuesContainerHelper m_ContainerHelper;

        private CompanyNameOEM m_CompanySettings;

        public Alarm(Devices.IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            // Non-Dorderex companies get OEM strings for the labels; for Dorderex this step is
            // skipped and the labels keep their existing text.
            if(CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();

            m_DeviceValueSupplier = deviceValueSupplier;

            m_CompanySettings = companySettings;

            m_Alarm.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm");

            // In Ixrozo mode the header also shows the current template language. Otherwise the
            // template buttons are hidden, since their dialogs belong to that mode only.
            if (CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                object languageTemplate = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                if (languageTemplate != null && int.TryParse(languageTemplate.ToString(), out m_LanguageSelectedRawValue))
                {
                    // Enum.Parse accepts the numeric string, so raw value 3 gives the member whose
                    // value is 3, or a bare 3 if none is defined. The header then reads the alarm
                    // text, the enum's UI text, an underscore and the member name.
                    LanguagesAQV language = (LanguagesAQV)Enum.Parse(typeof(LanguagesAQV), m_LanguageSelectedRawValue.ToString());

                    m_Alarm.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm") + " " + EnumResolver.GetUIText(language) + "_" + language;
                }
            }
            else
            {
                m_AqTempaleVoltageDropBtn.Visibility = m_AqTempaleLowBatteryBtn.Visibility = Visibility.Collapsed;
            }

            // The helper must exist before any Register call below. Its change event is forwarded
            // so that listeners see this control as the sender.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (object sender, Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);

            // The ids are resolved by name through EnumHelper; each combo box offers the
            // InUseNotInUse members, stored as UInt16.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_AlarmSettingAutomaticAlarmOff, EnumHelper.Parse<DeviceValueId>("AlarmSettingAutomaticAlarmOff"), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_AlarmSettingCallAtOff, EnumHelper.Parse<DeviceValueId>("AlarmSettingCallAtOff"), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_AlarmSettingCallAtVoltageDrop, EnumHelper.Parse<DeviceValueId>("AlarmSettingCallAtVoltageDrop"), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_AlarmSettingCallAtLowBatt, EnumHelper.Parse<DeviceValueId>("AlarmSettingCallAtLowBatt"), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));

            // The two alarm name boxes are shown and bound only when this configuration flag is
            // set; without it they are never registered, so updates never reach them.
            if (ConfigVersion.Is844011EnableParams)
            {
                m_AlVoltageDrop.Visibility = Visibility.Visible;
                m_AlLowBattery.Visibility = Visibility.Visible;

                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_CallAtVoltageDropName, DeviceValueId.AlarmNameSettingCallAtVoltageDrop, DeviceValueVirtualDataType.String20);
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_CallAtLowBatteryName, DeviceValueId.AlarmNameSettingCallAtLowBatt, DeviceValueVirtualDataType.String20);
            }
        }

        /// <summary>
        /// Only the components registered in the constructor take part in the update.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }


        /// <summary>
        /// Any exception is logged rather than rethrown, so a failure while setting labels does not
        /// stop the constructor.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_General_Label.Header = CompanyNameOEM.OEMLanguageString("Global_General");
                m_AutomaticAlarmReset.Content = CompanyNameOEM.OEMLanguageString("AutomaticAlarmReset");
                m_CallAtAlarmOff.Content = CompanyNameOEM.OEMLanguageString("CallAtAlarmOff");

                m_CallAtVoltageDrop.Content = CompanyNameOEM.OEMLanguageString("CallAtVoltageDrop");
                m_CallAtLowBattery.Content = CompanyNameOEM.OEMLanguageString("CallAtLowBattery");
                m_CallAtVoltageDropName_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_Call_AtVoltageDrop_Name");
                m_CallAtLowBatteryName_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_Call_AtLowBattery_Name");
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Alarm and func. LocalLanguageResource_Initialized()", error.Message);
            }
        }

        /// <summary>
        /// Each help hyperlink carries its topic key in Tag, and that key is passed to the shared
        /// help file.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string tagHelp = ((Hyperlink)sender).Tag.ToString();
            HelpFile.MyHelp.GetHelp(tagHelp);
        }

        /// <summary>
        /// Expects a selected item whose Tag is a boxed ushort, because the unboxing cast needs
        /// that exact type. The voltage-drop panel is enabled only for InUse.
        /// </summary>
        private void m_AlarmSettingCallAtVoltageDrop_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            m_AlVoltageDrop.IsEnabled = ((ushort)((ComboBoxItem)m_AlarmSettingCallAtVoltageDrop.SelectedItem).Tag) == (int)InUseNotInUse.InUse;
        }

        /// <summary>
        /// Same rule as the voltage-drop handler, applied to the low-battery panel.
        /// </summary>
        private void m_AlarmSettingCallAtLowBatt_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            m_AlLowBattery.IsEnabled = ((ushort)((ComboBoxItem)m_AlarmSettingCallAtLowBatt.SelectedItem).Tag) == (int)InUseNotInUse.InUse;
        }

        /// <summary>
        /// Opens the voltage-drop alarm-code dialog on top and centered on screen. ShowDialog
        /// blocks until the dialog closes, and the dialog's value changes are passed on through
        /// this control's event.
        /// </summary>
        private void m_AqTempaleVoltageDropBtn_Click(object sender, RoutedEventArgs e)
        {
            IxrozoAlarmCodeData frmAQTempAlarmCodeVDrop = new IxrozoAlarmCodeData(m_DeviceValueSupplier, 1, SignalTypeOptionGral.CallAtVoltageDrop, m_CompanySettings, false);
            frmAQTempAlarmCodeVDrop.DeviceValuesChanged += (object s, Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
            frmAQTempAlarmCodeVDrop.Topmost = true;
            frmAQTempAlarmCodeVDrop.BringIntoView();
            frmAQTempAlarmCodeVDrop.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            frmAQTempAlarmCodeVDrop.ShowDialog();
        }

        /// <summary>
        /// Same dialog as the voltage-drop button, but with the low-battery signal type.
        /// </summary>
        private void m_AqTempaleLowBatteryBtn_Click(object sender, RoutedEventArgs e)
        {
            IxrozoAlarmCodeData frmAQTempAlarmCodeVDrop = new IxrozoAlarmCodeData(m_DeviceValueSupplier, 1, SignalTypeOptionGral.CallAtLowBattery, m_CompanySettings, false);
            frmAQTempAlarmCodeVDrop.DeviceValuesChanged += (object s, Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
            frmAQTempAlarmCodeVDrop.Topmost = true;
            frmAQTempAlarmCodeVDrop.BringIntoView();
            frmAQTempAlarmCodeVDrop.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            frmAQTempAlarmCodeVDrop.ShowDialog();
        }
    }
}
