namespace Dorderex.InstrumentLink.Resources.VeldelorResource {
    public partial class Strings {
        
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
        
        public static string Global_FactoryReset_Ongoing {
            get {
                return ResourceManager.GetString("Global_FactoryReset_Ongoing", resourceCulture);
            }
        }
        
        public static string Global_Feet {
            get {
                return ResourceManager.GetString("Global_Feet", resourceCulture);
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
        
        public static string Global_File_Name {
            get {
                return ResourceManager.GetString("Global_File_Name", resourceCulture);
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
        
        public static string Global_Firmware_Different_Version_Question_2a {
            get {
                return ResourceManager.GetString("Global_Firmware_Different_Version_Question_2a", resourceCulture);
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
        
        public static string Global_Inches {
            get {
                return ResourceManager.GetString("Global_Inches", resourceCulture);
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
        
        public static string Global_INETScan_NotAvaliable_Message {
            get {
                return ResourceManager.GetString("Global_INETScan_NotAvaliable_Message", resourceCulture);
            }
        }
        
        public static string Global_Information_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Information_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Init_String {
            get {
                return ResourceManager.GetString("Global_Init_String", resourceCulture);
            }
        }
        
        public static string Global_Insert {
            get {
                return ResourceManager.GetString("Global_Insert", resourceCulture);
            }
        }
        
        public static string Global_Insert_After {
            get {
                return ResourceManager.GetString("Global_Insert_After", resourceCulture);
            }
        }
        
        public static string Global_Insert_Group_After {
            get {
                return ResourceManager.GetString("Global_Insert_Group_After", resourceCulture);
            }
        }
        
        public static string Global_InstrumentNet {
            get {
                return ResourceManager.GetString("Global_InstrumentNet", resourceCulture);
            }
        }
        
        public static string Global_Instrumentnet_Process_Value_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Instrumentnet_Process_Value_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Integer {
            get {
                return ResourceManager.GetString("Global_Integer", resourceCulture);
            }
        }
        
        public static string Global_Integer_U16_U32 {
            get {
                return ResourceManager.GetString("Global_Integer_U16_U32", resourceCulture);
            }
        }
        
        public static string Global_Integer_Value {
            get {
                return ResourceManager.GetString("Global_Integer_Value", resourceCulture);
            }
        }
        
        public static string Global_IntegerBin {
            get {
                return ResourceManager.GetString("Global_IntegerBin", resourceCulture);
            }
        }
        
        public static string Global_IntegerMenu {
            get {
                return ResourceManager.GetString("Global_IntegerMenu", resourceCulture);
            }
        }
        
        public static string Global_IntegerTime {
            get {
                return ResourceManager.GetString("Global_IntegerTime", resourceCulture);
            }
        }
        
        public static string Global_INTEGRATOR {
            get {
                return ResourceManager.GetString("Global_INTEGRATOR", resourceCulture);
            }
        }
        
        public static string Global_Interface {
            get {
                return ResourceManager.GetString("Global_Interface", resourceCulture);
            }
        }
        
        public static string Global_Interface_Type {
            get {
                return ResourceManager.GetString("Global_Interface_Type", resourceCulture);
            }
        }
        
        public static string Global_Interlock {
            get {
                return ResourceManager.GetString("Global_Interlock", resourceCulture);
            }
        }
        
        public static string Global_Interlock_Output {
            get {
                return ResourceManager.GetString("Global_Interlock_Output", resourceCulture);
            }
        }
        
        public static string Global_Internal_Flag {
            get {
                return ResourceManager.GetString("Global_Internal_Flag", resourceCulture);
            }
        }
        
        public static string Global_Internal_Flag_Acronym {
            get {
                return ResourceManager.GetString("Global_Internal_Flag_Acronym", resourceCulture);
            }
        }
        
        public static string Global_Internal_Flag_Acronym_Pulses_Uppercase {
            get {
                return ResourceManager.GetString("Global_Internal_Flag_Acronym_Pulses_Uppercase", resourceCulture);
            }
        }
        
        public static string Global_Internal_Flag_Acronym_Time_Uppercase {
            get {
                return ResourceManager.GetString("Global_Internal_Flag_Acronym_Time_Uppercase", resourceCulture);
            }
        }
        
        public static string Global_Interval_min {
            get {
                return ResourceManager.GetString("Global_Interval_min", resourceCulture);
            }
        }
        
        public static string Global_Interval_sec {
            get {
                return ResourceManager.GetString("Global_Interval_sec", resourceCulture);
            }
        }
        
        public static string Global_Interval_sec_1 {
            get {
                return ResourceManager.GetString("Global_Interval_sec_1", resourceCulture);
            }
        }
        
        public static string Global_Interval_sec_10 {
            get {
                return ResourceManager.GetString("Global_Interval_sec_10", resourceCulture);
            }
        }
        
        public static string Global_Interval_sec_30 {
            get {
                return ResourceManager.GetString("Global_Interval_sec_30", resourceCulture);
            }
        }
        
        public static string Global_Interval_sec_5 {
            get {
                return ResourceManager.GetString("Global_Interval_sec_5", resourceCulture);
            }
        }
        
        public static string Global_InUse {
            get {
                return ResourceManager.GetString("Global_InUse", resourceCulture);
            }
        }
        
        public static string Global_InUse_Question {
            get {
                return ResourceManager.GetString("Global_InUse_Question", resourceCulture);
            }
        }
        
        public static string Global_InUse_StopCriteria {
            get {
                return ResourceManager.GetString("Global_InUse_StopCriteria", resourceCulture);
            }
        }
        
        public static string Global_IO_Modules {
            get {
                return ResourceManager.GetString("Global_IO_Modules", resourceCulture);
            }
        }
        
        public static string Global_IO_Modules_ID {
            get {
                return ResourceManager.GetString("Global_IO_Modules_ID", resourceCulture);
            }
        }
        
        public static string Global_IO_Modules_Scan {
            get {
                return ResourceManager.GetString("Global_IO_Modules_Scan", resourceCulture);
            }
        }
        
        public static string Global_IO_Modules_Scanning {
            get {
                return ResourceManager.GetString("Global_IO_Modules_Scanning", resourceCulture);
            }
        }
        
        public static string Global_IO_Select {
            get {
                return ResourceManager.GetString("Global_IO_Select", resourceCulture);
            }
        }
        
        public static string Global_IP_Address {
            get {
                return ResourceManager.GetString("Global_IP_Address", resourceCulture);
            }
        }
        
        public static string Global_IP_Address_Manager {
            get {
                return ResourceManager.GetString("Global_IP_Address_Manager", resourceCulture);
            }
        }
        
        public static string Global_Key {
            get {
                return ResourceManager.GetString("Global_Key", resourceCulture);
            }
        }
        
        public static string Global_KilogramsPerLiter {
            get {
                return ResourceManager.GetString("Global_KilogramsPerLiter", resourceCulture);
            }
        }
        
        public static string Global_Kilowatt_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Kilowatt_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Kilowatt_Hour_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Kilowatt_Hour_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_kWh_Counter {
            get {
                return ResourceManager.GetString("Global_kWh_Counter", resourceCulture);
            }
        }
        
        public static string Global_Label {
            get {
                return ResourceManager.GetString("Global_Label", resourceCulture);
            }
        }
        
        public static string Global_Language_Current {
            get {
                return ResourceManager.GetString("Global_Language_Current", resourceCulture);
            }
        }
        
        public static string Global_Languages_AddRemove_Link {
            get {
                return ResourceManager.GetString("Global_Languages_AddRemove_Link", resourceCulture);
            }
        }
        
        public static string Global_Languages_Download_Upload {
            get {
                return ResourceManager.GetString("Global_Languages_Download_Upload", resourceCulture);
            }
        }
        
        public static string Global_Languages_Export {
            get {
                return ResourceManager.GetString("Global_Languages_Export", resourceCulture);
            }
        }
        
        public static string Global_Languages_Export_Import {
            get {
                return ResourceManager.GetString("Global_Languages_Export_Import", resourceCulture);
            }
        }
        
        public static string Global_Languages_Import {
            get {
                return ResourceManager.GetString("Global_Languages_Import", resourceCulture);
            }
        }
        
        public static string Global_Languages_list {
            get {
                return ResourceManager.GetString("Global_Languages_list", resourceCulture);
            }
        }
        
        public static string Global_Languages_Selection {
            get {
                return ResourceManager.GetString("Global_Languages_Selection", resourceCulture);
            }
        }
        
        public static string Global_Level {
            get {
                return ResourceManager.GetString("Global_Level", resourceCulture);
            }
        }
        
        public static string Global_Level_Deviation_vs_Energy_wInflow_compesation {
            get {
                return ResourceManager.GetString("Global_Level_Deviation_vs_Energy_wInflow_compesation", resourceCulture);
            }
        }
        
        public static string Global_Level_High_CallOn {
            get {
                return ResourceManager.GetString("Global_Level_High_CallOn", resourceCulture);
            }
        }
        
        public static string Global_Level_High_Label {
            get {
                return ResourceManager.GetString("Global_Level_High_Label", resourceCulture);
            }
        }
        
        public static string Global_Level_Maximum {
            get {
                return ResourceManager.GetString("Global_Level_Maximum", resourceCulture);
            }
        }
        
        public static string Global_Level_Minimum {
            get {
                return ResourceManager.GetString("Global_Level_Minimum", resourceCulture);
            }
        }
        
        public static string Global_Level_Preferred {
            get {
                return ResourceManager.GetString("Global_Level_Preferred", resourceCulture);
            }
        }
        
        public static string Global_Level_Setpoints {
            get {
                return ResourceManager.GetString("Global_Level_Setpoints", resourceCulture);
            }
        }
        
        public static string Global_Level_Start {
            get {
                return ResourceManager.GetString("Global_Level_Start", resourceCulture);
            }
        }
        
        public static string Global_Level_Start_Variable {
            get {
                return ResourceManager.GetString("Global_Level_Start_Variable", resourceCulture);
            }
        }
        
        public static string Global_Level_Stop {
            get {
                return ResourceManager.GetString("Global_Level_Stop", resourceCulture);
            }
        }
        
        public static string Global_LevelDeviation_vs_Energy {
            get {
                return ResourceManager.GetString("Global_LevelDeviation_vs_Energy", resourceCulture);
            }
        }
        
        public static string Global_Line_Number {
            get {
                return ResourceManager.GetString("Global_Line_Number", resourceCulture);
            }
        }
        
        public static string Global_Liters {
            get {
                return ResourceManager.GetString("Global_Liters", resourceCulture);
            }
        }
        
        public static string Global_LitersPerHour {
            get {
                return ResourceManager.GetString("Global_LitersPerHour", resourceCulture);
            }
        }
        
        public static string Global_LitersPerMinute {
            get {
                return ResourceManager.GetString("Global_LitersPerMinute", resourceCulture);
            }
        }
        
        public static string Global_LitersPerSecond {
            get {
                return ResourceManager.GetString("Global_LitersPerSecond", resourceCulture);
            }
        }
        
        public static string Global_Log_Channel {
            get {
                return ResourceManager.GetString("Global_Log_Channel", resourceCulture);
            }
        }
        
        public static string Global_Log_Channel_NumberOf {
            get {
                return ResourceManager.GetString("Global_Log_Channel_NumberOf", resourceCulture);
            }
        }
        
        public static string Global_Log_Event {
            get {
                return ResourceManager.GetString("Global_Log_Event", resourceCulture);
            }
        }
        
        public static string Global_Log_Event_Rain {
            get {
                return ResourceManager.GetString("Global_Log_Event_Rain", resourceCulture);
            }
        }
        
        public static string Global_Log_Interval {
            get {
                return ResourceManager.GetString("Global_Log_Interval", resourceCulture);
            }
        }
        
        public static string Global_Log_Interval_Event {
            get {
                return ResourceManager.GetString("Global_Log_Interval_Event", resourceCulture);
            }
        }
        
        public static string Global_Log_Interval_Event_No {
            get {
                return ResourceManager.GetString("Global_Log_Interval_Event_No", resourceCulture);
            }
        }
        
        public static string Global_Log_Type {
            get {
                return ResourceManager.GetString("Global_Log_Type", resourceCulture);
            }
        }
        
        public static string Global_Logical_Functions {
            get {
                return ResourceManager.GetString("Global_Logical_Functions", resourceCulture);
            }
        }
        
        public static string Global_Login {
            get {
                return ResourceManager.GetString("Global_Login", resourceCulture);
            }
        }
        
        public static string Global_Login_Code {
            get {
                return ResourceManager.GetString("Global_Login_Code", resourceCulture);
            }
        }
        
        public static string Global_Login_Status {
            get {
                return ResourceManager.GetString("Global_Login_Status", resourceCulture);
            }
        }
        
        public static string Global_mA_Raw {
            get {
                return ResourceManager.GetString("Global_mA_Raw", resourceCulture);
            }
        }
        
        public static string Global_Magflux {
            get {
                return ResourceManager.GetString("Global_Magflux", resourceCulture);
            }
        }
        
        public static string Global_MagFlux_legacy {
            get {
                return ResourceManager.GetString("Global_MagFlux_legacy", resourceCulture);
            }
        }
        
        public static string Global_Manuals {
            get {
                return ResourceManager.GetString("Global_Manuals", resourceCulture);
            }
        }
        
        public static string Global_Manuals_Diagrams {
            get {
                return ResourceManager.GetString("Global_Manuals_Diagrams", resourceCulture);
            }
        }
        
        public static string Global_Master {
            get {
                return ResourceManager.GetString("Global_Master", resourceCulture);
            }
        }
        
        public static string Global_Master_ID {
            get {
                return ResourceManager.GetString("Global_Master_ID", resourceCulture);
            }
        }
        
        public static string Global_Master_ID_Number {
            get {
                return ResourceManager.GetString("Global_Master_ID_Number", resourceCulture);
            }
        }
        
        public static string Global_Master_Or_Slave {
            get {
                return ResourceManager.GetString("Global_Master_Or_Slave", resourceCulture);
            }
        }
        
        public static string Global_Master_Or_Slave_ID_Sensitiv {
            get {
                return ResourceManager.GetString("Global_Master_Or_Slave_ID_Sensitiv", resourceCulture);
            }
        }
        
        public static string Global_Maximum_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Maximum_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Measurement_IO_No {
            get {
                return ResourceManager.GetString("Global_Measurement_IO_No", resourceCulture);
            }
        }
        
        public static string Global_Measurement_IO_Type {
            get {
                return ResourceManager.GetString("Global_Measurement_IO_Type", resourceCulture);
            }
        }
        
        public static string Global_Menu_NumberOf {
            get {
                return ResourceManager.GetString("Global_Menu_NumberOf", resourceCulture);
            }
        }
        
        public static string Global_Meters {
            get {
                return ResourceManager.GetString("Global_Meters", resourceCulture);
            }
        }
        
        public static string Global_MilliAmperes {
            get {
                return ResourceManager.GetString("Global_MilliAmperes", resourceCulture);
            }
        }
        
        public static string Global_MilliGramsPerLiter {
            get {
                return ResourceManager.GetString("Global_MilliGramsPerLiter", resourceCulture);
            }
        }
        
        public static string Global_Millimeters {
            get {
                return ResourceManager.GetString("Global_Millimeters", resourceCulture);
            }
        }
        
        public static string Global_MillionGallonsPerDay {
            get {
                return ResourceManager.GetString("Global_MillionGallonsPerDay", resourceCulture);
            }
        }
        
        public static string Global_Minimum_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Minimum_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Minuts {
            get {
                return ResourceManager.GetString("Global_Minuts", resourceCulture);
            }
        }
    }
}
