namespace Dorderex.InstrumentLink.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // StronglyTypedResourceBuilder class through a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorderex.InstrumentLink.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activate I/O.
        /// </summary>
        public static string ActivateCalculationIO {
            get {
                return ResourceManager.GetString("ActivateCalculationIO", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adaptive Optimizing.
        /// </summary>
        public static string Adaptive_Optimizing_Label {
            get {
                return ResourceManager.GetString("Adaptive_Optimizing_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional Functions.
        /// </summary>
        public static string Additional_Functions_Header_Label {
            get {
                return ResourceManager.GetString("Additional_Functions_Header_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI-signal.
        /// </summary>
        public static string AI_Signal_Label {
            get {
                return ResourceManager.GetString("AI_Signal_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Bit.
        /// </summary>
        public static string Alarm_Bit_Label {
            get {
                return ResourceManager.GetString("Alarm_Bit_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Number.
        /// </summary>
        public static string Alarm_Call_Alarm_Number_Label {
            get {
                return ResourceManager.GetString("Alarm_Call_Alarm_Number_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interval (minutes).
        /// </summary>
        public static string Alarm_Call_Interval_In_Minutes_Label {
            get {
                return ResourceManager.GetString("Alarm_Call_Interval_In_Minutes_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Calls.
        /// </summary>
        public static string Alarm_Call_List {
            get {
                return ResourceManager.GetString("Alarm_Call_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS-Text.
        /// </summary>
        public static string Alarm_Call_Sms_Message_Label {
            get {
                return ResourceManager.GetString("Alarm_Call_Sms_Message_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string Alarm_Call_Type_Label {
            get {
                return ResourceManager.GetString("Alarm_Call_Type_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Delay (hh:mm:ss).
        /// </summary>
        public static string Alarm_Delay_H_M_S_Label {
            get {
                return ResourceManager.GetString("Alarm_Delay_H_M_S_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Delay.
        /// </summary>
        public static string Alarm_Delay_Label {
            get {
                return ResourceManager.GetString("Alarm_Delay_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Alarm Group Message.
        /// </summary>
        public static string Alarm_Group_SMS_Message_Label {
            get {
                return ResourceManager.GetString("Alarm_Group_SMS_Message_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filename
        ///Name.
        /// </summary>
        public static string Alarm_Name_Label {
            get {
                return ResourceManager.GetString("Alarm_Name_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Reset-Signal.
        /// </summary>
        public static string Alarm_Reset_Signal_Label {
            get {
                return ResourceManager.GetString("Alarm_Reset_Signal_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarms Setup.
        /// </summary>
        public static string Alarm_Setup_Label {
            get {
                return ResourceManager.GetString("Alarm_Setup_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Signals.
        /// </summary>
        public static string Alarm_Signals_Label {
            get {
                return ResourceManager.GetString("Alarm_Signals_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voice and SMS.
        /// </summary>
        public static string AlarmCallType_Call {
            get {
                return ResourceManager.GetString("AlarmCallType_Call", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group-SMS.
        /// </summary>
        public static string AlarmCallType_GroupSms {
            get {
                return ResourceManager.GetString("AlarmCallType_GroupSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Used.
        /// </summary>
        public static string AlarmCallType_NotUsed {
            get {
                return ResourceManager.GetString("AlarmCallType_NotUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PC-Telemetry.
        /// </summary>
        public static string AlarmCallType_PC {
            get {
                return ResourceManager.GetString("AlarmCallType_PC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS.
        /// </summary>
        public static string AlarmCallType_Sms {
            get {
                return ResourceManager.GetString("AlarmCallType_Sms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logger Alarm History.
        /// </summary>
        public static string AlarmListHistory {
            get {
                return ResourceManager.GetString("AlarmListHistory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Automatic switchID.
        /// </summary>
        public static string Auto_Switch_Id_Label {
            get {
                return ResourceManager.GetString("Auto_Switch_Id_Label", resourceCulture);
            }
        }
        
        public static string AutomaticAlarmReset {
            get {
                return ResourceManager.GetString("AutomaticAlarmReset", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Available Configurations.
        /// </summary>
        public static string Available_Configurations_Label {
            get {
                return ResourceManager.GetString("Available_Configurations_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Averaging (sec).
        /// </summary>
        public static string Averaging_In_Seconds_Label {
            get {
                return ResourceManager.GetString("Averaging_In_Seconds_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Averaging.
        /// </summary>
        public static string Averaging_Label {
            get {
                return ResourceManager.GetString("Averaging_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect.
        /// </summary>
        public static string Button_Connect_Label {
            get {
                return ResourceManager.GetString("Button_Connect_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnect.
        /// </summary>
        public static string Button_Disconnect_Label {
            get {
                return ResourceManager.GetString("Button_Disconnect_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interval (sec).
        /// </summary>
        public static string Call_Interval_In_Seconds_Label {
            get {
                return ResourceManager.GetString("Call_Interval_In_Seconds_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceed Limit.
        /// </summary>
        public static string CallAtAlarmOff {
            get {
                return ResourceManager.GetString("CallAtAlarmOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low Battery.
        /// </summary>
        public static string CallAtLowBattery {
            get {
                return ResourceManager.GetString("CallAtLowBattery", resourceCulture);
            }
        }
        
        public static string CallAtVoltageDrop {
            get {
                return ResourceManager.GetString("CallAtVoltageDrop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dial-up.
        /// </summary>
        public static string CallType_DialUp {
            get {
                return ResourceManager.GetString("CallType_DialUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GSM.
        /// </summary>
        public static string CallType_Network {
            get {
                return ResourceManager.GetString("CallType_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COM Port.
        /// </summary>
        public static string Choose_Com_Port {
            get {
                return ResourceManager.GetString("Choose_Com_Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication Type.
        /// </summary>
        public static string Choose_Commication_Type {
            get {
                return ResourceManager.GetString("Choose_Commication_Type", resourceCulture);
            }
        }
        
        public static string Close_Time_In_Seconds_Label {
            get {
                return ResourceManager.GetString("Close_Time_In_Seconds_Label", resourceCulture);
            }
        }

        public static string Connect_DeviceInfo_HeaderLabel {
            get {
                return ResourceManager.GetString("Connect_DeviceInfo_HeaderLabel", resourceCulture);
            }
        }
        
        public static string ConnectCommunicationUnitType_Bluetooth {
            get {
                return ResourceManager.GetString("ConnectCommunicationUnitType_Bluetooth", resourceCulture);
            }
        }
        
        public static string ConnectCommunicationUnitType_Gprs {
            get {
                return ResourceManager.GetString("ConnectCommunicationUnitType_Gprs", resourceCulture);
            }
        }
        
        public static string ConnectCommunicationUnitType_Gsm {
            get {
                return ResourceManager.GetString("ConnectCommunicationUnitType_Gsm", resourceCulture);
            }
        }
        
        public static string ConnectCommunicationUnitType_MaxInterface {
            get {
                return ResourceManager.GetString("ConnectCommunicationUnitType_MaxInterface", resourceCulture);
            }
        }
        
        public static string ConnectCommunicationUnitType_NoInterface {
            get {
                return ResourceManager.GetString("ConnectCommunicationUnitType_NoInterface", resourceCulture);
            }
        }

        public static string ConnectCommunicationUnitType_Profibus {
            get {
                return ResourceManager.GetString("ConnectCommunicationUnitType_Profibus", resourceCulture);
            }
        }
        
        public static string ConnectCommunicationUnitType_Pstn {
            get {
                return ResourceManager.GetString("ConnectCommunicationUnitType_Pstn", resourceCulture);
            }
        }

        public static string ConnectCommunicationUnitType_RS232 {
            get {
                return ResourceManager.GetString("ConnectCommunicationUnitType_RS232", resourceCulture);
            }
        }
        
        public static string ConnectCommunicationUnitType_RS485 {
            get {
                return ResourceManager.GetString("ConnectCommunicationUnitType_RS485", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RS485 without Support of Repeater.
        /// </summary>
        public static string ConnectCommunicationUnitType_RS485NoRepeat {
            get {
                return ResourceManager.GetString("ConnectCommunicationUnitType_RS485NoRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected.
        /// </summary>
        public static string Connected_Label {
            get {
                return ResourceManager.GetString("Connected_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Wizard.
        /// </summary>
        public static string Connection_Wizard_Label {
            get {
                return ResourceManager.GetString("Connection_Wizard_Label", resourceCulture);
            }
        }
        
        public static string ConnectionStatus_BUSY {
            get {
                return ResourceManager.GetString("ConnectionStatus_BUSY", resourceCulture);
            }
        }

        public static string ConnectionStatus_CMTI {
            get {
                return ResourceManager.GetString("ConnectionStatus_CMTI", resourceCulture);
            }
        }
        
        public static string ConnectionStatus_CONNECT {
            get {
                return ResourceManager.GetString("ConnectionStatus_CONNECT", resourceCulture);
            }
        }
        
        public static string ConnectionStatus_LISTEN {
            get {
                return ResourceManager.GetString("ConnectionStatus_LISTEN", resourceCulture);
            }
        }
        
        public static string ConnectionStatus_NO_CARRIER {
            get {
                return ResourceManager.GetString("ConnectionStatus_NO_CARRIER", resourceCulture);
            }
        }
        
        public static string ConnectionStatus_OK {
            get {
                return ResourceManager.GetString("ConnectionStatus_OK", resourceCulture);
            }
        }
        
        public static string ConnectionStatus_RING {
            get {
                return ResourceManager.GetString("ConnectionStatus_RING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constant.
        /// </summary>
        public static string ConstantTimed_Constant {
            get {
                return ResourceManager.GetString("ConstantTimed_Constant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timed.
        /// </summary>
        public static string ConstantTimed_Timed {
            get {
                return ResourceManager.GetString("ConstantTimed_Timed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control signal.
        /// </summary>
        public static string Control_Signal_Label {
            get {
                return ResourceManager.GetString("Control_Signal_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Correction Factor.
        /// </summary>
        public static string Correction_Factor_Label {
            get {
                return ResourceManager.GetString("Correction_Factor_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Configuration.
        /// </summary>
        public static string Current_Configuration_Label {
            get {
                return ResourceManager.GetString("Current_Configuration_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Logger Extended.
        /// </summary>
        public static string Data_Logger_Ext_Label {
            get {
                return ResourceManager.GetString("Data_Logger_Ext_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Logger.
        /// </summary>
        public static string Data_Logger_Label {
            get {
                return ResourceManager.GetString("Data_Logger_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Logger Standard.
        /// </summary>
        public static string Data_Logger_Std_Label {
            get {
                return ResourceManager.GetString("Data_Logger_Std_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day Shift Time.
        /// </summary>
        public static string Day_Shift_Moment_Time_Label {
            get {
                return ResourceManager.GetString("Day_Shift_Moment_Time_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day Shift.
        /// </summary>
        public static string DayShiftMoment {
            get {
                return ResourceManager.GetString("DayShiftMoment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decimals in Values.
        /// </summary>
        public static string Decimals {
            get {
                return ResourceManager.GetString("Decimals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Decimals.
        /// </summary>
        public static string Decimals__0 {
            get {
                return ResourceManager.GetString("Decimals__0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 Decimals.
        /// </summary>
        public static string Decimals__1 {
            get {
                return ResourceManager.GetString("Decimals__1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2 Decimals.
        /// </summary>
        public static string Decimals__2 {
            get {
                return ResourceManager.GetString("Decimals__2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3 Decimals.
        /// </summary>
        public static string Decimals__3 {
            get {
                return ResourceManager.GetString("Decimals__3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4 Decimals.
        /// </summary>
        public static string Decimals__4 {
            get {
                return ResourceManager.GetString("Decimals__4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 5 Decimals.
        /// </summary>
        public static string Decimals__5 {
            get {
                return ResourceManager.GetString("Decimals__5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 6 Decimals.
        /// </summary>
        public static string Decimals__6 {
            get {
                return ResourceManager.GetString("Decimals__6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 7 Decimals.
        /// </summary>
        public static string Decimals__7 {
            get {
                return ResourceManager.GetString("Decimals__7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 8 Decimals.
        /// </summary>
        public static string Decimals__8 {
            get {
                return ResourceManager.GetString("Decimals__8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 9 Decimals.
        /// </summary>
        public static string Decimals__9 {
            get {
                return ResourceManager.GetString("Decimals__9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Depth Pumping.
        /// </summary>
        public static string Depth_Pumpning_Label {
            get {
                return ResourceManager.GetString("Depth_Pumpning_Label", resourceCulture);
            }
        }
        
        public static string Device_Restarting_part1 {
            get {
                return ResourceManager.GetString("Device_Restarting_part1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please, reconnect to the device.
        /// </summary>
        public static string Device_Restarting_part2 {
            get {
                return ResourceManager.GetString("Device_Restarting_part2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Different Firmware.
        /// </summary>
        public static string DifferentFirmwareDetected {
            get {
                return ResourceManager.GetString("DifferentFirmwareDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware UI update process proceeds. In &quot;Tools&quot; menu, use &quot;Internalize&quot; command to get up to date information from the device. Continue?.
        /// </summary>
        public static string DifferentFirmwareDetectedChangeUI {
            get {
                return ResourceManager.GetString("DifferentFirmwareDetectedChangeUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other Signal.
        /// </summary>
        public static string DigitalOutputAndOther_OtherSignal {
            get {
                return ResourceManager.GetString("DigitalOutputAndOther_OtherSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnected.
        /// </summary>
        public static string Disconnected_Label {
            get {
                return ResourceManager.GetString("Disconnected_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duration (sec).
        /// </summary>
        public static string Duration_0_99_Label {
            get {
                return ResourceManager.GetString("Duration_0_99_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Energy Optimizing Pump Control Label.
        /// </summary>
        public static string Energy_Optimizing_Pump_Control_Label {
            get {
                return ResourceManager.GetString("Energy_Optimizing_Pump_Control_Label", resourceCulture);
            }
        }
        
        public static string Factory_reset_done_part1 {
            get {
                return ResourceManager.GetString("Factory_reset_done_part1", resourceCulture);
            }
        }
        
        public static string Factory_reset_done_part2 {
            get {
                return ResourceManager.GetString("Factory_reset_done_part2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please, reconnect to the device.
        /// </summary>
        public static string Factory_reset_done_part3 {
            get {
                return ResourceManager.GetString("Factory_reset_done_part3", resourceCulture);
            }
        }
        
        public static string Factory_reset_part1 {
            get {
                return ResourceManager.GetString("Factory_reset_part1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Factory settings will be restored in 5 seconds.
        /// </summary>
        public static string Factory_reset_part2 {
            get {
                return ResourceManager.GetString("Factory_reset_part2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This operation can not be stopped once you click OK. Please, make certain PC is connected to the device before continuing. Continue?.
        /// </summary>
        public static string Factory_reset_part3 {
            get {
                return ResourceManager.GetString("Factory_reset_part3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware Details.
        /// </summary>
        public static string Firmware_Details_Label {
            get {
                return ResourceManager.GetString("Firmware_Details_Label", resourceCulture);
            }
        }
        
        public static string Firmware_Details_Number_Label {
            get {
                return ResourceManager.GetString("Firmware_Details_Number_Label", resourceCulture);
            }
        }
        
        public static string Firmware_Detect_part1 {
            get {
                return ResourceManager.GetString("Firmware_Detect_part1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please disconnect PC from the device and wait for few seconds. By reconnecting you will be able to determine if firmware is compatible with designed software access strateegy. Some features may be excluded from access for other frimware versions..
        /// </summary>
        public static string Firmware_Detect_part2 {
            get {
                return ResourceManager.GetString("Firmware_Detect_part2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flow Calculation.
        /// </summary>
        public static string Flow_Calculation_Label {
            get {
                return ResourceManager.GetString("Flow_Calculation_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flow (Q).
        /// </summary>
        public static string Flow_in_Q_Label {
            get {
                return ResourceManager.GetString("Flow_in_Q_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flow Input.
        /// </summary>
        public static string Flow_Input_Label {
            get {
                return ResourceManager.GetString("Flow_Input_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Flow Unit.
        /// </summary>
        public static string Flow_Unit_Label {
            get {
                return ResourceManager.GetString("Flow_Unit_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware.
        /// </summary>
        public static string FlowControl_Hardware {
            get {
                return ResourceManager.GetString("FlowControl_Hardware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software.
        /// </summary>
        public static string FlowControl_Software {
            get {
                return ResourceManager.GetString("FlowControl_Software", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cubic feet/hour.
        /// </summary>
        public static string FlowUnit_CubicFeetPerHour {
            get {
                return ResourceManager.GetString("FlowUnit_CubicFeetPerHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cubic meter/hour.
        /// </summary>
        public static string FlowUnit_CubicMetersPerHour {
            get {
                return ResourceManager.GetString("FlowUnit_CubicMetersPerHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cubic meter/second.
        /// </summary>
        public static string FlowUnit_CubicMetersPerSecond {
            get {
                return ResourceManager.GetString("FlowUnit_CubicMetersPerSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gallons/minute.
        /// </summary>
        public static string FlowUnit_GallonsPerMinute {
            get {
                return ResourceManager.GetString("FlowUnit_GallonsPerMinute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liter/hour.
        /// </summary>
        public static string FlowUnit_LitersPerHour {
            get {
                return ResourceManager.GetString("FlowUnit_LitersPerHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liter/minute.
        /// </summary>
        public static string FlowUnit_LitersPerMinute {
            get {
                return ResourceManager.GetString("FlowUnit_LitersPerMinute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liter/second.
        /// </summary>
        public static string FlowUnit_LitersPerSecond {
            get {
                return ResourceManager.GetString("FlowUnit_LitersPerSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Million gallons/day.
        /// </summary>
        public static string FlowUnit_MillionGallonsPerDay {
            get {
                return ResourceManager.GetString("FlowUnit_MillionGallonsPerDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency Converter.
        /// </summary>
        public static string Frequency_Converter_Label {
            get {
                return ResourceManager.GetString("Frequency_Converter_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ABB ACS550.
        /// </summary>
        public static string FrequencyConverterType_ABB_ACS550 {
            get {
                return ResourceManager.GetString("FrequencyConverterType_ABB_ACS550", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CONCERTOR FPG 412.
        /// </summary>
        public static string FrequencyConverterType_CONCERTOR_FPG412 {
            get {
                return ResourceManager.GetString("FrequencyConverterType_CONCERTOR_FPG412", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CONCERTOR FPG 414.
        /// </summary>
        public static string FrequencyConverterType_CONCERTOR_FPG414 {
            get {
                return ResourceManager.GetString("FrequencyConverterType_CONCERTOR_FPG414", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Danfoss FC202.
        /// </summary>
        public static string FrequencyConverterType_DANFOSS_FC202 {
            get {
                return ResourceManager.GetString("FrequencyConverterType_DANFOSS_FC202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delta CP2000.
        /// </summary>
        public static string FrequencyConverterType_DELTA_CP2000 {
            get {
                return ResourceManager.GetString("FrequencyConverterType_DELTA_CP2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VELDELOR PS-200.
        /// </summary>
        public static string FrequencyConverterType_VELDELOR_PS200 {
            get {
                return ResourceManager.GetString("FrequencyConverterType_VELDELOR_PS200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Omron V1000.
        /// </summary>
        public static string FrequencyConverterType_OMRON_V1000 {
            get {
                return ResourceManager.GetString("FrequencyConverterType_OMRON_V1000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Others.
        /// </summary>
        public static string FrequencyConverterType_Others {
            get {
                return ResourceManager.GetString("FrequencyConverterType_Others", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schneider ATV600 and ATV900.
        /// </summary>
        public static string FrequencyConverterType_SCHNEIDER_ATV600_900 {
            get {
                return ResourceManager.GetString("FrequencyConverterType_SCHNEIDER_ATV600_900", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schneider ATV71.
        /// </summary>
        public static string FrequencyConverterType_SCHNEIDER_ATV71 {
            get {
                return ResourceManager.GetString("FrequencyConverterType_SCHNEIDER_ATV71", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VLT FC202.
        /// </summary>
        public static string FrequencyConverterType_Vlt_FC202 {
            get {
                return ResourceManager.GetString("FrequencyConverterType_Vlt_FC202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Functions and Setup.
        /// </summary>
        public static string Functions_Setup_Label {
            get {
                return ResourceManager.GetString("Functions_Setup_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Super user.
        /// </summary>
        public static string Globa_Super_User {
            get {
                return ResourceManager.GetString("Globa_Super_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amharic.
        /// </summary>
        public static string Global__Af {
            get {
                return ResourceManager.GetString("Global__Af", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arabic.
        /// </summary>
        public static string Global__Ar {
            get {
                return ResourceManager.GetString("Global__Ar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bulgarian.
        /// </summary>
        public static string Global__Bg {
            get {
                return ResourceManager.GetString("Global__Bg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Welsh.
        /// </summary>
        public static string Global__Cy {
            get {
                return ResourceManager.GetString("Global__Cy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Danish.
        /// </summary>
        public static string Global__Da {
            get {
                return ResourceManager.GetString("Global__Da", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deutsch.
        /// </summary>
        public static string Global__De {
            get {
                return ResourceManager.GetString("Global__De", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Greek.
        /// </summary>
        public static string Global__El {
            get {
                return ResourceManager.GetString("Global__El", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English.
        /// </summary>
        public static string Global__En {
            get {
                return ResourceManager.GetString("Global__En", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Español.
        /// </summary>
        public static string Global__Es {
            get {
                return ResourceManager.GetString("Global__Es", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Persian.
        /// </summary>
        public static string Global__Fa {
            get {
                return ResourceManager.GetString("Global__Fa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finnish.
        /// </summary>
        public static string Global__Fi {
            get {
                return ResourceManager.GetString("Global__Fi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Français.
        /// </summary>
        public static string Global__Fr {
            get {
                return ResourceManager.GetString("Global__Fr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hebrew.
        /// </summary>
        public static string Global__He {
            get {
                return ResourceManager.GetString("Global__He", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Croatian.
        /// </summary>
        public static string Global__Hr {
            get {
                return ResourceManager.GetString("Global__Hr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hungarian.
        /// </summary>
        public static string Global__Hu {
            get {
                return ResourceManager.GetString("Global__Hu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Armenian.
        /// </summary>
        public static string Global__Hy {
            get {
                return ResourceManager.GetString("Global__Hy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indonesian.
        /// </summary>
        public static string Global__Id {
            get {
                return ResourceManager.GetString("Global__Id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Icelandic.
        /// </summary>
        public static string Global__Is {
            get {
                return ResourceManager.GetString("Global__Is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Italiano.
        /// </summary>
        public static string Global__It {
            get {
                return ResourceManager.GetString("Global__It", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese.
        /// </summary>
        public static string Global__Ja {
            get {
                return ResourceManager.GetString("Global__Ja", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Korean.
        /// </summary>
        public static string Global__Ko {
            get {
                return ResourceManager.GetString("Global__Ko", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lithuanian.
        /// </summary>
        public static string Global__Lt {
            get {
                return ResourceManager.GetString("Global__Lt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latvian.
        /// </summary>
        public static string Global__Lv {
            get {
                return ResourceManager.GetString("Global__Lv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nederlands.
        /// </summary>
        public static string Global__NL {
            get {
                return ResourceManager.GetString("Global__NL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Norsk.
        /// </summary>
        public static string Global__No {
            get {
                return ResourceManager.GetString("Global__No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IEEE Numeral System (IEEE 754) - recommended.
        /// </summary>
        public static string Global__Numeral_System {
            get {
                return ResourceManager.GetString("Global__Numeral_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polski.
        /// </summary>
        public static string Global__Pl {
            get {
                return ResourceManager.GetString("Global__Pl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portuguese.
        /// </summary>
        public static string Global__Pt {
            get {
                return ResourceManager.GetString("Global__Pt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Romanian.
        /// </summary>
        public static string Global__Ro {
            get {
                return ResourceManager.GetString("Global__Ro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Russian.
        /// </summary>
        public static string Global__Ru {
            get {
                return ResourceManager.GetString("Global__Ru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slovak.
        /// </summary>
        public static string Global__Sk {
            get {
                return ResourceManager.GetString("Global__Sk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slovenian.
        /// </summary>
        public static string Global__Sl {
            get {
                return ResourceManager.GetString("Global__Sl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Swedish.
        /// </summary>
        public static string Global__Sv {
            get {
                return ResourceManager.GetString("Global__Sv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thai.
        /// </summary>
        public static string Global__Th {
            get {
                return ResourceManager.GetString("Global__Th", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turkish.
        /// </summary>
        public static string Global__Tr {
            get {
                return ResourceManager.GetString("Global__Tr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ukrainian.
        /// </summary>
        public static string Global__Uk {
            get {
                return ResourceManager.GetString("Global__Uk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Urdu.
        /// </summary>
        public static string Global__Ur {
            get {
                return ResourceManager.GetString("Global__Ur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain Numeral System (recommended) - American alarm notification.
        /// </summary>
        public static string Global__US {
            get {
                return ResourceManager.GetString("Global__US", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uzbek.
        /// </summary>
        public static string Global__Uz {
            get {
                return ResourceManager.GetString("Global__Uz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tiếng Việt.
        /// </summary>
        public static string Global__Vi {
            get {
                return ResourceManager.GetString("Global__Vi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chinese.
        /// </summary>
        public static string Global__Zh {
            get {
                return ResourceManager.GetString("Global__Zh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access Point Name: .
        /// </summary>
        public static string Global_Access_Point_Name {
            get {
                return ResourceManager.GetString("Global_Access_Point_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to APN.
        /// </summary>
        public static string Global_Access_Point_Name_Acronym {
            get {
                return ResourceManager.GetString("Global_Access_Point_Name_Acronym", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to APN Name:.
        /// </summary>
        public static string Global_Access_Point_Name_Acronym_Name {
            get {
                return ResourceManager.GetString("Global_Access_Point_Name_Acronym_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access Point Name incorrect..
        /// </summary>
        public static string Global_Access_Point_Name_Incorrect {
            get {
                return ResourceManager.GetString("Global_Access_Point_Name_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action.
        /// </summary>
        public static string Global_Action {
            get {
                return ResourceManager.GetString("Global_Action", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        public static string Global_Active {
            get {
                return ResourceManager.GetString("Global_Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actual Value.
        /// </summary>
        public static string Global_Actual_Value {
            get {
                return ResourceManager.GetString("Global_Actual_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string Global_Add {
            get {
                return ResourceManager.GetString("Global_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Last.
        /// </summary>
        public static string Global_Add_Last {
            get {
                return ResourceManager.GetString("Global_Add_Last", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add State.
        /// </summary>
        public static string Global_Add_State {
            get {
                return ResourceManager.GetString("Global_Add_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administration Mode.
        /// </summary>
        public static string Global_Administration_Mode {
            get {
                return ResourceManager.GetString("Global_Administration_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Admin. Mode.
        /// </summary>
        public static string Global_Administration_Mode_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Administration_Mode_Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administration Mode Active.
        /// </summary>
        public static string Global_Administration_Mode_Active {
            get {
                return ResourceManager.GetString("Global_Administration_Mode_Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administration Mode set.
        /// </summary>
        public static string Global_Administration_Mode_set {
            get {
                return ResourceManager.GetString("Global_Administration_Mode_set", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI Power Measuring.
        /// </summary>
        public static string Global_AI_Power_Measuring {
            get {
                return ResourceManager.GetString("Global_AI_Power_Measuring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI sum.
        /// </summary>
        public static string Global_AI_Sum {
            get {
                return ResourceManager.GetString("Global_AI_Sum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm.
        /// </summary>
        public static string Global_Alarm {
            get {
                return ResourceManager.GetString("Global_Alarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        public static string Global_Alarm_Action_Disabled {
            get {
                return ResourceManager.GetString("Global_Alarm_Action_Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string Global_Alarm_Action_Enabled {
            get {
                return ResourceManager.GetString("Global_Alarm_Action_Enabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Until Midnight.
        /// </summary>
        public static string Global_Alarm_Action_Until_Midnight {
            get {
                return ResourceManager.GetString("Global_Alarm_Action_Until_Midnight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Bits.
        /// </summary>
        public static string Global_Alarm_Bits {
            get {
                return ResourceManager.GetString("Global_Alarm_Bits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm-Call.
        /// </summary>
        public static string Global_Alarm_Call {
            get {
                return ResourceManager.GetString("Global_Alarm_Call", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AlarmCall: Low battery.
        /// </summary>
        public static string Global_Alarm_Call_AtLowBattery_Name {
            get {
                return ResourceManager.GetString("Global_Alarm_Call_AtLowBattery_Name", resourceCulture);
            }
        }
        
        public static string Global_Alarm_Call_AtVoltageDrop_Name {
            get {
                return ResourceManager.GetString("Global_Alarm_Call_AtVoltageDrop_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm calls.
        /// </summary>
        public static string Global_Alarm_Calls {
            get {
                return ResourceManager.GetString("Global_Alarm_Calls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm code.
        /// </summary>
        public static string Global_Alarm_Code {
            get {
                return ResourceManager.GetString("Global_Alarm_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Control.
        /// </summary>
        public static string Global_Alarm_Control {
            get {
                return ResourceManager.GetString("Global_Alarm_Control", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm 0-99:.
        /// </summary>
        public static string Global_Alarm_High {
            get {
                return ResourceManager.GetString("Global_Alarm_High", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm.
        /// </summary>
        public static string Global_Alarm_Label {
            get {
                return ResourceManager.GetString("Global_Alarm_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm calls.
        /// </summary>
        public static string Global_Alarm_List_Calls {
            get {
                return ResourceManager.GetString("Global_Alarm_List_Calls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Resetting.
        /// </summary>
        public static string Global_Alarm_List_Resetting {
            get {
                return ResourceManager.GetString("Global_Alarm_List_Resetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm 0-99:.
        /// </summary>
        public static string Global_Alarm_Low {
            get {
                return ResourceManager.GetString("Global_Alarm_Low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activate..
        /// </summary>
        public static string Global_Alarm_PC1_Activate {
            get {
                return ResourceManager.GetString("Global_Alarm_PC1_Activate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activate..
        /// </summary>
        public static string Global_Alarm_PC2_Activate {
            get {
                return ResourceManager.GetString("Global_Alarm_PC2_Activate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activate..
        /// </summary>
        public static string Global_Alarm_PC3_Activate {
            get {
                return ResourceManager.GetString("Global_Alarm_PC3_Activate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retention.
        /// </summary>
        public static string Global_Alarm_Retention {
            get {
                return ResourceManager.GetString("Global_Alarm_Retention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarms Setup.
        /// </summary>
        public static string Global_Alarm_Setup {
            get {
                return ResourceManager.GetString("Global_Alarm_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leakage.
        /// </summary>
        public static string Global_Alarm_Setup_Leakage {
            get {
                return ResourceManager.GetString("Global_Alarm_Setup_Leakage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Level.
        /// </summary>
        public static string Global_Alarm_Setup_Level_High_Analog {
            get {
                return ResourceManager.GetString("Global_Alarm_Setup_Level_High_Analog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level High.
        /// </summary>
        public static string Global_Alarm_Setup_Level_High_Digital {
            get {
                return ResourceManager.GetString("Global_Alarm_Setup_Level_High_Digital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor error.
        /// </summary>
        public static string Global_Alarm_Setup_Sensor_error {
            get {
                return ResourceManager.GetString("Global_Alarm_Setup_Sensor_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Status.
        /// </summary>
        public static string Global_Alarm_Status {
            get {
                return ResourceManager.GetString("Global_Alarm_Status", resourceCulture);
            }
        }
    }
}
