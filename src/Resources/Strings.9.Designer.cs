namespace Dorderex.InstrumentLink.Resources {
    using System;
    
    
    public partial class Strings {

        /// <summary>
        ///   Looks up a localized string similar to Your Time / synchronize.
        /// </summary>
        public static string Global_Time_And_Date_YourTime_Synchronize {
            get {
                return ResourceManager.GetString("Global_Time_And_Date_YourTime_Synchronize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status: Time (hh:mm:ss)
        ///
        ///Setup: whenever PC connects to device, the device time is synchronized with the PC time.
        ///
        ///Reading this status is same as reading the status &apos;Time and date type of status: &apos;hh:mm:ss (If displayed in Status Overview: Enabled)&apos;
        ///
        ///Writing this status can be done in two ways:
        ///1.	Placing the cursor in the status and pressing Ctrl + s.
        ///2.	Pressing the key &apos;Your Time / synchronize&apos; in the group box &apos;Status Time and Date, type: Time (hh:mm) only&apos; i n the lower right corner of the Connect Link&apos;s main window.
        ///
        ///.
        /// </summary>
        public static string Global_Time_HHMMSS {
            get {
                return ResourceManager.GetString("Global_Time_HHMMSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference.
        /// </summary>
        public static string Global_Time_Reference {
            get {
                return ResourceManager.GetString("Global_Time_Reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run time.
        /// </summary>
        public static string Global_Time_Run {
            get {
                return ResourceManager.GetString("Global_Time_Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daily run time.
        /// </summary>
        public static string Global_Time_Run_Today {
            get {
                return ResourceManager.GetString("Global_Time_Run_Today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daily run time.
        /// </summary>
        public static string Global_Time_Run_Today_Sec {
            get {
                return ResourceManager.GetString("Global_Time_Run_Today_Sec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total run time.
        /// </summary>
        public static string Global_Time_Run_Total {
            get {
                return ResourceManager.GetString("Global_Time_Run_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total run time.
        /// </summary>
        public static string Global_Time_Run_Total_Sec {
            get {
                return ResourceManager.GetString("Global_Time_Run_Total_Sec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous run time.
        /// </summary>
        public static string Global_Time_Run_Yesterday {
            get {
                return ResourceManager.GetString("Global_Time_Run_Yesterday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous day run time.
        /// </summary>
        public static string Global_Time_Run_Yesterday_Sec {
            get {
                return ResourceManager.GetString("Global_Time_Run_Yesterday_Sec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running.
        /// </summary>
        public static string Global_Time_Running {
            get {
                return ResourceManager.GetString("Global_Time_Running", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running (hh).
        /// </summary>
        public static string Global_Time_Running_HH {
            get {
                return ResourceManager.GetString("Global_Time_Running_HH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running (hh:mm).
        /// </summary>
        public static string Global_Time_Running_HHMM {
            get {
                return ResourceManager.GetString("Global_Time_Running_HHMM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running (ss).
        /// </summary>
        public static string Global_Time_Running_SS {
            get {
                return ResourceManager.GetString("Global_Time_Running_SS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start time (dd:mm:yy).
        /// </summary>
        public static string Global_Time_Start {
            get {
                return ResourceManager.GetString("Global_Time_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start time (dd:mm:yy hh:mm:ss).
        /// </summary>
        public static string Global_Time_Start_HHMMSS {
            get {
                return ResourceManager.GetString("Global_Time_Start_HHMMSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop time (dd:mm:yy hh:mm:ss).
        /// </summary>
        public static string Global_Time_Stop {
            get {
                return ResourceManager.GetString("Global_Time_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        public static string Global_TimeAndDate_Update {
            get {
                return ResourceManager.GetString("Global_TimeAndDate_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No schedule.
        /// </summary>
        public static string Global_Timed_Not {
            get {
                return ResourceManager.GetString("Global_Timed_Not", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout (min).
        /// </summary>
        public static string Global_Timeout {
            get {
                return ResourceManager.GetString("Global_Timeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command Timeout (sec).
        /// </summary>
        public static string Global_Timeout_Command {
            get {
                return ResourceManager.GetString("Global_Timeout_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Timeout (sec).
        /// </summary>
        public static string Global_Timeout_Event_min {
            get {
                return ResourceManager.GetString("Global_Timeout_Event_min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        public static string Global_Title {
            get {
                return ResourceManager.GetString("Global_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to to.
        /// </summary>
        public static string Global_to {
            get {
                return ResourceManager.GetString("Global_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Today.
        /// </summary>
        public static string Global_Today {
            get {
                return ResourceManager.GetString("Global_Today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check for updates.
        /// </summary>
        public static string Global_ToolTip_CheckForUpdates {
            get {
                return ResourceManager.GetString("Global_ToolTip_CheckForUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Front.
        /// </summary>
        public static string Global_Top_Front {
            get {
                return ResourceManager.GetString("Global_Top_Front", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rear.
        /// </summary>
        public static string Global_Top_Rear {
            get {
                return ResourceManager.GetString("Global_Top_Rear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Torr.
        /// </summary>
        public static string Global_Torr {
            get {
                return ResourceManager.GetString("Global_Torr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total.
        /// </summary>
        public static string Global_Total {
            get {
                return ResourceManager.GetString("Global_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turbidity.
        /// </summary>
        public static string Global_Turbidity {
            get {
                return ResourceManager.GetString("Global_Turbidity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status: Send &apos;Tx&apos;.
        /// </summary>
        public static string Global_Tx_Status {
            get {
                return ResourceManager.GetString("Global_Tx_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit.
        /// </summary>
        public static string Global_Unit {
            get {
                return ResourceManager.GetString("Global_Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit Code.
        /// </summary>
        public static string Global_Unit_Code {
            get {
                return ResourceManager.GetString("Global_Unit_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit (primary).
        /// </summary>
        public static string Global_Unit_Primary {
            get {
                return ResourceManager.GetString("Global_Unit_Primary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit (primary).
        /// </summary>
        public static string Global_Unit_Secondary {
            get {
                return ResourceManager.GetString("Global_Unit_Secondary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit type.
        /// </summary>
        public static string Global_Unit_Type {
            get {
                return ResourceManager.GetString("Global_Unit_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Global_Unknown {
            get {
                return ResourceManager.GetString("Global_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to until midnight.
        /// </summary>
        public static string Global_Until_Midnigth {
            get {
                return ResourceManager.GetString("Global_Until_Midnigth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading....
        /// </summary>
        public static string Global_Update_Downloading {
            get {
                return ResourceManager.GetString("Global_Update_Downloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update:.
        /// </summary>
        public static string Global_Update_Info {
            get {
                return ResourceManager.GetString("Global_Update_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check for new version?.
        /// </summary>
        public static string Global_Update_New_CheckFor {
            get {
                return ResourceManager.GetString("Global_Update_New_CheckFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check for new firmware?.
        /// </summary>
        public static string Global_Update_New_Firmware_CheckFor {
            get {
                return ResourceManager.GetString("Global_Update_New_Firmware_CheckFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string Global_User {
            get {
                return ResourceManager.GetString("Global_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit Name.
        /// </summary>
        public static string Global_User_Name {
            get {
                return ResourceManager.GetString("Global_User_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Difference.
        /// </summary>
        public static string Global_VAI_Difference {
            get {
                return ResourceManager.GetString("Global_VAI_Difference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sum.
        /// </summary>
        public static string Global_VAI_Sum {
            get {
                return ResourceManager.GetString("Global_VAI_Sum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string Global_Value {
            get {
                return ResourceManager.GetString("Global_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string Global_Value_Primary {
            get {
                return ResourceManager.GetString("Global_Value_Primary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string Global_Value_Read {
            get {
                return ResourceManager.GetString("Global_Value_Read", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value (read / write).
        /// </summary>
        public static string Global_Value_Read_Write {
            get {
                return ResourceManager.GetString("Global_Value_Read_Write", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string Global_Value_Secondary {
            get {
                return ResourceManager.GetString("Global_Value_Secondary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version:.
        /// </summary>
        public static string Global_Version {
            get {
                return ResourceManager.GetString("Global_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to new version is available!.
        /// </summary>
        public static string Global_Version_Download_Available {
            get {
                return ResourceManager.GetString("Global_Version_Download_Available", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to T has already.
        /// </summary>
        public static string Global_Version_HasAlready {
            get {
                return ResourceManager.GetString("Global_Version_HasAlready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to T is.
        /// </summary>
        public static string Global_Version_Is {
            get {
                return ResourceManager.GetString("Global_Version_Is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to checked.
        /// </summary>
        public static string Global_Version_New_Checked {
            get {
                return ResourceManager.GetString("Global_Version_New_Checked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Virtual Analog Input.
        /// </summary>
        public static string Global_Virtual_Analog_Input {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAI.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 1.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_1 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 10.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_10 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 11.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_11 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 12.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_12 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 13.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_13 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 14.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_14 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 15.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_15 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 16.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_16 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 2.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_2 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 3.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_3 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 4.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_4 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 5.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_5 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 6.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_6 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 7.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_7 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 8.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_8 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI 9.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_9 {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI Data.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_Data {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI High.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_High {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_High", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAI = High pulses.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_High_Pulses_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_High_Pulses_Uppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAI = High time.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_High_Time_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_High_Time_Uppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAI = High.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_High_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_High_Uppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI Low.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_Low {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_Low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAI = Low pulses.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_Low_Pulses_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_Low_Pulses_Uppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAI = Low time.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_Low_Time_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_Low_Time_Uppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAI = Low.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_Low_Uppercase {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_Low_Uppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vAI Register.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Acronym_Register {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Acronym_Register", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAI limits.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Limits {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Limits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Virtual Analog Inputs.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Plural {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Plural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAI report.
        /// </summary>
        public static string Global_Virtual_Analog_Input_Report {
            get {
                return ResourceManager.GetString("Global_Virtual_Analog_Input_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volt.
        /// </summary>
        public static string Global_Volt_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Volt_Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voltage.
        /// </summary>
        public static string Global_Voltage {
            get {
                return ResourceManager.GetString("Global_Voltage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume.
        /// </summary>
        public static string Global_Volume {
            get {
                return ResourceManager.GetString("Global_Volume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume pumped out.
        /// </summary>
        public static string Global_Volume_PumpedOut {
            get {
                return ResourceManager.GetString("Global_Volume_PumpedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume (total).
        /// </summary>
        public static string Global_Volume_Total {
            get {
                return ResourceManager.GetString("Global_Volume_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for requested info...
        ///Connect Link Is Working.
        /// </summary>
        public static string Global_Waiting_Requested_Info {
            get {
                return ResourceManager.GetString("Global_Waiting_Requested_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: The number of registers for chosen Hi Com is greater than the available number of registers.
        ///Clicking &apos;OK&apos; will select the last available register. Clicking &apos;Cancel&apos; will cancel selection. 
        ///Compression rate and interval settings might be changed in certain cases to save available registers. 
        ///It is advised to check Log Scheduling and Log Compression.
        ///.
        /// </summary>
        public static string Global_Warning_ComliHi_RegNumber {
            get {
                return ResourceManager.GetString("Global_Warning_ComliHi_RegNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: Too few free registers.
        ///Clicking &apos;OK&apos; will select the last available register. Clicking &apos;Cancel&apos; will cancel selection. 
        ///Compression rate and interval settings might be changed in certain cases to save available registers. 
        ///It is advised to check Log Scheduling and Log Compression.
        ///.
        /// </summary>
        public static string Global_Warning_FreeRegister {
            get {
                return ResourceManager.GetString("Global_Warning_FreeRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weekday.
        /// </summary>
        public static string Global_Weekday {
            get {
                return ResourceManager.GetString("Global_Weekday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friday.
        /// </summary>
        public static string Global_Weekday_Friday {
            get {
                return ResourceManager.GetString("Global_Weekday_Friday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monday.
        /// </summary>
        public static string Global_Weekday_Monday {
            get {
                return ResourceManager.GetString("Global_Weekday_Monday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saturday.
        /// </summary>
        public static string Global_Weekday_Saturday {
            get {
                return ResourceManager.GetString("Global_Weekday_Saturday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday.
        /// </summary>
        public static string Global_Weekday_Sunday {
            get {
                return ResourceManager.GetString("Global_Weekday_Sunday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thursday.
        /// </summary>
        public static string Global_Weekday_Thursday {
            get {
                return ResourceManager.GetString("Global_Weekday_Thursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tuesday.
        /// </summary>
        public static string Global_Weekday_Tuesday {
            get {
                return ResourceManager.GetString("Global_Weekday_Tuesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wednesday.
        /// </summary>
        public static string Global_Weekday_Wednesday {
            get {
                return ResourceManager.GetString("Global_Weekday_Wednesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width.
        /// </summary>
        public static string Global_Width {
            get {
                return ResourceManager.GetString("Global_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wifi.
        /// </summary>
        public static string Global_Wifi {
            get {
                return ResourceManager.GetString("Global_Wifi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wifi connection.
        /// </summary>
        public static string Global_Wifi_Connection {
            get {
                return ResourceManager.GetString("Global_Wifi_Connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wifi deactivated.
        /// </summary>
        public static string Global_WIFI_Deactivate {
            get {
                return ResourceManager.GetString("Global_WIFI_Deactivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wifi deactivated due to time the watchdog is expired.
        ///Connect Link tricks device to activate wifi each 9th minute loop, this allows all functions to work such as check now, timed command and communication server.
        ///Deactivating wifi allows a faster reaction time when the center command requires followup actions.
        ///Ctrl + R to deactivate.
        /// </summary>
        public static string Global_WIFI_Deactivate_Message {
            get {
                return ResourceManager.GetString("Global_WIFI_Deactivate_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write.
        /// </summary>
        public static string Global_Write {
            get {
                return ResourceManager.GetString("Global_Write", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Year.
        /// </summary>
        public static string Global_Year {
            get {
                return ResourceManager.GetString("Global_Year", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string Global_Yes {
            get {
                return ResourceManager.GetString("Global_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes (fixed 1.P).
        /// </summary>
        public static string Global_Yes_Fixed_1P {
            get {
                return ResourceManager.GetString("Global_Yes_Fixed_1P", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yesterday.
        /// </summary>
        public static string Global_Yesterday {
            get {
                return ResourceManager.GetString("Global_Yesterday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GSM -&gt; GSM.
        /// </summary>
        public static string GSM_To_GSM {
            get {
                return ResourceManager.GetString("GSM_To_GSM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GSM -&gt; PSTN.
        /// </summary>
        public static string GSM_To_PSTN {
            get {
                return ResourceManager.GetString("GSM_To_PSTN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High (in Hz).
        /// </summary>
        public static string High_Label {
            get {
                return ResourceManager.GetString("High_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High limit (%).
        /// </summary>
        public static string High_Limit_Label {
            get {
                return ResourceManager.GetString("High_Limit_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hysteresis (in Hz).
        /// </summary>
        public static string Hysteresis_Hz {
            get {
                return ResourceManager.GetString("Hysteresis_Hz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Need Restart to Take Effect.
        /// </summary>
        public static string IL_Need_Restart {
            get {
                return ResourceManager.GetString("IL_Need_Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Niros.
        /// </summary>
        public static string InterfaceType_Niros {
            get {
                return ResourceManager.GetString("InterfaceType_Niros", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data radio.
        /// </summary>
        public static string InterfaceType_NoDataRadio {
            get {
                return ResourceManager.GetString("InterfaceType_NoDataRadio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RS232, Transparent.
        /// </summary>
        public static string InterfaceType_RS232_Transparent {
            get {
                return ResourceManager.GetString("InterfaceType_RS232_Transparent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RS485 Terminering with.
        /// </summary>
        public static string InterfaceType_RS485_Terminering_with {
            get {
                return ResourceManager.GetString("InterfaceType_RS485_Terminering_with", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RS485 Terminering without.
        /// </summary>
        public static string InterfaceType_RS485_Terminering_without {
            get {
                return ResourceManager.GetString("InterfaceType_RS485_Terminering_without", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TP6000.
        /// </summary>
        public static string InterfaceType_TP6000 {
            get {
                return ResourceManager.GetString("InterfaceType_TP6000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interlock/Interface Board Configuration.
        /// </summary>
        public static string InterLock_Header_Label {
            get {
                return ResourceManager.GetString("InterLock_Header_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interlock.
        /// </summary>
        public static string Interlock_Label {
            get {
                return ResourceManager.GetString("Interlock_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS/Dialing.
        /// </summary>
        public static string InterLock_Receiver_Label {
            get {
                return ResourceManager.GetString("InterLock_Receiver_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS/Signal Board Type.
        /// </summary>
        public static string InterLock_Receiver_Output_Signal_Type_Label {
            get {
                return ResourceManager.GetString("InterLock_Receiver_Output_Signal_Type_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS/Interface Phone Number.
        /// </summary>
        public static string InterLock_Receiver_Phone_Number_Label {
            get {
                return ResourceManager.GetString("InterLock_Receiver_Phone_Number_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interlock Interval (min).
        /// </summary>
        public static string InterLock_Send_Interval_In_Minut_Label {
            get {
                return ResourceManager.GetString("InterLock_Send_Interval_In_Minut_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Signal (&apos;ON&apos; data string).
        /// </summary>
        public static string InterLock_Start_Signal_Label {
            get {
                return ResourceManager.GetString("InterLock_Start_Signal_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Signal (&apos;OFF&apos; data string).
        /// </summary>
        public static string InterLock_Stop_Signal_Label {
            get {
                return ResourceManager.GetString("InterLock_Stop_Signal_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interlock Timeout (min) (Delay Function).
        /// </summary>
        public static string InterLock_TimeOut_Label {
            get {
                return ResourceManager.GetString("InterLock_TimeOut_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transmission Setup.
        /// </summary>
        public static string InterLock_Transmission_Setup_Label {
            get {
                return ResourceManager.GetString("InterLock_Transmission_Setup_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Board.
        /// </summary>
        public static string InterLock_Transmitter_Label {
            get {
                return ResourceManager.GetString("InterLock_Transmitter_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Pump (1).
        /// </summary>
        public static string InterLockOtherSignal_DisablePumpController1 {
            get {
                return ResourceManager.GetString("InterLockOtherSignal_DisablePumpController1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Pump (2).
        /// </summary>
        public static string InterLockOtherSignal_DisablePumpController2 {
            get {
                return ResourceManager.GetString("InterLockOtherSignal_DisablePumpController2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setpoint Offset.
        /// </summary>
        public static string InterLockOtherSignal_SetpointOffest {
            get {
                return ResourceManager.GetString("InterLockOtherSignal_SetpointOffest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Use.
        /// </summary>
        public static string InUseNotInUse_InUse {
            get {
                return ResourceManager.GetString("InUseNotInUse_InUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IO Board Configuration.
        /// </summary>
        public static string IOBoard_Configuration_Label {
            get {
                return ResourceManager.GetString("IOBoard_Configuration_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IO Signals.
        /// </summary>
        public static string IOSignals {
            get {
                return ResourceManager.GetString("IOSignals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address.
        /// </summary>
        public static string IP_Address_Connection {
            get {
                return ResourceManager.GetString("IP_Address_Connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        public static string Language_Tool_Tip {
            get {
                return ResourceManager.GetString("Language_Tool_Tip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level in H (0-32000).
        /// </summary>
        public static string Level_in_H_Label {
            get {
                return ResourceManager.GetString("Level_in_H_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level.
        /// </summary>
        public static string Level_Label {
            get {
                return ResourceManager.GetString("Level_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level Parameters.
        /// </summary>
        public static string Level_Parameters_Label {
            get {
                return ResourceManager.GetString("Level_Parameters_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level Pump Control.
        /// </summary>
        public static string LevelPumpControl {
            get {
                return ResourceManager.GetString("LevelPumpControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centimeters.
        /// </summary>
        public static string LevelUnit_Centimeters {
            get {
                return ResourceManager.GetString("LevelUnit_Centimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feet.
        /// </summary>
        public static string LevelUnit_Feet {
            get {
                return ResourceManager.GetString("LevelUnit_Feet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inches.
        /// </summary>
        public static string LevelUnit_Inches {
            get {
                return ResourceManager.GetString("LevelUnit_Inches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meters.
        /// </summary>
        public static string LevelUnit_Meters {
            get {
                return ResourceManager.GetString("LevelUnit_Meters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Millimeters.
        /// </summary>
        public static string LevelUnit_Millimeters {
            get {
                return ResourceManager.GetString("LevelUnit_Millimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  DORDEREX NAP.
        /// </summary>
        public static string LevelUnit_DORDEREX_NAP {
            get {
                return ResourceManager.GetString("LevelUnit_DORDEREX_NAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local ID.
        /// </summary>
        public static string Local_ID_Label {
            get {
                return ResourceManager.GetString("Local_ID_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local/Remote.
        /// </summary>
        public static string Local_Or_Remote_Label {
            get {
                return ResourceManager.GetString("Local_Or_Remote_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local.
        /// </summary>
        public static string LocalRemote_Local {
            get {
                return ResourceManager.GetString("LocalRemote_Local", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote.
        /// </summary>
        public static string LocalRemote_Remote {
            get {
                return ResourceManager.GetString("LocalRemote_Remote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Interval (sec).
        /// </summary>
        public static string Log_Interval_Sec_Label {
            get {
                return ResourceManager.GetString("Log_Interval_Sec_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Of Log File.
        /// </summary>
        public static string Log_StartOfLogFile {
            get {
                return ResourceManager.GetString("Log_StartOfLogFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog Output Type.
        /// </summary>
        public static string Logic_Output_Type_Label {
            get {
                return ResourceManager.GetString("Logic_Output_Type_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AND.
        /// </summary>
        public static string LogicalFunctionOperationTypes_AND {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_AND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clock.
        /// </summary>
        public static string LogicalFunctionOperationTypes_CLOCK {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_CLOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integrator.
        /// </summary>
        public static string LogicalFunctionOperationTypes_INTEGRATOR {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_INTEGRATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NAND.
        /// </summary>
        public static string LogicalFunctionOperationTypes_NAND {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_NAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOR.
        /// </summary>
        public static string LogicalFunctionOperationTypes_NOR {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_NOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OR.
        /// </summary>
        public static string LogicalFunctionOperationTypes_OR {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_OR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preset Counter.
        /// </summary>
        public static string LogicalFunctionOperationTypes_PRESETCOUNTER {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_PRESETCOUNTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set/Reset.
        /// </summary>
        public static string LogicalFunctionOperationTypes_SETRESET {
            get {
                return ResourceManager.GetString("LogicalFunctionOperationTypes_SETRESET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low (in Hz).
        /// </summary>
        public static string Low_Label {
            get {
                return ResourceManager.GetString("Low_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low limit (%).
        /// </summary>
        public static string Low_Limit_Label {
            get {
                return ResourceManager.GetString("Low_Limit_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Configurations.
        /// </summary>
        public static string Manage_Configurations_Label {
            get {
                return ResourceManager.GetString("Manage_Configurations_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual AT Command.
        /// </summary>
        public static string Manual_AT_Command {
            get {
                return ResourceManager.GetString("Manual_AT_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Switch ID.
        /// </summary>
        public static string Manual_Switch_Id_Label {
            get {
                return ResourceManager.GetString("Manual_Switch_Id_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Switch In Use.
        /// </summary>
        public static string Manual_Switch_In_Use_Label {
            get {
                return ResourceManager.GetString("Manual_Switch_In_Use_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Flow Limit (mㅁE³/h).
        /// </summary>
        public static string Maximum_Flow_Limit_Label {
            get {
                return ResourceManager.GetString("Maximum_Flow_Limit_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Frequency (in Hz).
        /// </summary>
        public static string Maximum_Frequency_Label {
            get {
                return ResourceManager.GetString("Maximum_Frequency_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max.
        /// </summary>
        public static string Maximum_Small_Label {
            get {
                return ResourceManager.GetString("Maximum_Small_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Flow Limit (mㅁE³/h).
        /// </summary>
        public static string Minimum_Flow_Limit_Label {
            get {
                return ResourceManager.GetString("Minimum_Flow_Limit_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Frequency (in Hz).
        /// </summary>
        public static string Minimum_Frequency_Label {
            get {
                return ResourceManager.GetString("Minimum_Frequency_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min.
        /// </summary>
        public static string Minimum_Small_Label {
            get {
                return ResourceManager.GetString("Minimum_Small_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modem Baud Rate.
        /// </summary>
        public static string Modem_Baud_Rate {
            get {
                return ResourceManager.GetString("Modem_Baud_Rate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modem Data Bits.
        /// </summary>
        public static string Modem_Data_Bits {
            get {
                return ResourceManager.GetString("Modem_Data_Bits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modem HandShake.
        /// </summary>
        public static string Modem_HandShake {
            get {
                return ResourceManager.GetString("Modem_HandShake", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modem Parity.
        /// </summary>
        public static string Modem_Parity {
            get {
                return ResourceManager.GetString("Modem_Parity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modem Stop Bits.
        /// </summary>
        public static string Modem_Stop_Bits {
            get {
                return ResourceManager.GetString("Modem_Stop_Bits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master.
        /// </summary>
        public static string ModemStatus_ms_master {
            get {
                return ResourceManager.GetString("ModemStatus_ms_master", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opkald.
        /// </summary>
        public static string ModemStatus_ms_opkald {
            get {
                return ResourceManager.GetString("ModemStatus_ms_opkald", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opkaldt.
        /// </summary>
        public static string ModemStatus_ms_opkaldt {
            get {
                return ResourceManager.GetString("ModemStatus_ms_opkaldt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resetter.
        /// </summary>
        public static string ModemStatus_ms_resetter {
            get {
                return ResourceManager.GetString("ModemStatus_ms_resetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tbs telegram.
        /// </summary>
        public static string ModemStatus_ms_tbstelegram {
            get {
                return ResourceManager.GetString("ModemStatus_ms_tbstelegram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network.
        /// </summary>
        public static string Network {
            get {
                return ResourceManager.GetString("Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to connect with PANEL via usb. If any of the LEDs in the connector unit are lit, turn off the switch located next to the fiber wire on the connector unit. Try to connect again. Tip: Unplug the cable from the connector unit, switch on the PANEL power switch and wait 5 seconds.
        ///.
        /// </summary>
        public static string No_Connect_Over_Usb_Found {
            get {
                return ResourceManager.GetString("No_Connect_Over_Usb_Found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No IO-board detected.
        /// </summary>
        public static string No_IO_Board_Detected {
            get {
                return ResourceManager.GetString("No_IO_Board_Detected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NO/NC.
        /// </summary>
        public static string NO_NC_Label {
            get {
                return ResourceManager.GetString("NO_NC_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normally closed.
        /// </summary>
        public static string NoNc_NormallyClosed {
            get {
                return ResourceManager.GetString("NoNc_NormallyClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normally open.
        /// </summary>
        public static string NoNc_NormallyOpen {
            get {
                return ResourceManager.GetString("NoNc_NormallyOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Working (Idle).
        /// </summary>
        public static string NoNc_Working_Label {
            get {
                return ResourceManager.GetString("NoNc_Working_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None found.
        /// </summary>
        public static string None_Found_Label {
            get {
                return ResourceManager.GetString("None_Found_Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connect Link is now connected to device.
        /// </summary>
        public static string Now_Connected_To_Device {
            get {
                return ResourceManager.GetString("Now_Connected_To_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect Link is now disconnected from device.
        /// </summary>
        public static string Now_Disconnected_From_Device {
            get {
                return ResourceManager.GetString("Now_Disconnected_From_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Alarm Signals.
        /// </summary>
        public static string Number_Of_Alarm_Signals_Label {
            get {
                return ResourceManager.GetString("Number_Of_Alarm_Signals_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Num.
        /// </summary>
        public static string Number_Short_Label {
            get {
                return ResourceManager.GetString("Number_Short_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Q points.
        /// </summary>
        public static string NumberOfQPoints {
            get {
                return ResourceManager.GetString("NumberOfQPoints", resourceCulture);
            }
        }
    }
}
