namespace Dorderex.InstrumentLink.Resources.VeldelorResource {
    public partial class Strings {
        
        public static string Global_SmartErrorCode34 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode34", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode35 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode35", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode36 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode36", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode37 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode37", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode38 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode38", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode39 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode39", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode4 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode4", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode40 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode40", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode41 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode41", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode42 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode42", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode43 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode43", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode44 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode44", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode45 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode45", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode46 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode46", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode47 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode47", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode48 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode48", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode49 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode49", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode5 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode5", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode50 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode50", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode51 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode51", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode52 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode52", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode53 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode53", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode54 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode54", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode55 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode55", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode56 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode56", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode57 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode57", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode58 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode58", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode59 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode59", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode6 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode6", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode60 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode60", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode61 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode61", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode62 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode62", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode63 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode63", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode64 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode64", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode65 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode65", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode66 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode66", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode67 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode67", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode68 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode68", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode69 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode69", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode7 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode7", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode70 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode70", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode71 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode71", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode72 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode72", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode73 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode73", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode74 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode74", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode75 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode75", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode76 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode76", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode77 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode77", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode78 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode78", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode79 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode79", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode8 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode8", resourceCulture);
            }
        }
        
        public static string Global_SmartErrorCode9 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode9", resourceCulture);
            }
        }
        
        public static string Global_SmartRun {
            get {
                return ResourceManager.GetString("Global_SmartRun", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_Abbreviation {
            get {
                return ResourceManager.GetString("Global_SmartRun_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_Monitor {
            get {
                return ResourceManager.GetString("Global_SmartRun_Monitor", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_Operation {
            get {
                return ResourceManager.GetString("Global_SmartRun_Operation", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_ProcessStatus_HighLevel {
            get {
                return ResourceManager.GetString("Global_SmartRun_ProcessStatus_HighLevel", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_ProcessStatus_InflowControl {
            get {
                return ResourceManager.GetString("Global_SmartRun_ProcessStatus_InflowControl", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_ProcessStatus_Initialization {
            get {
                return ResourceManager.GetString("Global_SmartRun_ProcessStatus_Initialization", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_ProcessStatus_Maintenance {
            get {
                return ResourceManager.GetString("Global_SmartRun_ProcessStatus_Maintenance", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_ProcessStatus_NormalRun {
            get {
                return ResourceManager.GetString("Global_SmartRun_ProcessStatus_NormalRun", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_ProcessStatus_PumpCleaning {
            get {
                return ResourceManager.GetString("Global_SmartRun_ProcessStatus_PumpCleaning", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_ProcessStatus_Standby {
            get {
                return ResourceManager.GetString("Global_SmartRun_ProcessStatus_Standby", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_ProcessStatus_SumpCleaning {
            get {
                return ResourceManager.GetString("Global_SmartRun_ProcessStatus_SumpCleaning", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_SystemStatus_Drive_Blocked {
            get {
                return ResourceManager.GetString("Global_SmartRun_SystemStatus_Drive_Blocked", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_SystemStatus_Drive_Enabled {
            get {
                return ResourceManager.GetString("Global_SmartRun_SystemStatus_Drive_Enabled", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_SystemStatus_Drive_Running {
            get {
                return ResourceManager.GetString("Global_SmartRun_SystemStatus_Drive_Running", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_SystemStatus_Drive_Tripped {
            get {
                return ResourceManager.GetString("Global_SmartRun_SystemStatus_Drive_Tripped", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_SystemStatus_Hand_Mode {
            get {
                return ResourceManager.GetString("Global_SmartRun_SystemStatus_Hand_Mode", resourceCulture);
            }
        }
        
        public static string Global_SmartRun_SystemStatus_Process_Alarm {
            get {
                return ResourceManager.GetString("Global_SmartRun_SystemStatus_Process_Alarm", resourceCulture);
            }
        }
        
        public static string Global_Smartrun_VFD {
            get {
                return ResourceManager.GetString("Global_Smartrun_VFD", resourceCulture);
            }
        }
        
        public static string Global_Smartrun_VFD_Alarm {
            get {
                return ResourceManager.GetString("Global_Smartrun_VFD_Alarm", resourceCulture);
            }
        }
        
        public static string Global_Smartrun_VFD_NumberOf {
            get {
                return ResourceManager.GetString("Global_Smartrun_VFD_NumberOf", resourceCulture);
            }
        }
        
        public static string Global_SmartRunVFD1 {
            get {
                return ResourceManager.GetString("Global_SmartRunVFD1", resourceCulture);
            }
        }
        
        public static string Global_SmartRunVFD2 {
            get {
                return ResourceManager.GetString("Global_SmartRunVFD2", resourceCulture);
            }
        }
        
        public static string Global_SmartRunVFD3 {
            get {
                return ResourceManager.GetString("Global_SmartRunVFD3", resourceCulture);
            }
        }
        
        public static string Global_Sms_Alarm_Active {
            get {
                return ResourceManager.GetString("Global_Sms_Alarm_Active", resourceCulture);
            }
        }
        
        public static string Global_Sms_Alarm_List {
            get {
                return ResourceManager.GetString("Global_Sms_Alarm_List", resourceCulture);
            }
        }
        
        public static string Global_SMS_Group {
            get {
                return ResourceManager.GetString("Global_SMS_Group", resourceCulture);
            }
        }
        
        public static string Global_Snoring_Sensitivity {
            get {
                return ResourceManager.GetString("Global_Snoring_Sensitivity", resourceCulture);
            }
        }
        
        public static string Global_Software {
            get {
                return ResourceManager.GetString("Global_Software", resourceCulture);
            }
        }
        
        public static string Global_Software_Build {
            get {
                return ResourceManager.GetString("Global_Software_Build", resourceCulture);
            }
        }
        
        public static string Global_Software_Serial_Number {
            get {
                return ResourceManager.GetString("Global_Software_Serial_Number", resourceCulture);
            }
        }
        
        public static string Global_Source {
            get {
                return ResourceManager.GetString("Global_Source", resourceCulture);
            }
        }
        
        public static string Global_Speed {
            get {
                return ResourceManager.GetString("Global_Speed", resourceCulture);
            }
        }
        
        public static string Global_SSID_Password_Changed {
            get {
                return ResourceManager.GetString("Global_SSID_Password_Changed", resourceCulture);
            }
        }
        
        public static string Global_Start {
            get {
                return ResourceManager.GetString("Global_Start", resourceCulture);
            }
        }
        
        public static string Global_Starts_NumberOf {
            get {
                return ResourceManager.GetString("Global_Starts_NumberOf", resourceCulture);
            }
        }
        
        public static string Global_State {
            get {
                return ResourceManager.GetString("Global_State", resourceCulture);
            }
        }
        
        public static string Global_State_Function {
            get {
                return ResourceManager.GetString("Global_State_Function", resourceCulture);
            }
        }
        
        public static string Global_Statemachine {
            get {
                return ResourceManager.GetString("Global_Statemachine", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Statemachine_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Actions {
            get {
                return ResourceManager.GetString("Global_Statemachine_Actions", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_All {
            get {
                return ResourceManager.GetString("Global_Statemachine_All", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_All_Actions {
            get {
                return ResourceManager.GetString("Global_Statemachine_All_Actions", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Build {
            get {
                return ResourceManager.GetString("Global_Statemachine_Build", resourceCulture);
            }
        }
        
        public static string Global_StateMachine_Cancel_Message_Failed {
            get {
                return ResourceManager.GetString("Global_StateMachine_Cancel_Message_Failed", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Clear {
            get {
                return ResourceManager.GetString("Global_Statemachine_Clear", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Clear_All {
            get {
                return ResourceManager.GetString("Global_Statemachine_Clear_All", resourceCulture);
            }
        }
        
        public static string Global_StateMachine_Clear_All_these {
            get {
                return ResourceManager.GetString("Global_StateMachine_Clear_All_these", resourceCulture);
            }
        }
        
        public static string Global_StateMachine_Clear_This {
            get {
                return ResourceManager.GetString("Global_StateMachine_Clear_This", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Command_Register_Address {
            get {
                return ResourceManager.GetString("Global_Statemachine_Command_Register_Address", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Command_Value {
            get {
                return ResourceManager.GetString("Global_Statemachine_Command_Value", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Controls {
            get {
                return ResourceManager.GetString("Global_Statemachine_Controls", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Data_Register_Address {
            get {
                return ResourceManager.GetString("Global_Statemachine_Data_Register_Address", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Data_Value {
            get {
                return ResourceManager.GetString("Global_Statemachine_Data_Value", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Export {
            get {
                return ResourceManager.GetString("Global_Statemachine_Export", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Export_All {
            get {
                return ResourceManager.GetString("Global_Statemachine_Export_All", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Export_Comment {
            get {
                return ResourceManager.GetString("Global_Statemachine_Export_Comment", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Export_FileName {
            get {
                return ResourceManager.GetString("Global_Statemachine_Export_FileName", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Import {
            get {
                return ResourceManager.GetString("Global_Statemachine_Import", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Import_All {
            get {
                return ResourceManager.GetString("Global_Statemachine_Import_All", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Plural {
            get {
                return ResourceManager.GetString("Global_Statemachine_Plural", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Restore {
            get {
                return ResourceManager.GetString("Global_Statemachine_Restore", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Restore_All {
            get {
                return ResourceManager.GetString("Global_Statemachine_Restore_All", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Save {
            get {
                return ResourceManager.GetString("Global_Statemachine_Save", resourceCulture);
            }
        }
        
        public static string Global_Statemachine_Send {
            get {
                return ResourceManager.GetString("Global_Statemachine_Send", resourceCulture);
            }
        }
        
        public static string Global_StateMachine_Send_This {
            get {
                return ResourceManager.GetString("Global_StateMachine_Send_This", resourceCulture);
            }
        }
        
        public static string Global_Statemachines_NotInUse {
            get {
                return ResourceManager.GetString("Global_Statemachines_NotInUse", resourceCulture);
            }
        }
        
        public static string Global_Station_ID {
            get {
                return ResourceManager.GetString("Global_Station_ID", resourceCulture);
            }
        }
        
        public static string Global_Status {
            get {
                return ResourceManager.GetString("Global_Status", resourceCulture);
            }
        }
        
        public static string Global_Status_Current {
            get {
                return ResourceManager.GetString("Global_Status_Current", resourceCulture);
            }
        }
        
        public static string Global_Status_Word {
            get {
                return ResourceManager.GetString("Global_Status_Word", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit0 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit0", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit1 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit1", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit10 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit10", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit11 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit11", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit12 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit12", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit13 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit13", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit14 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit14", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit15 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit15", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit2 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit2", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit3 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit3", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit4 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit4", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit5 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit5", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit6 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit6", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit7 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit7", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit8 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit8", resourceCulture);
            }
        }
        
        public static string Global_Status_Word_Bit9 {
            get {
                return ResourceManager.GetString("Global_Status_Word_Bit9", resourceCulture);
            }
        }
        
        public static string Global_Stop {
            get {
                return ResourceManager.GetString("Global_Stop", resourceCulture);
            }
        }
        
        public static string Global_Stormflow {
            get {
                return ResourceManager.GetString("Global_Stormflow", resourceCulture);
            }
        }
        
        public static string Global_String_Uppercase {
            get {
                return ResourceManager.GetString("Global_String_Uppercase", resourceCulture);
            }
        }
        
        public static string Global_Summer_Winter_Time_Automatic {
            get {
                return ResourceManager.GetString("Global_Summer_Winter_Time_Automatic", resourceCulture);
            }
        }
        
        public static string Global_Sump_Cleaning_Pipes {
            get {
                return ResourceManager.GetString("Global_Sump_Cleaning_Pipes", resourceCulture);
            }
        }
        
        public static string Global_Sump_Cleaning_Timeout_Factor {
            get {
                return ResourceManager.GetString("Global_Sump_Cleaning_Timeout_Factor", resourceCulture);
            }
        }
        
        public static string Global_Sump_Indicator {
            get {
                return ResourceManager.GetString("Global_Sump_Indicator", resourceCulture);
            }
        }
        
        public static string Global_Sump_Indicator_Process_Status {
            get {
                return ResourceManager.GetString("Global_Sump_Indicator_Process_Status", resourceCulture);
            }
        }
        
        public static string Global_Sump_Indicator_System_Status {
            get {
                return ResourceManager.GetString("Global_Sump_Indicator_System_Status", resourceCulture);
            }
        }
        
        public static string Global_SuSix {
            get {
                return ResourceManager.GetString("Global_SuSix", resourceCulture);
            }
        }
        
        public static string Global_Suspended_Solids {
            get {
                return ResourceManager.GetString("Global_Suspended_Solids", resourceCulture);
            }
        }
        
        public static string Global_Temperature {
            get {
                return ResourceManager.GetString("Global_Temperature", resourceCulture);
            }
        }
        
        public static string Global_Temperature_PCB {
            get {
                return ResourceManager.GetString("Global_Temperature_PCB", resourceCulture);
            }
        }
        
        public static string Global_Text {
            get {
                return ResourceManager.GetString("Global_Text", resourceCulture);
            }
        }
        
        public static string Global_Text_Number {
            get {
                return ResourceManager.GetString("Global_Text_Number", resourceCulture);
            }
        }
        
        public static string Global_There_Are {
            get {
                return ResourceManager.GetString("Global_There_Are", resourceCulture);
            }
        }
        
        public static string Global_This {
            get {
                return ResourceManager.GetString("Global_This", resourceCulture);
            }
        }
        
        public static string Global_This_Is {
            get {
                return ResourceManager.GetString("Global_This_Is", resourceCulture);
            }
        }
        
        public static string Global_Time_And_Date_Change {
            get {
                return ResourceManager.GetString("Global_Time_And_Date_Change", resourceCulture);
            }
        }
        
        public static string Global_Time_And_Date_Device {
            get {
                return ResourceManager.GetString("Global_Time_And_Date_Device", resourceCulture);
            }
        }
        
        public static string Global_Time_And_Date_Device_Set {
            get {
                return ResourceManager.GetString("Global_Time_And_Date_Device_Set", resourceCulture);
            }
        }
        
        public static string Global_Time_And_Date_Device_Settings {
            get {
                return ResourceManager.GetString("Global_Time_And_Date_Device_Settings", resourceCulture);
            }
        }
        
        public static string Global_Time_And_Date_Manual_Input {
            get {
                return ResourceManager.GetString("Global_Time_And_Date_Manual_Input", resourceCulture);
            }
        }
        
        public static string Global_Time_And_Date_PC {
            get {
                return ResourceManager.GetString("Global_Time_And_Date_PC", resourceCulture);
            }
        }
        
        public static string Global_Time_And_Date_PC_Synchronize {
            get {
                return ResourceManager.GetString("Global_Time_And_Date_PC_Synchronize", resourceCulture);
            }
        }
        
        public static string Global_Time_And_Date_YourTime_Synchronize {
            get {
                return ResourceManager.GetString("Global_Time_And_Date_YourTime_Synchronize", resourceCulture);
            }
        }
        
        public static string Global_Time_HHMMSS {
            get {
                return ResourceManager.GetString("Global_Time_HHMMSS", resourceCulture);
            }
        }
        
        public static string Global_Time_Reference {
            get {
                return ResourceManager.GetString("Global_Time_Reference", resourceCulture);
            }
        }
        
        public static string Global_Time_Run {
            get {
                return ResourceManager.GetString("Global_Time_Run", resourceCulture);
            }
        }
        
        public static string Global_Time_Run_Today {
            get {
                return ResourceManager.GetString("Global_Time_Run_Today", resourceCulture);
            }
        }
        
        public static string Global_Time_Run_Total {
            get {
                return ResourceManager.GetString("Global_Time_Run_Total", resourceCulture);
            }
        }
        
        public static string Global_Time_Run_Yesterday {
            get {
                return ResourceManager.GetString("Global_Time_Run_Yesterday", resourceCulture);
            }
        }
        
        public static string Global_Time_Running {
            get {
                return ResourceManager.GetString("Global_Time_Running", resourceCulture);
            }
        }
        
        public static string Global_Time_Running_HH {
            get {
                return ResourceManager.GetString("Global_Time_Running_HH", resourceCulture);
            }
        }
        
        public static string Global_Time_Running_HHMM {
            get {
                return ResourceManager.GetString("Global_Time_Running_HHMM", resourceCulture);
            }
        }
        
        public static string Global_Time_Start {
            get {
                return ResourceManager.GetString("Global_Time_Start", resourceCulture);
            }
        }
        
        public static string Global_Time_Start_HHMMSS {
            get {
                return ResourceManager.GetString("Global_Time_Start_HHMMSS", resourceCulture);
            }
        }
        
        public static string Global_Time_Stop {
            get {
                return ResourceManager.GetString("Global_Time_Stop", resourceCulture);
            }
        }
        
        public static string Global_TimeAndDate_Update {
            get {
                return ResourceManager.GetString("Global_TimeAndDate_Update", resourceCulture);
            }
        }
        
        public static string Global_Timeout_Event_min {
            get {
                return ResourceManager.GetString("Global_Timeout_Event_min", resourceCulture);
            }
        }
        
        public static string Global_Title {
            get {
                return ResourceManager.GetString("Global_Title", resourceCulture);
            }
        }
        
        public static string Global_to {
            get {
                return ResourceManager.GetString("Global_to", resourceCulture);
            }
        }
        
        public static string Global_Today {
            get {
                return ResourceManager.GetString("Global_Today", resourceCulture);
            }
        }
        
        public static string Global_ToolTip_CheckForUpdates {
            get {
                return ResourceManager.GetString("Global_ToolTip_CheckForUpdates", resourceCulture);
            }
        }
        
        public static string Global_Top_Front {
            get {
                return ResourceManager.GetString("Global_Top_Front", resourceCulture);
            }
        }
        
        public static string Global_Top_Rear {
            get {
                return ResourceManager.GetString("Global_Top_Rear", resourceCulture);
            }
        }
        
        public static string Global_Total {
            get {
                return ResourceManager.GetString("Global_Total", resourceCulture);
            }
        }
        
        public static string Global_Turbidity {
            get {
                return ResourceManager.GetString("Global_Turbidity", resourceCulture);
            }
        }
        
        public static string Global_Tx_Status {
            get {
                return ResourceManager.GetString("Global_Tx_Status", resourceCulture);
            }
        }
        
        public static string Global_Unit {
            get {
                return ResourceManager.GetString("Global_Unit", resourceCulture);
            }
        }
        
        public static string Global_Unit_Code {
            get {
                return ResourceManager.GetString("Global_Unit_Code", resourceCulture);
            }
        }
        
        public static string Global_Unit_Primary {
            get {
                return ResourceManager.GetString("Global_Unit_Primary", resourceCulture);
            }
        }
        
        public static string Global_Unit_Secondary {
            get {
                return ResourceManager.GetString("Global_Unit_Secondary", resourceCulture);
            }
        }
        
        public static string Global_Unit_Type {
            get {
                return ResourceManager.GetString("Global_Unit_Type", resourceCulture);
            }
        }
        
        public static string Global_Until_Midnigth {
            get {
                return ResourceManager.GetString("Global_Until_Midnigth", resourceCulture);
            }
        }
        
        public static string Global_Update_Downloading {
            get {
                return ResourceManager.GetString("Global_Update_Downloading", resourceCulture);
            }
        }
        
        public static string Global_Update_Info {
            get {
                return ResourceManager.GetString("Global_Update_Info", resourceCulture);
            }
        }
        
        public static string Global_Update_New_CheckFor {
            get {
                return ResourceManager.GetString("Global_Update_New_CheckFor", resourceCulture);
            }
        }
        
        public static string Global_Update_New_Firmware_CheckFor {
            get {
                return ResourceManager.GetString("Global_Update_New_Firmware_CheckFor", resourceCulture);
            }
        }
        
        public static string Global_User {
            get {
                return ResourceManager.GetString("Global_User", resourceCulture);
            }
        }
        
        public static string Global_User_Name {
            get {
                return ResourceManager.GetString("Global_User_Name", resourceCulture);
            }
        }
        
        public static string Global_Value {
            get {
                return ResourceManager.GetString("Global_Value", resourceCulture);
            }
        }
        
        public static string Global_Value_Primary {
            get {
                return ResourceManager.GetString("Global_Value_Primary", resourceCulture);
            }
        }
        
        public static string Global_Value_Read_Write {
            get {
                return ResourceManager.GetString("Global_Value_Read_Write", resourceCulture);
            }
        }
        
        public static string Global_Value_Secondary {
            get {
                return ResourceManager.GetString("Global_Value_Secondary", resourceCulture);
            }
        }
        
        public static string Global_Version {
            get {
                return ResourceManager.GetString("Global_Version", resourceCulture);
            }
        }
        
        public static string Global_Version_Download_Available {
            get {
                return ResourceManager.GetString("Global_Version_Download_Available", resourceCulture);
            }
        }
        
        public static string Global_Version_HasAlready {
            get {
                return ResourceManager.GetString("Global_Version_HasAlready", resourceCulture);
            }
        }
        
        public static string Global_Version_Is {
            get {
                return ResourceManager.GetString("Global_Version_Is", resourceCulture);
            }
        }
        
        public static string Global_Version_New_Checked {
            get {
                return ResourceManager.GetString("Global_Version_New_Checked", resourceCulture);
            }
        }
    }
}
