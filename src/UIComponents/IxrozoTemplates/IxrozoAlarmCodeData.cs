/*
 * Shows and edits the alarm code data for one alarm signal, chosen by a signal kind and a
 * position. The constructor first builds the header text from the kind and position. It then calls
 * GetAlarmCodeDevices to pick three device value ids, which must happen before anything reads or
 * binds them. Next it reads the signal name once to fill the alarm code and priority boxes.
 * Finally it binds the central system alarm and description boxes to a
 * UIDeviceValuesContainerHelper. Later updates reach that helper through ProcessUpdatedValues, and
 * its change events are raised again as this window's DeviceValuesChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using SignalTypeOptionGral = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.SignalTypeOptionGral;
using CustomDataLabels = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.CustomDataLabels;
namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates
{

    public partial class IxrozoAlarmCodeData : Window, IUICompanyLanguages, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Binds the two editable text boxes to their device values. It is created in the
        /// constructor, so ProcessUpdatedValues relies on construction having finished.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// These three ids are filled by GetAlarmCodeDevices. For a signal kind that matches none
        /// of its cases they keep the enum's default value.
        /// </summary>
        private DeviceValueId m_SignalNameId;
        private DeviceValueId m_CentralSystemAlarmId;
        private DeviceValueId m_Description;
        private string m_alarmCodeValue;
        private string m_PriorityValue;
        /// <summary>
        /// Starts true and is cleared only in the catch block of GetAlarmCodeDevices. The
        /// constructor reads it to choose between binding the two editable boxes and disabling
        /// them.
        /// </summary>
        private bool m_AlarmCodeIdsResolved = true;
        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check even when nobody
        /// has subscribed.
        /// </summary>
        public event EventHandler<Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = ((sender, ea) => { });

        /// <summary>
        /// pos is put into device value names and label texts. For example,
        /// Analog_Input_Acronym_High with pos 3 resolves AnalogInput3HighAlarmLabel. When overview
        /// is true the signal name area is hidden and the supplier is not read for alarm code and
        /// priority.
        /// </summary>
        public IxrozoAlarmCodeData(IDeviceValueSupplier deviceValueSupplier, int pos, SignalTypeOptionGral signalTypeAq, CompanyNameOEM companySettings, bool overview)
        {
            InitializeComponent();

            // This initial text stays in place for LabelConfiguration when pos cannot become a
            // UInt16. The other branches all overwrite it.
            var labelText = EnumResolver.GetUIText(signalTypeAq);
                                    
            switch (signalTypeAq)
            {
                case SignalTypeOptionGral.CallAtLowBattery:
                case SignalTypeOptionGral.CallAtVoltageDrop:
                case SignalTypeOptionGral.RainIntensity:
                    // These three signals occur once, so their label is only the signal kind's UI
                    // text, with no position.
                    labelText = EnumResolver.GetUIText(signalTypeAq);
                    break;


                case SignalTypeOptionGral.Control_Word_PC1:
                    // Built as pump control abbreviation, then "1 ", then the pump word, a space
                    // and pos. For pos 2 the text ends in "1 <pump word> 2", and PC2 below differs
                    // only in the "2 ".
                    labelText = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Abbreviation") + "1 " + CompanyNameOEM.OEMLanguageString("Global_Pump") + " " + pos;
                    break;

                case SignalTypeOptionGral.Control_Word_PC2:
                    labelText = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Abbreviation") + "2 " + CompanyNameOEM.OEMLanguageString("Global_Pump") + " " + pos;
                    break;
                case SignalTypeOptionGral.Fail:
                    case SignalTypeOptionGral.High_Temporary_Abbreviation:
                    case SignalTypeOptionGral.Leak:
                    case SignalTypeOptionGral.Level_High:
                    case SignalTypeOptionGral.Sensor_Error:
                    case SignalTypeOptionGral.Communication_Error_Abbreviation:
                        // The abbreviation is joined to pos with no space between them, then a
                        // space and the signal kind's text follow. For pos 4 that gives
                        // "<abbreviation>4 <text>".
                        labelText = CompanyNameOEM.OEMLanguageString("Global_SmartRun_Pump_Abbreviation") + pos + " " + EnumResolver.GetUIText(signalTypeAq);
                        break;

                case SignalTypeOptionGral.LabelConfiguration:
                    // Going through a string only succeeds for pos from 0 to 65535. The parsed
                    // number is then cast to CustomDataLabels, so pos picks that label by its
                    // numeric value.
                    if (UInt16.TryParse(pos.ToString(), out var labelPos))
                    {
                        var postionLabel = (CustomDataLabels)labelPos;
                        labelText = EnumResolver.GetUIText(postionLabel);
                    }

                    break;
                default:
                    // Any other kind shows its UI text followed by a space and the position, for
                    // example "<text> 7" for pos 7.
                    labelText = EnumResolver.GetUIText(signalTypeAq) + " " + pos;
                    break;
            }
            // The header is the alarm code title, the templates word, " : " and then the label
            // text worked out above.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode") + " " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates") + " : " + labelText;

            // OEM strings are applied only for companies other than Dorderex. Otherwise the
            // default Content values from the XAML stay on the labels and the Close button.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // Has to run before the supplier read and the helper registration below, because both
            // use the ids and the resolved flag that this call sets.
            GetAlarmCodeDevices(pos, signalTypeAq);

            if (overview == false)
            {
                // One current value, the signal name, carries both the alarm code and the
                // priority, and the two AqHelp calls split it. These boxes are filled only here
                // and are not registered with the helper, so later value updates leave them
                // unchanged.
                var obj = deviceValueSupplier.GetCurrentValue(m_SignalNameId);
                m_alarmCodeValue = "";
                m_PriorityValue = "";
                // With no current value both boxes show empty strings instead of staying unset.
                if (obj != null)
                {
                    string GetNameText = obj.ToString();
                    m_alarmCodeValue = Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp.GetaAlarmCodeValues.GetAlarmCode(GetNameText);
                    m_PriorityValue = Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp.GetaAlarmCodeValues.GetPriority(GetNameText);
                }
                m_AlarmCodeBox.Text = m_alarmCodeValue;
                m_PriorityBox.Text = m_PriorityValue;
            }
            else
            {
                // In overview mode the signal name area is collapsed, and m_alarmCodeValue and
                // m_PriorityValue are never assigned.
                m_SignalNameHolder.Visibility = System.Windows.Visibility.Collapsed;
            }



            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Forwards the helper's change events with this window as the sender, so subscribers
            // see the dialog and not the helper.
            m_ContainerHelper.DeviceValuesChanged += new EventHandler<Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs>((sender, ea) => this.DeviceValuesChanged(this, ea));
            if (m_AlarmCodeIdsResolved)
            {
                // The central system alarm box uses the String40 format and the description box
                // below uses String255. Both are registered with read and write rights.
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_CentralSystemlarmTexBox, m_CentralSystemAlarmId, DeviceValueVirtualDataType.String40, Dorderex.InstrumentLink.Common.Permission.UserRights.ReadAndWrite);

                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DescriptionBox, m_Description, DeviceValueVirtualDataType.String255, Dorderex.InstrumentLink.Common.Permission.UserRights.ReadAndWrite);
            }
            else
            {
                // The ids were replaced by the fallback, so the boxes are not bound and are
                // disabled to prevent editing.
                m_CentralSystemlarmTexBox.IsEnabled = false;
                m_DescriptionBox.IsEnabled = false;
            }


        }
        
        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds enum member names from fixed patterns with the position inserted, and parses them
        /// into DeviceValueId. RainIntensity, CallAtVoltageDrop and CallAtLowBattery use fixed ids
        /// instead. If any Parse call throws, the catch block replaces all three ids, even ones
        /// already set in this call.
        /// </summary>
        private void GetAlarmCodeDevices(int pos, SignalTypeOptionGral signalType)
        {
            try
            {
                switch (signalType)
                {
                    case SignalTypeOptionGral.Analog_Input_Acronym_High:
                        // For pos 2 this parses "AnalogInput2HighAlarmLabel",
                        // "AlarmCodeAIHigh2CentralSystemAlarm" and "AlarmCodeAIHigh2Description".
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}HighAlarmLabel", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeAIHigh{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeAIHigh{0}Description", pos));
                        break;

                    case SignalTypeOptionGral.Analog_Input_Acronym_Low:
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}LowAlarmLabel", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeAILow{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeAILow{0}Description", pos));
                        break;

                    case SignalTypeOptionGral.Digital_Input_Acronym:
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}Label", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeDI{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeDI{0}Description", pos));
                        break;

                    case SignalTypeOptionGral.Internal_Flag:
                        // Internal flags take their signal name from the LogicalExpression label
                        // of the same position.
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Label", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeIF{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeIF{0}Description", pos));
                        break;

                    case SignalTypeOptionGral.Virtual_Analog_Input_Acronym_High:
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}HighAlarmSignalName", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeVAIHigh{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeVAIHigh{0}Description", pos));

                        break;

                    case SignalTypeOptionGral.Virtual_Analog_Input_Acronym_Low:
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}LowAlarmSignalName", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeVAILow{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeVAILow{0}Description", pos));

                        break;

                    case SignalTypeOptionGral.RainIntensity:
                        m_SignalNameId = DeviceValueId.RainIntensityLabel;
                        m_CentralSystemAlarmId = DeviceValueId.AlarmCodeRainIntesityCentralSystemAlarm;
                        m_Description = DeviceValueId.AlarmCodeRainIntesityDescription;
                        break;

                    case SignalTypeOptionGral.CallAtVoltageDrop:
                        m_SignalNameId = DeviceValueId.AlarmNameSettingCallAtVoltageDrop;
                        m_CentralSystemAlarmId = DeviceValueId.AlarmCodeCallAtVoltageDropCentralSystemAlarm;
                        m_Description = DeviceValueId.AlarmCodeCallAtVoltageDropDescription;
                        break;

                    case SignalTypeOptionGral.CallAtLowBattery:
                        m_SignalNameId = DeviceValueId.AlarmNameSettingCallAtLowBatt;
                        m_CentralSystemAlarmId = DeviceValueId.AlarmCodeCallAtLowBatteryCentralSystemAlarm;
                        m_Description = DeviceValueId.AlarmCodeCallAtLowBatteryDescription;
                        break;

                    case SignalTypeOptionGral.Control_Word_PC1:
                        // The pump controller number comes first and the pump position second. For
                        // pos 3 this gives "PumpControl1Pump3AlarmLabel", and the PC2 case gives
                        // "PumpControl2Pump3AlarmLabel".
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}AlarmLabel", 1, pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodePumpControl{0}Pump{1}CentralSystemAlarm", 1, pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodePumpControl{0}Pump{1}Description", 1, pos));
                        break;

                    case SignalTypeOptionGral.Control_Word_PC2:
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}AlarmLabel", 2, pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodePumpControl{0}Pump{1}CentralSystemAlarm", 2, pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodePumpControl{0}Pump{1}Description", 2, pos));
                        break;
                    case SignalTypeOptionGral.Fail:
                        // In the SmartRun patterns the position goes at the end of the label name,
                        // for example "SmartRunPumpFailLabel5" for pos 5. The alarm code names
                        // wrap that whole label name.
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunPumpFailLabel{0}", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunPumpFailLabel{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunPumpFailLabel{0}Description", pos));
                        break;

                    case SignalTypeOptionGral.Leak:
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunPumpLeakLabel{0}", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunPumpLeakLabel{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunPumpLeakLabel{0}Description", pos));
                        break;

                    case SignalTypeOptionGral.High_Temporary_Abbreviation:
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunPumpHighTempLabel{0}", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunPumpHighTempLabel{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunPumpHighTempLabel{0}Description", pos));
                        break;

                    case SignalTypeOptionGral.Level_High:
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunHighLevelLabel{0}", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunHighLevelLabel{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunHighLevelLabel{0}Description", pos));
                        break;

                    case SignalTypeOptionGral.Sensor_Error:
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunSensorErrorLabel{0}", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunSensorErrorLabel{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunSensorErrorLabel{0}Description", pos));
                        break;

                    case SignalTypeOptionGral.Communication_Error_Abbreviation:
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunCommErrorLabel{0}", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunCommErrorLabel{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeSmartRunCommErrorLabel{0}Description", pos));
                        break;

                    case SignalTypeOptionGral.LabelConfiguration:
                        // For pos 1 this gives "Label1", "AlarmCodeLabel1CentralSystemAlarm" and
                        // "AlarmCodeLabel1Description".
                        m_SignalNameId = EnumHelper.Parse<DeviceValueId>(string.Format("Label{0}", pos));
                        m_CentralSystemAlarmId = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeLabel{0}CentralSystemAlarm", pos));
                        m_Description = EnumHelper.Parse<DeviceValueId>(string.Format("AlarmCodeLabel{0}Description", pos));
                        break;
                    // Kinds with no case here leave the three ids unchanged and do not clear
                    // m_AlarmCodeIdsResolved.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Writes the exception message to the program log before the fallback ids are set.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoAlarmCodeData and func. GetAlarmCodeDevices()", e.Message);
                
                // After a parse failure all three ids point to analog input 1 high. The dialog
                // then reads those values instead of throwing, but does not bind the editable boxes.
                m_AlarmCodeIdsResolved = false;
                m_SignalNameId = DeviceValueId.AnalogInput1HighAlarmLabel;
                m_CentralSystemAlarmId = DeviceValueId.AlarmCodeAIHigh1CentralSystemAlarm;
                m_Description = DeviceValueId.AlarmCodeAIHigh1Description;

            }
        }

        /// <summary>
        /// Passes a batch of updated values to the helper, which refreshes only the boxes it
        /// registered. The alarm code and priority boxes are not among them.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Replaces the XAML texts of the four labels and the Close button with OEM language
        /// strings. The constructor calls it only for companies other than Dorderex. If a lookup
        /// throws, the labels set before it keep their new text, the rest keep the XAML text, and
        /// the error is logged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {

                m_AlarmCode_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode");
                m_Priority_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Priority");
                m_CentralSystemlarmText_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Central_System_Alarm");
                m_Description_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Description");

                m_Btn_Close.Content = CompanyNameOEM.OEMLanguageString("Global_Close");
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoAlarmCodeData and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }

        /// <summary>
        /// The help key comes from the hyperlink's Tag, so a sender of another type or a missing
        /// Tag throws here and the help is not opened.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink with a non-null Tag. In the XAML the Tag is
            // "IxrozoTemplates", and that string is passed to the help lookup.
            string helpstr = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            HelpFile.MyHelp.GetHelp(helpstr);
        }


    }
}
