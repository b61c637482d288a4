namespace Dorderex.InstrumentLink.Resources {
    using System;
    
    
    public partial class Strings {

        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Call at voltage drop lijkt op.
        /// </summary>
        public static string Global_CallAtVoltageDrop {
            get {
                return ResourceManager.GetString("Global_CallAtVoltageDrop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Call on alarm lijkt op.
        /// </summary>
        public static string Global_CallOnAlarm {
            get {
                return ResourceManager.GetString("Global_CallOnAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Cancel lijkt op.
        /// </summary>
        public static string Global_Cancel {
            get {
                return ResourceManager.GetString("Global_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Capacity lijkt op.
        /// </summary>
        public static string Global_Capacity {
            get {
                return ResourceManager.GetString("Global_Capacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Capacity factor when running multiple pumps in parallel lijkt op.
        /// </summary>
        public static string Global_Capacity_Factor_Multi_Pumps {
            get {
                return ResourceManager.GetString("Global_Capacity_Factor_Multi_Pumps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die cm lijkt op.
        /// </summary>
        public static string Global_Centimeters {
            get {
                return ResourceManager.GetString("Global_Centimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Change lijkt op.
        /// </summary>
        public static string Global_Change {
            get {
                return ResourceManager.GetString("Global_Change", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Current lijkt op.
        /// </summary>
        public static string Global_Change_Current {
            get {
                return ResourceManager.GetString("Global_Change_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Flow lijkt op.
        /// </summary>
        public static string Global_Change_Flow {
            get {
                return ResourceManager.GetString("Global_Change_Flow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Power lijkt op.
        /// </summary>
        public static string Global_Change_Power {
            get {
                return ResourceManager.GetString("Global_Change_Power", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Speed lijkt op.
        /// </summary>
        public static string Global_Change_Speed {
            get {
                return ResourceManager.GetString("Global_Change_Speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Channel lijkt op.
        /// </summary>
        public static string Global_Channel {
            get {
                return ResourceManager.GetString("Global_Channel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Max. 10 characters lijkt op.
        /// </summary>
        public static string Global_Characters_Max_10 {
            get {
                return ResourceManager.GetString("Global_Characters_Max_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Max. 25 characters lijkt op.
        /// </summary>
        public static string Global_Characters_Max_25 {
            get {
                return ResourceManager.GetString("Global_Characters_Max_25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Max. 255 characters lijkt op.
        /// </summary>
        public static string Global_Characters_Max_255 {
            get {
                return ResourceManager.GetString("Global_Characters_Max_255", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Max. 40 characters lijkt op.
        /// </summary>
        public static string Global_Characters_Max_40 {
            get {
                return ResourceManager.GetString("Global_Characters_Max_40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Max. 8 characters lijkt op.
        /// </summary>
        public static string Global_Characters_Max_8 {
            get {
                return ResourceManager.GetString("Global_Characters_Max_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Check the syntax of the phone number.
        ///The international check number starts with +
        ///The national check number starts with 0
        ///For numbers where we begin with a 6 (local number), you can add a 0 before the value to make the national test lijkt op.
        /// </summary>
        public static string Global_Check_Syntax {
            get {
                return ResourceManager.GetString("Global_Check_Syntax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Cleanings lijkt op.
        /// </summary>
        public static string Global_Cleanings {
            get {
                return ResourceManager.GetString("Global_Cleanings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Clear lijkt op.
        /// </summary>
        public static string Global_Clear {
            get {
                return ResourceManager.GetString("Global_Clear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Clear SM lijkt op.
        /// </summary>
        public static string Global_Clear_SM {
            get {
                return ResourceManager.GetString("Global_Clear_SM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Clear State lijkt op.
        /// </summary>
        public static string Global_Clear_State {
            get {
                return ResourceManager.GetString("Global_Clear_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Close lijkt op.
        /// </summary>
        public static string Global_Close {
            get {
                return ResourceManager.GetString("Global_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die .com lijkt op.
        /// </summary>
        public static string Global_COM_Ext {
            get {
                return ResourceManager.GetString("Global_COM_Ext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die COM-Ports lijkt op.
        /// </summary>
        public static string Global_COM_Ports {
            get {
                return ResourceManager.GetString("Global_COM_Ports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die COM-Port Setup lijkt op.
        /// </summary>
        public static string Global_COM_Setup {
            get {
                return ResourceManager.GetString("Global_COM_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die ID Lijkt op.
        /// </summary>
        public static string Global_COMLI_Respons_ID {
            get {
                return ResourceManager.GetString("Global_COMLI_Respons_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Modbus register configuratie lijkt op.
        /// </summary>
        public static string Global_ComliHi_Modbus_Customized_Register_FileName {
            get {
                return ResourceManager.GetString("Global_ComliHi_Modbus_Customized_Register_FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Modbus register setup lijkt op.
        /// </summary>
        public static string Global_ComliHi_Modbus_Customized_Register_Setup {
            get {
                return ResourceManager.GetString("Global_ComliHi_Modbus_Customized_Register_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Command lijkt op.
        /// </summary>
        public static string Global_Command {
            get {
                return ResourceManager.GetString("Global_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Comments lijkt op.
        /// </summary>
        public static string Global_Comments {
            get {
                return ResourceManager.GetString("Global_Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Communication lijkt op.
        /// </summary>
        public static string Global_Communication {
            get {
                return ResourceManager.GetString("Global_Communication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Communication alarm call on lijkt op.
        /// </summary>
        public static string Global_Communication_Alarm_CallOn {
            get {
                return ResourceManager.GetString("Global_Communication_Alarm_CallOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Communication error lijkt op.
        /// </summary>
        public static string Global_Communication_Error {
            get {
                return ResourceManager.GetString("Global_Communication_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die COM error lijkt op.
        /// </summary>
        public static string Global_Communication_Error_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Communication_Error_Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Communication error call on lijkt op.
        /// </summary>
        public static string Global_Communication_Error_CallOn {
            get {
                return ResourceManager.GetString("Global_Communication_Error_CallOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Communication error call on abbreviation lijkt op.
        /// </summary>
        public static string Global_Communication_Error_CallOn_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Communication_Error_CallOn_Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Communication error label lijkt op.
        /// </summary>
        public static string Global_Communication_Error_Label {
            get {
                return ResourceManager.GetString("Global_Communication_Error_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Communication error label abbreviation lijkt op.
        /// </summary>
        public static string Global_Communication_Error_Label_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Communication_Error_Label_Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Communication failure lijkt op.
        /// </summary>
        public static string Global_Communication_Failure {
            get {
                return ResourceManager.GetString("Global_Communication_Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die GSM GPRS lijkt op.
        /// </summary>
        public static string Global_Communication_GSM_GPRS_Setup {
            get {
                return ResourceManager.GetString("Global_Communication_GSM_GPRS_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die RS232 / RS485 lijkt op.
        /// </summary>
        public static string Global_Communication_RS232_RS485_Setup {
            get {
                return ResourceManager.GetString("Global_Communication_RS232_RS485_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Communication Setup lijkt op.
        /// </summary>
        public static string Global_Communication_Setup {
            get {
                return ResourceManager.GetString("Global_Communication_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Network ID lijkt op.
        /// </summary>
        public static string Global_Communication_Unit_Label {
            get {
                return ResourceManager.GetString("Global_Communication_Unit_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Compare lijkt op.
        /// </summary>
        public static string Global_Compare {
            get {
                return ResourceManager.GetString("Global_Compare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Compare configuration VS current configuration lijkt op.
        /// </summary>
        public static string Global_Compare_Configuration_Current {
            get {
                return ResourceManager.GetString("Global_Compare_Configuration_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Compare result lijkt op.
        /// </summary>
        public static string Global_Compare_Result {
            get {
                return ResourceManager.GetString("Global_Compare_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die The comparison result is lijkt op.
        /// </summary>
        public static string Global_Comparison_Result {
            get {
                return ResourceManager.GetString("Global_Comparison_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Compile time lijkt op.
        /// </summary>
        public static string Global_Compile_Time {
            get {
                return ResourceManager.GetString("Global_Compile_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Configuration lijkt op.
        /// </summary>
        public static string Global_Configuration {
            get {
                return ResourceManager.GetString("Global_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Configuration attachments lijkt op.
        /// </summary>
        public static string Global_Configuration_Attachments {
            get {
                return ResourceManager.GetString("Global_Configuration_Attachments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Available configurations lijkt op.
        /// </summary>
        public static string Global_Configuration_Available {
            get {
                return ResourceManager.GetString("Global_Configuration_Available", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Current value lijkt op.
        /// </summary>
        public static string Global_Configuration_Current_Value {
            get {
                return ResourceManager.GetString("Global_Configuration_Current_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Default export folder configurationy lijkt op.
        /// </summary>
        public static string Global_Configuration_Export_Destination_Folder {
            get {
                return ResourceManager.GetString("Global_Configuration_Export_Destination_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Configuration file value lijkt op.
        /// </summary>
        public static string Global_Configuration_File_Value {
            get {
                return ResourceManager.GetString("Global_Configuration_File_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Configuration file on device lijkt op.
        /// </summary>
        public static string Global_Configuration_Get_Save {
            get {
                return ResourceManager.GetString("Global_Configuration_Get_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Configuration on device lijkt op.
        /// </summary>
        public static string Global_Configuration_Get_Save_Current {
            get {
                return ResourceManager.GetString("Global_Configuration_Get_Save_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Manage configuration files lijkt op.
        /// </summary>
        public static string Global_Configuration_Manage {
            get {
                return ResourceManager.GetString("Global_Configuration_Manage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Open configuration lijkt op.
        /// </summary>
        public static string Global_Configuration_Open {
            get {
                return ResourceManager.GetString("Global_Configuration_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Open included configurations lijkt op.
        /// </summary>
        public static string Global_Configuration_Open_Default {
            get {
                return ResourceManager.GetString("Global_Configuration_Open_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Open user configuration lijkt op.
        /// </summary>
        public static string Global_Configuration_Open_User {
            get {
                return ResourceManager.GetString("Global_Configuration_Open_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Overwrite configuration lijkt op.
        /// </summary>
        public static string Global_Configuration_Overwrite {
            get {
                return ResourceManager.GetString("Global_Configuration_Overwrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Configurations lijkt op.
        /// </summary>
        public static string Global_Configuration_plural {
            get {
                return ResourceManager.GetString("Global_Configuration_plural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Save configuration lijkt op.
        /// </summary>
        public static string Global_Configuration_Save {
            get {
                return ResourceManager.GetString("Global_Configuration_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Save configuration as lijkt op.
        /// </summary>
        public static string Global_Configuration_Save_As {
            get {
                return ResourceManager.GetString("Global_Configuration_Save_As", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Save configuration on device lijkt op.
        /// </summary>
        public static string Global_Configuration_Save_Current {
            get {
                return ResourceManager.GetString("Global_Configuration_Save_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die New configuration lijkt op.
        /// </summary>
        public static string Global_Configuration_Save_New {
            get {
                return ResourceManager.GetString("Global_Configuration_Save_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die State machine lijkt op.
        /// </summary>
        public static string Global_Configuration_Statemachine {
            get {
                return ResourceManager.GetString("Global_Configuration_Statemachine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Corresponding configuration is not available lijkt op.
        /// </summary>
        public static string Global_Configuration_TimeOut {
            get {
                return ResourceManager.GetString("Global_Configuration_TimeOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Upgrade lijkt op.
        /// </summary>
        public static string Global_Configuration_Upgrade {
            get {
                return ResourceManager.GetString("Global_Configuration_Upgrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Confirmation lijkt op.
        /// </summary>
        public static string Global_Confirmation {
            get {
                return ResourceManager.GetString("Global_Confirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Connect lijkt op.
        /// </summary>
        public static string Global_Connect {
            get {
                return ResourceManager.GetString("Global_Connect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Connect ID lijkt op.
        /// </summary>
        public static string Global_Connect_ID {
            get {
                return ResourceManager.GetString("Global_Connect_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Connect information lijkt op.
        /// </summary>
        public static string Global_Connect_Information {
            get {
                return ResourceManager.GetString("Global_Connect_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Connect IO expans. unit lijkt op.
        /// </summary>
        public static string Global_Connect_IO_exp {
            get {
                return ResourceManager.GetString("Global_Connect_IO_exp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die ConnectLink lijkt op.
        /// </summary>
        public static string Global_Connect_MyConnect {
            get {
                return ResourceManager.GetString("Global_Connect_MyConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Product type number lijkt op.
        /// </summary>
        public static string Global_Connect_Product_Type_Number {
            get {
                return ResourceManager.GetString("Global_Connect_Product_Type_Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Serial number lijkt op.
        /// </summary>
        public static string Global_Connect_Serial_Number {
            get {
                return ResourceManager.GetString("Global_Connect_Serial_Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Timeout lijkt op.
        /// </summary>
        public static string Global_Connect_Timeout {
            get {
                return ResourceManager.GetString("Global_Connect_Timeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die ConnectFirmware lijkt op.
        /// </summary>
        public static string Global_ConnectFirmware {
            get {
                return ResourceManager.GetString("Global_ConnectFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Connection lijkt op.
        /// </summary>
        public static string Global_Connection {
            get {
                return ResourceManager.GetString("Global_Connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Connection information lijkt op.
        /// </summary>
        public static string Global_Connection_Information {
            get {
                return ResourceManager.GetString("Global_Connection_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Connection status lijkt op.
        /// </summary>
        public static string Global_Connection_Status {
            get {
                return ResourceManager.GetString("Global_Connection_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die ConnectLink lijkt op.
        /// </summary>
        public static string Global_ConnectLink_App {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Connection manager lijkt op.
        /// </summary>
        public static string Global_ConnectLink_App_Connection_Manager {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App_Connection_Manager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Are you sure to disconnect from this device? lijkt op.
        /// </summary>
        public static string Global_ConnectLink_App_Disconnect_Question {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App_Disconnect_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Choose lijkt op.
        /// </summary>
        public static string Global_ConnectLink_App_Mode {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die You are actively connecting! lijkt op.
        /// </summary>
        public static string Global_ConnectLink_App_Mode_Active {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App_Mode_Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Are you sure to reset your password?lijkt op.
        /// </summary>
        public static string Global_ConnectLink_App_Password_Reset {
            get {
                return ResourceManager.GetString("Global_ConnectLink_App_Password_Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die ConnectLink lijkt op.
        /// </summary>
        public static string Global_ConnectLinK_Main {
            get {
                return ResourceManager.GetString("Global_ConnectLinK_Main", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die ConnectLink lijkt op.
        /// </summary>
        public static string Global_ConnectLink_Mode {
            get {
                return ResourceManager.GetString("Global_ConnectLink_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die ConnectLink mode lijkt op.
        /// </summary>
        public static string Global_ConnectLink_Mode_Select {
            get {
                return ResourceManager.GetString("Global_ConnectLink_Mode_Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die App settings lijkt op.
        /// </summary>
        public static string Global_ConnectLink_Settings {
            get {
                return ResourceManager.GetString("Global_ConnectLink_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Continue lijkt op.
        /// </summary>
        public static string Global_Continue {
            get {
                return ResourceManager.GetString("Global_Continue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Control signals lijkt op.
        /// </summary>
        public static string Global_Control_Signals {
            get {
                return ResourceManager.GetString("Global_Control_Signals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Control word lijkt op.
        /// </summary>
        public static string Global_Control_Word {
            get {
                return ResourceManager.GetString("Global_Control_Word", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC1 lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC1 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC2 lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC2 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC3 lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC acknowledge alarm lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit0 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC operation not allowed lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit1 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC expansion unit lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit10 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC Block remote lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit11 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC Block control from terminals lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit12 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC Block control word adaption lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit13 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC motor constants lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit14 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC pump remote lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit15 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC write message 1 lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit2 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC write message 2 lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit3 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC write from remote lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit4 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC write from terminals lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit5 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC control terminal remapping lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit6 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC control remote lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit7 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC control terminals lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit8 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die PLC dry running lijkt op.
        /// </summary>
        public static string Global_Control_Word_PC3_Bit9 {
            get {
                return ResourceManager.GetString("Global_Control_Word_PC3_Bit9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Amount of retries lijkt op.
        /// </summary>
        public static string Global_Control_Word_Retries_NumberOf {
            get {
                return ResourceManager.GetString("Global_Control_Word_Retries_NumberOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Control word lijkt op.
        /// </summary>
        public static string Global_Control_Word_Setup {
            get {
                return ResourceManager.GetString("Global_Control_Word_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Copy from clipboard lijkt op.
        /// </summary>
        public static string Global_Copy_Clipboard_From {
            get {
                return ResourceManager.GetString("Global_Copy_Clipboard_From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Copy to clipboard lijkt op.
        /// </summary>
        public static string Global_Copy_Clipboard_To {
            get {
                return ResourceManager.GetString("Global_Copy_Clipboard_To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Power factor lijkt op.
        /// </summary>
        public static string Global_Coseno {
            get {
                return ResourceManager.GetString("Global_Coseno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Counters lijkt op.
        /// </summary>
        public static string Global_Counters {
            get {
                return ResourceManager.GetString("Global_Counters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Discard saved changes?
        ///Send modified ones? lijkt op.
        /// </summary>
        public static string Global_Counters_Open_Send {
            get {
                return ResourceManager.GetString("Global_Counters_Open_Send", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Are you sure you want to reset the counters? lijkt op.
        /// </summary>
        public static string Global_Counters_Question {
            get {
                return ResourceManager.GetString("Global_Counters_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Read from device and save lijkt op.
        /// </summary>
        public static string Global_Counters_Read_Save {
            get {
                return ResourceManager.GetString("Global_Counters_Read_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Save changes lijkt op.
        /// </summary>
        public static string Global_Counters_Save {
            get {
                return ResourceManager.GetString("Global_Counters_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Stop criteria lijkt op.
        /// </summary>
        public static string Global_Criteria_Stop {
            get {
                return ResourceManager.GetString("Global_Criteria_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die ft³ lijkt op.
        /// </summary>
        public static string Global_CubicFeet {
            get {
                return ResourceManager.GetString("Global_CubicFeet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die ft³/hour lijkt op.
        /// </summary>
        public static string Global_CubicFeetPerHour {
            get {
                return ResourceManager.GetString("Global_CubicFeetPerHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die m³ lijkt op.
        /// </summary>
        public static string Global_CubicMeters {
            get {
                return ResourceManager.GetString("Global_CubicMeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die m³/hour lijkt op.
        /// </summary>
        public static string Global_CubicMetersPerHour {
            get {
                return ResourceManager.GetString("Global_CubicMetersPerHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die m³/s lijkt op.
        /// </summary>
        public static string Global_CubicMetersPerSecond {
            get {
                return ResourceManager.GetString("Global_CubicMetersPerSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Current lijkt op.
        /// </summary>
        public static string Global_Current {
            get {
                return ResourceManager.GetString("Global_Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Customized registers setup lijkt op.
        /// </summary>
        public static string Global_Customized_Register_Setup {
            get {
                return ResourceManager.GetString("Global_Customized_Register_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Days lijkt op.
        /// </summary>
        public static string Global_Dag {
            get {
                return ResourceManager.GetString("Global_Dag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Data lijkt op.
        /// </summary>
        public static string Global_Data {
            get {
                return ResourceManager.GetString("Global_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Data format lijkt op.
        /// </summary>
        public static string Global_Data_Format {
            get {
                return ResourceManager.GetString("Global_Data_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Format lijkt op.
        /// </summary>
        public static string Global_Data_Format_Value {
            get {
                return ResourceManager.GetString("Global_Data_Format_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Data type lijkt op.
        /// </summary>
        public static string Global_Data_Type {
            get {
                return ResourceManager.GetString("Global_Data_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Data logger lijkt op.
        /// </summary>
        public static string Global_DataLogger {
            get {
                return ResourceManager.GetString("Global_DataLogger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Date / Time lijkt op.
        /// </summary>
        public static string Global_Date_Time {
            get {
                return ResourceManager.GetString("Global_Date_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Daylight saving time lijkt op.
        /// </summary>
        public static string Global_Daylight_Saving_Time {
            get {
                return ResourceManager.GetString("Global_Daylight_Saving_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Disable lijkt op.
        /// </summary>
        public static string Global_Deactivate {
            get {
                return ResourceManager.GetString("Global_Deactivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Deactivate lijkt op.
        /// </summary>
        public static string Global_Deactivate_Search_RegName {
            get {
                return ResourceManager.GetString("Global_Deactivate_Search_RegName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Decimal lijkt op.
        /// </summary>
        public static string Global_Decimal_Point {
            get {
                return ResourceManager.GetString("Global_Decimal_Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Decimal lijkt op.
        /// </summary>
        public static string Global_Decimal_Value {
            get {
                return ResourceManager.GetString("Global_Decimal_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die °C lijkt op.
        /// </summary>
        public static string Global_DegreesCelsius {
            get {
                return ResourceManager.GetString("Global_DegreesCelsius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die °F lijkt op.
        /// </summary>
        public static string Global_DegreesFahrenheit {
            get {
                return ResourceManager.GetString("Global_DegreesFahrenheit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Delay OFF timer lijkt op.
        /// </summary>
        public static string Global_Delay_OFF {
            get {
                return ResourceManager.GetString("Global_Delay_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Delay OFF (seconds) lijkt op.
        /// </summary>
        public static string Global_Delay_OFF_Seconds {
            get {
                return ResourceManager.GetString("Global_Delay_OFF_Seconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Delay (seconds) lijkt op.
        /// </summary>
        public static string Global_Delay_WithSeconds {
            get {
                return ResourceManager.GetString("Global_Delay_WithSeconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Delete lijkt op.
        /// </summary>
        public static string Global_Delete {
            get {
                return ResourceManager.GetString("Global_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Description lijkt op.
        /// </summary>
        public static string Global_Description {
            get {
                return ResourceManager.GetString("Global_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Device lijkt op.
        /// </summary>
        public static string Global_Device {
            get {
                return ResourceManager.GetString("Global_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Device connected lijkt op.
        /// </summary>
        public static string Global_Device_Connected {
            get {
                return ResourceManager.GetString("Global_Device_Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Reset factory settings? lijkt op.
        /// </summary>
        public static string Global_Device_Factory_Reset {
            get {
                return ResourceManager.GetString("Global_Device_Factory_Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Device ID lijkt op.
        /// </summary>
        public static string Global_Device_ID {
            get {
                return ResourceManager.GetString("Global_Device_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Restart modem? lijkt op.
        /// </summary>
        public static string Global_Device_Modem_Reset {
            get {
                return ResourceManager.GetString("Global_Device_Modem_Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Device name lijkt op.
        /// </summary>
        public static string Global_Device_Name {
            get {
                return ResourceManager.GetString("Global_Device_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Restart? lijkt op.
        /// </summary>
        public static string Global_Device_Restart {
            get {
                return ResourceManager.GetString("Global_Device_Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Device restarted lijkt op.
        /// </summary>
        public static string Global_Device_Restarted {
            get {
                return ResourceManager.GetString("Global_Device_Restarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Device restarting lijkt op.
        /// </summary>
        public static string Global_Device_Restarting {
            get {
                return ResourceManager.GetString("Global_Device_Restarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Device settings lijkt op.
        /// </summary>
        public static string Global_Device_Settings {
            get {
                return ResourceManager.GetString("Global_Device_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Device time set? lijkt op.
        /// </summary>
        public static string Global_Device_Time_Set {
            get {
                return ResourceManager.GetString("Global_Device_Time_Set", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Device type lijkt op.
        /// </summary>
        public static string Global_Device_Type {
            get {
                return ResourceManager.GetString("Global_Device_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Select device type lijkt op.
        /// </summary>
        public static string Global_Device_Type_Select {
            get {
                return ResourceManager.GetString("Global_Device_Type_Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Device connected = device type 
        ///Selected device type =  lijkt op.
        /// </summary>
        public static string Global_Devices_Type_Different_Message {
            get {
                return ResourceManager.GetString("Global_Devices_Type_Different_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Digital input lijkt op.
        /// </summary>
        public static string Global_Digital_Input {
            get {
                return ResourceManager.GetString("Global_Digital_Input", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DI lijkt op.
        /// </summary>
        public static string Global_Digital_Input_Acronym {
            get {
                return ResourceManager.GetString("Global_Digital_Input_Acronym", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DI:PULSEs lijkt op.
        /// </summary>
        public static string Global_Digital_Input_Acronym_Pulses {
            get {
                return ResourceManager.GetString("Global_Digital_Input_Acronym_Pulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DI:TIME lijkt op.
        /// </summary>
        public static string Global_Digital_Input_Acronym_Time {
            get {
                return ResourceManager.GetString("Global_Digital_Input_Acronym_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Digital inputs lijkt op.
        /// </summary>
        public static string Global_Digital_Input_plural {
            get {
                return ResourceManager.GetString("Global_Digital_Input_plural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DI lijkt op.
        /// </summary>
        public static string Global_Digital_Input_plural_Amount {
            get {
                return ResourceManager.GetString("Global_Digital_Input_plural_Amount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Digital input report lijkt op.
        /// </summary>
        public static string Global_Digital_Input_Report {
            get {
                return ResourceManager.GetString("Global_Digital_Input_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DI{0} lijkt op.
        /// </summary>
        public static string Global_Digital_Input_Signal_Number_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Digital_Input_Signal_Number_Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DI DATA lijkt op.
        /// </summary>
        public static string Global_Digital_Intput_Acronym_Data {
            get {
                return ResourceManager.GetString("Global_Digital_Intput_Acronym_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DI REGISTER lijkt op.
        /// </summary>
        public static string Global_Digital_Intput_Acronym_Register {
            get {
                return ResourceManager.GetString("Global_Digital_Intput_Acronym_Register", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Digital output lijkt op.
        /// </summary>
        public static string Global_Digital_Output {
            get {
                return ResourceManager.GetString("Global_Digital_Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:ALARM (SET &amp; RESET) lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_1 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:DATA LOGGER lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_10 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:EVENT: ALL ON lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_11 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:EVENT: ALL OFF lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_12 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:IN SYNC OPER. lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_13 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:LOW PRESSURE lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_14 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:HIGH PRESSURE lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_15 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:LOW FLOW lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_16 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:HIGH FLOW lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_17 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:MIN. WELLLEVEL lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_18 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:MAX. WELLLEVEL lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_19 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:GLOBAL ALARM LOGIC lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_2 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:LOW CAPACITY lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_20 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:HIGH CAPACITY lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_21 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:OVER VOLTAGE lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_22 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:UNDER VOLTAGE lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_23 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:OVER TEMPERATURE lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_24 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:ELECTRICAL PROBLEM lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_25 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:MECHANICAL PROBLEM lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_26 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:UNBALANCED CURRENT lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_27 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:EXTERNAL ALARM lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_28 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:HIGH / LOW OPERATING TIME lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_29 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:GLOBAL INFORMAL ALARM lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_3 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:MOTOR 1 IN REMOTE lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_30 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:MOTOR 2 IN REMOTE lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_31 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:MOTOR 3 IN REMOTE lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_32 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:POWER FAILURE lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_4 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:CALL LIST: AUTOCALL lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_5 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die DO:CALL LIST: CALLOFF lijkt op.
        /// </summary>
        public static string Global_Digital_Output_Acronym_6 {
            get {
                return ResourceManager.GetString("Global_Digital_Output_Acronym_6", resourceCulture);
            }
        }
    }
}
