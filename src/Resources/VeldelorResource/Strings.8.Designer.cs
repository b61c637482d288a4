namespace Dorderex.InstrumentLink.Resources.VeldelorResource {
    public partial class Strings {
        
        public static string Global_Virtual_Analog_Input {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_1 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_1", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_10 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_10", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_11 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_11", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_12 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_12", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_13 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_13", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_14 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_14", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_15 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_15", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_16 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_16", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_2 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_2", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_3 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_3", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_4 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_4", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_5 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_5", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_6 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_6", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_7 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_7", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_8 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_8", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_9 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_9", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_High {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_High", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_High_Pulses_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_High_Pulses_Uppercase", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_High_Time_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_High_Time_Uppercase", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_High_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_High_Uppercase", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_Low {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_Low", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_Low_Pulses_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_Low_Pulses_Uppercase", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_Low_Time_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_Low_Time_Uppercase", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Acronym_Low_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_Low_Uppercase", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Limits {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Limits", resourceCulture);
            }
        }
        public static string Global_Virtual_Analog_Input_Plural {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Plural", resourceCulture);
            }
        }
        public static string Global_Volt_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Volt_Abbreviation", resourceCulture);
            }
        }
        public static string Global_Voltage {
            get {
                return ResourceManager.GetString("Global_Voltage", resourceCulture);
            }
        }
        public static string Global_Volume {
            get {
                return ResourceManager.GetString("Global_Volume", resourceCulture);
            }
        }
        public static string Global_Volume_PumpedOut {
            get {
                return ResourceManager.GetString("Global_Volume_PumpedOut", resourceCulture);
            }
        }
        public static string Global_Volume_Total {
            get {
                return ResourceManager.GetString("Global_Volume_Total", resourceCulture);
            }
        }
        public static string Global_Waiting_Requested_Info {
            get {
                return ResourceManager.GetString("Global_Waiting_Requested_Info", resourceCulture);
            }
        }
        public static string Global_Warning_ComliHi_RegNumber {
            get {
                return ResourceManager.GetString("Global_Warning_ComliHi_RegNumber", resourceCulture);
            }
        }
        public static string Global_Warning_FreeRegister {
            get {
                return ResourceManager.GetString("Global_Warning_FreeRegister", resourceCulture);
            }
        }
        public static string Global_Weekday {
            get {
                return ResourceManager.GetString("Global_Weekday", resourceCulture);
            }
        }
        public static string Global_Weekday_Friday {
            get {
                return ResourceManager.GetString("Global_Weekday_Friday", resourceCulture);
            }
        }
        public static string Global_Weekday_Monday {
            get {
                return ResourceManager.GetString("Global_Weekday_Monday", resourceCulture);
            }
        }
        public static string Global_Weekday_Saturday {
            get {
                return ResourceManager.GetString("Global_Weekday_Saturday", resourceCulture);
            }
        }
        public static string Global_Weekday_Sunday {
            get {
                return ResourceManager.GetString("Global_Weekday_Sunday", resourceCulture);
            }
        }
        public static string Global_Weekday_Thursday {
            get {
                return ResourceManager.GetString("Global_Weekday_Thursday", resourceCulture);
            }
        }
        public static string Global_Weekday_Tuesday {
            get {
                return ResourceManager.GetString("Global_Weekday_Tuesday", resourceCulture);
            }
        }
        public static string Global_Weekday_Wednesday {
            get {
                return ResourceManager.GetString("Global_Weekday_Wednesday", resourceCulture);
            }
        }
        public static string Global_Width {
            get {
                return ResourceManager.GetString("Global_Width", resourceCulture);
            }
        }
        public static string Global_Wifi {
            get {
                return ResourceManager.GetString("Global_Wifi", resourceCulture);
            }
        }
        public static string Global_Wifi_Connection {
            get {
                return ResourceManager.GetString("Global_Wifi_Connection", resourceCulture);
            }
        }
        public static string Global_WIFI_Deactivate {
            get {
                return ResourceManager.GetString("Global_WIFI_Deactivate", resourceCulture);
            }
        }
        public static string Global_WIFI_Deactivate_Message {
            get {
                return ResourceManager.GetString("Global_WIFI_Deactivate_Message", resourceCulture);
            }
        }
        public static string Global_Year {
            get {
                return ResourceManager.GetString("Global_Year", resourceCulture);
            }
        }
        public static string Global_Yes {
            get {
                return ResourceManager.GetString("Global_Yes", resourceCulture);
            }
        }
        public static string Global_Yesterday {
            get {
                return ResourceManager.GetString("Global_Yesterday", resourceCulture);
            }
        }
        public static string GSM_To_GSM {
            get {
                return ResourceManager.GetString("GSM_To_GSM", resourceCulture);
            }
        }
        public static string GSM_To_PSTN {
            get {
                return ResourceManager.GetString("GSM_To_PSTN", resourceCulture);
            }
        }
        public static string High_Label {
            get {
                return ResourceManager.GetString("High_Label", resourceCulture);
            }
        }
        public static string High_Limit_Label {
            get {
                return ResourceManager.GetString("High_Limit_Label", resourceCulture);
            }
        }
        public static string Hysteresis_Hz {
            get {
                return ResourceManager.GetString("Hysteresis_Hz", resourceCulture);
            }
        }
        public static string IL_Need_Restart {
            get {
                return ResourceManager.GetString("IL_Need_Restart", resourceCulture);
            }
        }
        public static string InterfaceType_Niros {
            get {
                return ResourceManager.GetString("InterfaceType_Niros", resourceCulture);
            }
        }
        public static string InterfaceType_NoDataRadio {
            get {
                return ResourceManager.GetString("InterfaceType_NoDataRadio", resourceCulture);
            }
        }
        public static string InterfaceType_RS232_Transparent {
            get {
                return ResourceManager.GetString("InterfaceType_RS232_Transparent", resourceCulture);
            }
        }
        public static string InterfaceType_RS485_Terminering_with {
            get {
                return ResourceManager.GetString("InterfaceType_RS485_Terminering_with", resourceCulture);
            }
        }
        public static string InterfaceType_RS485_Terminering_without {
            get {
                return ResourceManager.GetString("InterfaceType_RS485_Terminering_without", resourceCulture);
            }
        }
        public static string InterfaceType_TP6000 {
            get {
                return ResourceManager.GetString("InterfaceType_TP6000", resourceCulture);
            }
        }
        public static string InterLock_Header_Label {
            get {
                return ResourceManager.GetString("InterLock_Header_Label", resourceCulture);
            }
        }
        public static string Interlock_Label {
            get {
                return ResourceManager.GetString("Interlock_Label", resourceCulture);
            }
        }
        public static string InterLock_Receiver_Label {
            get {
                return ResourceManager.GetString("InterLock_Receiver_Label", resourceCulture);
            }
        }
        public static string InterLock_Receiver_Output_Signal_Type_Label {
            get {
                return ResourceManager.GetString("InterLock_Receiver_Output_Signal_Type_Label", resourceCulture);
            }
        }
        public static string InterLock_Receiver_Phone_Number_Label {
            get {
                return ResourceManager.GetString("InterLock_Receiver_Phone_Number_Label", resourceCulture);
            }
        }
        public static string InterLock_Send_Interval_In_Minut_Label {
            get {
                return ResourceManager.GetString("InterLock_Send_Interval_In_Minut_Label", resourceCulture);
            }
        }
        public static string InterLock_Start_Signal_Label {
            get {
                return ResourceManager.GetString("InterLock_Start_Signal_Label", resourceCulture);
            }
        }
        public static string InterLock_Stop_Signal_Label {
            get {
                return ResourceManager.GetString("InterLock_Stop_Signal_Label", resourceCulture);
            }
        }
        public static string InterLock_TimeOut_Label {
            get {
                return ResourceManager.GetString("InterLock_TimeOut_Label", resourceCulture);
            }
        }
        public static string InterLock_Transmission_Setup_Label {
            get {
                return ResourceManager.GetString("InterLock_Transmission_Setup_Label", resourceCulture);
            }
        }
        public static string InterLock_Transmitter_Label {
            get {
                return ResourceManager.GetString("InterLock_Transmitter_Label", resourceCulture);
            }
        }
        public static string InterLockOtherSignal_DisablePumpController1 {
            get {
                return ResourceManager.GetString("InterLockOtherSignal_DisablePumpController1", resourceCulture);
            }
        }
        public static string InterLockOtherSignal_DisablePumpController2 {
            get {
                return ResourceManager.GetString("InterLockOtherSignal_DisablePumpController2", resourceCulture);
            }
        }
        public static string InterLockOtherSignal_SetpointOffest {
            get {
                return ResourceManager.GetString("InterLockOtherSignal_SetpointOffest", resourceCulture);
            }
        }
        public static string InUseNotInUse_InUse {
            get {
                return ResourceManager.GetString("InUseNotInUse_InUse", resourceCulture);
            }
        }
        public static string IOBoard_Configuration_Label {
            get {
                return ResourceManager.GetString("IOBoard_Configuration_Label", resourceCulture);
            }
        }
        public static string IOSignals {
            get {
                return ResourceManager.GetString("IOSignals", resourceCulture);
            }
        }
        public static string IP_Address_Connection {
            get {
                return ResourceManager.GetString("IP_Address_Connection", resourceCulture);
            }
        }
        public static string Language_Tool_Tip {
            get {
                return ResourceManager.GetString("Language_Tool_Tip", resourceCulture);
            }
        }
        public static string Level_in_H_Label {
            get {
                return ResourceManager.GetString("Level_in_H_Label", resourceCulture);
            }
        }
        public static string Level_Label {
            get {
                return ResourceManager.GetString("Level_Label", resourceCulture);
            }
        }
        public static string Level_Parameters_Label {
            get {
                return ResourceManager.GetString("Level_Parameters_Label", resourceCulture);
            }
        }
        public static string LevelPumpControl {
            get {
                return ResourceManager.GetString("LevelPumpControl", resourceCulture);
            }
        }
        public static string LevelUnit_Centimeters {
            get {
                return ResourceManager.GetString("LevelUnit_Centimeters", resourceCulture);
            }
        }
        public static string LevelUnit_Feet {
            get {
                return ResourceManager.GetString("LevelUnit_Feet", resourceCulture);
            }
        }
        public static string LevelUnit_Inches {
            get {
                return ResourceManager.GetString("LevelUnit_Inches", resourceCulture);
            }
        }
        public static string LevelUnit_Meters {
            get {
                return ResourceManager.GetString("LevelUnit_Meters", resourceCulture);
            }
        }
        public static string LevelUnit_Millimeters {
            get {
                return ResourceManager.GetString("LevelUnit_Millimeters", resourceCulture);
            }
        }
        public static string LevelUnit_DORDEREX_NAP {
            get {
                return ResourceManager.GetString("LevelUnit_DORDEREX_NAP", resourceCulture);
            }
        }
        public static string Local_ID_Label {
            get {
                return ResourceManager.GetString("Local_ID_Label", resourceCulture);
            }
        }
        public static string Local_Or_Remote_Label {
            get {
                return ResourceManager.GetString("Local_Or_Remote_Label", resourceCulture);
            }
        }
        public static string LocalRemote_Local {
            get {
                return ResourceManager.GetString("LocalRemote_Local", resourceCulture);
            }
        }
        public static string LocalRemote_Remote {
            get {
                return ResourceManager.GetString("LocalRemote_Remote", resourceCulture);
            }
        }
        public static string Log_Interval_Sec_Label {
            get {
                return ResourceManager.GetString("Log_Interval_Sec_Label", resourceCulture);
            }
        }
        public static string Log_StartOfLogFile {
            get {
                return ResourceManager.GetString("Log_StartOfLogFile", resourceCulture);
            }
        }
        public static string Logic_Output_Type_Label {
            get {
                return ResourceManager.GetString("Logic_Output_Type_Label", resourceCulture);
            }
        }
        public static string LogicalFunctionOperationTypes_AND {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_AND", resourceCulture);
            }
        }
        public static string LogicalFunctionOperationTypes_CLOCK {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_CLOCK", resourceCulture);
            }
        }
        public static string LogicalFunctionOperationTypes_INTEGRATOR {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_INTEGRATOR", resourceCulture);
            }
        }
        public static string LogicalFunctionOperationTypes_NAND {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_NAND", resourceCulture);
            }
        }
        public static string LogicalFunctionOperationTypes_NOR {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_NOR", resourceCulture);
            }
        }
        public static string LogicalFunctionOperationTypes_OR {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_OR", resourceCulture);
            }
        }
        public static string LogicalFunctionOperationTypes_PRESETCOUNTER {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_PRESETCOUNTER", resourceCulture);
            }
        }
        public static string LogicalFunctionOperationTypes_SETRESET {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_SETRESET", resourceCulture);
            }
        }
        public static string Low_Label {
            get {
                return ResourceManager.GetString("Low_Label", resourceCulture);
            }
        }
        public static string Low_Limit_Label {
            get {
                return ResourceManager.GetString("Low_Limit_Label", resourceCulture);
            }
        }
        public static string Manage_Configurations_Label {
            get {
                return ResourceManager.GetString("Manage_Configurations_Label", resourceCulture);
            }
        }
        public static string Manual_AT_Command {
            get {
                return ResourceManager.GetString("Manual_AT_Command", resourceCulture);
            }
        }
        public static string Manual_Switch_Id_Label {
            get {
                return ResourceManager.GetString("Manual_Switch_Id_Label", resourceCulture);
            }
        }
        public static string Manual_Switch_In_Use_Label {
            get {
                return ResourceManager.GetString("Manual_Switch_In_Use_Label", resourceCulture);
            }
        }
        public static string Maximum_Flow_Limit_Label {
            get {
                return ResourceManager.GetString("Maximum_Flow_Limit_Label", resourceCulture);
            }
        }
        public static string Maximum_Frequency_Label {
            get {
                return ResourceManager.GetString("Maximum_Frequency_Label", resourceCulture);
            }
        }
        public static string Maximum_Small_Label {
            get {
                return ResourceManager.GetString("Maximum_Small_Label", resourceCulture);
            }
        }
        public static string Minimum_Flow_Limit_Label {
            get {
                return ResourceManager.GetString("Minimum_Flow_Limit_Label", resourceCulture);
            }
        }
        public static string Minimum_Frequency_Label {
            get {
                return ResourceManager.GetString("Minimum_Frequency_Label", resourceCulture);
            }
        }
        public static string Minimum_Small_Label {
            get {
                return ResourceManager.GetString("Minimum_Small_Label", resourceCulture);
            }
        }
        public static string Modem_Baud_Rate {
            get {
                return ResourceManager.GetString("Modem_Baud_Rate", resourceCulture);
            }
        }
        public static string Modem_Data_Bits {
            get {
                return ResourceManager.GetString("Modem_Data_Bits", resourceCulture);
            }
        }
        public static string Modem_HandShake {
            get {
                return ResourceManager.GetString("Modem_HandShake", resourceCulture);
            }
        }
        public static string Modem_Parity {
            get {
                return ResourceManager.GetString("Modem_Parity", resourceCulture);
            }
        }
        public static string Modem_Stop_Bits {
            get {
                return ResourceManager.GetString("Modem_Stop_Bits", resourceCulture);
            }
        }
        public static string ModemStatus_ms_master {
            get {
                return ResourceManager.GetString("ModemStatus_ms_master", resourceCulture);
            }
        }
        public static string ModemStatus_ms_opkald {
            get {
                return ResourceManager.GetString("ModemStatus_ms_opkald", resourceCulture);
            }
        }
        public static string ModemStatus_ms_opkaldt {
            get {
                return ResourceManager.GetString("ModemStatus_ms_opkaldt", resourceCulture);
            }
        }
        public static string ModemStatus_ms_resetter {
            get {
                return ResourceManager.GetString("ModemStatus_ms_resetter", resourceCulture);
            }
        }
        public static string ModemStatus_ms_tbstelegram {
            get {
                return ResourceManager.GetString("ModemStatus_ms_tbstelegram", resourceCulture);
            }
        }
        public static string Network {
            get {
                return ResourceManager.GetString("Network", resourceCulture);
            }
        }
        public static string No_Connect_Over_Usb_Found {
            get {
                return ResourceManager.GetString("No_Connect_Over_Usb_Found", resourceCulture);
            }
        }
        public static string No_IO_Board_Detected {
            get {
                return ResourceManager.GetString("No_IO_Board_Detected", resourceCulture);
            }
        }
        public static string NO_NC_Label {
            get {
                return ResourceManager.GetString("NO_NC_Label", resourceCulture);
            }
        }
        public static string NoNc_NormallyClosed {
            get {
                return ResourceManager.GetString("NoNc_NormallyClosed", resourceCulture);
            }
        }
        public static string NoNc_NormallyOpen {
            get {
                return ResourceManager.GetString("NoNc_NormallyOpen", resourceCulture);
            }
        }
        public static string NoNc_Working_Label {
            get {
                return ResourceManager.GetString("NoNc_Working_Label", resourceCulture);
            }
        }
        public static string None_Found_Label {
            get {
                return ResourceManager.GetString("None_Found_Label", resourceCulture);
            }
        }
        public static string Now_Connected_To_Device {
            get {
                return ResourceManager.GetString("Now_Connected_To_Device", resourceCulture);
            }
        }
        public static string Now_Disconnected_From_Device {
            get {
                return ResourceManager.GetString("Now_Disconnected_From_Device", resourceCulture);
            }
        }
        public static string Number_Of_Alarm_Signals_Label {
            get {
                return ResourceManager.GetString("Number_Of_Alarm_Signals_Label", resourceCulture);
            }
        }
        public static string Number_Short_Label {
            get {
                return ResourceManager.GetString("Number_Short_Label", resourceCulture);
            }
        }
        public static string NumberOfQPoints {
            get {
                return ResourceManager.GetString("NumberOfQPoints", resourceCulture);
            }
        }
        public static string Offset_Label {
            get {
                return ResourceManager.GetString("Offset_Label", resourceCulture);
            }
        }
        public static string OnlineData {
            get {
                return ResourceManager.GetString("OnlineData", resourceCulture);
            }
        }
        public static string Open_Connection_Manager {
            get {
                return ResourceManager.GetString("Open_Connection_Manager", resourceCulture);
            }
        }
        public static string Operand_1_Type {
            get {
                return ResourceManager.GetString("Operand_1_Type", resourceCulture);
            }
        }
        public static string Operand_2_Type {
            get {
                return ResourceManager.GetString("Operand_2_Type", resourceCulture);
            }
        }
        public static string Operating_Signal_Label {
            get {
                return ResourceManager.GetString("Operating_Signal_Label", resourceCulture);
            }
        }
        public static string Operator_Type_Label {
            get {
                return ResourceManager.GetString("Operator_Type_Label", resourceCulture);
            }
        }
        public static string OtherUnit_Amperes {
            get {
                return ResourceManager.GetString("OtherUnit_Amperes", resourceCulture);
            }
        }
        public static string OtherUnit_Bars {
            get {
                return ResourceManager.GetString("OtherUnit_Bars", resourceCulture);
            }
        }
        public static string OtherUnit_DegreesCelsius {
            get {
                return ResourceManager.GetString("OtherUnit_DegreesCelsius", resourceCulture);
            }
        }
        public static string OtherUnit_DegreesFahrenheit {
            get {
                return ResourceManager.GetString("OtherUnit_DegreesFahrenheit", resourceCulture);
            }
        }
        public static string OtherUnit_MilliAmperes {
            get {
                return ResourceManager.GetString("OtherUnit_MilliAmperes", resourceCulture);
            }
        }
        public static string OtherUnit_DORDEREX_EBC {
            get {
                return ResourceManager.GetString("OtherUnit_DORDEREX_EBC", resourceCulture);
            }
        }
        public static string OtherUnit_DORDEREX_FNU {
            get {
                return ResourceManager.GetString("OtherUnit_DORDEREX_FNU", resourceCulture);
            }
        }
        public static string OtherUnit_DORDEREX_MilliGramsPerLiter {
            get {
                return ResourceManager.GetString("OtherUnit_DORDEREX_MilliGramsPerLiter", resourceCulture);
            }
        }
        public static string OtherUnit_DORDEREX_NTU {
            get {
                return ResourceManager.GetString("OtherUnit_DORDEREX_NTU", resourceCulture);
            }
        }
        public static string OtherUnit_Percent {
            get {
                return ResourceManager.GetString("OtherUnit_Percent", resourceCulture);
            }
        }
        public static string OtherUnit_pH {
            get {
                return ResourceManager.GetString("OtherUnit_pH", resourceCulture);
            }
        }
        public static string OtherUnit_PoundsPerSquareInch {
            get {
                return ResourceManager.GetString("OtherUnit_PoundsPerSquareInch", resourceCulture);
            }
        }
        public static string Parity_Even {
            get {
                return ResourceManager.GetString("Parity_Even", resourceCulture);
            }
        }
        public static string Parity_Odd {
            get {
                return ResourceManager.GetString("Parity_Odd", resourceCulture);
            }
        }
        public static string Phone_Number_Label {
            get {
                return ResourceManager.GetString("Phone_Number_Label", resourceCulture);
            }
        }
        public static string Phone_Numbers_Label {
            get {
                return ResourceManager.GetString("Phone_Numbers_Label", resourceCulture);
            }
        }
        public static string Preferred_Frequency_Label {
            get {
                return ResourceManager.GetString("Preferred_Frequency_Label", resourceCulture);
            }
        }
        public static string Preset_Counter_Value {
            get {
                return ResourceManager.GetString("Preset_Counter_Value", resourceCulture);
            }
        }
        public static string PrimaryFunction {
            get {
                return ResourceManager.GetString("PrimaryFunction", resourceCulture);
            }
        }
        public static string PrimaryFunction_PumpControl1and2 {
            get {
                return ResourceManager.GetString("PrimaryFunction_PumpControl1and2", resourceCulture);
            }
        }
        public static string PrimaryFunction_PumpControl2and3 {
            get {
                return ResourceManager.GetString("PrimaryFunction_PumpControl2and3", resourceCulture);
            }
        }
        public static string PrimaryFunctionPumpControlToUse {
            get {
                return ResourceManager.GetString("PrimaryFunctionPumpControlToUse", resourceCulture);
            }
        }
        public static string Progress_Bar {
            get {
                return ResourceManager.GetString("Progress_Bar", resourceCulture);
            }
        }
        public static string PSNT_To_GSM_PSTN {
            get {
                return ResourceManager.GetString("PSNT_To_GSM_PSTN", resourceCulture);
            }
        }
        public static string Pump_Control_1_Label {
            get {
                return ResourceManager.GetString("Pump_Control_1_Label", resourceCulture);
            }
        }
        public static string Pump_Control_2_Label {
            get {
                return ResourceManager.GetString("Pump_Control_2_Label", resourceCulture);
            }
        }
        public static string PumpMonitor {
            get {
                return ResourceManager.GetString("PumpMonitor", resourceCulture);
            }
        }
        public static string PumpStatus {
            get {
                return ResourceManager.GetString("PumpStatus", resourceCulture);
            }
        }
        public static string QPointsSetup {
            get {
                return ResourceManager.GetString("QPointsSetup", resourceCulture);
            }
        }
        public static string Range_Limitation_Label {
            get {
                return ResourceManager.GetString("Range_Limitation_Label", resourceCulture);
            }
        }
        public static string Reference_AO {
            get {
                return ResourceManager.GetString("Reference_AO", resourceCulture);
            }
        }
        public static string Relay_Function_Label {
            get {
                return ResourceManager.GetString("Relay_Function_Label", resourceCulture);
            }
        }
        public static string Remote_ID_Label {
            get {
                return ResourceManager.GetString("Remote_ID_Label", resourceCulture);
            }
        }
        public static string Reset_Of_Control_Word_Label {
            get {
                return ResourceManager.GetString("Reset_Of_Control_Word_Label", resourceCulture);
            }
        }
        public static string Restart_Now {
            get {
                return ResourceManager.GetString("Restart_Now", resourceCulture);
            }
        }
        public static string Retry_Label {
            get {
                return ResourceManager.GetString("Retry_Label", resourceCulture);
            }
        }
        public static string Revision_Label {
            get {
                return ResourceManager.GetString("Revision_Label", resourceCulture);
            }
        }
        public static string Select_Language {
            get {
                return ResourceManager.GetString("Select_Language", resourceCulture);
            }
        }
        public static string Select_Pump_For_Dept_Pumping_Label {
            get {
                return ResourceManager.GetString("Select_Pump_For_Dept_Pumping_Label", resourceCulture);
            }
        }
        public static string Select_Pump_Number_Label {
            get {
                return ResourceManager.GetString("Select_Pump_Number_Label", resourceCulture);
            }
        }
        public static string Select_Your_Language {
            get {
                return ResourceManager.GetString("Select_Your_Language", resourceCulture);
            }
        }
        public static string Send_Type_Label {
            get {
                return ResourceManager.GetString("Send_Type_Label", resourceCulture);
            }
        }
        public static string Set_Point_Limitation_Label {
            get {
                return ResourceManager.GetString("Set_Point_Limitation_Label", resourceCulture);
            }
        }
        public static string Setpoint_Displacement_Label {
            get {
                return ResourceManager.GetString("Setpoint_Displacement_Label", resourceCulture);
            }
        }
        public static string SetupQPoints {
            get {
                return ResourceManager.GetString("SetupQPoints", resourceCulture);
            }
        }
        public static string Signal_Bit_Label {
            get {
                return ResourceManager.GetString("Signal_Bit_Label", resourceCulture);
            }
        }
        public static string Signal_Output_Label {
            get {
                return ResourceManager.GetString("Signal_Output_Label", resourceCulture);
            }
        }
        public static string Signal_Setup_Label {
            get {
                return ResourceManager.GetString("Signal_Setup_Label", resourceCulture);
            }
        }
        public static string Signal_Start_Label {
            get {
                return ResourceManager.GetString("Signal_Start_Label", resourceCulture);
            }
        }
        public static string Signal_Stop_Label {
            get {
                return ResourceManager.GetString("Signal_Stop_Label", resourceCulture);
            }
        }
        public static string SRO_NumberStatusTelegram {
            get {
                return ResourceManager.GetString("SRO_NumberStatusTelegram", resourceCulture);
            }
        }
        public static string SRO_SROSetup {
            get {
                return ResourceManager.GetString("SRO_SROSetup", resourceCulture);
            }
        }
        public static string SRO_SROSystem {
            get {
                return ResourceManager.GetString("SRO_SROSystem", resourceCulture);
            }
        }
        public static string SRO_UseCustomRegister {
            get {
                return ResourceManager.GetString("SRO_UseCustomRegister", resourceCulture);
            }
        }
        public static string SROType_CITECT {
            get {
                return ResourceManager.GetString("SROType_CITECT", resourceCulture);
            }
        }
    }
}
