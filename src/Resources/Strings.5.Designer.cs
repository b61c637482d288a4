namespace Dorderex.InstrumentLink.Resources {
    public partial class Strings {
        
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
        
        public static string Global_IntegerTime60 {
            get {
                return ResourceManager.GetString("Global_IntegerTime60", resourceCulture);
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
        
        public static string Global_Interlock_Control {
            get {
                return ResourceManager.GetString("Global_Interlock_Control", resourceCulture);
            }
        }
        
        public static string Global_Interlock_Control_DO {
            get {
                return ResourceManager.GetString("Global_Interlock_Control_DO", resourceCulture);
            }
        }
        
        public static string Global_Interlock_Control_Pump {
            get {
                return ResourceManager.GetString("Global_Interlock_Control_Pump", resourceCulture);
            }
        }
        
        public static string Global_Interlock_Output {
            get {
                return ResourceManager.GetString("Global_Interlock_Output", resourceCulture);
            }
        }
        
        public static string Global_Interlock_PumpControl_Tooltip {
            get {
                return ResourceManager.GetString("Global_Interlock_PumpControl_Tooltip", resourceCulture);
            }
        }
        
        public static string Global_Interlock_Status {
            get {
                return ResourceManager.GetString("Global_Interlock_Status", resourceCulture);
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
        
        public static string Global_Internal_Flag_Acronym_Data {
            get {
                return ResourceManager.GetString("Global_Internal_Flag_Acronym_Data", resourceCulture);
            }
        }
        
        public static string Global_Internal_Flag_Acronym_Pulses_Uppercase {
            get {
                return ResourceManager.GetString("Global_Internal_Flag_Acronym_Pulses_Uppercase", resourceCulture);
            }
        }
        
        public static string Global_Internal_Flag_Acronym_Register {
            get {
                return ResourceManager.GetString("Global_Internal_Flag_Acronym_Register", resourceCulture);
            }
        }
        
        public static string Global_Internal_Flag_Acronym_Time_Uppercase {
            get {
                return ResourceManager.GetString("Global_Internal_Flag_Acronym_Time_Uppercase", resourceCulture);
            }
        }
        
        public static string Global_Interval {
            get {
                return ResourceManager.GetString("Global_Interval", resourceCulture);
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
        
        public static string Global_IO_Alarm {
            get {
                return ResourceManager.GetString("Global_IO_Alarm", resourceCulture);
            }
        }
        
        public static string Global_IO_Data_Actions {
            get {
                return ResourceManager.GetString("Global_IO_Data_Actions", resourceCulture);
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
        
        public static string Global_IO_Register {
            get {
                return ResourceManager.GetString("Global_IO_Register", resourceCulture);
            }
        }
        
        public static string Global_IO_Report {
            get {
                return ResourceManager.GetString("Global_IO_Report", resourceCulture);
            }
        }
        
        public static string Global_IO_Select {
            get {
                return ResourceManager.GetString("Global_IO_Select", resourceCulture);
            }
        }
        
        public static string Global_IO_Set {
            get {
                return ResourceManager.GetString("Global_IO_Set", resourceCulture);
            }
        }
        
        public static string Global_IO_Signals {
            get {
                return ResourceManager.GetString("Global_IO_Signals", resourceCulture);
            }
        }
        
        public static string Global_IO_Status {
            get {
                return ResourceManager.GetString("Global_IO_Status", resourceCulture);
            }
        }
        
        public static string Global_IO_Status_Delay {
            get {
                return ResourceManager.GetString("Global_IO_Status_Delay", resourceCulture);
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
        
        public static string Global_KiloGramsPerSquareCentimeter {
            get {
                return ResourceManager.GetString("Global_KiloGramsPerSquareCentimeter", resourceCulture);
            }
        }
        
        public static string Global_KiloPascals {
            get {
                return ResourceManager.GetString("Global_KiloPascals", resourceCulture);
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
        
        public static string Global_Label_Configuration {
            get {
                return ResourceManager.GetString("Global_Label_Configuration", resourceCulture);
            }
        }
        
        public static string Global_Label_Name {
            get {
                return ResourceManager.GetString("Global_Label_Name", resourceCulture);
            }
        }
        
        public static string Global_Label1 {
            get {
                return ResourceManager.GetString("Global_Label1", resourceCulture);
            }
        }
        
        public static string Global_Label10 {
            get {
                return ResourceManager.GetString("Global_Label10", resourceCulture);
            }
        }
        
        public static string Global_Label2 {
            get {
                return ResourceManager.GetString("Global_Label2", resourceCulture);
            }
        }
        
        public static string Global_Label3 {
            get {
                return ResourceManager.GetString("Global_Label3", resourceCulture);
            }
        }
        
        public static string Global_Label4 {
            get {
                return ResourceManager.GetString("Global_Label4", resourceCulture);
            }
        }
        
        public static string Global_Label5 {
            get {
                return ResourceManager.GetString("Global_Label5", resourceCulture);
            }
        }
        
        public static string Global_Label6 {
            get {
                return ResourceManager.GetString("Global_Label6", resourceCulture);
            }
        }
        
        public static string Global_Label7 {
            get {
                return ResourceManager.GetString("Global_Label7", resourceCulture);
            }
        }
        
        public static string Global_Label8 {
            get {
                return ResourceManager.GetString("Global_Label8", resourceCulture);
            }
        }
        
        public static string Global_Label9 {
            get {
                return ResourceManager.GetString("Global_Label9", resourceCulture);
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
        
        public static string Global_Leak {
            get {
                return ResourceManager.GetString("Global_Leak", resourceCulture);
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
        
        public static string Global_Level_High {
            get {
                return ResourceManager.GetString("Global_Level_High", resourceCulture);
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
        
        public static string Global_Logic {
            get {
                return ResourceManager.GetString("Global_Logic", resourceCulture);
            }
        }
        
        public static string Global_Logical_Function_Report {
            get {
                return ResourceManager.GetString("Global_Logical_Function_Report", resourceCulture);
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
        
        public static string Global_Logs {
            get {
                return ResourceManager.GetString("Global_Logs", resourceCulture);
            }
        }
        
        public static string Global_Logs_Get {
            get {
                return ResourceManager.GetString("Global_Logs_Get", resourceCulture);
            }
        }
        
        public static string Global_Logs_Getting {
            get {
                return ResourceManager.GetString("Global_Logs_Getting", resourceCulture);
            }
        }
        
        public static string Global_Logs_IO_Table {
            get {
                return ResourceManager.GetString("Global_Logs_IO_Table", resourceCulture);
            }
        }
        
        public static string Global_Logs_IOSignals_NO_Timestamp {
            get {
                return ResourceManager.GetString("Global_Logs_IOSignals_NO_Timestamp", resourceCulture);
            }
        }
        
        public static string Global_Logs_IOSignals_NO_Timestamp_FileName {
            get {
                return ResourceManager.GetString("Global_Logs_IOSignals_NO_Timestamp_FileName", resourceCulture);
            }
        }
        
        public static string Global_Logs_Timestamp_Getting {
            get {
                return ResourceManager.GetString("Global_Logs_Timestamp_Getting", resourceCulture);
            }
        }
        
        public static string Global_Low_abr {
            get {
                return ResourceManager.GetString("Global_Low_abr", resourceCulture);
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
        
        public static string Global_Manual {
            get {
                return ResourceManager.GetString("Global_Manual", resourceCulture);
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
        
        public static string Global_MegaPascals {
            get {
                return ResourceManager.GetString("Global_MegaPascals", resourceCulture);
            }
        }
        
        public static string Global_Menu_NumberOf {
            get {
                return ResourceManager.GetString("Global_Menu_NumberOf", resourceCulture);
            }
        }
        
        public static string Global_Message_Restrictions_1 {
            get {
                return ResourceManager.GetString("Global_Message_Restrictions_1", resourceCulture);
            }
        }
        
        public static string Global_Message_Restrictions_2 {
            get {
                return ResourceManager.GetString("Global_Message_Restrictions_2", resourceCulture);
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
        
        public static string Global_MilliBars {
            get {
                return ResourceManager.GetString("Global_MilliBars", resourceCulture);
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
        
        public static string Global_MillimetersOfMercuryAt0DegreesC {
            get {
                return ResourceManager.GetString("Global_MillimetersOfMercuryAt0DegreesC", resourceCulture);
            }
        }
        
        public static string Global_MillimetersOfWaterAt4DegreesC {
            get {
                return ResourceManager.GetString("Global_MillimetersOfWaterAt4DegreesC", resourceCulture);
            }
        }
        
        public static string Global_MillimetersOfWaterAt68DegreesF {
            get {
                return ResourceManager.GetString("Global_MillimetersOfWaterAt68DegreesF", resourceCulture);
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
        
        public static string Global_Missing_Resource {
            get {
                return ResourceManager.GetString("Global_Missing_Resource", resourceCulture);
            }
        }
        
        public static string Global_DORDEREX_CentimeterWaterColum {
            get {
                return ResourceManager.GetString("Global_DORDEREX_CentimeterWaterColum", resourceCulture);
            }
        }
        
        public static string Global_DORDEREX_EBC {
            get {
                return ResourceManager.GetString("Global_DORDEREX_EBC", resourceCulture);
            }
        }
        
        public static string Global_DORDEREX_FNU {
            get {
                return ResourceManager.GetString("Global_DORDEREX_FNU", resourceCulture);
            }
        }
        
        public static string Global_DORDEREX_KiloLiters {
            get {
                return ResourceManager.GetString("Global_DORDEREX_KiloLiters", resourceCulture);
            }
        }
        
        public static string Global_DORDEREX_MegaGallons {
            get {
                return ResourceManager.GetString("Global_DORDEREX_MegaGallons", resourceCulture);
            }
        }
        
        public static string Global_DORDEREX_MeterWaterColumn {
            get {
                return ResourceManager.GetString("Global_DORDEREX_MeterWaterColumn", resourceCulture);
            }
        }
        
        public static string Global_DORDEREX_MilliGramsPerLiter {
            get {
                return ResourceManager.GetString("Global_DORDEREX_MilliGramsPerLiter", resourceCulture);
            }
        }
        
        public static string Global_DORDEREX_NAP {
            get {
                return ResourceManager.GetString("Global_DORDEREX_NAP", resourceCulture);
            }
        }
        
        public static string Global_DORDEREX_NTU {
            get {
                return ResourceManager.GetString("Global_DORDEREX_NTU", resourceCulture);
            }
        }
        
        public static string Global_Modbus_Data_Format {
            get {
                return ResourceManager.GetString("Global_Modbus_Data_Format", resourceCulture);
            }
        }
        
        public static string Global_Modbus_ID {
            get {
                return ResourceManager.GetString("Global_Modbus_ID", resourceCulture);
            }
        }
        
        public static string Global_Modbus_Register {
            get {
                return ResourceManager.GetString("Global_Modbus_Register", resourceCulture);
            }
        }
        
        public static string Global_Modbus_Register_Name {
            get {
                return ResourceManager.GetString("Global_Modbus_Register_Name", resourceCulture);
            }
        }
        
        public static string Global_Modbus_Sensors {
            get {
                return ResourceManager.GetString("Global_Modbus_Sensors", resourceCulture);
            }
        }
        
        public static string Global_Modbus_Slave {
            get {
                return ResourceManager.GetString("Global_Modbus_Slave", resourceCulture);
            }
        }
        
        public static string Global_Modbus_Slave_Control {
            get {
                return ResourceManager.GetString("Global_Modbus_Slave_Control", resourceCulture);
            }
        }
        
        public static string Global_Modbus_Slave_NumberOf {
            get {
                return ResourceManager.GetString("Global_Modbus_Slave_NumberOf", resourceCulture);
            }
        }
        
        public static string Global_Modbus_Slave_Operation {
            get {
                return ResourceManager.GetString("Global_Modbus_Slave_Operation", resourceCulture);
            }
        }
        
        public static string Global_Modbus_Slave_Opereration_PV {
            get {
                return ResourceManager.GetString("Global_Modbus_Slave_Opereration_PV", resourceCulture);
            }
        }
        
        public static string Global_Modbus_Slave_Plural {
            get {
                return ResourceManager.GetString("Global_Modbus_Slave_Plural", resourceCulture);
            }
        }
        
        public static string Global_Modbus_Units {
            get {
                return ResourceManager.GetString("Global_Modbus_Units", resourceCulture);
            }
        }
        
        public static string Global_Modem {
            get {
                return ResourceManager.GetString("Global_Modem", resourceCulture);
            }
        }
        
        public static string Global_Modem_COM_Ports {
            get {
                return ResourceManager.GetString("Global_Modem_COM_Ports", resourceCulture);
            }
        }
        
        public static string Global_Modem_Connection_Timeout_sec {
            get {
                return ResourceManager.GetString("Global_Modem_Connection_Timeout_sec", resourceCulture);
            }
        }
        
        public static string Global_Modem_Enfora_2G {
            get {
                return ResourceManager.GetString("Global_Modem_Enfora_2G", resourceCulture);
            }
        }
        
        public static string Global_Modem_External {
            get {
                return ResourceManager.GetString("Global_Modem_External", resourceCulture);
            }
        }
        
        public static string Global_Modem_External_InUse {
            get {
                return ResourceManager.GetString("Global_Modem_External_InUse", resourceCulture);
            }
        }
        
        public static string Global_Modem_Failed_Answer {
            get {
                return ResourceManager.GetString("Global_Modem_Failed_Answer", resourceCulture);
            }
        }
        
        public static string Global_Modem_Info_available_No {
            get {
                return ResourceManager.GetString("Global_Modem_Info_available_No", resourceCulture);
            }
        }
        
        public static string Global_Modem_Internal {
            get {
                return ResourceManager.GetString("Global_Modem_Internal", resourceCulture);
            }
        }
        
        public static string Global_Modem_Local {
            get {
                return ResourceManager.GetString("Global_Modem_Local", resourceCulture);
            }
        }
        
        public static string Global_Modem_Local_Configuration {
            get {
                return ResourceManager.GetString("Global_Modem_Local_Configuration", resourceCulture);
            }
        }
        
        public static string Global_Modem_Local_Tool {
            get {
                return ResourceManager.GetString("Global_Modem_Local_Tool", resourceCulture);
            }
        }
        
        public static string Global_Modem_No {
            get {
                return ResourceManager.GetString("Global_Modem_No", resourceCulture);
            }
        }
        
        public static string Global_Modem_Recognized_No {
            get {
                return ResourceManager.GetString("Global_Modem_Recognized_No", resourceCulture);
            }
        }
        
        public static string Global_Modem_Response_Not {
            get {
                return ResourceManager.GetString("Global_Modem_Response_Not", resourceCulture);
            }
        }
        
        public static string Global_Modem_Status {
            get {
                return ResourceManager.GetString("Global_Modem_Status", resourceCulture);
            }
        }
        
        public static string Global_Modem_String {
            get {
                return ResourceManager.GetString("Global_Modem_String", resourceCulture);
            }
        }
        
        public static string Global_Modem_Strings {
            get {
                return ResourceManager.GetString("Global_Modem_Strings", resourceCulture);
            }
        }
        
        public static string Global_Modem_Strings_NumberOf {
            get {
                return ResourceManager.GetString("Global_Modem_Strings_NumberOf", resourceCulture);
            }
        }
        
        public static string Global_Modem_Telit_GC864_2G {
            get {
                return ResourceManager.GetString("Global_Modem_Telit_GC864_2G", resourceCulture);
            }
        }
        
        public static string Global_Modem_Telit_GE910_2G {
            get {
                return ResourceManager.GetString("Global_Modem_Telit_GE910_2G", resourceCulture);
            }
        }
        
        public static string Global_Modem_Telit_HE910_3G {
            get {
                return ResourceManager.GetString("Global_Modem_Telit_HE910_3G", resourceCulture);
            }
        }
        
        public static string Global_Modem_Telit_LE910_4G {
            get {
                return ResourceManager.GetString("Global_Modem_Telit_LE910_4G", resourceCulture);
            }
        }
        
        public static string Global_Modem_Telit_ME910_4G {
            get {
                return ResourceManager.GetString("Global_Modem_Telit_ME910_4G", resourceCulture);
            }
        }
        
        public static string Global_Modem_Telit_UC864_3G {
            get {
                return ResourceManager.GetString("Global_Modem_Telit_UC864_3G", resourceCulture);
            }
        }
        
        public static string Global_Monitor {
            get {
                return ResourceManager.GetString("Global_Monitor", resourceCulture);
            }
        }
        
        public static string Global_Month {
            get {
                return ResourceManager.GetString("Global_Month", resourceCulture);
            }
        }
        
        public static string Global_Motor_Voltage {
            get {
                return ResourceManager.GetString("Global_Motor_Voltage", resourceCulture);
            }
        }
        
        public static string Global_MyConnect {
            get {
                return ResourceManager.GetString("Global_MyConnect", resourceCulture);
            }
        }
        
        public static string Global_MyConnect_Firmware_Custom {
            get {
                return ResourceManager.GetString("Global_MyConnect_Firmware_Custom", resourceCulture);
            }
        }
        
        public static string Global_MyConnect_Firmware_Test {
            get {
                return ResourceManager.GetString("Global_MyConnect_Firmware_Test", resourceCulture);
            }
        }
        
        public static string Global_MyConnectFirmware {
            get {
                return ResourceManager.GetString("Global_MyConnectFirmware", resourceCulture);
            }
        }
        
        public static string Global_Name {
            get {
                return ResourceManager.GetString("Global_Name", resourceCulture);
            }
        }
        
        public static string Global_Name_Primary {
            get {
                return ResourceManager.GetString("Global_Name_Primary", resourceCulture);
            }
        }
        
        public static string Global_Name_Secondary {
            get {
                return ResourceManager.GetString("Global_Name_Secondary", resourceCulture);
            }
        }
        
        public static string Global_nConnect {
            get {
                return ResourceManager.GetString("Global_nConnect", resourceCulture);
            }
        }
        
        public static string Global_nConnect_Setup {
            get {
                return ResourceManager.GetString("Global_nConnect_Setup", resourceCulture);
            }
        }
        
        public static string Global_nConnectFirmware {
            get {
                return ResourceManager.GetString("Global_nConnectFirmware", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_Float_F32 {
            get {
                return ResourceManager.GetString("Global_NetDataType_Float_F32", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_Float_F32WS {
            get {
                return ResourceManager.GetString("Global_NetDataType_Float_F32WS", resourceCulture);
            }
        }
    }
}
