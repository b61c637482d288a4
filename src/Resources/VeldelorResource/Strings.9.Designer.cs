namespace Dorderex.InstrumentLink.Resources.VeldelorResource {
    /// <summary>
    ///   En sterkt typet ressursklasse som gjør at du kan se etter lokaliserte strenger og formidle dem i forbindelse med objektet.
    /// </summary>
    // Denne klassen ble generert automatisk av StronglyTypedResourceBuilder-klassen
    // av et verktøy som StronglyTypedResourceBuilder. For å legge til eller fjerne et medlem må du redigere. ResX-filen
    // og kjøre verktøyet på nytt med en annen /str-bryter, eller du må kompilere på nytt.
    public partial class Strings {
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   SROType_IGSS_driver54.
        /// </summary>
        public static string SROType_IGSS_driver54 {
            get {
                return ResourceManager.GetString("SROType_IGSS_driver54", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   SROType_SYSTEM2000.
        /// </summary>
        public static string SROType_SYSTEM2000 {
            get {
                return ResourceManager.GetString("SROType_SYSTEM2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   SROType_SYSTEM2000_60COMMAND.
        /// </summary>
        public static string SROType_SYSTEM2000_60COMMAND {
            get {
                return ResourceManager.GetString("SROType_SYSTEM2000_60COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   SROType_UNIVIEW.
        /// </summary>
        public static string SROType_UNIVIEW {
            get {
                return ResourceManager.GetString("SROType_UNIVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   SROType_VA_ING.
        /// </summary>
        public static string SROType_VA_ING {
            get {
                return ResourceManager.GetString("SROType_VA_ING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   Start_Stop_Signal_Label.
        /// </summary>
        public static string Start_Stop_Signal_Label {
            get {
                return ResourceManager.GetString("Start_Stop_Signal_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   Start_Time.
        /// </summary>
        public static string Start_Time {
            get {
                return ResourceManager.GetString("Start_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   Start_Time_Label.
        /// </summary>
        public static string Start_Time_Label {
            get {
                return ResourceManager.GetString("Start_Time_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   Startup_Time_Label.
        /// </summary>
        public static string Startup_Time_Label {
            get {
                return ResourceManager.GetString("Startup_Time_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   StartUpWindow_HowDoYouWanTToStart.
        /// </summary>
        public static string StartUpWindow_HowDoYouWanTToStart {
            get {
                return ResourceManager.GetString("StartUpWindow_HowDoYouWanTToStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   StartUpWindow_OpenAConfig.
        /// </summary>
        public static string StartUpWindow_OpenAConfig {
            get {
                return ResourceManager.GetString("StartUpWindow_OpenAConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   StartUpWindow_OpenAConnection.
        /// </summary>
        public static string StartUpWindow_OpenAConnection {
            get {
                return ResourceManager.GetString("StartUpWindow_OpenAConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   StateMachine.
        /// </summary>
        public static string StateMachine {
            get {
                return ResourceManager.GetString("StateMachine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   StateMachineDownload.
        /// </summary>
        public static string StateMachineDownload {
            get {
                return ResourceManager.GetString("StateMachineDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   StateMachineUpload.
        /// </summary>
        public static string StateMachineUpload {
            get {
                return ResourceManager.GetString("StateMachineUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   Stop_Signals_Label.
        /// </summary>
        public static string Stop_Signals_Label {
            get {
                return ResourceManager.GetString("Stop_Signals_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   Stop_Time.
        /// </summary>
        public static string Stop_Time {
            get {
                return ResourceManager.GetString("Stop_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   Stop_Time_Label.
        /// </summary>
        public static string Stop_Time_Label {
            get {
                return ResourceManager.GetString("Stop_Time_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   Storm_Flow_Calculation.
        /// </summary>
        public static string Storm_Flow_Calculation {
            get {
                return ResourceManager.GetString("Storm_Flow_Calculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   Storm_Flow_Label.
        /// </summary>
        public static string Storm_Flow_Label {
            get {
                return ResourceManager.GetString("Storm_Flow_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   String1.
        /// </summary>
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra
        ///   String2.
        /// </summary>
        public static string String2 {
            get {
                return ResourceManager.GetString("String2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Get_From_Device.
        /// </summary>
        public static string Sync_Get_From_Device {
            get {
                return ResourceManager.GetString("Sync_Get_From_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Getting_From_Device.
        /// </summary>
        public static string Sync_Getting_From_Device {
            get {
                return ResourceManager.GetString("Sync_Getting_From_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Getting_From_Device_Counters.
        /// </summary>
        public static string Sync_Getting_From_Device_Counters {
            get {
                return ResourceManager.GetString("Sync_Getting_From_Device_Counters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Send_To_Device.
        /// </summary>
        public static string Sync_Send_To_Device {
            get {
                return ResourceManager.GetString("Sync_Send_To_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Send_To_Device_Settings.
        /// </summary>
        public static string Sync_Send_To_Device_Settings {
            get {
                return ResourceManager.GetString("Sync_Send_To_Device_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Send_To_Device_Settings_Question.
        /// </summary>
        public static string Sync_Send_To_Device_Settings_Question {
            get {
                return ResourceManager.GetString("Sync_Send_To_Device_Settings_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Sending_Configuration_SM_To_Device.
        /// </summary>
        public static string Sync_Sending_Configuration_SM_To_Device {
            get {
                return ResourceManager.GetString("Sync_Sending_Configuration_SM_To_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Sending_SM_To_Device.
        /// </summary>
        public static string Sync_Sending_SM_To_Device {
            get {
                return ResourceManager.GetString("Sync_Sending_SM_To_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Sending_To_Device.
        /// </summary>
        public static string Sync_Sending_To_Device {
            get {
                return ResourceManager.GetString("Sync_Sending_To_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Sending_To_Device_Counters.
        /// </summary>
        public static string Sync_Sending_To_Device_Counters {
            get {
                return ResourceManager.GetString("Sync_Sending_To_Device_Counters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Task_Canceled.
        /// </summary>
        public static string Sync_Task_Canceled {
            get {
                return ResourceManager.GetString("Sync_Task_Canceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Task_Failed.
        /// </summary>
        public static string Sync_Task_Failed {
            get {
                return ResourceManager.GetString("Sync_Task_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Sync_Task_Successful.
        /// </summary>
        public static string Sync_Task_Successful {
            get {
                return ResourceManager.GetString("Sync_Task_Successful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra System_Setup_Label.
        /// </summary>
        public static string System_Setup_Label {
            get {
                return ResourceManager.GetString("System_Setup_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra There_was_a_Problem_in_config.
        /// </summary>
        public static string There_was_a_Problem_in_config {
            get {
                return ResourceManager.GetString("There_was_a_Problem_in_config", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Time_Between_Optimizing_Label.
        /// </summary>
        public static string Time_Between_Optimizing_Label {
            get {
                return ResourceManager.GetString("Time_Between_Optimizing_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Time_Duration_Label.
        /// </summary>
        public static string Time_Duration_Label {
            get {
                return ResourceManager.GetString("Time_Duration_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Toggle_Online_Setup.
        /// </summary>
        public static string Toggle_Online_Setup {
            get {
                return ResourceManager.GetString("Toggle_Online_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra ToggleLiveData.
        /// </summary>
        public static string ToggleLiveData {
            get {
                return ResourceManager.GetString("ToggleLiveData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Type_Label.
        /// </summary>
        public static string Type_Label {
            get {
                return ResourceManager.GetString("Type_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra UnitType_Level.
        /// </summary>
        public static string UnitType_Level {
            get {
                return ResourceManager.GetString("UnitType_Level", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra UnitType_Other.
        /// </summary>
        public static string UnitType_Other {
            get {
                return ResourceManager.GetString("UnitType_Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra UnitType_Volume.
        /// </summary>
        public static string UnitType_Volume {
            get {
                return ResourceManager.GetString("UnitType_Volume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Use_Depth_Pumping_Label.
        /// </summary>
        public static string Use_Depth_Pumping_Label {
            get {
                return ResourceManager.GetString("Use_Depth_Pumping_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Use_Duty_Periods_Between_Label.
        /// </summary>
        public static string Use_Duty_Periods_Between_Label {
            get {
                return ResourceManager.GetString("Use_Duty_Periods_Between_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Use_Flow_Calculation_Label.
        /// </summary>
        public static string Use_Flow_Calculation_Label {
            get {
                return ResourceManager.GetString("Use_Flow_Calculation_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Use_Hours_Between_Label.
        /// </summary>
        public static string Use_Hours_Between_Label {
            get {
                return ResourceManager.GetString("Use_Hours_Between_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Use_Time_Of_Day_Label.
        /// </summary>
        public static string Use_Time_Of_Day_Label {
            get {
                return ResourceManager.GetString("Use_Time_Of_Day_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Use_Time_Operated_Label.
        /// </summary>
        public static string Use_Time_Operated_Label {
            get {
                return ResourceManager.GetString("Use_Time_Operated_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra View_Log.
        /// </summary>
        public static string View_Log {
            get {
                return ResourceManager.GetString("View_Log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Volume_Size_Label.
        /// </summary>
        public static string Volume_Size_Label {
            get {
                return ResourceManager.GetString("Volume_Size_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Volume_Unit_Label.
        /// </summary>
        public static string Volume_Unit_Label {
            get {
                return ResourceManager.GetString("Volume_Unit_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra VolumeFlowInputConverterType_Dorderex_MagFlux.
        /// </summary>
        public static string VolumeFlowInputConverterType_Dorderex_MagFlux {
            get {
                return ResourceManager.GetString("VolumeFlowInputConverterType_Dorderex_MagFlux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra VolumeFlowInputConverterType_Others.
        /// </summary>
        public static string VolumeFlowInputConverterType_Others {
            get {
                return ResourceManager.GetString("VolumeFlowInputConverterType_Others", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra VolumeUnit_CubicFeet.
        /// </summary>
        public static string VolumeUnit_CubicFeet {
            get {
                return ResourceManager.GetString("VolumeUnit_CubicFeet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra VolumeUnit_CubicMeters.
        /// </summary>
        public static string VolumeUnit_CubicMeters {
            get {
                return ResourceManager.GetString("VolumeUnit_CubicMeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra VolumeUnit_Gallons.
        /// </summary>
        public static string VolumeUnit_Gallons {
            get {
                return ResourceManager.GetString("VolumeUnit_Gallons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra VolumeUnit_HectoLiters.
        /// </summary>
        public static string VolumeUnit_HectoLiters {
            get {
                return ResourceManager.GetString("VolumeUnit_HectoLiters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra VolumeUnit_Liters.
        /// </summary>
        public static string VolumeUnit_Liters {
            get {
                return ResourceManager.GetString("VolumeUnit_Liters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra VolumeUnit_DORDEREX_KiloLiters.
        /// </summary>
        public static string VolumeUnit_DORDEREX_KiloLiters {
            get {
                return ResourceManager.GetString("VolumeUnit_DORDEREX_KiloLiters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra VolumeUnit_DORDEREX_MegaGallons.
        /// </summary>
        public static string VolumeUnit_DORDEREX_MegaGallons {
            get {
                return ResourceManager.GetString("VolumeUnit_DORDEREX_MegaGallons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Warning_MorethanOneFile_part1.
        /// </summary>
        public static string Warning_MorethanOneFile_part1 {
            get {
                return ResourceManager.GetString("Warning_MorethanOneFile_part1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Warning_MorethanOneFile_part2.
        /// </summary>
        public static string Warning_MorethanOneFile_part2 {
            get {
                return ResourceManager.GetString("Warning_MorethanOneFile_part2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Wash_Out_Duration_Label.
        /// </summary>
        public static string Wash_Out_Duration_Label {
            get {
                return ResourceManager.GetString("Wash_Out_Duration_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Wash_Out_Start_Time_Label.
        /// </summary>
        public static string Wash_Out_Start_Time_Label {
            get {
                return ResourceManager.GetString("Wash_Out_Start_Time_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra WasteWaterPumpControl.
        /// </summary>
        public static string WasteWaterPumpControl {
            get {
                return ResourceManager.GetString("WasteWaterPumpControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra WIFI_Password.
        /// </summary>
        public static string WIFI_Password {
            get {
                return ResourceManager.GetString("WIFI_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra WIFI_Setup.
        /// </summary>
        public static string WIFI_Setup {
            get {
                return ResourceManager.GetString("WIFI_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra WIFI_SSID.
        /// </summary>
        public static string WIFI_SSID {
            get {
                return ResourceManager.GetString("WIFI_SSID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Wireless.
        /// </summary>
        public static string Wireless {
            get {
                return ResourceManager.GetString("Wireless", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra Wizard_Task_Failed.
        /// </summary>
        public static string Wizard_Task_Failed {
            get {
                return ResourceManager.GetString("Wizard_Task_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra YesNo_No.
        /// </summary>
        public static string YesNo_No {
            get {
                return ResourceManager.GetString("YesNo_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returnerer en streng som er egnet for programvare som leser inn fra YesNo_Yes.
        /// </summary>
        public static string YesNo_Yes {
            get {
                return ResourceManager.GetString("YesNo_Yes", resourceCulture);
            }
        }
    }
}
