namespace Dorderex.InstrumentLink.Resources.VeldelorResource {
    public partial class Strings {
        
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
        
        public static string Global_Modem_Connection_Timeout_sec {
            get {
                return ResourceManager.GetString("Global_Modem_Connection_Timeout_sec", resourceCulture);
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
        
        public static string Global_NetDataType_Int_S16 {
            get {
                return ResourceManager.GetString("Global_NetDataType_Int_S16", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_String_18 {
            get {
                return ResourceManager.GetString("Global_NetDataType_String_18", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_String_20 {
            get {
                return ResourceManager.GetString("Global_NetDataType_String_20", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_String_32 {
            get {
                return ResourceManager.GetString("Global_NetDataType_String_32", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_String_40 {
            get {
                return ResourceManager.GetString("Global_NetDataType_String_40", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_F16 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_F16", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_0 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_0", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_1 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_1", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_10 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_10", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_11 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_11", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_12 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_12", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_13 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_13", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_14 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_14", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_15 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_15", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_2 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_2", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_3 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_3", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_4 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_4", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_5 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_5", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_6 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_6", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_7 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_7", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_8 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_8", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U16_bit_9 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U16_bit_9", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_0 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_0", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_1 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_1", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_10 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_10", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_11 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_11", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_12 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_12", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_13 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_13", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_14 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_14", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_15 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_15", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_16 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_16", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_17 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_17", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_18 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_18", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_19 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_19", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_2 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_2", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_20 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_20", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_21 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_21", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_22 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_22", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_23 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_23", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_24 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_24", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_25 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_25", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_26 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_26", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_27 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_27", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_28 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_28", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_29 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_29", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_3 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_3", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_30 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_30", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_31 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_31", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_4 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_4", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_5 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_5", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_6 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_6", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_7 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_7", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_8 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_8", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32_bit_9 {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32_bit_9", resourceCulture);
            }
        }
        
        public static string Global_NetDataType_UInt_U32WS {
            get {
                return ResourceManager.GetString("Global_NetDataType_UInt_U32WS", resourceCulture);
            }
        }
        
        public static string Global_New {
            get {
                return ResourceManager.GetString("Global_New", resourceCulture);
            }
        }
        
        public static string Global_Niveau {
            get {
                return ResourceManager.GetString("Global_Niveau", resourceCulture);
            }
        }
        
        public static string Global_No {
            get {
                return ResourceManager.GetString("Global_No", resourceCulture);
            }
        }
        
        public static string Global_None {
            get {
                return ResourceManager.GetString("Global_None", resourceCulture);
            }
        }
        
        public static string Global_Not_Found {
            get {
                return ResourceManager.GetString("Global_Not_Found", resourceCulture);
            }
        }
        
        public static string Global_Not_Used {
            get {
                return ResourceManager.GetString("Global_Not_Used", resourceCulture);
            }
        }
        
        public static string Global_NotInUse {
            get {
                return ResourceManager.GetString("Global_NotInUse", resourceCulture);
            }
        }
        
        public static string Global_NotInUse_Obsolete {
            get {
                return ResourceManager.GetString("Global_NotInUse_Obsolete", resourceCulture);
            }
        }
        
        public static string Global_NTU {
            get {
                return ResourceManager.GetString("Global_NTU", resourceCulture);
            }
        }
        
        public static string Global_Number_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Number_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Off {
            get {
                return ResourceManager.GetString("Global_Off", resourceCulture);
            }
        }
        
        public static string Global_OK {
            get {
                return ResourceManager.GetString("Global_OK", resourceCulture);
            }
        }
        
        public static string Global_On {
            get {
                return ResourceManager.GetString("Global_On", resourceCulture);
            }
        }
        
        public static string Global_On_Off {
            get {
                return ResourceManager.GetString("Global_On_Off", resourceCulture);
            }
        }
        
        public static string Global_Online_Remove_All {
            get {
                return ResourceManager.GetString("Global_Online_Remove_All", resourceCulture);
            }
        }
        
        public static string Global_Online_Start {
            get {
                return ResourceManager.GetString("Global_Online_Start", resourceCulture);
            }
        }
        
        public static string Global_Online_Stop {
            get {
                return ResourceManager.GetString("Global_Online_Stop", resourceCulture);
            }
        }
        
        public static string Global_Open {
            get {
                return ResourceManager.GetString("Global_Open", resourceCulture);
            }
        }
        
        public static string Global_Operation_Time {
            get {
                return ResourceManager.GetString("Global_Operation_Time", resourceCulture);
            }
        }
        
        public static string Global_Others_legacy {
            get {
                return ResourceManager.GetString("Global_Others_legacy", resourceCulture);
            }
        }
        
        public static string Global_Overwrite {
            get {
                return ResourceManager.GetString("Global_Overwrite", resourceCulture);
            }
        }
        
        public static string Global_Oxix {
            get {
                return ResourceManager.GetString("Global_Oxix", resourceCulture);
            }
        }
        
        public static string Global_Parity {
            get {
                return ResourceManager.GetString("Global_Parity", resourceCulture);
            }
        }
        
        public static string Global_Parity_Even {
            get {
                return ResourceManager.GetString("Global_Parity_Even", resourceCulture);
            }
        }
        
        public static string Global_Parity_Odd {
            get {
                return ResourceManager.GetString("Global_Parity_Odd", resourceCulture);
            }
        }
        
        public static string Global_PartsPerMillion {
            get {
                return ResourceManager.GetString("Global_PartsPerMillion", resourceCulture);
            }
        }
        
        public static string Global_Password {
            get {
                return ResourceManager.GetString("Global_Password", resourceCulture);
            }
        }
        
        public static string Global_Password_AppMode_In_Remains {
            get {
                return ResourceManager.GetString("Global_Password_AppMode_In_Remains", resourceCulture);
            }
        }
        
        public static string Global_Password_Change {
            get {
                return ResourceManager.GetString("Global_Password_Change", resourceCulture);
            }
        }
        
        public static string Global_Password_Changed {
            get {
                return ResourceManager.GetString("Global_Password_Changed", resourceCulture);
            }
        }
        
        public static string Global_Password_Confirm {
            get {
                return ResourceManager.GetString("Global_Password_Confirm", resourceCulture);
            }
        }
        
        public static string Global_Password_Define {
            get {
                return ResourceManager.GetString("Global_Password_Define", resourceCulture);
            }
        }
        
        public static string Global_Password_Define_Unsuccessfull {
            get {
                return ResourceManager.GetString("Global_Password_Define_Unsuccessfull", resourceCulture);
            }
        }
        
        public static string Global_Password_Forgotten {
            get {
                return ResourceManager.GetString("Global_Password_Forgotten", resourceCulture);
            }
        }
        
        public static string Global_Password_Incorrect {
            get {
                return ResourceManager.GetString("Global_Password_Incorrect", resourceCulture);
            }
        }
        
        public static string Global_Password_Logged_In_Remains {
            get {
                return ResourceManager.GetString("Global_Password_Logged_In_Remains", resourceCulture);
            }
        }
        
        public static string Global_Password_min {
            get {
                return ResourceManager.GetString("Global_Password_min", resourceCulture);
            }
        }
        
        public static string Global_Password_New {
            get {
                return ResourceManager.GetString("Global_Password_New", resourceCulture);
            }
        }
        
        public static string Global_Password_Old {
            get {
                return ResourceManager.GetString("Global_Password_Old", resourceCulture);
            }
        }
        
        public static string Global_Password_Question {
            get {
                return ResourceManager.GetString("Global_Password_Question", resourceCulture);
            }
        }
        
        public static string Global_Password_Reenter_Message {
            get {
                return ResourceManager.GetString("Global_Password_Reenter_Message", resourceCulture);
            }
        }
        
        public static string Global_Password_Reset {
            get {
                return ResourceManager.GetString("Global_Password_Reset", resourceCulture);
            }
        }
        
        public static string Global_Password_Reset_Question {
            get {
                return ResourceManager.GetString("Global_Password_Reset_Question", resourceCulture);
            }
        }
        
        public static string Global_Paste {
            get {
                return ResourceManager.GetString("Global_Paste", resourceCulture);
            }
        }
        
        public static string Global_PC1 {
            get {
                return ResourceManager.GetString("Global_PC1", resourceCulture);
            }
        }
        
        public static string Global_PC2 {
            get {
                return ResourceManager.GetString("Global_PC2", resourceCulture);
            }
        }
        
        public static string Global_PC3 {
            get {
                return ResourceManager.GetString("Global_PC3", resourceCulture);
            }
        }
        
        public static string Global_PC3_P1_ALARM_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P1_ALARM_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P1_STATUS_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P1_STATUS_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P2_ALARM_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P2_ALARM_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P2_STATUS_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P2_STATUS_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P3_ALARM_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P3_ALARM_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P3_STATUS_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P3_STATUS_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P4_ALARM_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P4_ALARM_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P4_STATUS_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P4_STATUS_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P5_ALARM_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P5_ALARM_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P5_STATUS_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P5_STATUS_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P6_ALARM_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P6_ALARM_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P6_STATUS_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P6_STATUS_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P7_ALARM_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P7_ALARM_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P7_STATUS_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P7_STATUS_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P8_ALARM_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P8_ALARM_WORD", resourceCulture);
            }
        }
        
        public static string Global_PC3_P8_STATUS_WORD {
            get {
                return ResourceManager.GetString("Global_PC3_P8_STATUS_WORD", resourceCulture);
            }
        }
        
        public static string Global_Percent {
            get {
                return ResourceManager.GetString("Global_Percent", resourceCulture);
            }
        }
        
        public static string Global_Percent_Parenthisis {
            get {
                return ResourceManager.GetString("Global_Percent_Parenthisis", resourceCulture);
            }
        }
        
        public static string Global_Percent_Symbol {
            get {
                return ResourceManager.GetString("Global_Percent_Symbol", resourceCulture);
            }
        }
        
        public static string Global_PerMille {
            get {
                return ResourceManager.GetString("Global_PerMille", resourceCulture);
            }
        }
        
        public static string Global_pH {
            get {
                return ResourceManager.GetString("Global_pH", resourceCulture);
            }
        }
        
        public static string Global_Picture_Filename {
            get {
                return ResourceManager.GetString("Global_Picture_Filename", resourceCulture);
            }
        }
        
        public static string Global_Picture_Name {
            get {
                return ResourceManager.GetString("Global_Picture_Name", resourceCulture);
            }
        }
        
        public static string Global_Pil_Symbol {
            get {
                return ResourceManager.GetString("Global_Pil_Symbol", resourceCulture);
            }
        }
        
        public static string Global_Please_Wait {
            get {
                return ResourceManager.GetString("Global_Please_Wait", resourceCulture);
            }
        }
        
        public static string Global_Popup_StatemachineStartFailedRetry_BodyText {
            get {
                return ResourceManager.GetString("Global_Popup_StatemachineStartFailedRetry_BodyText", resourceCulture);
            }
        }
        
        public static string Global_Port_Number {
            get {
                return ResourceManager.GetString("Global_Port_Number", resourceCulture);
            }
        }
        
        public static string Global_Position_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Position_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_PoundsPerSquareInch {
            get {
                return ResourceManager.GetString("Global_PoundsPerSquareInch", resourceCulture);
            }
        }
        
        public static string Global_Power {
            get {
                return ResourceManager.GetString("Global_Power", resourceCulture);
            }
        }
        
        public static string Global_Power_Consumption {
            get {
                return ResourceManager.GetString("Global_Power_Consumption", resourceCulture);
            }
        }
        
        public static string Global_Precision {
            get {
                return ResourceManager.GetString("Global_Precision", resourceCulture);
            }
        }
        
        public static string Global_Print_Bottom {
            get {
                return ResourceManager.GetString("Global_Print_Bottom", resourceCulture);
            }
        }
        
        public static string Global_Print_Top {
            get {
                return ResourceManager.GetString("Global_Print_Top", resourceCulture);
            }
        }
        
        public static string Global_Product_ID {
            get {
                return ResourceManager.GetString("Global_Product_ID", resourceCulture);
            }
        }
        
        public static string Global_Product_Type {
            get {
                return ResourceManager.GetString("Global_Product_Type", resourceCulture);
            }
        }
        
        public static string Global_Protocol {
            get {
                return ResourceManager.GetString("Global_Protocol", resourceCulture);
            }
        }
        
        public static string Global_PSTN_Connect {
            get {
                return ResourceManager.GetString("Global_PSTN_Connect", resourceCulture);
            }
        }
        
        public static string Global_PSTN_SMSC {
            get {
                return ResourceManager.GetString("Global_PSTN_SMSC", resourceCulture);
            }
        }
        
        public static string Global_Pulse_Hour_100 {
            get {
                return ResourceManager.GetString("Global_Pulse_Hour_100", resourceCulture);
            }
        }
        
        public static string Global_Pulses {
            get {
                return ResourceManager.GetString("Global_Pulses", resourceCulture);
            }
        }
        
        public static string Global_Pulses_Today {
            get {
                return ResourceManager.GetString("Global_Pulses_Today", resourceCulture);
            }
        }
        
        public static string Global_Pulses_Total {
            get {
                return ResourceManager.GetString("Global_Pulses_Total", resourceCulture);
            }
        }
        
        public static string Global_Pulses_Yesterday {
            get {
                return ResourceManager.GetString("Global_Pulses_Yesterday", resourceCulture);
            }
        }
        
        public static string Global_Pump {
            get {
                return ResourceManager.GetString("Global_Pump", resourceCulture);
            }
        }
        
        public static string Global_Pump_Alternation {
            get {
                return ResourceManager.GetString("Global_Pump_Alternation", resourceCulture);
            }
        }
        
        public static string Global_Pump_Cleaning {
            get {
                return ResourceManager.GetString("Global_Pump_Cleaning", resourceCulture);
            }
        }
        
        public static string Global_Pump_Cleaning_NumberOf {
            get {
                return ResourceManager.GetString("Global_Pump_Cleaning_NumberOf", resourceCulture);
            }
        }
        
        public static string Global_Pump_Control {
            get {
                return ResourceManager.GetString("Global_Pump_Control", resourceCulture);
            }
        }
        
        public static string Global_Pump_Control_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Pump_Control_Abbreviation", resourceCulture);
            }
        }
        
        public static string Global_Pump_Control_Analog_Input {
            get {
                return ResourceManager.GetString("Global_Pump_Control_Analog_Input", resourceCulture);
            }
        }
        
        public static string Global_Pump_Control_Analog_Input_Current_Measurement {
            get {
                return ResourceManager.GetString("Global_Pump_Control_Analog_Input_Current_Measurement", resourceCulture);
            }
        }
        
        public static string Global_Pump_Control_Monitor_1 {
            get {
                return ResourceManager.GetString("Global_Pump_Control_Monitor_1", resourceCulture);
            }
        }
        
        public static string Global_Pump_Control_Monitor_2 {
            get {
                return ResourceManager.GetString("Global_Pump_Control_Monitor_2", resourceCulture);
            }
        }
        
        public static string Global_Pump_Control_Monitor_Energyoptimized {
            get {
                return ResourceManager.GetString("Global_Pump_Control_Monitor_Energyoptimized", resourceCulture);
            }
        }
    }
}
