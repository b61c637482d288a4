/*
 * A WPF control that edits the settings of one pump inside one pump control of a connected device.
 * The constructor builds each device-value key by formatting the pump control number and pump
 * number into a name, parses that name into a DeviceValueId, and then either binds a field through
 * a UIDeviceValuesContainerHelper or creates a SignalPicker for it. ConfigVersion flags and in-use
 * values decide which sections are built and shown. Change events from the helper, the pickers and
 * the alarm-code dialog are raised again as this control's own DeviceValuesChanged.
 * ProcessUpdatedValues passes incoming values to the helper and to each picker that was actually
 * created.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common.Reflection;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Common.GetLimitsOperations;
using DeviceValueEnumsAqT = Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using GetLimitsOperations = Dorderex.InstrumentLink.Common.GetLimitsOperations;


namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Pump.xaml
    /// </summary>
    public partial class Pump : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Delay bounds passed to the delay text box registration, which stores the delay as a
        /// UInt16.
        /// </summary>
        const UInt16 m_minDelay = 0;
        const UInt16 m_maxDelay = 64800;
        /// <summary>
        /// Bounds for the Cos field, 0.5 to 1, built as Decimal from double literals and used only
        /// when the Is844011EnableParams section is built.
        /// </summary>
        readonly Decimal m_minCos = new Decimal(0.5);
        readonly Decimal m_maxCos = new Decimal(1);

        #region Events
        /// <summary>
        /// Starting with an empty delegate lets the handlers below raise the event without a null
        /// check, even when nobody has subscribed.
        /// </summary>
        public event System.EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the whole control at once: it reads current device values, picks limits,
        /// registers fields and creates pickers. Failures in the monitoring section are logged, not
        /// thrown.
        /// </summary>
        public Pump(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier, UIComponents.Connect.DeviceValueEnums.PumpControlNumber pumpControlNumber, int pumpNumber, CompanyNameOEM companySettings)
        {
            // Must run first, because every named XAML element used below is created here.
            InitializeComponent();

            m_pumpNumber = pumpNumber;
            // The enum's numeric value is stored and later formatted into key names. With 1 here
            // and pump number 2, "PumpControl{0}Pump{1}StartLevel" becomes
            // "PumpControl1Pump2StartLevel".
            m_pumpControlNumber = (UInt16)pumpControlNumber;
            m_CompanySettings = companySettings;
            m_DeviceValueSupplier = deviceValueSupplier;
            // Default header text. It may be overwritten later by the translation call or by the
            // template branch.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + m_pumpNumber;

            // Only non-Dorderex companies get translated labels. Dorderex keeps the XAML text.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // Replaces XAML label text with company-specific strings, including this header
                // again.
                LocalLanguageResource_Initialized();
            }
            // All three conditions must hold for the template button to show and for the header to
            // carry the selected template language.
            if (CompanyNameOEM.OEMIxrozoModeIsActive && ConfigVersion.DeviceTypeConnected == DeviceType.Connect && ConfigVersion.Is844008EnableParams)
            {
                // The stored language may be null or non-numeric. In that case the header keeps
                // its plain text, and TryParse leaves the raw value at 0.
                Object language = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                if ((language != null) && Int32.TryParse(language.ToString(), out m_LanguageSelectedRawValue))
                {           
                    // Enum.Parse on a numeric string returns the matching LanguagesAQV value. The
                    // header then gets its UI text, an underscore and the enum's own name.
                    Object languageSt = Enum.Parse(typeof(DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                    m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + m_pumpNumber + " " + EnumResolver.GetUIText(languageSt) + "_" + languageSt;
                }

            }
            else {
                // With the button hidden, m_AqTemplateBtn_Click can only be reached in the
                // template mode above.
                m_LabelSpace.Visibility = m_AqTemplateBtn.Visibility = Visibility.Collapsed;
            }


            // Chooses the control-word signal type for the alarm dialog and the level limits.
            // Start and stop levels share one range, read from the flow-calculation setpoint of
            // the matching pump control. Any other value leaves m_PCnumber at its default and the
            // limits at float.MinValue and float.MaxValue.
            switch (pumpControlNumber)
            {
                case UIComponents.Connect.DeviceValueEnums.PumpControlNumber.PumpControl1:
                    m_PCnumber = DeviceValueEnums.SignalTypeOptionGral.Control_Word_PC1;
                    // Each limit is read from the device supplier and narrowed to float, because
                    // the text box registration takes float limits here.
                    minStopLevel = (float)GetLimitsOperations.SetPumpLimits.getMinValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1);
                    maxStopLevel = (float)GetLimitsOperations.SetPumpLimits.getMaxValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1);
                    minStartLevel = (float)GetLimitsOperations.SetPumpLimits.getMinValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1);
                    maxStartLevel = (float)GetLimitsOperations.SetPumpLimits.getMaxValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1);
                    break;
                case UIComponents.Connect.DeviceValueEnums.PumpControlNumber.PumpControl2:
                    m_PCnumber = DeviceValueEnums.SignalTypeOptionGral.Control_Word_PC2;
                    minStopLevel = (float)GetLimitsOperations.SetPumpLimits.getMinValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2);
                    maxStopLevel = (float)GetLimitsOperations.SetPumpLimits.getMaxValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2);
                    minStartLevel = (float)GetLimitsOperations.SetPumpLimits.getMinValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2);
                    maxStartLevel = (float)GetLimitsOperations.SetPumpLimits.getMaxValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2);
                    break; 
           }

            // Depend on 
            Boolean pumpIsInUse = (UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}InUseYesNo", m_pumpControlNumber))) == 1;
            // The setup fields stay disabled unless the pump control's in-use value equals 1.
            // Disabled fields still show the values the helper writes into them.
            m_SetupArea.IsEnabled = pumpIsInUse;
            // End Depend on 

            // Container helper 
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier); 
            // The helper's change events go out again with this control as sender, so listeners
            // see one source per pump.
            m_ContainerHelper.DeviceValuesChanged += (object sender, DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
            // Each registration ties a field to one device value id. From then on the helper fills
            // it from ProcessUpdatedValues and reports the user's edits.
            m_ContainerHelper.RegisterUIDigitalOutputPicker(m_DigitalOutputPicker, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}DONumber", m_pumpControlNumber, m_pumpNumber)));
            // The start level is checked against the limits chosen in the switch above. The stop
            // level on the next line gets the same range.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StartLevelTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}StartLevel", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.F32, minStartLevel, maxStartLevel);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StopLevelTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}StopLevel", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.F32, minStopLevel, maxStopLevel);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DelayTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}Delay", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.UInt16, m_minDelay, m_maxDelay);
            // The alternation combo box offers the InUseNotInUse values and stores the choice as
            // UInt16.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_UseInAltYesNoComboBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}Alternating", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
            // End Container helper

            if (ConfigVersion.Is844011EnableParams)
            {
                // Current measurement and Cos are built only when this flag is set. When it is
                // off, m_Current_MeasurementAISignalPicker stays null and ProcessUpdatedValues
                // skips it.
                m_CurrentMandCossp.Visibility= Visibility.Visible;
                // The picker works on two ids: one for the signal type and one for the
                // analog-input number. It is limited to analog inputs.
                Connect844003Rev3.SignalPicker sp = new Connect844003Rev3.SignalPicker(deviceValueSupplier, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}CurrentMeasurement", m_pumpControlNumber, m_pumpNumber)), EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}CurrentMeasurementAI", m_pumpControlNumber, m_pumpNumber)), String.Empty, DeviceValueEnums.SignalPickerType.AnalogInput);
                m_Current_MeasurementAISignalPickerPresenter.Content = sp;
                // FindResource throws if the style key cannot be found, and here that would happen
                // outside the try block below.
                sp.Style = (Style)this.FindResource("ComponentFieldStyle");
                sp.DeviceValuesChanged += (object sender, DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
                // Kept as a field so ProcessUpdatedValues can reach the picker, since the
                // presenter only holds it as Content.
                m_Current_MeasurementAISignalPicker = sp;
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_CosTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}Cos", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.F32, m_minCos, m_maxCos);
            }
            else
            {
                m_CurrentMandCossp.Visibility = Visibility.Collapsed;
            }

            if (ConfigVersion.Is844018EnableParams)
            {
                // The timed-function row appears only with this flag. The seconds field is
                // registered without limits.
                m_FunctionTimed.Visibility = Visibility.Visible;
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_FunctionTimedComboBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}Function", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.PumpControlFunctionTimed));
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_RunInSecTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}FunctionTimeSec", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.UInt16);

            }

            // Any exception while building the monitoring section is logged in the catch below.
            // Anything that was not created by then stays null, and the constructor still
            // finishes.
            try
            {     
            // Condition for Operating Signals and Monitoring signals to be grouped
                Boolean monitoringCSInUse = (UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}MonitoringInUse", m_pumpControlNumber))) == 1;
                // The whole control-word group depends on the pump control's monitoring in-use
                // value being 1. Otherwise the group and its help are hidden.
                if (monitoringCSInUse)
                {
                    // The operating-signal picker accepts every operating signal type. Its type
                    // and number ids are specific to this pump.
                    Connect844003Rev3.SignalPicker sp = new Connect844003Rev3.SignalPicker(deviceValueSupplier, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitoringOperatingSignalType", m_pumpControlNumber, m_pumpNumber)), EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitoringOperatingSignalNumber", m_pumpControlNumber, m_pumpNumber)), String.Empty, DeviceValueEnums.SignalPickerType.AllOperatingSignal);
                    sp.Style = (Style)this.FindResource("ComponentFieldStyle");
                    m_OperatingSignalPickerPresenter.Content = sp;
                    sp.DeviceValuesChanged += (object sender, DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
                    m_OperatingSignalPicker = sp;
                    m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MonitoringDelayTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitoringOperatingSignalDelay", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.UInt16);
                    m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_MonitoringAlarmCallInUseYesNo, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitoringAlarmCallNoYes", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));

                    // The alarm label needs both monitoring in use and the Is844011EnableParams
                    // flag. It is stored as a 20-character string value.
                    if (ConfigVersion.Is844011EnableParams)
                    {
                        m_AlarmLabelsp.Visibility = Visibility.Visible;
                        m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AlarmLabelTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}AlarmLabel", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.String20);
                    }

                    // Exactly ten alarm-bit pickers are made, numbered 1 to 10 in their labels.
                    // Picker i goes into slot i-1, which the alarm-count handler relies on.
                    m_BitSignalPickers = new Connect844003Rev3.SignalPicker[10];
                    for (Int32 i = 1; i <= 10; i++)
                    {
                        sp = new Connect844003Rev3.SignalPicker(deviceValueSupplier, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitoringAlarmBit{2}SignalType", m_pumpControlNumber, m_pumpNumber, i)), EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitoringAlarmBit{2}SignalNumber", m_pumpControlNumber, m_pumpNumber, i)), i.ToString(), DeviceValueEnums.SignalPickerType.All);
                        sp.Style = (Style)this.FindResource("ComponentFieldStyle");
                        // Adding the picker to the holder is what lets ProcessUpdatedValues reach
                        // it, because that method walks the holder's children.
                        m_ControlWordBitsHolder.Children.Add(sp);
                        sp.DeviceValuesChanged += (object sender, DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
                        m_BitSignalPickers[i - 1] = sp;
                    }

                    // The alarm-count combo offers 0 to 10, matching the ten pickers, and the bit
                    // array is filled before it is registered. Its selection handler marks the
                    // first N pickers as alarm bits.
                    m_ContainerHelper.RegisterNumericSelectionComboBox(m_MonitoringNumberOfAlarmSignalsComboBox, 0, 10, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitoringNumberOfAlarmBits", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.UInt16);

                    // Reset of the control word comes from a digital-input picker. Its type and
                    // number ids use the Kvittering names.
                    sp = new Connect844003Rev3.SignalPicker(deviceValueSupplier, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitoringAlarmKvitteringSignalType", m_pumpControlNumber, m_pumpNumber)), EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitoringAlarmKvitteringSignalNumber", m_pumpControlNumber, m_pumpNumber)), String.Empty, DeviceValueEnums.SignalPickerType.DigitalInput);
                    sp.Style = (Style)this.FindResource("ComponentFieldStyle");
                    m_ResetControlWordSignalPickerPresenter.Content = sp;
                    sp.DeviceValuesChanged += (object sender, DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
                    m_ControlWordResetSignalPicker = sp;

                    // The alarm reset output is picked from digital outputs only.
                    sp = new Connect844003Rev3.SignalPicker(deviceValueSupplier, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitoringAlarmDOResetSignalType", m_pumpControlNumber, m_pumpNumber)), EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitoringAlarmDOResetSignalNumber", m_pumpControlNumber, m_pumpNumber)), String.Empty, DeviceValueEnums.SignalPickerType.DigitalOutput);
                    m_ResetAlarmSignalPickerPresenter.Content = sp;
                    sp.Style = (Style)this.FindResource("ComponentFieldStyle");
                    sp.DeviceValuesChanged += (object sender, DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
                    m_AlarmResetSignalPicker = sp;
                }
                else
                {
                    // Both the group box and its help element are hidden, so the monitoring
                    // pickers and the bit array stay null.
                    m_SetupControlWordGBHelp.Visibility = m_SetupControlWordGroupBox.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                // The first argument marks the entry as an error. Only the exception message is
                // logged.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump() ", ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Passes one batch of updated values to the helper first and then to each picker. A picker
        /// only reads the values that match its own ids.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
            // These pickers exist only when their section was built in the constructor, so each
            // one is null-checked.
            if (m_OperatingSignalPicker != null)
            {
                m_OperatingSignalPicker.ProcessUpdatedValues(values);
            }
            if (m_ControlWordResetSignalPicker != null)
            {
                m_ControlWordResetSignalPicker.ProcessUpdatedValues(values);
            }
            if (m_AlarmResetSignalPicker != null)
            {
                m_AlarmResetSignalPicker.ProcessUpdatedValues(values);
            }

            // New added for UIDeviceValuesContainer Interface
            if (m_Current_MeasurementAISignalPicker != null)
                m_Current_MeasurementAISignalPicker.ProcessUpdatedValues(values);


            // New Added for the ControlWord Bits Panel
            foreach (IUIDeviceValuesContainer container in m_ControlWordBitsHolder.Children)
            {
                container.ProcessUpdatedValues(values);
            }

        }

        #region  Private/Public Functions?

        /// <summary>
        /// Marks pickers 1 to N as alarm-bit signals and the rest as not.
        /// </summary>
        private void m_MonitoringNumberOfAlarmSignalsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The item's Tag is unboxed as UInt16. A null selection, a differently typed Tag
                // or a null picker array throws, and the catch below logs it.
                Int32 index = (UInt16)((ComboBoxItem)m_MonitoringNumberOfAlarmSignalsComboBox.SelectedItem).Tag;
                // With N = 3, pickers 1 to 3 get true in this loop and pickers 4 to 10 get false
                // in the next one. With N = 0 only the second loop runs and clears all ten.
                for (Int32 i = 1; i <= index; i++)
                {
                    m_BitSignalPickers[i - 1].IsAlarmBitSignal = true;
                }
                for (Int32 i = index + 1; i <= 10; i++)
                {
                    m_BitSignalPickers[i - 1].IsAlarmBitSignal = false;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. m_MonitoringNumberOfAlarmSignalsComboBox_SelectionChanged()", ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Uses the hyperlink's Tag as the help key, but pump control 2 always gets a fixed key in
        /// its place.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e) 
        { 
            String Labels = ((Hyperlink)sender).Tag.ToString(); 
            if (m_pumpControlNumber == 2) 
            { 
                Labels = "1311220720";
            } 
            HelpFile.MyHelp.GetHelp(Labels); 
        }
        /// <summary>
        /// Passes two help keys: the hyperlink's Tag, and a second fixed key that differs for pump
        /// control 2.
        /// </summary>
        private void Help_Click1(object sender, RoutedEventArgs e) 
        {
            String Labels = ((Hyperlink)sender).Tag.ToString();
            String Labels2 = "1311220724";
            if (m_pumpControlNumber==2)
            {
                Labels2 = "1311220720";
            }
            HelpFile.MyHelp.GetHelp(Labels, Labels2); 
        }
        /// <summary>
        /// Opens help for the hyperlink's Tag, with no change by pump control.
        /// </summary>
        private void Help_Click2(object sender, RoutedEventArgs e){ 
            String Labels = ((Hyperlink)sender).Tag.ToString();
            HelpFile.MyHelp.GetHelp(Labels);
        }

        /// <summary>
        /// This is called from the constructor only for non-Dorderex companies. Any failure is
        /// logged and leaves the remaining labels untranslated.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // Labels are set one by one, so an exception keeps the translations applied before the
            // failing one.
            try
            {          
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + m_pumpNumber;
                m_Setup_Pump.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
                m_Pump_Control_Output.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Output");
                m_StartLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Start");
                m_StopLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Stop");
                m_DelayWithSeconds.Content = CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds");
                m_UseIn_Alternation.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Alternation");
                // The current measurement and Cos labels are translated even when that section is
                // collapsed.
                m_Current_MeasurementAI_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Analog_Input_Current_Measurement");
                m_CosLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Coseno");

                // The control-word labels are also set when the group is hidden, so they are
                // correct whichever way the monitoring check went.
                m_SetupControlWordGroupBox.Header = CompanyNameOEM.OEMLanguageString("Global_Control_Word_Setup");
                m_Operating_Signal.Content = CompanyNameOEM.OEMLanguageString("Operating_Signal_Label");
                m_Delay_WithSeconds_CW.Content = CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds");
                m_Alarm_Call_Question.Content = CompanyNameOEM.OEMLanguageString("Global_CallOnAlarm");
                m_AlarmLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_Label");
                m_Reset_ControlWord.Content = CompanyNameOEM.OEMLanguageString("Reset_Of_Control_Word_Label");
                m_Alarm_ResetSignal.Content = CompanyNameOEM.OEMLanguageString("Alarm_Reset_Signal_Label");
                m_MonitoringNumberOfAlarmSignalslb.Content = CompanyNameOEM.OEMLanguageString("Number_Of_Alarm_Signals_Label");

                m_MonitoringNumberOfAlarmSignalslb.Content = CompanyNameOEM.OEMLanguageString("Number_Of_Alarm_Signals_Label");
                // These two targets are text blocks, so Text is set instead of Content.
                Alarm_Signalslb.Text = CompanyNameOEM.OEMLanguageString("Alarm_Signals_Label");
                Stop_Signalslb.Text = CompanyNameOEM.OEMLanguageString("Stop_Signals_Label");

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        /// <summary>
        /// Each click makes a new alarm-code dialog for this pump and its control-word signal type,
        /// and blocks in ShowDialog until the dialog closes.
        /// </summary>
        private void m_AqTemplateBtn_Click(object sender, RoutedEventArgs e)
        {
            IxrozoAlarmCodeData m_AQT_AlarmCodePump = new IxrozoAlarmCodeData(m_DeviceValueSupplier, m_pumpNumber, m_PCnumber, m_CompanySettings, false);
            // Edits made in the dialog reach listeners as changes from this control.
            m_AQT_AlarmCodePump.DeviceValuesChanged += (object s, DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
            m_AQT_AlarmCodePump.Topmost = true;
            m_AQT_AlarmCodePump.BringIntoView();
            m_AQT_AlarmCodePump.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            m_AQT_AlarmCodePump.ShowDialog();

        }

        /// <summary>
        /// Shows or hides the seconds row and relabels it to match the selected timed function.
        /// </summary>
        private void m_FunctionTimedComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // SelectedItem can be null while the combo box is being filled or cleared, and
                // then nothing changes.
                if (m_FunctionTimedComboBox.SelectedItem != null)
                {
                    UInt16 fTimed = (UInt16)((ComboBoxItem)m_FunctionTimedComboBox.SelectedItem).Tag;
                    // Tags that are not PumpControlFunctionTimed values leave the row as it was.
                    Boolean isDefined = Enum.IsDefined(typeof(DeviceValueEnums.PumpControlFunctionTimed), (Int32)fTimed);
                    if (isDefined)
                    {
                        switch ((UIComponents.Connect.DeviceValueEnums.PumpControlFunctionTimed)fTimed)
                        {
                            case UIComponents.Connect.DeviceValueEnums.PumpControlFunctionTimed.Timed_Not:
                                m_Close_OFFDelayStack.Visibility = Visibility.Collapsed;
                                break;
                            case UIComponents.Connect.DeviceValueEnums.PumpControlFunctionTimed.Runtime_Max:
                                m_Close_OFFDelayStack.Visibility = Visibility.Visible;
                                // The label text is set each time an option is selected, so the
                                // XAML text is replaced for every company, Dorderex too.
                                m_RunInSeclb.Content = CompanyNameOEM.OEMLanguageString("Close_Time_In_Seconds_Label");

                                break;

                            case UIComponents.Connect.DeviceValueEnums.PumpControlFunctionTimed.Delay_OFF:
                                m_Close_OFFDelayStack.Visibility = Visibility.Visible;
                                m_RunInSeclb.Content = CompanyNameOEM.OEMLanguageString("Global_Delay_OFF_Seconds");

                                break;

                        }
                    }

                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. m_FunctionTimedComboBox()", ex.Message);
            }

        }

    

        #region Private Variables
        /// <summary>
        /// Level limits start unbounded. The constructor's switch replaces them only for
        /// PumpControl1 and PumpControl2.
        /// </summary>
        float minStartLevel = float.MinValue;
        float maxStartLevel = float.MaxValue;
        float minStopLevel = float.MinValue;
        float maxStopLevel = float.MaxValue;
        private Dorderex.InstrumentLink.Devices.IDeviceValueSupplier m_DeviceValueSupplier;
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// The pickers are held through the interface because ProcessUpdatedValues only needs that
        /// method.
        /// </summary>
        private IUIDeviceValuesContainer m_OperatingSignalPicker;
        private IUIDeviceValuesContainer m_ControlWordResetSignalPicker;
        private IUIDeviceValuesContainer m_AlarmResetSignalPicker;
        private IUIDeviceValuesContainer m_Current_MeasurementAISignalPicker;        
        /// <summary>
        /// Null unless monitoring was in use when the control was built. It is filled with ten
        /// pickers when it exists.
        /// </summary>
        private Connect844003Rev3.SignalPicker[] m_BitSignalPickers;
        private CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// Holds the enum's numeric value, which is formatted into key names and compared in the
        /// help handlers.
        /// </summary>
        private Int32 m_pumpControlNumber;
        private Int32 m_pumpNumber;
        /// <summary>
        /// Set by the constructor's switch and passed to the alarm-code dialog.
        /// </summary>
        private DeviceValueEnums.SignalTypeOptionGral m_PCnumber;
        /// <summary>
        /// Filled by TryParse in the constructor only in template mode, and otherwise keeps its
        /// default of 0.
        /// </summary>
        private Int32 m_LanguageSelectedRawValue;
        #endregion
    }
}
