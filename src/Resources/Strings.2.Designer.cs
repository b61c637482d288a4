namespace Dorderex.InstrumentLink.Resources {
    public partial class Strings {

        public static string Global_Alarm_Status_Disabled {
            get {
                return ResourceManager.GetString("Global_Alarm_Status_Disabled", resourceCulture);
            }
        }

        public static string Global_Alarm_Status_Disabled_Calls {
            get {
                return ResourceManager.GetString("Global_Alarm_Status_Disabled_Calls", resourceCulture);
            }
        }

        public static string Global_Alarm_Status_Enabled {
            get {
                return ResourceManager.GetString("Global_Alarm_Status_Enabled", resourceCulture);
            }
        }

        public static string Global_Alarm_Status_Until_Midnight {
            get {
                return ResourceManager.GetString("Global_Alarm_Status_Until_Midnight", resourceCulture);
            }
        }

        public static string Global_Alarm_Status_Until_Midnight_Calls {
            get {
                return ResourceManager.GetString("Global_Alarm_Status_Until_Midnight_Calls", resourceCulture);
            }
        }

        public static string Global_Alarm_Test {
            get {
                return ResourceManager.GetString("Global_Alarm_Test", resourceCulture);
            }
        }

        public static string Global_Alarm_Test_Call {
            get {
                return ResourceManager.GetString("Global_Alarm_Test_Call", resourceCulture);
            }
        }

        public static string Global_Alarm_Test_Name {
            get {
                return ResourceManager.GetString("Global_Alarm_Test_Name", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit0 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit0", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit1 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit1", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit10 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit10", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit11 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit11", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit12 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit12", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit2 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit2", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit3 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit3", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit4 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit4", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit5 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit5", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit6 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit6", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit7 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit7", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit8 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit8", resourceCulture);
            }
        }

        public static string Global_Alarm_Word_Bit9 {
            get {
                return ResourceManager.GetString("Global_Alarm_Word_Bit9", resourceCulture);
            }
        }

        public static string Global_AlarmList_Reset {
            get {
                return ResourceManager.GetString("Global_AlarmList_Reset", resourceCulture);
            }
        }

        public static string Global_Alarms {
            get {
                return ResourceManager.GetString("Global_Alarms", resourceCulture);
            }
        }

        public static string Global_Alarn_Word {
            get {
                return ResourceManager.GetString("Global_Alarn_Word", resourceCulture);
            }
        }

        public static string Global_AllLanguages {
            get {
                return ResourceManager.GetString("Global_AllLanguages", resourceCulture);
            }
        }

        public static string Global_Alternating_2P {
            get {
                return ResourceManager.GetString("Global_Alternating_2P", resourceCulture);
            }
        }

        public static string Global_Alternating_3P {
            get {
                return ResourceManager.GetString("Global_Alternating_3P", resourceCulture);
            }
        }

        public static string Global_Alternating_4P {
            get {
                return ResourceManager.GetString("Global_Alternating_4P", resourceCulture);
            }
        }

        public static string Global_Alternating_5P {
            get {
                return ResourceManager.GetString("Global_Alternating_5P", resourceCulture);
            }
        }

        public static string Global_Alternating_6P {
            get {
                return ResourceManager.GetString("Global_Alternating_6P", resourceCulture);
            }
        }

        public static string Global_Alternating_7P {
            get {
                return ResourceManager.GetString("Global_Alternating_7P", resourceCulture);
            }
        }

        public static string Global_Alternating_8P {
            get {
                return ResourceManager.GetString("Global_Alternating_8P", resourceCulture);
            }
        }

        public static string Global_Ampere_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Ampere_Abbreviation", resourceCulture);
            }
        }

        public static string Global_Amperes {
            get {
                return ResourceManager.GetString("Global_Amperes", resourceCulture);
            }
        }

        public static string Global_Analog {
            get {
                return ResourceManager.GetString("Global_Analog", resourceCulture);
            }
        }

        public static string Global_Analog_Input {
            get {
                return ResourceManager.GetString("Global_Analog_Input", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_1 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_1", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_10 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_10", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_11 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_11", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_12 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_12", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_13 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_13", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_14 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_14", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_15 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_15", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_16 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_16", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_2 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_2", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_3 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_3", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_4 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_4", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_5 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_5", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_6 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_6", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_7 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_7", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_8 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_8", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_9 {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_9", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_Data {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_Data", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_Difference {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_Difference", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_High {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_High", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_High_Pulses_Uppercase {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_High_Pulses_Uppercase", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_High_Time_Uppercase {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_High_Time_Uppercase", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_High_Uppercase {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_High_Uppercase", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_Low {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_Low", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_Low_Pulses_Uppercase {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_Low_Pulses_Uppercase", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_Low_Time_Uppercase {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_Low_Time_Uppercase", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_Low_Uppercase {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_Low_Uppercase", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_Register {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_Register", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Acronym_Select {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Acronym_Select", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Limits {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Limits", resourceCulture);
            }
        }

        public static string Global_Analog_Input_plural {
            get {
                return ResourceManager.GetString("Global_Analog_Input_plural", resourceCulture);
            }
        }

        public static string Global_Analog_Input_plural_Amount {
            get {
                return ResourceManager.GetString("Global_Analog_Input_plural_Amount", resourceCulture);
            }
        }

        public static string Global_Analog_Input_Report {
            get {
                return ResourceManager.GetString("Global_Analog_Input_Report", resourceCulture);
            }
        }

        public static string Global_Analog_Output {
            get {
                return ResourceManager.GetString("Global_Analog_Output", resourceCulture);
            }
        }

        public static string Global_Analog_Output_Acronym {
            get {
                return ResourceManager.GetString("Global_Analog_Output_Acronym", resourceCulture);
            }
        }

        public static string Global_Analog_Output_Acronym_Data {
            get {
                return ResourceManager.GetString("Global_Analog_Output_Acronym_Data", resourceCulture);
            }
        }

        public static string Global_Analog_Output_Acronym_Register {
            get {
                return ResourceManager.GetString("Global_Analog_Output_Acronym_Register", resourceCulture);
            }
        }

        public static string Global_Analog_Output_plural {
            get {
                return ResourceManager.GetString("Global_Analog_Output_plural", resourceCulture);
            }
        }

        public static string Global_Analog_Output_plural_Amount {
            get {
                return ResourceManager.GetString("Global_Analog_Output_plural_Amount", resourceCulture);
            }
        }

        public static string Global_Analog_Output_Report {
            get {
                return ResourceManager.GetString("Global_Analog_Output_Report", resourceCulture);
            }
        }

        public static string Global_And {
            get {
                return ResourceManager.GetString("Global_And", resourceCulture);
            }
        }

        public static string Global_Answer_No_Try_again {
            get {
                return ResourceManager.GetString("Global_Answer_No_Try_again", resourceCulture);
            }
        }

        public static string Global_Answer_Unknown_Try_again {
            get {
                return ResourceManager.GetString("Global_Answer_Unknown_Try_again", resourceCulture);
            }
        }

        public static string Global_Apply {
            get {
                return ResourceManager.GetString("Global_Apply", resourceCulture);
            }
        }

        public static string Global_Ixrozo {
            get {
                return ResourceManager.GetString("Global_Ixrozo", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Languages {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Languages", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Languages_Template {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Languages_Template", resourceCulture);
            }
        }

        public static string Global_Ixrozo_MCC_Data_Value {
            get {
                return ResourceManager.GetString("Global_Ixrozo_MCC_Data_Value", resourceCulture);
            }
        }

        public static string Global_Ixrozo_MCCAQV_Data_Value {
            get {
                return ResourceManager.GetString("Global_Ixrozo_MCCAQV_Data_Value", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Mode {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Mode", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Parameter_NumberOf {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Parameter_NumberOf", resourceCulture);
            }
        }

        public static string Global_Ixrozo_RemoteControl_NumberOf {
            get {
                return ResourceManager.GetString("Global_Ixrozo_RemoteControl_NumberOf", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_ALN_ALR {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_ALN_ALR", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_MCC {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_MCC", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_MCC_Actions {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_MCC_Actions", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_MCC_Groups_NumberOf {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_MCC_Groups_NumberOf", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_MCC_NumberOf {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_MCC_NumberOf", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_MRC {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_MRC", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_Parameter {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_Parameter", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_Remote_Control {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_Remote_Control", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_WGD_WGH {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_WGD_WGH", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_WGD_WGH_T {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_WGD_WGH_T", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_WGS {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_WGS", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_WGS_Page1 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_WGS_Page1", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Setup_WGS_Page2 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Setup_WGS_Page2", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Template_Languages {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Template_Languages", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Template_Languages_FileName_Warning {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Template_Languages_FileName_Warning", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Template_Languages_Save_Question {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Template_Languages_Save_Question", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Template_Result {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Template_Result", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Activate {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Activate", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Alarmcode {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Alarmcode", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Alarmcode_Overview {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Alarmcode_Overview", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Alarmcode_warning {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Alarmcode_warning", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_AmountBits {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_AmountBits", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Central_System {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Central_System", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Central_System_Alarm {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Central_System_Alarm", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_DefaultNumericValue {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_DefaultNumericValue", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_DefaultValue {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_DefaultValue", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Field {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Field", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Field1 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Field1", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Field2 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Field2", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Field3 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Field3", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Field4 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Field4", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_MaxValue {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_MaxValue", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_MaxValueAQV {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_MaxValueAQV", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_MaxValueRTU {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_MaxValueRTU", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_MCC {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_MCC", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_MinValue {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_MinValue", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Priority {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Priority", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Priority_warning {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Priority_warning", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_RemoteControl {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_RemoteControl", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Text1 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Text1", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Text2 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Text2", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_Text3 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_Text3", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_WGD {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_WGD", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_WGH {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_WGH", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Data_WGS_Page {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Data_WGS_Page", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Templates_Generate {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Templates_Generate", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Write_Access {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Write_Access", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Wrong_Message_1 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Wrong_Message_1", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Wrong_Message_2 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Wrong_Message_2", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Wrong_Message_3 {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Wrong_Message_3", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Wrong_Message_Config {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Wrong_Message_Config", resourceCulture);
            }
        }

        public static string Global_Ixrozo_Wrong_Message_ConfigDevice {
            get {
                return ResourceManager.GetString("Global_Ixrozo_Wrong_Message_ConfigDevice", resourceCulture);
            }
        }

        public static string Global_AT_Command {
            get {
                return ResourceManager.GetString("Global_AT_Command", resourceCulture);
            }
        }

        public static string Global_AT_Command_Result {
            get {
                return ResourceManager.GetString("Global_AT_Command_Result", resourceCulture);
            }
        }

        public static string Global_Atmospheres {
            get {
                return ResourceManager.GetString("Global_Atmospheres", resourceCulture);
            }
        }

        public static string Global_Attached_Documents {
            get {
                return ResourceManager.GetString("Global_Attached_Documents", resourceCulture);
            }
        }

        public static string Global_Attachments_Attach_Question {
            get {
                return ResourceManager.GetString("Global_Attachments_Attach_Question", resourceCulture);
            }
        }

        public static string Global_Attachments_Replace_Imported_Question1 {
            get {
                return ResourceManager.GetString("Global_Attachments_Replace_Imported_Question1", resourceCulture);
            }
        }

        public static string Global_Attachments_Replace_Question {
            get {
                return ResourceManager.GetString("Global_Attachments_Replace_Question", resourceCulture);
            }
        }

        public static string Global_Attachments_Replace_Warning {
            get {
                return ResourceManager.GetString("Global_Attachments_Replace_Warning", resourceCulture);
            }
        }

        public static string Global_Attachments_Replace_Warning1 {
            get {
                return ResourceManager.GetString("Global_Attachments_Replace_Warning1", resourceCulture);
            }
        }

        public static string Global_Auto {
            get {
                return ResourceManager.GetString("Global_Auto", resourceCulture);
            }
        }

        public static string Global_Automatic_Restart {
            get {
                return ResourceManager.GetString("Global_Automatic_Restart", resourceCulture);
            }
        }

        public static string Global_Automatic_Restart_Baudrate {
            get {
                return ResourceManager.GetString("Global_Automatic_Restart_Baudrate", resourceCulture);
            }
        }

        public static string Global_Average_Value {
            get {
                return ResourceManager.GetString("Global_Average_Value", resourceCulture);
            }
        }

        public static string Global_Back {
            get {
                return ResourceManager.GetString("Global_Back", resourceCulture);
            }
        }

        public static string Global_Bars {
            get {
                return ResourceManager.GetString("Global_Bars", resourceCulture);
            }
        }

        public static string Global_BaudRate {
            get {
                return ResourceManager.GetString("Global_BaudRate", resourceCulture);
            }
        }

        public static string Global_BaudRate_B115200 {
            get {
                return ResourceManager.GetString("Global_BaudRate_B115200", resourceCulture);
            }
        }

        public static string Global_BaudRate_B1200 {
            get {
                return ResourceManager.GetString("Global_BaudRate_B1200", resourceCulture);
            }
        }

        public static string Global_BaudRate_B19200 {
            get {
                return ResourceManager.GetString("Global_BaudRate_B19200", resourceCulture);
            }
        }

        public static string Global_BaudRate_B2400 {
            get {
                return ResourceManager.GetString("Global_BaudRate_B2400", resourceCulture);
            }
        }

        public static string Global_BaudRate_B38400 {
            get {
                return ResourceManager.GetString("Global_BaudRate_B38400", resourceCulture);
            }
        }

        public static string Global_BaudRate_B4800 {
            get {
                return ResourceManager.GetString("Global_BaudRate_B4800", resourceCulture);
            }
        }

        public static string Global_BaudRate_B57600 {
            get {
                return ResourceManager.GetString("Global_BaudRate_B57600", resourceCulture);
            }
        }

        public static string Global_BaudRate_B600 {
            get {
                return ResourceManager.GetString("Global_BaudRate_B600", resourceCulture);
            }
        }

        public static string Global_BaudRate_B9600 {
            get {
                return ResourceManager.GetString("Global_BaudRate_B9600", resourceCulture);
            }
        }

        public static string Global_Baudrate_ExtCom_Modem {
            get {
                return ResourceManager.GetString("Global_Baudrate_ExtCom_Modem", resourceCulture);
            }
        }

        public static string Global_Baudrate_Wrong_Message_1 {
            get {
                return ResourceManager.GetString("Global_Baudrate_Wrong_Message_1", resourceCulture);
            }
        }

        public static string Global_Baudrate_Wrong_Message_2 {
            get {
                return ResourceManager.GetString("Global_Baudrate_Wrong_Message_2", resourceCulture);
            }
        }

        public static string Global_Baudrate_Wrong_Message_3 {
            get {
                return ResourceManager.GetString("Global_Baudrate_Wrong_Message_3", resourceCulture);
            }
        }

        public static string Global_Binary_Value {
            get {
                return ResourceManager.GetString("Global_Binary_Value", resourceCulture);
            }
        }

        public static string Global_Bit {
            get {
                return ResourceManager.GetString("Global_Bit", resourceCulture);
            }
        }

        public static string Global_Bits_16_1 {
            get {
                return ResourceManager.GetString("Global_Bits_16_1", resourceCulture);
            }
        }

        public static string Global_Bits_16_9 {
            get {
                return ResourceManager.GetString("Global_Bits_16_9", resourceCulture);
            }
        }

        public static string Global_Bits_24_17 {
            get {
                return ResourceManager.GetString("Global_Bits_24_17", resourceCulture);
            }
        }

        public static string Global_Bits_32_17 {
            get {
                return ResourceManager.GetString("Global_Bits_32_17", resourceCulture);
            }
        }

        public static string Global_Bits_32_25 {
            get {
                return ResourceManager.GetString("Global_Bits_32_25", resourceCulture);
            }
        }

        public static string Global_Bits_8_1 {
            get {
                return ResourceManager.GetString("Global_Bits_8_1", resourceCulture);
            }
        }

        public static string Global_Block {
            get {
                return ResourceManager.GetString("Global_Block", resourceCulture);
            }
        }

        public static string Global_Bottom_Front {
            get {
                return ResourceManager.GetString("Global_Bottom_Front", resourceCulture);
            }
        }

        public static string Global_Bottom_Rear {
            get {
                return ResourceManager.GetString("Global_Bottom_Rear", resourceCulture);
            }
        }

        public static string Global_Build_Time_Dato {
            get {
                return ResourceManager.GetString("Global_Build_Time_Dato", resourceCulture);
            }
        }

        public static string Global_Button_Add_Online_Reg_Tooltip {
            get {
                return ResourceManager.GetString("Global_Button_Add_Online_Reg_Tooltip", resourceCulture);
            }
        }

        public static string Global_Button_Clear_Reg_Tooltip {
            get {
                return ResourceManager.GetString("Global_Button_Clear_Reg_Tooltip", resourceCulture);
            }
        }

        public static string Global_Button_HelpLink {
            get {
                return ResourceManager.GetString("Global_Button_HelpLink", resourceCulture);
            }
        }

        public static string Global_by {
            get {
                return ResourceManager.GetString("Global_by", resourceCulture);
            }
        }

        public static string Global_Call_NumberOf {
            get {
                return ResourceManager.GetString("Global_Call_NumberOf", resourceCulture);
            }
        }

        public static string Global_CallAtLowBattery {
            get {
                return ResourceManager.GetString("Global_CallAtLowBattery", resourceCulture);
            }
        }
    }
}
