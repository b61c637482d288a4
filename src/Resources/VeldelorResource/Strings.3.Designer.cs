namespace Dorderex.InstrumentLink.Resources.VeldelorResource {
    public partial class Strings {
        
        public static string Global_Compare_Result {
            get {
                return ResourceManager.GetString("Global_Compare_Result", resourceCulture);
            }
        }
        
        public static string Global_Comparison_Result {
            get {
                return ResourceManager.GetString("Global_Comparison_Result", resourceCulture);
            }
        }
        
        public static string Global_Compile_Time {
            get {
                return ResourceManager.GetString("Global_Compile_Time", resourceCulture);
            }
        }
        
        public static string Global_Configuration {
            get {
                return ResourceManager.GetString("Global_Configuration", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Attachments {
            get {
                return ResourceManager.GetString("Global_Configuration_Attachments", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Available {
            get {
                return ResourceManager.GetString("Global_Configuration_Available", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Current_Value {
            get {
                return ResourceManager.GetString("Global_Configuration_Current_Value", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Export_Destination_Folder {
            get {
                return ResourceManager.GetString("Global_Configuration_Export_Destination_Folder", resourceCulture);
            }
        }
        
        public static string Global_Configuration_File_Value {
            get {
                return ResourceManager.GetString("Global_Configuration_File_Value", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Get_Save {
            get {
                return ResourceManager.GetString("Global_Configuration_Get_Save", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Get_Save_Current {
            get {
                return ResourceManager.GetString("Global_Configuration_Get_Save_Current", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Manage {
            get {
                return ResourceManager.GetString("Global_Configuration_Manage", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Open {
            get {
                return ResourceManager.GetString("Global_Configuration_Open", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Open_Default {
            get {
                return ResourceManager.GetString("Global_Configuration_Open_Default", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Open_User {
            get {
                return ResourceManager.GetString("Global_Configuration_Open_User", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Overwrite {
            get {
                return ResourceManager.GetString("Global_Configuration_Overwrite", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Save {
            get {
                return ResourceManager.GetString("Global_Configuration_Save", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Save_Current {
            get {
                return ResourceManager.GetString("Global_Configuration_Save_Current", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Save_New {
            get {
                return ResourceManager.GetString("Global_Configuration_Save_New", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Statemachine {
            get {
                return ResourceManager.GetString("Global_Configuration_Statemachine", resourceCulture);
            }
        }
        
        public static string Global_Configuration_Upgrade {
            get {
                return ResourceManager.GetString("Global_Configuration_Upgrade", resourceCulture);
            }
        }
        
        public static string Global_Confirmation {
            get {
                return ResourceManager.GetString("Global_Confirmation", resourceCulture);
            }
        }
        
        public static string Global_Connect {
            get {
                return ResourceManager.GetString("Global_Connect", resourceCulture);
            }
        }
        
        public static string Global_Connect_ID {
            get {
                return ResourceManager.GetString("Global_Connect_ID", resourceCulture);
            }
        }
        
        public static string Global_Connect_Information {
            get {
                return ResourceManager.GetString("Global_Connect_Information", resourceCulture);
            }
        }
        
        public static string Global_Connect_IO_exp {
            get {
                return ResourceManager.GetString("Global_Connect_IO_exp", resourceCulture);
            }
        }
        
        public static string Global_Connect_MyConnect {
            get {
                return ResourceManager.GetString("Global_Connect_MyConnect", resourceCulture);
            }
        }
        
        public static string Global_Connect_Timeout {
            get {
                return ResourceManager.GetString("Global_Connect_Timeout", resourceCulture);
            }
        }
        
        public static string Global_ConnectFirmware {
            get {
                return ResourceManager.GetString("Global_ConnectFirmware", resourceCulture);
            }
        }
        
        public static string Global_Connection {
            get {
                return ResourceManager.GetString("Global_Connection", resourceCulture);
            }
        }
        
        public static string Global_Connection_Information {
            get {
                return ResourceManager.GetString("Global_Connection_Information", resourceCulture);
            }
        }
        
        public static string Global_Connection_Status {
            get {
                return ResourceManager.GetString("Global_Connection_Status", resourceCulture);
            }
        }
        
        public static string Global_ConnectLink_App {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App", resourceCulture);
            }
        }
        
        public static string Global_ConnectLink_App_Connection_Manager {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App_Connection_Manager", resourceCulture);
            }
        }
        
        public static string Global_ConnectLink_App_Disconnect_Question {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App_Disconnect_Question", resourceCulture);
            }
        }
        
        public static string Global_ConnectLink_App_Mode {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App_Mode", resourceCulture);
            }
        }
        
        public static string Global_ConnectLink_App_Mode_Active {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App_Mode_Active", resourceCulture);
            }
        }
        
        public static string Global_ConnectLink_App_Password_Reset {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App_Password_Reset", resourceCulture);
            }
        }
        
        public static string Global_ConnectLinK_Main {
            get {
                return ResourceManager.GetString("Global_ConnectLinK_Main", resourceCulture);
            }
        }
        
        public static string Global_ConnectLink_Mode {
            get {
                return ResourceManager.GetString("Global_ConnectLink_Mode", resourceCulture);
            }
        }
        
        public static string Global_ConnectLink_Mode_Select {
            get {
                return ResourceManager.GetString("Global_ConnectLink_Mode_Select", resourceCulture);
            }
        }
        
        public static string Global_ConnectLink_Settings {
            get {
                return ResourceManager.GetString("Global_ConnectLink_Settings", resourceCulture);
            }
        }
        
        public static string Global_Continue {
            get {
                return ResourceManager.GetString("Global_Continue", resourceCulture);
            }
        }
        
        public static string Global_Control_Signals {
            get {
                return ResourceManager.GetString("Global_Control_Signals", resourceCulture);
            }
        }
        
        public static string Global_Control_Word {
            get {
                return ResourceManager.GetString("Global_Control_Word", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC1 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC1", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC2 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC2", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit0 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit0", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit1 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit1", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit10 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit10", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit11 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit11", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit12 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit12", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit13 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit13", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit14 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit14", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit15 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit15", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit2 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit2", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit3 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit3", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit4 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit4", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit5 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit5", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit6 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit6", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit7 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit7", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit8 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit8", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_PC3_Bit9 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit9", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_Retries_NumberOf {
            get {
                return ResourceManager.GetString("Global_Control_Word_Retries_NumberOf", resourceCulture);
            }
        }
        
        public static string Global_Control_Word_Setup {
            get {
                return ResourceManager.GetString("Global_Control_Word_Setup", resourceCulture);
            }
        }
        
        public static string Global_Control_Word2 {
            get {
                return ResourceManager.GetString("Global_Control_Word2", resourceCulture);
            }
        }
        
        public static string Global_Copy_Clipboard_From {
            get {
                return ResourceManager.GetString("Global_Copy_Clipboard_From", resourceCulture);
            }
        }
        
        public static string Global_Copy_Clipboard_To {
            get {
                return ResourceManager.GetString("Global_Copy_Clipboard_To", resourceCulture);
            }
        }
        
        public static string Global_Coseno {
            get {
                return ResourceManager.GetString("Global_Coseno", resourceCulture);
            }
        }
        
        public static string Global_Criteria_Stop {
            get {
                return ResourceManager.GetString("Global_Criteria_Stop", resourceCulture);
            }
        }
        
        public static string Global_CubicFeet {
            get {
                return ResourceManager.GetString("Global_CubicFeet", resourceCulture);
            }
        }
        
        public static string Global_CubicFeetPerHour {
            get {
                return ResourceManager.GetString("Global_CubicFeetPerHour", resourceCulture);
            }
        }
        
        public static string Global_CubicMeters {
            get {
                return ResourceManager.GetString("Global_CubicMeters", resourceCulture);
            }
        }
        
        public static string Global_CubicMetersPerHour {
            get {
                return ResourceManager.GetString("Global_CubicMetersPerHour", resourceCulture);
            }
        }
        
        public static string Global_CubicMetersPerSecond {
            get {
                return ResourceManager.GetString("Global_CubicMetersPerSecond", resourceCulture);
            }
        }
        
        public static string Global_Current {
            get {
                return ResourceManager.GetString("Global_Current", resourceCulture);
            }
        }
        
        public static string Global_Customized_Register_Setup {
            get {
                return ResourceManager.GetString("Global_Customized_Register_Setup", resourceCulture);
            }
        }
        
        public static string Global_Dag {
            get {
                return ResourceManager.GetString("Global_Dag", resourceCulture);
            }
        }
        
        public static string Global_Data {
            get {
                return ResourceManager.GetString("Global_Data", resourceCulture);
            }
        }
        
        public static string Global_Data_Format {
            get {
                return ResourceManager.GetString("Global_Data_Format", resourceCulture);
            }
        }
        
        public static string Global_Data_Format_Value {
            get {
                return ResourceManager.GetString("Global_Data_Format_Value", resourceCulture);
            }
        }
        
        public static string Global_Data_Type {
            get {
                return ResourceManager.GetString("Global_Data_Type", resourceCulture);
            }
        }
        
        public static string Global_DataLogger {
            get {
                return ResourceManager.GetString("Global_DataLogger", resourceCulture);
            }
        }
        
        public static string Global_Daylight_Saving_Time {
            get {
                return ResourceManager.GetString("Global_Daylight_Saving_Time", resourceCulture);
            }
        }
        
        public static string Global_Deactivate {
            get {
                return ResourceManager.GetString("Global_Deactivate", resourceCulture);
            }
        }
        
        public static string Global_Deactivate_Search_RegName {
            get {
                return ResourceManager.GetString("Global_Deactivate_Search_RegName", resourceCulture);
            }
        }
        
        public static string Global_Decimal_Point {
            get {
                return ResourceManager.GetString("Global_Decimal_Point", resourceCulture);
            }
        }
        
        public static string Global_DegreesCelsius {
            get {
                return ResourceManager.GetString("Global_DegreesCelsius", resourceCulture);
            }
        }
        
        public static string Global_DegreesFahrenheit {
            get {
                return ResourceManager.GetString("Global_DegreesFahrenheit", resourceCulture);
            }
        }
        
        public static string Global_Delay_WithSeconds {
            get {
                return ResourceManager.GetString("Global_Delay_WithSeconds", resourceCulture);
            }
        }
        
        public static string Global_Delete {
            get {
                return ResourceManager.GetString("Global_Delete", resourceCulture);
            }
        }
        
        public static string Global_Description {
            get {
                return ResourceManager.GetString("Global_Description", resourceCulture);
            }
        }
        
        public static string Global_Device {
            get {
                return ResourceManager.GetString("Global_Device", resourceCulture);
            }
        }
        
        public static string Global_Device_Factory_Reset {
            get {
                return ResourceManager.GetString("Global_Device_Factory_Reset", resourceCulture);
            }
        }
        
        public static string Global_Device_ID {
            get {
                return ResourceManager.GetString("Global_Device_ID", resourceCulture);
            }
        }
        
        public static string Global_Device_Modem_Reset {
            get {
                return ResourceManager.GetString("Global_Device_Modem_Reset", resourceCulture);
            }
        }
        
        public static string Global_Device_Name {
            get {
                return ResourceManager.GetString("Global_Device_Name", resourceCulture);
            }
        }
        
        public static string Global_Device_Restart {
            get {
                return ResourceManager.GetString("Global_Device_Restart", resourceCulture);
            }
        }
        
        public static string Global_Device_Restarted {
            get {
                return ResourceManager.GetString("Global_Device_Restarted", resourceCulture);
            }
        }
        
        public static string Global_Device_Restarting {
            get {
                return ResourceManager.GetString("Global_Device_Restarting", resourceCulture);
            }
        }
        
        public static string Global_Device_Settings {
            get {
                return ResourceManager.GetString("Global_Device_Settings", resourceCulture);
            }
        }
        
        public static string Global_Device_Time_Set {
            get {
                return ResourceManager.GetString("Global_Device_Time_Set", resourceCulture);
            }
        }
        
        public static string Global_Device_Type {
            get {
                return ResourceManager.GetString("Global_Device_Type", resourceCulture);
            }
        }
        
        public static string Global_Device_Type_Select {
            get {
                return ResourceManager.GetString("Global_Device_Type_Select", resourceCulture);
            }
        }
        
        public static string Global_Devices_Type_Different_Message {
            get {
                return ResourceManager.GetString("Global_Devices_Type_Different_Message", resourceCulture);
            }
        }
        
        public static string Global_Digital_Input {
            get {
                return ResourceManager.GetString("Global_Digital_Input", resourceCulture);
            }
        }
        
        public static string Global_Digital_Input_Acronym {
            get {
                return ResourceManager.GetString("Global_Digital_Input_Acronym", resourceCulture);
            }
        }
        
        public static string Global_Digital_Input_Acronym_Pulses {
            get {
                return ResourceManager.GetString("Global_Digital_Input_Acronym_Pulses", resourceCulture);
            }
        }
        
        public static string Global_Digital_Input_Acronym_Time {
            get {
                return ResourceManager.GetString("Global_Digital_Input_Acronym_Time", resourceCulture);
            }
        }
        
        public static string Global_Digital_Input_plural {
            get {
                return ResourceManager.GetString("Global_Digital_Input_plural", resourceCulture);
            }
        }
        
        public static string Global_Digital_Input_plural_Amount {
            get {
                return ResourceManager.GetString("Global_Digital_Input_plural_Amount", resourceCulture);
            }
        }
        
        public static string Global_Digital_Input_Signal_Number_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Digital_Input_Signal_Number_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output {
            get {
                return ResourceManager.GetString("Global_Digital_Output", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_1 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_1", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_10 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_10", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_11 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_11", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_12 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_12", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_13 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_13", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_14 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_14", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_15 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_15", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_16 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_16", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_17 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_17", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_18 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_18", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_19 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_19", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_2 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_2", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_20 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_20", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_21 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_21", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_22 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_22", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_23 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_23", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_24 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_24", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_25 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_25", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_26 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_26", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_27 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_27", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_28 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_28", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_29 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_29", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_3 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_3", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_30 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_30", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_31 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_31", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_32 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_32", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_4 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_4", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_5 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_5", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_6 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_6", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_7 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_7", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_8 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_8", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_9 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_9", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_Pulses {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_Pulses", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_Select {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_Select", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_Time {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_Time", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_plural {
            get {
                return ResourceManager.GetString("Global_Digital_Output_plural", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_plural_Amount {
            get {
                return ResourceManager.GetString("Global_Digital_Output_plural_Amount", resourceCulture);
            }
        }
        
        public static string Global_Directory_Delete_Question {
            get {
                return ResourceManager.GetString("Global_Directory_Delete_Question", resourceCulture);
            }
        }
        
        public static string Global_Directory_Replace_Question {
            get {
                return ResourceManager.GetString("Global_Directory_Replace_Question", resourceCulture);
            }
        }
        
        public static string Global_Disable {
            get {
                return ResourceManager.GetString("Global_Disable", resourceCulture);
            }
        }
        
        public static string Global_Dismiss_All_Changes {
            get {
                return ResourceManager.GetString("Global_Dismiss_All_Changes", resourceCulture);
            }
        }
        
        public static string Global_Display_Scaling_Value {
            get {
                return ResourceManager.GetString("Global_Display_Scaling_Value", resourceCulture);
            }
        }
        
        public static string Global_DO2 {
            get {
                return ResourceManager.GetString("Global_DO2", resourceCulture);
            }
        }
        
        public static string Global_Document_Open {
            get {
                return ResourceManager.GetString("Global_Document_Open", resourceCulture);
            }
        }
        
        public static string Global_Documents_Documentation {
            get {
                return ResourceManager.GetString("Global_Documents_Documentation", resourceCulture);
            }
        }
        
        public static string Global_Done {
            get {
                return ResourceManager.GetString("Global_Done", resourceCulture);
            }
        }
        
        public static string Global_Dots_Three {
            get {
                return ResourceManager.GetString("Global_Dots_Three", resourceCulture);
            }
        }
        
        public static string Global_Duration_Max_Seconds {
            get {
                return ResourceManager.GetString("Global_Duration_Max_Seconds", resourceCulture);
            }
        }
        
        public static string Global_Duration_Seconds {
            get {
                return ResourceManager.GetString("Global_Duration_Seconds", resourceCulture);
            }
        }
        
        public static string Global_EBC {
            get {
                return ResourceManager.GetString("Global_EBC", resourceCulture);
            }
        }
        
        public static string Global_Effect {
            get {
                return ResourceManager.GetString("Global_Effect", resourceCulture);
            }
        }
        
        public static string Global_Empty {
            get {
                return ResourceManager.GetString("Global_Empty", resourceCulture);
            }
        }
        
        public static string Global_Enable {
            get {
                return ResourceManager.GetString("Global_Enable", resourceCulture);
            }
        }
        
        public static string Global_Energy {
            get {
                return ResourceManager.GetString("Global_Energy", resourceCulture);
            }
        }
        
        public static string Global_Energy_kW {
            get {
                return ResourceManager.GetString("Global_Energy_kW", resourceCulture);
            }
        }
        
        public static string Global_Energy_Optimizing {
            get {
                return ResourceManager.GetString("Global_Energy_Optimizing", resourceCulture);
            }
        }
        
        public static string Global_Energy_Optimizing_Pump_Control {
            get {
                return ResourceManager.GetString("Global_Energy_Optimizing_Pump_Control", resourceCulture);
            }
        }
        
        public static string Global_Energy_Optimizing_Pump_Control_Abrev {
            get {
                return ResourceManager.GetString("Global_Energy_Optimizing_Pump_Control_Abrev", resourceCulture);
            }
        }
        
        public static string Global_Energy_Optimizing_Type {
            get {
                return ResourceManager.GetString("Global_Energy_Optimizing_Type", resourceCulture);
            }
        }
        
        public static string Global_Engine_Power {
            get {
                return ResourceManager.GetString("Global_Engine_Power", resourceCulture);
            }
        }
        
        public static string Global_Equal_Not {
            get {
                return ResourceManager.GetString("Global_Equal_Not", resourceCulture);
            }
        }
        
        public static string Global_Error_Alert {
            get {
                return ResourceManager.GetString("Global_Error_Alert", resourceCulture);
            }
        }
        
        public static string Global_Error_Code {
            get {
                return ResourceManager.GetString("Global_Error_Code", resourceCulture);
            }
        }
        
        public static string Global_Error_Config_Corrupted {
            get {
                return ResourceManager.GetString("Global_Error_Config_Corrupted", resourceCulture);
            }
        }
        
        public static string Global_Error_Configuration {
            get {
                return ResourceManager.GetString("Global_Error_Configuration", resourceCulture);
            }
        }
        
        public static string Global_Error_Configuration_Data_Invalid {
            get {
                return ResourceManager.GetString("Global_Error_Configuration_Data_Invalid", resourceCulture);
            }
        }
        
        public static string Global_Error_Configuration_DeviceType_Incompatible {
            get {
                return ResourceManager.GetString("Global_Error_Configuration_DeviceType_Incompatible", resourceCulture);
            }
        }
        
        public static string Global_Error_Configuration_Export {
            get {
                return ResourceManager.GetString("Global_Error_Configuration_Export", resourceCulture);
            }
        }
        
        public static string Global_Error_Configuration_Import {
            get {
                return ResourceManager.GetString("Global_Error_Configuration_Import", resourceCulture);
            }
        }
        
        public static string Global_Error_Connect {
            get {
                return ResourceManager.GetString("Global_Error_Connect", resourceCulture);
            }
        }
        
        public static string Global_Error_Connect_Unit {
            get {
                return ResourceManager.GetString("Global_Error_Connect_Unit", resourceCulture);
            }
        }
        
        public static string Global_Error_Data_Corrupted {
            get {
                return ResourceManager.GetString("Global_Error_Data_Corrupted", resourceCulture);
            }
        }
        
        public static string Global_Error_Device_ID {
            get {
                return ResourceManager.GetString("Global_Error_Device_ID", resourceCulture);
            }
        }
        
        public static string Global_Error_File_Duplicates {
            get {
                return ResourceManager.GetString("Global_Error_File_Duplicates", resourceCulture);
            }
        }
        
        public static string Global_Error_File_Duplicates_Save_1 {
            get {
                return ResourceManager.GetString("Global_Error_File_Duplicates_Save_1", resourceCulture);
            }
        }
        
        public static string Global_Error_File_Duplicates_Save_2 {
            get {
                return ResourceManager.GetString("Global_Error_File_Duplicates_Save_2", resourceCulture);
            }
        }
        
        public static string Global_Error_File_Open_Locked {
            get {
                return ResourceManager.GetString("Global_Error_File_Open_Locked", resourceCulture);
            }
        }
        
        public static string Global_Error_File_Save {
            get {
                return ResourceManager.GetString("Global_Error_File_Save", resourceCulture);
            }
        }
        
        public static string Global_Error_FileName_InvalidCharcters {
            get {
                return ResourceManager.GetString("Global_Error_FileName_InvalidCharcters", resourceCulture);
            }
        }
        
        public static string Global_Error_Message {
            get {
                return ResourceManager.GetString("Global_Error_Message", resourceCulture);
            }
        }
        
        public static string Global_Error_Scanning {
            get {
                return ResourceManager.GetString("Global_Error_Scanning", resourceCulture);
            }
        }
        
        public static string Global_Error_Update_Server_Connection {
            get {
                return ResourceManager.GetString("Global_Error_Update_Server_Connection", resourceCulture);
            }
        }
        
        public static string Global_Error_UpdateInfo_File_Creating {
            get {
                return ResourceManager.GetString("Global_Error_UpdateInfo_File_Creating", resourceCulture);
            }
        }
        
        public static string Global_Excel_Expoer_Tooltip_MCC {
            get {
                return ResourceManager.GetString("Global_Excel_Expoer_Tooltip_MCC", resourceCulture);
            }
        }
        
        public static string Global_Excel_Export {
            get {
                return ResourceManager.GetString("Global_Excel_Export", resourceCulture);
            }
        }
        
        public static string Global_Excel_Export_Tooltip_ComliHiModbus {
            get {
                return ResourceManager.GetString("Global_Excel_Export_Tooltip_ComliHiModbus", resourceCulture);
            }
        }
        
        public static string Global_Excel_Import {
            get {
                return ResourceManager.GetString("Global_Excel_Import", resourceCulture);
            }
        }
        
        public static string Global_Excel_Import_Message_Succesful {
            get {
                return ResourceManager.GetString("Global_Excel_Import_Message_Succesful", resourceCulture);
            }
        }
        
        public static string Global_Excel_Import_Tooltip_ComliHiModbus {
            get {
                return ResourceManager.GetString("Global_Excel_Import_Tooltip_ComliHiModbus", resourceCulture);
            }
        }
    }
}
