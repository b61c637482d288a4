namespace Dorderex.InstrumentLink.Resources {
    public partial class Strings {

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
        
        public static string Program_GUI_Task_Failed {
            get {
                return ResourceManager.GetString("Program_GUI_Task_Failed", resourceCulture);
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
        
        public static string SROType_IGSS_driver54 {
            get {
                return ResourceManager.GetString("SROType_IGSS_driver54", resourceCulture);
            }
        }
        
        public static string SROType_SYSTEM2000 {
            get {
                return ResourceManager.GetString("SROType_SYSTEM2000", resourceCulture);
            }
        }
        
        public static string SROType_SYSTEM2000_60COMMAND {
            get {
                return ResourceManager.GetString("SROType_SYSTEM2000_60COMMAND", resourceCulture);
            }
        }
        
        public static string SROType_UNIVIEW {
            get {
                return ResourceManager.GetString("SROType_UNIVIEW", resourceCulture);
            }
        }
        
        public static string SROType_VA_ING {
            get {
                return ResourceManager.GetString("SROType_VA_ING", resourceCulture);
            }
        }
        
        public static string Start_Stop_Signal_Label {
            get {
                return ResourceManager.GetString("Start_Stop_Signal_Label", resourceCulture);
            }
        }
        
        public static string Start_Time {
            get {
                return ResourceManager.GetString("Start_Time", resourceCulture);
            }
        }
        
        public static string Start_Time_Label {
            get {
                return ResourceManager.GetString("Start_Time_Label", resourceCulture);
            }
        }
        
        public static string Startup_Time_Label {
            get {
                return ResourceManager.GetString("Startup_Time_Label", resourceCulture);
            }
        }
        
        public static string StartUpWindow_HowDoYouWanTToStart {
            get {
                return ResourceManager.GetString("StartUpWindow_HowDoYouWanTToStart", resourceCulture);
            }
        }
        
        public static string StartUpWindow_OpenAConfig {
            get {
                return ResourceManager.GetString("StartUpWindow_OpenAConfig", resourceCulture);
            }
        }
        
        public static string StartUpWindow_OpenAConnection {
            get {
                return ResourceManager.GetString("StartUpWindow_OpenAConnection", resourceCulture);
            }
        }
        
        public static string StateMachine {
            get {
                return ResourceManager.GetString("StateMachine", resourceCulture);
            }
        }
        
        public static string StateMachineDownload {
            get {
                return ResourceManager.GetString("StateMachineDownload", resourceCulture);
            }
        }
        
        public static string StateMachineUpload {
            get {
                return ResourceManager.GetString("StateMachineUpload", resourceCulture);
            }
        }
        
        public static string Stop_Signals_Label {
            get {
                return ResourceManager.GetString("Stop_Signals_Label", resourceCulture);
            }
        }
        
        public static string Stop_Time {
            get {
                return ResourceManager.GetString("Stop_Time", resourceCulture);
            }
        }
        
        public static string Stop_Time_Label {
            get {
                return ResourceManager.GetString("Stop_Time_Label", resourceCulture);
            }
        }
        
        public static string Storm_Flow_Calculation {
            get {
                return ResourceManager.GetString("Storm_Flow_Calculation", resourceCulture);
            }
        }
        
        public static string Storm_Flow_Label {
            get {
                return ResourceManager.GetString("Storm_Flow_Label", resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string Sync_Get_From_Device {
            get {
                return ResourceManager.GetString("Sync_Get_From_Device", resourceCulture);
            }
        }
        
        public static string Sync_Getting_From_Device {
            get {
                return ResourceManager.GetString("Sync_Getting_From_Device", resourceCulture);
            }
        }
        
        public static string Sync_Getting_From_Device_Counters {
            get {
                return ResourceManager.GetString("Sync_Getting_From_Device_Counters", resourceCulture);
            }
        }
        
        public static string Sync_Send_To_Device {
            get {
                return ResourceManager.GetString("Sync_Send_To_Device", resourceCulture);
            }
        }
        
        public static string Sync_Send_To_Device_Settings {
            get {
                return ResourceManager.GetString("Sync_Send_To_Device_Settings", resourceCulture);
            }
        }
        
        public static string Sync_Send_To_Device_Settings_Question {
            get {
                return ResourceManager.GetString("Sync_Send_To_Device_Settings_Question", resourceCulture);
            }
        }
        
        public static string Sync_Sending_Configuration_SM_To_Device {
            get {
                return ResourceManager.GetString("Sync_Sending_Configuration_SM_To_Device", resourceCulture);
            }
        }
        
        public static string Sync_Sending_SM_To_Device {
            get {
                return ResourceManager.GetString("Sync_Sending_SM_To_Device", resourceCulture);
            }
        }
        
        public static string Sync_Sending_To_Device {
            get {
                return ResourceManager.GetString("Sync_Sending_To_Device", resourceCulture);
            }
        }
        
        public static string Sync_Sending_To_Device_Counters {
            get {
                return ResourceManager.GetString("Sync_Sending_To_Device_Counters", resourceCulture);
            }
        }
        
        public static string Sync_Task_Canceled {
            get {
                return ResourceManager.GetString("Sync_Task_Canceled", resourceCulture);
            }
        }
        
        public static string Sync_Task_Failed {
            get {
                return ResourceManager.GetString("Sync_Task_Failed", resourceCulture);
            }
        }
        
        public static string Sync_Task_Successful {
            get {
                return ResourceManager.GetString("Sync_Task_Successful", resourceCulture);
            }
        }
        
        public static string System_Setup_Label {
            get {
                return ResourceManager.GetString("System_Setup_Label", resourceCulture);
            }
        }
        
        public static string There_was_a_Problem_in_config {
            get {
                return ResourceManager.GetString("There_was_a_Problem_in_config", resourceCulture);
            }
        }
        
        public static string Time_Between_Optimizing_Label {
            get {
                return ResourceManager.GetString("Time_Between_Optimizing_Label", resourceCulture);
            }
        }
        
        public static string Time_Duration_Label {
            get {
                return ResourceManager.GetString("Time_Duration_Label", resourceCulture);
            }
        }
        
        public static string Toggle_Online_Setup {
            get {
                return ResourceManager.GetString("Toggle_Online_Setup", resourceCulture);
            }
        }
        
        public static string ToggleLiveData {
            get {
                return ResourceManager.GetString("ToggleLiveData", resourceCulture);
            }
        }
        
        public static string Type_Label {
            get {
                return ResourceManager.GetString("Type_Label", resourceCulture);
            }
        }
        
        public static string UnitType_Level {
            get {
                return ResourceManager.GetString("UnitType_Level", resourceCulture);
            }
        }
        
        public static string UnitType_Other {
            get {
                return ResourceManager.GetString("UnitType_Other", resourceCulture);
            }
        }
        
        public static string UnitType_Volume {
            get {
                return ResourceManager.GetString("UnitType_Volume", resourceCulture);
            }
        }
        
        public static string Use_Depth_Pumping_Label {
            get {
                return ResourceManager.GetString("Use_Depth_Pumping_Label", resourceCulture);
            }
        }
        
        public static string Use_Duty_Periods_Between_Label {
            get {
                return ResourceManager.GetString("Use_Duty_Periods_Between_Label", resourceCulture);
            }
        }
        
        public static string Use_Flow_Calculation_Label {
            get {
                return ResourceManager.GetString("Use_Flow_Calculation_Label", resourceCulture);
            }
        }
        
        public static string Use_Hours_Between_Label {
            get {
                return ResourceManager.GetString("Use_Hours_Between_Label", resourceCulture);
            }
        }
        
        public static string Use_Time_Of_Day_Label {
            get {
                return ResourceManager.GetString("Use_Time_Of_Day_Label", resourceCulture);
            }
        }
        
        public static string Use_Time_Operated_Label {
            get {
                return ResourceManager.GetString("Use_Time_Operated_Label", resourceCulture);
            }
        }
        
        public static string View_Log {
            get {
                return ResourceManager.GetString("View_Log", resourceCulture);
            }
        }
        
        public static string Volume_Size_Label {
            get {
                return ResourceManager.GetString("Volume_Size_Label", resourceCulture);
            }
        }
        
        public static string Volume_Unit_Label {
            get {
                return ResourceManager.GetString("Volume_Unit_Label", resourceCulture);
            }
        }
        
        public static string VolumeFlowInputConverterType_Dorderex_MagFlux {
            get {
                return ResourceManager.GetString("VolumeFlowInputConverterType_Dorderex_MagFlux", resourceCulture);
            }
        }
        
        public static string VolumeFlowInputConverterType_Others {
            get {
                return ResourceManager.GetString("VolumeFlowInputConverterType_Others", resourceCulture);
            }
        }
        
        public static string VolumeUnit_CubicFeet {
            get {
                return ResourceManager.GetString("VolumeUnit_CubicFeet", resourceCulture);
            }
        }
        
        public static string VolumeUnit_CubicMeters {
            get {
                return ResourceManager.GetString("VolumeUnit_CubicMeters", resourceCulture);
            }
        }
        
        public static string VolumeUnit_Gallons {
            get {
                return ResourceManager.GetString("VolumeUnit_Gallons", resourceCulture);
            }
        }
        
        public static string VolumeUnit_HectoLiters {
            get {
                return ResourceManager.GetString("VolumeUnit_HectoLiters", resourceCulture);
            }
        }
        
        public static string VolumeUnit_Liters {
            get {
                return ResourceManager.GetString("VolumeUnit_Liters", resourceCulture);
            }
        }
        
        public static string VolumeUnit_DORDEREX_KiloLiters {
            get {
                return ResourceManager.GetString("VolumeUnit_DORDEREX_KiloLiters", resourceCulture);
            }
        }
        
        public static string VolumeUnit_DORDEREX_MegaGallons {
            get {
                return ResourceManager.GetString("VolumeUnit_DORDEREX_MegaGallons", resourceCulture);
            }
        }
        
        public static string Warning_MorethanOneFile_part1 {
            get {
                return ResourceManager.GetString("Warning_MorethanOneFile_part1", resourceCulture);
            }
        }
        
        public static string Warning_MorethanOneFile_part2 {
            get {
                return ResourceManager.GetString("Warning_MorethanOneFile_part2", resourceCulture);
            }
        }
        
        public static string Wash_Out_Duration_Label {
            get {
                return ResourceManager.GetString("Wash_Out_Duration_Label", resourceCulture);
            }
        }
        
        public static string Wash_Out_Start_Time_Label {
            get {
                return ResourceManager.GetString("Wash_Out_Start_Time_Label", resourceCulture);
            }
        }
        
        public static string WasteWaterPumpControl {
            get {
                return ResourceManager.GetString("WasteWaterPumpControl", resourceCulture);
            }
        }
        
        public static string WIFI_Password {
            get {
                return ResourceManager.GetString("WIFI_Password", resourceCulture);
            }
        }
        
        public static string WIFI_Setup {
            get {
                return ResourceManager.GetString("WIFI_Setup", resourceCulture);
            }
        }
        
        public static string WIFI_SSID {
            get {
                return ResourceManager.GetString("WIFI_SSID", resourceCulture);
            }
        }
        
        public static string Wireless {
            get {
                return ResourceManager.GetString("Wireless", resourceCulture);
            }
        }
        
        public static string Wizard_Task_Failed {
            get {
                return ResourceManager.GetString("Wizard_Task_Failed", resourceCulture);
            }
        }
        
        public static string YesNo_No {
            get {
                return ResourceManager.GetString("YesNo_No", resourceCulture);
            }
        }
        
        public static string YesNo_Yes {
            get {
                return ResourceManager.GetString("YesNo_Yes", resourceCulture);
            }
        }
    }
}
