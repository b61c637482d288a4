namespace Dorderex.InstrumentLink.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {
        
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
        
        public static string Global_Digital_Output_Acronym_Data {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_Data", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_Pulses {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_Pulses", resourceCulture);
            }
        }
        
        public static string Global_Digital_Output_Acronym_Register {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_Register", resourceCulture);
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
        
        public static string Global_Digital_Output_Report {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Report", resourceCulture);
            }
        }
        
        public static string Global_Directory_AttachDocs_Delete_Question {
            get {
                return ResourceManager.GetString("Global_Directory_AttachDocs_Delete_Question", resourceCulture);
            }
        }
        
        public static string Global_Directory_Current {
            get {
                return ResourceManager.GetString("Global_Directory_Current", resourceCulture);
            }
        }
        
        public static string Global_Directory_Current_Working {
            get {
                return ResourceManager.GetString("Global_Directory_Current_Working", resourceCulture);
            }
        }
        
        public static string Global_Directory_Current_Working_Select {
            get {
                return ResourceManager.GetString("Global_Directory_Current_Working_Select", resourceCulture);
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
        
        public static string Global_Error_AQV_Configuration_Name {
            get {
                return ResourceManager.GetString("Global_Error_AQV_Configuration_Name", resourceCulture);
            }
        }
        
        public static string Global_Error_AQVStrings_Lang_Not_Exist {
            get {
                return ResourceManager.GetString("Global_Error_AQVStrings_Lang_Not_Exist", resourceCulture);
            }
        }
        
        public static string Global_Error_AQVStrings_Not_Exist {
            get {
                return ResourceManager.GetString("Global_Error_AQVStrings_Not_Exist", resourceCulture);
            }
        }
        
        public static string Global_Error_Code {
            get {
                return ResourceManager.GetString("Global_Error_Code", resourceCulture);
            }
        }
        
        public static string Global_Error_Compare_Configuration_Incompatible {
            get {
                return ResourceManager.GetString("Global_Error_Compare_Configuration_Incompatible", resourceCulture);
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
        
        public static string Global_Error_Name_TooLong_1 {
            get {
                return ResourceManager.GetString("Global_Error_Name_TooLong_1", resourceCulture);
            }
        }
        
        public static string Global_Error_Name_TooLong_2 {
            get {
                return ResourceManager.GetString("Global_Error_Name_TooLong_2", resourceCulture);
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
        
        public static string Global_Excel_Import_Tooltip_MCC {
            get {
                return ResourceManager.GetString("Global_Excel_Import_Tooltip_MCC", resourceCulture);
            }
        }
        
        public static string Global_Excel_Import_Warning {
            get {
                return ResourceManager.GetString("Global_Excel_Import_Warning", resourceCulture);
            }
        }
        
        public static string Global_Export {
            get {
                return ResourceManager.GetString("Global_Export", resourceCulture);
            }
        }
        
        public static string Global_Export_All {
            get {
                return ResourceManager.GetString("Global_Export_All", resourceCulture);
            }
        }
        
        public static string Global_Export_Destination_Folder {
            get {
                return ResourceManager.GetString("Global_Export_Destination_Folder", resourceCulture);
            }
        }
        
        public static string Global_Factor_Divide {
            get {
                return ResourceManager.GetString("Global_Factor_Divide", resourceCulture);
            }
        }
        
        public static string Global_Factory_Reset_Time {
            get {
                return ResourceManager.GetString("Global_Factory_Reset_Time", resourceCulture);
            }
        }
        
        public static string Global_FactoryReset_Ongoing {
            get {
                return ResourceManager.GetString("Global_FactoryReset_Ongoing", resourceCulture);
            }
        }
        
        public static string Global_Fail {
            get {
                return ResourceManager.GetString("Global_Fail", resourceCulture);
            }
        }
        
        public static string Global_Feet {
            get {
                return ResourceManager.GetString("Global_Feet", resourceCulture);
            }
        }
        
        public static string Global_FeetOfWaterAt68DegreesF {
            get {
                return ResourceManager.GetString("Global_FeetOfWaterAt68DegreesF", resourceCulture);
            }
        }
        
        public static string Global_Field_Log {
            get {
                return ResourceManager.GetString("Global_Field_Log", resourceCulture);
            }
        }
        
        public static string Global_File_Delete_Question {
            get {
                return ResourceManager.GetString("Global_File_Delete_Question", resourceCulture);
            }
        }
        
        public static string Global_File_Duplicates {
            get {
                return ResourceManager.GetString("Global_File_Duplicates", resourceCulture);
            }
        }
        
        public static string Global_File_Duplicates_Rename_Question {
            get {
                return ResourceManager.GetString("Global_File_Duplicates_Rename_Question", resourceCulture);
            }
        }
        
        public static string Global_File_Exists_Question {
            get {
                return ResourceManager.GetString("Global_File_Exists_Question", resourceCulture);
            }
        }
        
        public static string Global_File_Import {
            get {
                return ResourceManager.GetString("Global_File_Import", resourceCulture);
            }
        }
        
        public static string Global_File_Location {
            get {
                return ResourceManager.GetString("Global_File_Location", resourceCulture);
            }
        }
        
        public static string Global_File_Name {
            get {
                return ResourceManager.GetString("Global_File_Name", resourceCulture);
            }
        }
        
        public static string Global_File_Open {
            get {
                return ResourceManager.GetString("Global_File_Open", resourceCulture);
            }
        }
        
        public static string Global_File_Replace_Question {
            get {
                return ResourceManager.GetString("Global_File_Replace_Question", resourceCulture);
            }
        }
        
        public static string Global_File_Validation {
            get {
                return ResourceManager.GetString("Global_File_Validation", resourceCulture);
            }
        }
        
        public static string Global_Fimware_Version_Load_Question {
            get {
                return ResourceManager.GetString("Global_Fimware_Version_Load_Question", resourceCulture);
            }
        }
        
        public static string Global_Firmware {
            get {
                return ResourceManager.GetString("Global_Firmware", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Cancel_Message_Failed {
            get {
                return ResourceManager.GetString("Global_Firmware_Cancel_Message_Failed", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Capability {
            get {
                return ResourceManager.GetString("Global_Firmware_Capability", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Current {
            get {
                return ResourceManager.GetString("Global_Firmware_Current", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Current_Is {
            get {
                return ResourceManager.GetString("Global_Firmware_Current_Is", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Different_Version {
            get {
                return ResourceManager.GetString("Global_Firmware_Different_Version", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Different_Version_Newer_Confg_1 {
            get {
                return ResourceManager.GetString("Global_Firmware_Different_Version_Newer_Confg_1", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Different_Version_Newer_Confg_2 {
            get {
                return ResourceManager.GetString("Global_Firmware_Different_Version_Newer_Confg_2", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Different_Version_Newer_Confg_3 {
            get {
                return ResourceManager.GetString("Global_Firmware_Different_Version_Newer_Confg_3", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Different_Version_Older_Config_1 {
            get {
                return ResourceManager.GetString("Global_Firmware_Different_Version_Older_Config_1", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Different_Version_Older_Config_2 {
            get {
                return ResourceManager.GetString("Global_Firmware_Different_Version_Older_Config_2", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Different_Version_Question {
            get {
                return ResourceManager.GetString("Global_Firmware_Different_Version_Question", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Downloading {
            get {
                return ResourceManager.GetString("Global_Firmware_Downloading", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Downloading_2 {
            get {
                return ResourceManager.GetString("Global_Firmware_Downloading_2", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Error_CRC {
            get {
                return ResourceManager.GetString("Global_Firmware_Error_CRC", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Error_Data_Missing {
            get {
                return ResourceManager.GetString("Global_Firmware_Error_Data_Missing", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Error_NotAvailable {
            get {
                return ResourceManager.GetString("Global_Firmware_Error_NotAvailable", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Error_Number {
            get {
                return ResourceManager.GetString("Global_Firmware_Error_Number", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Error_Record_Outside_Range {
            get {
                return ResourceManager.GetString("Global_Firmware_Error_Record_Outside_Range", resourceCulture);
            }
        }
        
        public static string Global_Firmware_File {
            get {
                return ResourceManager.GetString("Global_Firmware_File", resourceCulture);
            }
        }
        
        public static string Global_Firmware_File_Downoad_Question {
            get {
                return ResourceManager.GetString("Global_Firmware_File_Downoad_Question", resourceCulture);
            }
        }
        
        public static string Global_Firmware_File_Load_Flash {
            get {
                return ResourceManager.GetString("Global_Firmware_File_Load_Flash", resourceCulture);
            }
        }
        
        public static string Global_Firmware_File_Version {
            get {
                return ResourceManager.GetString("Global_Firmware_File_Version", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Flash {
            get {
                return ResourceManager.GetString("Global_Firmware_Flash", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Flash_Allowed_Not {
            get {
                return ResourceManager.GetString("Global_Firmware_Flash_Allowed_Not", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Get {
            get {
                return ResourceManager.GetString("Global_Firmware_Get", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Load {
            get {
                return ResourceManager.GetString("Global_Firmware_Load", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Lower_Download_Question {
            get {
                return ResourceManager.GetString("Global_Firmware_Lower_Download_Question", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Send {
            get {
                return ResourceManager.GetString("Global_Firmware_Send", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Unit_Programming {
            get {
                return ResourceManager.GetString("Global_Firmware_Unit_Programming", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Unknown {
            get {
                return ResourceManager.GetString("Global_Firmware_Unknown", resourceCulture);
            }
        }
        
        public static string Global_Firmware_USB_Cable {
            get {
                return ResourceManager.GetString("Global_Firmware_USB_Cable", resourceCulture);
            }
        }
        
        public static string Global_Firmware_USB_Cable_Found {
            get {
                return ResourceManager.GetString("Global_Firmware_USB_Cable_Found", resourceCulture);
            }
        }
        
        public static string Global_Firmware_USB_Cable_User_Found_No {
            get {
                return ResourceManager.GetString("Global_Firmware_USB_Cable_User_Found_No", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Valid {
            get {
                return ResourceManager.GetString("Global_Firmware_Valid", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Valid_No {
            get {
                return ResourceManager.GetString("Global_Firmware_Valid_No", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Version {
            get {
                return ResourceManager.GetString("Global_Firmware_Version", resourceCulture);
            }
        }
        
        public static string Global_Firmware_Version_Current {
            get {
                return ResourceManager.GetString("Global_Firmware_Version_Current", resourceCulture);
            }
        }
        
        public static string Global_Float_numberDecimals_0 {
            get {
                return ResourceManager.GetString("Global_Float_numberDecimals_0", resourceCulture);
            }
        }
        
        public static string Global_Float_numberDecimals_1 {
            get {
                return ResourceManager.GetString("Global_Float_numberDecimals_1", resourceCulture);
            }
        }
        
        public static string Global_Float_numberDecimals_2 {
            get {
                return ResourceManager.GetString("Global_Float_numberDecimals_2", resourceCulture);
            }
        }
        
        public static string Global_Float_numberDecimals_3 {
            get {
                return ResourceManager.GetString("Global_Float_numberDecimals_3", resourceCulture);
            }
        }
        
        public static string Global_Float_numberDecimals_4 {
            get {
                return ResourceManager.GetString("Global_Float_numberDecimals_4", resourceCulture);
            }
        }
        
        public static string Global_Flow {
            get {
                return ResourceManager.GetString("Global_Flow", resourceCulture);
            }
        }
        
        public static string Global_Flow_Actual {
            get {
                return ResourceManager.GetString("Global_Flow_Actual", resourceCulture);
            }
        }
        
        public static string Global_Flow_Control {
            get {
                return ResourceManager.GetString("Global_Flow_Control", resourceCulture);
            }
        }
        
        public static string Global_Flow_vs_Energy {
            get {
                return ResourceManager.GetString("Global_Flow_vs_Energy", resourceCulture);
            }
        }
        
        public static string Global_FNU {
            get {
                return ResourceManager.GetString("Global_FNU", resourceCulture);
            }
        }
        
        public static string Global_Folder_Import {
            get {
                return ResourceManager.GetString("Global_Folder_Import", resourceCulture);
            }
        }
        
        public static string Global_Folder_New {
            get {
                return ResourceManager.GetString("Global_Folder_New", resourceCulture);
            }
        }
        
        public static string Global_Frequency {
            get {
                return ResourceManager.GetString("Global_Frequency", resourceCulture);
            }
        }
        
        public static string Global_Frequency_Max {
            get {
                return ResourceManager.GetString("Global_Frequency_Max", resourceCulture);
            }
        }
        
        public static string Global_Frequency_Maximum_Start_RunTime {
            get {
                return ResourceManager.GetString("Global_Frequency_Maximum_Start_RunTime", resourceCulture);
            }
        }
        
        public static string Global_Frequency_Min {
            get {
                return ResourceManager.GetString("Global_Frequency_Min", resourceCulture);
            }
        }
        
        public static string Global_Frequency_Optimal {
            get {
                return ResourceManager.GetString("Global_Frequency_Optimal", resourceCulture);
            }
        }
        
        public static string Global_Frequency_Optimized {
            get {
                return ResourceManager.GetString("Global_Frequency_Optimized", resourceCulture);
            }
        }
        
        public static string Global_From {
            get {
                return ResourceManager.GetString("Global_From", resourceCulture);
            }
        }
        
        public static string Global_FTU {
            get {
                return ResourceManager.GetString("Global_FTU", resourceCulture);
            }
        }
        
        public static string Global_Function {
            get {
                return ResourceManager.GetString("Global_Function", resourceCulture);
            }
        }
        
        public static string Global_Function_Type {
            get {
                return ResourceManager.GetString("Global_Function_Type", resourceCulture);
            }
        }
        
        public static string Global_fw_PLC {
            get {
                return ResourceManager.GetString("Global_fw_PLC", resourceCulture);
            }
        }
        
        public static string Global_Gallons {
            get {
                return ResourceManager.GetString("Global_Gallons", resourceCulture);
            }
        }
        
        public static string Global_GallonsPerMinute {
            get {
                return ResourceManager.GetString("Global_GallonsPerMinute", resourceCulture);
            }
        }
        
        public static string Global_General {
            get {
                return ResourceManager.GetString("Global_General", resourceCulture);
            }
        }
        
        public static string Global_Generate {
            get {
                return ResourceManager.GetString("Global_Generate", resourceCulture);
            }
        }
        
        public static string Global_Goto_Line_Number {
            get {
                return ResourceManager.GetString("Global_Goto_Line_Number", resourceCulture);
            }
        }
        
        public static string Global_GramsPerLiter {
            get {
                return ResourceManager.GetString("Global_GramsPerLiter", resourceCulture);
            }
        }
        
        public static string Global_GramsPerSquareCentimeter {
            get {
                return ResourceManager.GetString("Global_GramsPerSquareCentimeter", resourceCulture);
            }
        }
        
        public static string Global_Group {
            get {
                return ResourceManager.GetString("Global_Group", resourceCulture);
            }
        }
        
        public static string Global_Hardware {
            get {
                return ResourceManager.GetString("Global_Hardware", resourceCulture);
            }
        }
        
        public static string Global_Hardware_Details {
            get {
                return ResourceManager.GetString("Global_Hardware_Details", resourceCulture);
            }
        }
        
        public static string Global_Hardware_Track {
            get {
                return ResourceManager.GetString("Global_Hardware_Track", resourceCulture);
            }
        }
        
        public static string Global_Hardware_Type {
            get {
                return ResourceManager.GetString("Global_Hardware_Type", resourceCulture);
            }
        }
        
        public static string Global_HectoLiters {
            get {
                return ResourceManager.GetString("Global_HectoLiters", resourceCulture);
            }
        }
        
        public static string Global_Hertz {
            get {
                return ResourceManager.GetString("Global_Hertz", resourceCulture);
            }
        }
        
        public static string Global_Hertz_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Hertz_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Hertz_parenthisis {
            get {
                return ResourceManager.GetString("Global_Hertz_parenthisis", resourceCulture);
            }
        }
        
        public static string Global_Hexadecimal_Value {
            get {
                return ResourceManager.GetString("Global_Hexadecimal_Value", resourceCulture);
            }
        }
        
        public static string Global_High_abr {
            get {
                return ResourceManager.GetString("Global_High_abr", resourceCulture);
            }
        }
        
        public static string Global_High_Float_PC1 {
            get {
                return ResourceManager.GetString("Global_High_Float_PC1", resourceCulture);
            }
        }
        
        public static string Global_High_Float_PC2 {
            get {
                return ResourceManager.GetString("Global_High_Float_PC2", resourceCulture);
            }
        }
        
        public static string Global_High_Float_PC3 {
            get {
                return ResourceManager.GetString("Global_High_Float_PC3", resourceCulture);
            }
        }
        
        public static string Global_High_Float_Run {
            get {
                return ResourceManager.GetString("Global_High_Float_Run", resourceCulture);
            }
        }
        
        public static string Global_High_Temporary_Abbreviation {
            get {
                return ResourceManager.GetString("Global_High_Temporary_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Hours {
            get {
                return ResourceManager.GetString("Global_Hours", resourceCulture);
            }
        }
        
        public static string Global_Hydrostatic_Level_Transmitter {
            get {
                return ResourceManager.GetString("Global_Hydrostatic_Level_Transmitter", resourceCulture);
            }
        }
        
        public static string Global_Hysteresis {
            get {
                return ResourceManager.GetString("Global_Hysteresis", resourceCulture);
            }
        }
        
        public static string Global_Identifier_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Identifier_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Idle {
            get {
                return ResourceManager.GetString("Global_Idle", resourceCulture);
            }
        }
        
        public static string Global_Import {
            get {
                return ResourceManager.GetString("Global_Import", resourceCulture);
            }
        }
        
        public static string Global_Import_Export {
            get {
                return ResourceManager.GetString("Global_Import_Export", resourceCulture);
            }
        }
        
        public static string Global_Inactive {
            get {
                return ResourceManager.GetString("Global_Inactive", resourceCulture);
            }
        }
        
        public static string Global_Inches {
            get {
                return ResourceManager.GetString("Global_Inches", resourceCulture);
            }
        }
        
        public static string Global_inchesOfMercuryAt0DegreesC {
            get {
                return ResourceManager.GetString("Global_inchesOfMercuryAt0DegreesC", resourceCulture);
            }
        }
        
        public static string Global_InchesOfWaterAt4DegreesC {
            get {
                return ResourceManager.GetString("Global_InchesOfWaterAt4DegreesC", resourceCulture);
            }
        }
        
        public static string Global_InchesOfWaterAt60DegreesF {
            get {
                return ResourceManager.GetString("Global_InchesOfWaterAt60DegreesF", resourceCulture);
            }
        }
        
        public static string Global_InchesOfWaterAt68DegreesF {
            get {
                return ResourceManager.GetString("Global_InchesOfWaterAt68DegreesF", resourceCulture);
            }
        }
        
        public static string Global_INET {
            get {
                return ResourceManager.GetString("Global_INET", resourceCulture);
            }
        }
        
        public static string Global_INET_Devices {
            get {
                return ResourceManager.GetString("Global_INET_Devices", resourceCulture);
            }
        }
        
        public static string Global_INET_Devices_Scan {
            get {
                return ResourceManager.GetString("Global_INET_Devices_Scan", resourceCulture);
            }
        }
        
        public static string Global_INET_Devices_Scanning {
            get {
                return ResourceManager.GetString("Global_INET_Devices_Scanning", resourceCulture);
            }
        }
        
        public static string Global_INET_ID {
            get {
                return ResourceManager.GetString("Global_INET_ID", resourceCulture);
            }
        }
        
        public static string Global_INET_PV1 {
            get {
                return ResourceManager.GetString("Global_INET_PV1", resourceCulture);
            }
        }
        
        public static string Global_INET_PV2 {
            get {
                return ResourceManager.GetString("Global_INET_PV2", resourceCulture);
            }
        }
        
        public static string Global_INET_Searching {
            get {
                return ResourceManager.GetString("Global_INET_Searching", resourceCulture);
            }
        }
        
        public static string Global_INET_Sensor_Type {
            get {
                return ResourceManager.GetString("Global_INET_Sensor_Type", resourceCulture);
            }
        }
        
        public static string Global_INET_Setup {
            get {
                return ResourceManager.GetString("Global_INET_Setup", resourceCulture);
            }
        }
        
        public static string Global_INET_Transactions {
            get {
                return ResourceManager.GetString("Global_INET_Transactions", resourceCulture);
            }
        }
        
        public static string Global_INET_Transactions_counter {
            get {
                return ResourceManager.GetString("Global_INET_Transactions_counter", resourceCulture);
            }
        }
        
        public static string Global_INET_Transactions_errors {
            get {
                return ResourceManager.GetString("Global_INET_Transactions_errors", resourceCulture);
            }
        }
        
        public static string Global_INET_Transactions_Reset {
            get {
                return ResourceManager.GetString("Global_INET_Transactions_Reset", resourceCulture);
            }
        }
        
        public static string Global_INET_Transactions_Resetting {
            get {
                return ResourceManager.GetString("Global_INET_Transactions_Resetting", resourceCulture);
            }
        }
    }
}
