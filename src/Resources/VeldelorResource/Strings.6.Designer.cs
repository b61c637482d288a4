namespace Dorderex.InstrumentLink.Resources.VeldelorResource {
    using System;


    public partial class Strings {

        /// <summary>
        ///   Looks up a localized string similar to Output.
        /// </summary>
        public static string Global_Pump_Control_Output {
            get {
                return ResourceManager.GetString("Global_Pump_Control_Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max.
        /// </summary>
        public static string Global_Pump_Cycle_Time_Max {
            get {
                return ResourceManager.GetString("Global_Pump_Cycle_Time_Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of immediate fault callout.
        /// </summary>
        public static string Global_Pump_Fail_CallOn {
            get {
                return ResourceManager.GetString("Global_Pump_Fail_CallOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fail.
        /// </summary>
        public static string Global_Pump_Fail_Label {
            get {
                return ResourceManager.GetString("Global_Pump_Fail_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of immediate temporary high level callout.
        /// </summary>
        public static string Global_Pump_High_Temporary_CallOn {
            get {
                return ResourceManager.GetString("Global_Pump_High_Temporary_CallOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High temporary.
        /// </summary>
        public static string Global_Pump_High_Temporary_Label {
            get {
                return ResourceManager.GetString("Global_Pump_High_Temporary_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of immediate leak callout.
        /// </summary>
        public static string Global_Pump_Leak_CallOn {
            get {
                return ResourceManager.GetString("Global_Pump_Leak_CallOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leak.
        /// </summary>
        public static string Global_Pump_Leak_Label {
            get {
                return ResourceManager.GetString("Global_Pump_Leak_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor.
        /// </summary>
        public static string Global_Pump_Monitor {
            get {
                return ResourceManager.GetString("Global_Pump_Monitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor flags.
        /// </summary>
        public static string Global_Pump_Monitor_Flags {
            get {
                return ResourceManager.GetString("Global_Pump_Monitor_Flags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor status.
        /// </summary>
        public static string Global_Pump_Monitor_Status {
            get {
                return ResourceManager.GetString("Global_Pump_Monitor_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor.
        /// </summary>
        public static string Global_Pump_Monitor_Uppercase {
            get {
                return ResourceManager.GetString("Global_Pump_Monitor_Uppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pump Number.
        /// </summary>
        public static string Global_Pump_Number {
            get {
                return ResourceManager.GetString("Global_Pump_Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of pumps.
        /// </summary>
        public static string Global_Pump_NumberOf {
            get {
                return ResourceManager.GetString("Global_Pump_NumberOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setpoints.
        /// </summary>
        public static string Global_Pump_Setpoints {
            get {
                return ResourceManager.GetString("Global_Pump_Setpoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup.
        /// </summary>
        public static string Global_Pump_Setup {
            get {
                return ResourceManager.GetString("Global_Pump_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of simultaneous pumps.
        /// </summary>
        public static string Global_Pump_Simultaneous_NumberOf {
            get {
                return ResourceManager.GetString("Global_Pump_Simultaneous_NumberOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity.
        /// </summary>
        public static string Global_Quantity {
            get {
                return ResourceManager.GetString("Global_Quantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is currently set.Do you wish to continue?.
        /// </summary>
        public static string Global_Question_Continue {
            get {
                return ResourceManager.GetString("Global_Question_Continue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rain intensity.
        /// </summary>
        public static string Global_Rain_Intensity {
            get {
                return ResourceManager.GetString("Global_Rain_Intensity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RI.
        /// </summary>
        public static string Global_Rain_Intensity_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Rain_Intensity_Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RI-max.
        /// </summary>
        public static string Global_Rain_Intensity_Abbreviation_Max {
            get {
                return ResourceManager.GetString("Global_Rain_Intensity_Abbreviation_Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want rain intensity operation?.
        /// </summary>
        public static string Global_Rain_Intensity_Operation {
            get {
                return ResourceManager.GetString("Global_Rain_Intensity_Operation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rain Intensity.
        /// </summary>
        public static string Global_RainIntensity {
            get {
                return ResourceManager.GetString("Global_RainIntensity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Down.
        /// </summary>
        public static string Global_Rampe_Down {
            get {
                return ResourceManager.GetString("Global_Rampe_Down", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rampe.
        /// </summary>
        public static string Global_Rampe_Op {
            get {
                return ResourceManager.GetString("Global_Rampe_Op", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range.
        /// </summary>
        public static string Global_Range {
            get {
                return ResourceManager.GetString("Global_Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bit.
        /// </summary>
        public static string Global_Raw_Bit {
            get {
                return ResourceManager.GetString("Global_Raw_Bit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Raw value.
        /// </summary>
        public static string Global_Raw_Value {
            get {
                return ResourceManager.GetString("Global_Raw_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scaled value /10.
        /// </summary>
        public static string Global_RawValue_Div_10 {
            get {
                return ResourceManager.GetString("Global_RawValue_Div_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scaled value /100.
        /// </summary>
        public static string Global_RawValue_Div_100 {
            get {
                return ResourceManager.GetString("Global_RawValue_Div_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference value.
        /// </summary>
        public static string Global_Reference {
            get {
                return ResourceManager.GetString("Global_Reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max.
        /// </summary>
        public static string Global_Reference_Max {
            get {
                return ResourceManager.GetString("Global_Reference_Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximun.
        /// </summary>
        public static string Global_Reference_Maximun {
            get {
                return ResourceManager.GetString("Global_Reference_Maximun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min.
        /// </summary>
        public static string Global_Reference_Min {
            get {
                return ResourceManager.GetString("Global_Reference_Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimun.
        /// </summary>
        public static string Global_Reference_Minimun {
            get {
                return ResourceManager.GetString("Global_Reference_Minimun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized.
        /// </summary>
        public static string Global_Reference_Optimized {
            get {
                return ResourceManager.GetString("Global_Reference_Optimized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preferred.
        /// </summary>
        public static string Global_Reference_Preferred {
            get {
                return ResourceManager.GetString("Global_Reference_Preferred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference value unit.
        /// </summary>
        public static string Global_Reference_Unit {
            get {
                return ResourceManager.GetString("Global_Reference_Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        public static string Global_Refresh {
            get {
                return ResourceManager.GetString("Global_Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reg.
        /// </summary>
        public static string Global_Register_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Register_Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Register address.
        /// </summary>
        public static string Global_Register_Address {
            get {
                return ResourceManager.GetString("Global_Register_Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reg-Adress.
        /// </summary>
        public static string Global_Register_Address_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Register_Address_Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string Global_Register_Name {
            get {
                return ResourceManager.GetString("Global_Register_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reg-No.
        /// </summary>
        public static string Global_Register_Number_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Register_Number_Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string Global_Register_Number_Abbreviation_SM {
            get {
                return ResourceManager.GetString("Global_Register_Number_Abbreviation_SM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No of register.
        /// </summary>
        public static string Global_Register_NumberOf {
            get {
                return ResourceManager.GetString("Global_Register_NumberOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No of register for each telegram.
        /// </summary>
        public static string Global_Register_Telegram_NumberOf {
            get {
                return ResourceManager.GetString("Global_Register_Telegram_NumberOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Float.
        /// </summary>
        public static string Global_Register_Type_Float {
            get {
                return ResourceManager.GetString("Global_Register_Type_Float", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to U16.
        /// </summary>
        public static string Global_Register_Type_U16 {
            get {
                return ResourceManager.GetString("Global_Register_Type_U16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to U32.
        /// </summary>
        public static string Global_Register_Type_U32 {
            get {
                return ResourceManager.GetString("Global_Register_Type_U32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actions.
        /// </summary>
        public static string Global_RegisterList_Actions {
            get {
                return ResourceManager.GetString("Global_RegisterList_Actions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        public static string Global_RegisterList_Clear {
            get {
                return ResourceManager.GetString("Global_RegisterList_Clear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        public static string Global_RegisterList_Clear_This {
            get {
                return ResourceManager.GetString("Global_RegisterList_Clear_This", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy from clipboard.
        /// </summary>
        public static string Global_Registerlist_Copy_Clipboard_From {
            get {
                return ResourceManager.GetString("Global_Registerlist_Copy_Clipboard_From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dismiss all reg-value.
        /// </summary>
        public static string Global_RegisterList_Dismiss_All_RegValues {
            get {
                return ResourceManager.GetString("Global_RegisterList_Dismiss_All_RegValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        public static string Global_RegisterList_Export {
            get {
                return ResourceManager.GetString("Global_RegisterList_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import.
        /// </summary>
        public static string Global_RegisterList_Import {
            get {
                return ResourceManager.GetString("Global_RegisterList_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste.
        /// </summary>
        public static string Global_RegisterList_Paste {
            get {
                return ResourceManager.GetString("Global_RegisterList_Paste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore.
        /// </summary>
        public static string Global_RegisterList_Restore {
            get {
                return ResourceManager.GetString("Global_RegisterList_Restore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        public static string Global_RegisterList_Search {
            get {
                return ResourceManager.GetString("Global_RegisterList_Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        public static string Global_RegisterList_Search_This {
            get {
                return ResourceManager.GetString("Global_RegisterList_Search_This", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export text data to file.
        /// </summary>
        public static string Global_RegisterList_Text_Export {
            get {
                return ResourceManager.GetString("Global_RegisterList_Text_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get text data from file.
        /// </summary>
        public static string Global_RegisterList_Text_Import {
            get {
                return ResourceManager.GetString("Global_RegisterList_Text_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Register Read/Write  .
        /// </summary>
        public static string Global_Registers_Read_Write {
            get {
                return ResourceManager.GetString("Global_Registers_Read_Write", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Register read/write.
        /// </summary>
        public static string Global_Registers_Read_Write_Setup {
            get {
                return ResourceManager.GetString("Global_Registers_Read_Write_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove state.
        /// </summary>
        public static string Global_Remove_State {
            get {
                return ResourceManager.GetString("Global_Remove_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replace.
        /// </summary>
        public static string Global_Replace {
            get {
                return ResourceManager.GetString("Global_Replace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requesting information.
        /// </summary>
        public static string Global_Requesting_Information {
            get {
                return ResourceManager.GetString("Global_Requesting_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        public static string Global_Reset {
            get {
                return ResourceManager.GetString("Global_Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resetting Completed.
        /// </summary>
        public static string Global_Resetting_Completed {
            get {
                return ResourceManager.GetString("Global_Resetting_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RPM.
        /// </summary>
        public static string Global_RPM {
            get {
                return ResourceManager.GetString("Global_RPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rx status.
        /// </summary>
        public static string Global_Rx_Status {
            get {
                return ResourceManager.GetString("Global_Rx_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string Global_Save {
            get {
                return ResourceManager.GetString("Global_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as....
        /// </summary>
        public static string Global_Save_As {
            get {
                return ResourceManager.GetString("Global_Save_As", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save text file to.
        /// </summary>
        public static string Global_Save_Text_File_To {
            get {
                return ResourceManager.GetString("Global_Save_Text_File_To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved.
        /// </summary>
        public static string Global_Saved {
            get {
                return ResourceManager.GetString("Global_Saved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SCADA.
        /// </summary>
        public static string Global_SCADA {
            get {
                return ResourceManager.GetString("Global_SCADA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   SCADA Setup  .
        /// </summary>
        public static string Global_SCADA_Setup {
            get {
                return ResourceManager.GetString("Global_SCADA_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SCADA system.
        /// </summary>
        public static string Global_SCADA_System {
            get {
                return ResourceManager.GetString("Global_SCADA_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Scale.
        /// </summary>
        public static string Global_Scale {
            get {
                return ResourceManager.GetString("Global_Scale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale factor (mm/pulse).
        /// </summary>
        public static string Global_Scale_Factor_mm_Puls {
            get {
                return ResourceManager.GetString("Global_Scale_Factor_mm_Puls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scaled value.
        /// </summary>
        public static string Global_Scaled_Value {
            get {
                return ResourceManager.GetString("Global_Scaled_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scaled value max.
        /// </summary>
        public static string Global_Scaled_Value_Max {
            get {
                return ResourceManager.GetString("Global_Scaled_Value_Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scaling 20 mA.
        /// </summary>
        public static string Global_Scaling_20mA {
            get {
                return ResourceManager.GetString("Global_Scaling_20mA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scaling 4 mA.
        /// </summary>
        public static string Global_Scaling_4mA {
            get {
                return ResourceManager.GetString("Global_Scaling_4mA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 %.
        /// </summary>
        public static string Global_Scaling_Percent_0 {
            get {
                return ResourceManager.GetString("Global_Scaling_Percent_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 100 % .
        /// </summary>
        public static string Global_Scaling_Percent_100 {
            get {
                return ResourceManager.GetString("Global_Scaling_Percent_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan.
        /// </summary>
        public static string Global_Scan {
            get {
                return ResourceManager.GetString("Global_Scan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan completed.
        /// </summary>
        public static string Global_Scan_Completed {
            get {
                return ResourceManager.GetString("Global_Scan_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scanning registers.
        /// </summary>
        public static string Global_Scanning {
            get {
                return ResourceManager.GetString("Global_Scanning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search reg-name.
        /// </summary>
        public static string Global_Search_RegName {
            get {
                return ResourceManager.GetString("Global_Search_RegName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sec.
        /// </summary>
        public static string Global_Seconds {
            get {
                return ResourceManager.GetString("Global_Seconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select analog input first.
        /// </summary>
        public static string Global_Select_AI_First {
            get {
                return ResourceManager.GetString("Global_Select_AI_First", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select analog input second.
        /// </summary>
        public static string Global_Select_AI_Second {
            get {
                return ResourceManager.GetString("Global_Select_AI_Second", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select all.
        /// </summary>
        public static string Global_Select_All {
            get {
                return ResourceManager.GetString("Global_Select_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected none....
        /// </summary>
        public static string Global_Selected_None {
            get {
                return ResourceManager.GetString("Global_Selected_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State to add.
        /// </summary>
        public static string Global_Selected_State {
            get {
                return ResourceManager.GetString("Global_Selected_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor.
        /// </summary>
        public static string Global_Sensor {
            get {
                return ResourceManager.GetString("Global_Sensor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor communication alarm.
        /// </summary>
        public static string Global_Sensor_Bit_CallOnCommAlarm {
            get {
                return ResourceManager.GetString("Global_Sensor_Bit_CallOnCommAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of sensor error callout.
        /// </summary>
        public static string Global_Sensor_Error_CallOn {
            get {
                return ResourceManager.GetString("Global_Sensor_Error_CallOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string Global_Sensor_Error_Label {
            get {
                return ResourceManager.GetString("Global_Sensor_Error_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scaling value max.
        /// </summary>
        public static string Global_Sensor_Error_Scaling_Maximum {
            get {
                return ResourceManager.GetString("Global_Sensor_Error_Scaling_Maximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor Number.
        /// </summary>
        public static string Global_Sensor_Number {
            get {
                return ResourceManager.GetString("Global_Sensor_Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor3400D.
        /// </summary>
        public static string Global_Sensor3400D {
            get {
                return ResourceManager.GetString("Global_Sensor3400D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set/reset state.
        /// </summary>
        public static string Global_Set_Reset_State {
            get {
                return ResourceManager.GetString("Global_Set_Reset_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetPoint.
        /// </summary>
        public static string Global_SetPoint {
            get {
                return ResourceManager.GetString("Global_SetPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup.
        /// </summary>
        public static string Global_Setup {
            get {
                return ResourceManager.GetString("Global_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setupparameters.
        /// </summary>
        public static string Global_Setup_Parameters_NumberOf {
            get {
                return ResourceManager.GetString("Global_Setup_Parameters_NumberOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shuttle.
        /// </summary>
        public static string Global_Shuttle_HW2 {
            get {
                return ResourceManager.GetString("Global_Shuttle_HW2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signal.
        /// </summary>
        public static string Global_Signal {
            get {
                return ResourceManager.GetString("Global_Signal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signal name.
        /// </summary>
        public static string Global_Signal_Name {
            get {
                return ResourceManager.GetString("Global_Signal_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAI.
        /// </summary>
        public static string Global_Signal_Name_Default_VAI {
            get {
                return ResourceManager.GetString("Global_Signal_Name_Default_VAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SigNo.
        /// </summary>
        public static string Global_Signal_Number_Abbreviation {
            get {
                return ResourceManager.GetString("Global_Signal_Number_Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of signal for each daily report.
        /// </summary>
        public static string Global_Signal_Numberof_DailyReport {
            get {
                return ResourceManager.GetString("Global_Signal_Numberof_DailyReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signal Strength.
        /// </summary>
        public static string Global_Signal_Strength {
            get {
                return ResourceManager.GetString("Global_Signal_Strength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signal type.
        /// </summary>
        public static string Global_Signal_Type {
            get {
                return ResourceManager.GetString("Global_Signal_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slave.
        /// </summary>
        public static string Global_Slave {
            get {
                return ResourceManager.GetString("Global_Slave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adds flt32 value to register 2 read/1 write pair in register-list.
        /// </summary>
        public static string Global_SM_CMD_ADD_F32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_ADD_F32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adds 16-bit value to register-list.
        /// </summary>
        public static string Global_SM_CMD_ADD_U16REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_ADD_U16REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adds 32-bit value to register pair in register-list.
        /// </summary>
        public static string Global_SM_CMD_ADD_U32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_ADD_U32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts a flt32 value into an u16 by rounding.
        /// </summary>
        public static string Global_SM_CMD_CONVF32_U16 {
            get {
                return ResourceManager.GetString("Global_SM_CMD_CONVF32_U16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts a flt32 value into an u32 by rounding.
        /// </summary>
        public static string Global_SM_CMD_CONVF32_U32 {
            get {
                return ResourceManager.GetString("Global_SM_CMD_CONVF32_U32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts a u16 value into a float32.
        /// </summary>
        public static string Global_SM_CMD_CONVU16_F32 {
            get {
                return ResourceManager.GetString("Global_SM_CMD_CONVU16_F32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts a u16 value into an u32.
        /// </summary>
        public static string Global_SM_CMD_CONVU16_U32 {
            get {
                return ResourceManager.GetString("Global_SM_CMD_CONVU16_U32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts a u32 value into a float32.
        /// </summary>
        public static string Global_SM_CMD_CONVU32_F32 {
            get {
                return ResourceManager.GetString("Global_SM_CMD_CONVU32_F32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts a u32 value into an u16.
        /// </summary>
        public static string Global_SM_CMD_CONVU32_U16 {
            get {
                return ResourceManager.GetString("Global_SM_CMD_CONVU32_U16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrement flt32 by value in ARG2 .
        /// </summary>
        public static string Global_SM_CMD_DEC_F32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_DEC_F32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrement u16 by value in ARG2.
        /// </summary>
        public static string Global_SM_CMD_DEC_U16REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_DEC_U16REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrement u32 by value in ARG2.
        /// </summary>
        public static string Global_SM_CMD_DEC_U32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_DEC_U32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move to next state if COUNTER contains 0.
        /// </summary>
        public static string Global_SM_CMD_DELAY_WAIT_OFF {
            get {
                return ResourceManager.GetString("Global_SM_CMD_DELAY_WAIT_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move onto next state when COUNTER contains a non-zero value.
        /// </summary>
        public static string Global_SM_CMD_DELAY_WAIT_ON {
            get {
                return ResourceManager.GetString("Global_SM_CMD_DELAY_WAIT_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ends (stops) the state-machine execution.
        /// </summary>
        public static string Global_SM_CMD_END_STATE_MACHINE {
            get {
                return ResourceManager.GetString("Global_SM_CMD_END_STATE_MACHINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to specified state in unconditional mode.
        /// </summary>
        public static string Global_SM_CMD_GOTO_STATE {
            get {
                return ResourceManager.GetString("Global_SM_CMD_GOTO_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low-High Limit  boundary check of flt32.
        /// </summary>
        public static string Global_SM_CMD_HIGH_LIMIT {
            get {
                return ResourceManager.GetString("Global_SM_CMD_HIGH_LIMIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks upper limit boundary of flt32 registers.
        /// </summary>
        public static string Global_SM_CMD_HIGH_LIMIT_F32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_HIGH_LIMIT_F32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks high limit boundary of U16REG registers.
        /// </summary>
        public static string Global_SM_CMD_HIGH_LIMIT_U16REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_HIGH_LIMIT_U16REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks high limit boundary of U32REG registers.
        /// </summary>
        public static string Global_SM_CMD_HIGH_LIMIT_U32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_HIGH_LIMIT_U32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks for I/O OFF status /used instead of COUNTER to count state-machine loops.
        /// </summary>
        public static string Global_SM_CMD_I_O_OFF_STATUS {
            get {
                return ResourceManager.GetString("Global_SM_CMD_I_O_OFF_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks for I/O ON status /used instead of COUNTER to count state-machine loops.
        /// </summary>
        public static string Global_SM_CMD_I_O_ON_STATUS {
            get {
                return ResourceManager.GetString("Global_SM_CMD_I_O_ON_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increment flt32  by value in ARG2.
        /// </summary>
        public static string Global_SM_CMD_INC_F32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_INC_F32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increment u16 by value in ARG2.
        /// </summary>
        public static string Global_SM_CMD_INC_U16REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_INC_U16REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increment u32 by value in ARG2.
        /// </summary>
        public static string Global_SM_CMD_INC_U32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_INC_U32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks lower limit boundary of flt32 registers.
        /// </summary>
        public static string Global_SM_CMD_LOW_LIMIT {
            get {
                return ResourceManager.GetString("Global_SM_CMD_LOW_LIMIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks lower limit boundary of flt32 registers.
        /// </summary>
        public static string Global_SM_CMD_LOW_LIMIT_F32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_LOW_LIMIT_F32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks low limit boundary of U16REG registers.
        /// </summary>
        public static string Global_SM_CMD_LOW_LIMIT_U16REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_LOW_LIMIT_U16REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks lower limit boundary of U32REG registers.
        /// </summary>
        public static string Global_SM_CMD_LOW_LIMIT_U32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_LOW_LIMIT_U32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiplies an flt32 value by a factor.
        /// </summary>
        public static string Global_SM_CMD_MULTIPLY_F32 {
            get {
                return ResourceManager.GetString("Global_SM_CMD_MULTIPLY_F32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preset COUNTER value used for state-machine loop count.
        /// </summary>
        public static string Global_SM_CMD_PRESET_COUNTER {
            get {
                return ResourceManager.GetString("Global_SM_CMD_PRESET_COUNTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preset COUNTER value used as loop counter .
        /// </summary>
        public static string Global_SM_CMD_PRESET_TIME {
            get {
                return ResourceManager.GetString("Global_SM_CMD_PRESET_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reads an flt32 REG value from device define by register pair.
        /// </summary>
        public static string Global_SM_CMD_READ_ADR_F32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_READ_ADR_F32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reads a REG value from device using its MODBUS address.
        /// </summary>
        public static string Global_SM_CMD_READ_ADR_U16REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_READ_ADR_U16REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reads an U32 REG value from device define by register pair.
        /// </summary>
        public static string Global_SM_CMD_READ_ADR_U32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_READ_ADR_U32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adds a signal to the alarm queue.
        /// </summary>
        public static string Global_SM_CMD_SEND_ALARM {
            get {
                return ResourceManager.GetString("Global_SM_CMD_SEND_ALARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets flt32 value into a register.
        /// </summary>
        public static string Global_SM_CMD_SET_F32REG_VALUE {
            get {
                return ResourceManager.GetString("Global_SM_CMD_SET_F32REG_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turns selected output off.
        /// </summary>
        public static string Global_SM_CMD_SET_OUTPUT_OFF {
            get {
                return ResourceManager.GetString("Global_SM_CMD_SET_OUTPUT_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turns selected output on.
        /// </summary>
        public static string Global_SM_CMD_SET_OUTPUT_ON {
            get {
                return ResourceManager.GetString("Global_SM_CMD_SET_OUTPUT_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets u16 value into a register.
        /// </summary>
        public static string Global_SM_CMD_SET_U16REG_VALUE {
            get {
                return ResourceManager.GetString("Global_SM_CMD_SET_U16REG_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets u32 value into a register.
        /// </summary>
        public static string Global_SM_CMD_SET_U32REG_VALUE {
            get {
                return ResourceManager.GetString("Global_SM_CMD_SET_U32REG_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets VAI according to the test-mode list currently in use, see Setup-Test-Mode for details.
        /// </summary>
        public static string Global_SM_CMD_SET_VAI {
            get {
                return ResourceManager.GetString("Global_SM_CMD_SET_VAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The given state-machine commands is not supported by this signal-type.Please use some other command to go around the problem..
        /// </summary>
        public static string Global_SM_CMD_SIGNALTYPE_ERROR {
            get {
                return ResourceManager.GetString("Global_SM_CMD_SIGNALTYPE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subtract flt32  value in register pair with value in ARG2.
        /// </summary>
        public static string Global_SM_CMD_SUB_F32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_SUB_F32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subtracts 16-bit value to register in register-list.
        /// </summary>
        public static string Global_SM_CMD_SUB_U16REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_SUB_U16REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subtract u32 value in register pair with value in ARG2.
        /// </summary>
        public static string Global_SM_CMD_SUB_U32REG {
            get {
                return ResourceManager.GetString("Global_SM_CMD_SUB_U32REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks REG value is within current time window.REG1=hour, REG2=minut, TIMEOUT = hystysis value add to both limits.
        /// </summary>
        public static string Global_SM_CMD_TIME_OF_DAY {
            get {
                return ResourceManager.GetString("Global_SM_CMD_TIME_OF_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown state-machine command.
        /// </summary>
        public static string Global_SM_CMD_UNKNOWN {
            get {
                return ResourceManager.GetString("Global_SM_CMD_UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown command in state-machine.Please close editor and re-open file..
        /// </summary>
        public static string Global_SM_CMD_UNKNOWN_ERROR {
            get {
                return ResourceManager.GetString("Global_SM_CMD_UNKNOWN_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writes a flt32 REG value to device define by register pair.
        /// </summary>
        public static string Global_SM_CMD_WRITE_F32REG_ADR {
            get {
                return ResourceManager.GetString("Global_SM_CMD_WRITE_F32REG_ADR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writes a REG value to device define by its MODBUS address.
        /// </summary>
        public static string Global_SM_CMD_WRITE_U16REG_ADR {
            get {
                return ResourceManager.GetString("Global_SM_CMD_WRITE_U16REG_ADR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writes an U32 REG value to device define by register pair.
        /// </summary>
        public static string Global_SM_CMD_WRITE_U32REG_ADR {
            get {
                return ResourceManager.GetString("Global_SM_CMD_WRITE_U32REG_ADR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The given signal type have no type decleration in XML software.Please close editor and reopen file..
        /// </summary>
        public static string Global_SM_SIGNALTYPE_UNKNOWN_ERROR {
            get {
                return ResourceManager.GetString("Global_SM_SIGNALTYPE_UNKNOWN_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No error.
        /// </summary>
        public static string Global_SmartErrorCode0 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Major electronic failure.
        /// </summary>
        public static string Global_SmartErrorCode1 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: No valid setup parameters.
        /// </summary>
        public static string Global_SmartErrorCode10 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: Levitation defect.
        /// </summary>
        public static string Global_SmartErrorCode11 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: Rotational speed fault.
        /// </summary>
        public static string Global_SmartErrorCode12 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: Temperature too high.
        /// </summary>
        public static string Global_SmartErrorCode13 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: Over-temperature inverter.
        /// </summary>
        public static string Global_SmartErrorCode14 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: Over-temperature control electronics.
        /// </summary>
        public static string Global_SmartErrorCode15 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: Input voltage failure.
        /// </summary>
        public static string Global_SmartErrorCode16 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: DC input voltage failure.
        /// </summary>
        public static string Global_SmartErrorCode17 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: Phase failure.
        /// </summary>
        public static string Global_SmartErrorCode18 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: Output voltage failure.
        /// </summary>
        public static string Global_SmartErrorCode19 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Critical electronic failure.
        /// </summary>
        public static string Global_SmartErrorCode2 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: Communication problem.
        /// </summary>
        public static string Global_SmartErrorCode20 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: Setting out of range.
        /// </summary>
        public static string Global_SmartErrorCode21 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leak in sensing chamber.
        /// </summary>
        public static string Global_SmartErrorCode22 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leak in junction chamber.
        /// </summary>
        public static string Global_SmartErrorCode23 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leak in motor compartment.
        /// </summary>
        public static string Global_SmartErrorCode24 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leak, sensor defect.
        /// </summary>
        public static string Global_SmartErrorCode25 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Over-temperature panel.
        /// </summary>
        public static string Global_SmartErrorCode26 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Over-temperature motor bearings.
        /// </summary>
        public static string Global_SmartErrorCode27 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Over-temperature motor stator.
        /// </summary>
        public static string Global_SmartErrorCode28 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to      Over-current    .
        /// </summary>
        public static string Global_SmartErrorCode29 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor in Junction Chamber defective.
        /// </summary>
        public static string Global_SmartErrorCode3 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to      Over-load    .
        /// </summary>
        public static string Global_SmartErrorCode30 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Over-load       CB3600 Inverter.
        /// </summary>
        public static string Global_SmartErrorCode31 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bit vs RotationA driver.
        /// </summary>
        public static string Global_SmartErrorCode32 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MotorController: Service number exceeded [only for certain motors, rare case].
        /// </summary>
        public static string Global_SmartErrorCode33 {
            get {
                return ResourceManager.GetString("Global_SmartErrorCode33", resourceCulture);
            }
        }
    }
}
