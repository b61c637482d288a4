/*
 * Defines fixed tables of DeviceValueDescription entries, built through DVDInit factory calls, and
 * hands them out in groups through public static getters. Each table is a static readonly array
 * that is filled once, in declaration order, when the class is first used. A getter either returns
 * one table as it is or joins several with LINQ Concat and ToArray, so the order of entries in a
 * joined result follows the Concat chain, not the order in which the fields are declared.
 * GetDataAqStrings appends the alarm-code group built by the private GetDataAlarmCode,
 * GetCountersOnline joins the three counter tables, and each log getter returns a single table.
 * The class never writes to the tables after initialization, and its methods need no particular
 * call order.
 */
namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
  #region using
  using System.Linq;
  using Dorderex.InstrumentLink.DeviceInfo;
  using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
  #endregion

  /// <summary>
  /// All tables are private static fields, so other code reaches them only through the getters at
  /// the end of the class. In each online IO counter group the first arguments run base, base+2,
  /// base+3, base+4, base+6, base+8. The step is 2 after a UInt32 entry and 1 after a UInt16 entry;
  /// for the DO group that gives 692, 694, 695, 696, 698, 700. The text and alarm tables pass -1 as
  /// the first argument, while the counter and log tables pass a number. The user-label alarm table
  /// uses RangeStart with 10* 35 and 6* 10, which the compiler folds to the constants 350 and 60.
  /// </summary>
  public class ConnectDescriptionOperations
  {
    #region this is a simple case with 2 index values

    /// <summary>MCC Data (Central System Alarm)</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnMCC_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 266,  1, DeviceValueId.MCCData__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 266,  1, DeviceValueId.MCCData__NUMBER_TAG__Description, DeviceValueDataType.String255),
        DVDInit.RangeDouble(-1, 266,  1, 16, 1, DeviceValueId.MCCData__NUMBER_TAG__Menu__NUMBER_TAG1__, DeviceValueDataType.String25)
      };

    #endregion

    #region this is a simple case with 2 index values

    /// <summary>WGD Signal (Text)</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnWGD_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.RangeDouble(-1, 64,  1, 3, 1, DeviceValueId.WGDSignal__NUMBER_TAG__Text__NUMBER_TAG1__, DeviceValueDataType.String10),
        DVDInit.Range(-1, 64,  1, DeviceValueId.WGDSignal__NUMBER_TAG__Description, DeviceValueDataType.String255)
      };

    #endregion

    #region this is a simple case with 2 index values

    /// <summary>WGH LogChannel (Text)</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnWGH_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.RangeDouble(-1, 29,  1, 3, 1, DeviceValueId.WGHLogChannel__NUMBER_TAG__Text__NUMBER_TAG1__, DeviceValueDataType.String10),
        DVDInit.Range(-1, 29,  1, DeviceValueId.WGHLogChannel__NUMBER_TAG__Description, DeviceValueDataType.String255)
      };

    #endregion

    #region this is a simple case with 1 index values

    /// <summary>Parameter (Text)</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnParameter_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 110,  1, DeviceValueId.ParameterText__NUMBER_TAG__, DeviceValueDataType.String25),
      };

    #endregion

    #region this is a simple case with 2 index values

    /// <summary>Remote control (name)</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnRemoteControl_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 16,  1, DeviceValueId.RemoteControlName__NUMBER_TAG__, DeviceValueDataType.String8),
        DVDInit.RangeDouble(-1, 16,  1, 4, 1, DeviceValueId.RemoteControlName__NUMBER_TAG__Field__NUMBER_TAG1__, DeviceValueDataType.String25),
      };

    #endregion
    
    #region this is a simple case with 2 index values
    
    /// <summary>Alarm code AI High</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeAIHigh_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 16,  1, DeviceValueId.AlarmCodeAIHigh__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 16,  1, DeviceValueId.AlarmCodeAIHigh__NUMBER_TAG__Description, DeviceValueDataType.String255),
      };

    #endregion
    
    #region this is a simple case with 2 index values

    /// <summary>Alarm code AI Low</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeAILow_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 16,  1, DeviceValueId.AlarmCodeAILow__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 16,  1, DeviceValueId.AlarmCodeAILow__NUMBER_TAG__Description, DeviceValueDataType.String255),
      };

    #endregion
    
    #region this is a simple case with 2 index values

    /// <summary>Alarm code VAI High</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeVAIHigh_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 16,  1, DeviceValueId.AlarmCodeVAIHigh__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 16,  1, DeviceValueId.AlarmCodeVAIHigh__NUMBER_TAG__Description, DeviceValueDataType.String255),
      };

    #endregion
    
    #region this is a simple case with 2 index values

    /// <summary>Alarm code VAI Low</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeVAILow_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 16,  1, DeviceValueId.AlarmCodeVAILow__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 16,  1, DeviceValueId.AlarmCodeVAILow__NUMBER_TAG__Description, DeviceValueDataType.String255),
      };

    #endregion
    
    #region this is a simple case with 2 index values

    /// <summary>Alarm code IF</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeIF_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 16,  1, DeviceValueId.AlarmCodeIF__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 16,  1, DeviceValueId.AlarmCodeIF__NUMBER_TAG__Description, DeviceValueDataType.String255),
      };

    #endregion
    
    #region this is a simple case with 2 index values

    /// <summary>Alarm code DI</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeDI_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 32,  1, DeviceValueId.AlarmCodeDI__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 32,  1, DeviceValueId.AlarmCodeDI__NUMBER_TAG__Description, DeviceValueDataType.String255),
      };

    #endregion
    
    #region text with Codes and descriptions for the Alarm Setup Alarms

    /// <summary>Alarm code Alarm setup</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeAlarmSetup_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtVoltageDropCentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtVoltageDropDescription, DeviceValueDataType.String255),
        DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtLowBatteryCentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtLowBatteryDescription, DeviceValueDataType.String255)
      };
    #endregion

    #region text with Codes and descriptions for the RainCode Alarms

    /// <summary>Alarm code RainCode</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeRainCode_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Single(-1, DeviceValueId.AlarmCodeRainIntesityCentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Single(-1, DeviceValueId.AlarmCodeRainIntesityDescription, DeviceValueDataType.String255)
      };
    #endregion

    #region text with Codes and descriptions for the Pumpcontrol1 Alarms

    /// <summary>Alarm code PumpControl1</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodePumpControl1_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 8,  1, DeviceValueId.AlarmCodePumpControl1Pump__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 8,  1, DeviceValueId.AlarmCodePumpControl1Pump__NUMBER_TAG__Description, DeviceValueDataType.String255)
      };

    #endregion
    
    #region text with Codes and descriptions for the Pumpcontrol2 Alarms

    /// <summary>Alarm code PumpControl2</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodePumpControl2_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 8,  1, DeviceValueId.AlarmCodePumpControl2Pump__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 8,  1, DeviceValueId.AlarmCodePumpControl2Pump__NUMBER_TAG__Description, DeviceValueDataType.String255)
      };

    #endregion
    
    #region text with codes and descriptions for SmartRun Alarms

    /// <summary>Alarm code SmartRun</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeSmartRun_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunPumpFailLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunPumpFailLabel__NUMBER_TAG__Description, DeviceValueDataType.String255),
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunPumpLeakLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunPumpLeakLabel__NUMBER_TAG__Description, DeviceValueDataType.String255),
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunPumpHighTempLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunPumpHighTempLabel__NUMBER_TAG__Description, DeviceValueDataType.String255),
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunHighLevelLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunHighLevelLabel__NUMBER_TAG__Description, DeviceValueDataType.String255),
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunSensorErrorLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunSensorErrorLabel__NUMBER_TAG__Description, DeviceValueDataType.String255),
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunCommErrorLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.Range(-1, 3,  1, DeviceValueId.AlarmCodeSmartRunCommErrorLabel__NUMBER_TAG__Description, DeviceValueDataType.String255),
      };

    #endregion

    #region text with codes and descriptions for User Label Alarms

    /// <summary>Alarm codes and descriptions for User Label Alarms</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeLabel_AqT
      = new DeviceValueDescription[]
      {
        DVDInit.RangeStart(-1, 10* 35,  10, 6*  10, DeviceValueId.AlarmCodeLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40),
        DVDInit.RangeStart(-1, 10* 35,  10, 6*  10, DeviceValueId.AlarmCodeLabel__NUMBER_TAG__Description, DeviceValueDataType.String255),
      };
    #endregion
    
    #region text with Codes and descriptions for the Alarm

    /// <summary>Counter Name</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnCounterGralInfo
      = new DeviceValueDescription[]
      {
        DVDInit.Single(10, DeviceValueId.Name, DeviceValueDataType.String20)
      };

    #endregion
    #region PumpControl and Main working Pump volume and pump energy for online logs.

    /// <summary>PumpControl1, PumpControl2, Stormflow and Rainintesity counter</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnOnlinePCCounter
      = new DeviceValueDescription[]
      {
        //Pumpcontrol1
        DVDInit.Range(354, 8, 23, DeviceValueId.PumpControl1Pump__NUMBER_TAG__TotalVolume, DeviceValueDataType.F32),
        DVDInit.Range(358, 8, 23, DeviceValueId.PumpControl1Pump__NUMBER_TAG__TodayVolume, DeviceValueDataType.F32),
        DVDInit.Range(360, 8, 23, DeviceValueId.PumpControl1Pump__NUMBER_TAG__YesterdayVolume, DeviceValueDataType.F32),
        DVDInit.Single(528, DeviceValueId.PumpControl1PumpedOutVolumeTotal, DeviceValueDataType.F32),
        DVDInit.Single(532, DeviceValueId.PumpControl1PumpedOutVolumeToday, DeviceValueDataType.F32),
        DVDInit.Single(534, DeviceValueId.PumpControl1PumpedOutVolumeYesterday, DeviceValueDataType.F32),

        //Pumpcontrol2
        DVDInit.Range(2824, 8, 13, DeviceValueId.PumpControl2Pump__NUMBER_TAG__TotalVolume, DeviceValueDataType.F32),
        DVDInit.Range(2828, 8, 13, DeviceValueId.PumpControl2Pump__NUMBER_TAG__TodayVolume, DeviceValueDataType.F32),
        DVDInit.Range(2830, 8, 13, DeviceValueId.PumpControl2Pump__NUMBER_TAG__YesterdayVolume, DeviceValueDataType.F32),
        DVDInit.Single(2928, DeviceValueId.PumpControl2PumpedOutVolumeTotal, DeviceValueDataType.F32),
        DVDInit.Single(2932, DeviceValueId.PumpControl2PumpedOutVolumeToday, DeviceValueDataType.F32),
        DVDInit.Single(2934, DeviceValueId.PumpControl2PumpedOutVolumeYesterday, DeviceValueDataType.F32),

        //PumpEnergy
        DVDInit.Range(2940, 8, 6, DeviceValueId.PumpControl1Pump__NUMBER_TAG__CalculatedEnergyTotal, DeviceValueDataType.F32),
        DVDInit.Range(2942, 8, 6, DeviceValueId.PumpControl1Pump__NUMBER_TAG__CalculatedEnergyToday, DeviceValueDataType.F32),
        DVDInit.Range(2944, 8, 6, DeviceValueId.PumpControl1Pump__NUMBER_TAG__CalculatedEnergyYesterday, DeviceValueDataType.F32),

        //Stormflow
        DVDInit.Single(332, DeviceValueId.StormflowVolumeTotal_m3, DeviceValueDataType.F32),
        DVDInit.Single(336, DeviceValueId.StormflowVolumeToday_m3, DeviceValueDataType.F32),
        DVDInit.Single(338, DeviceValueId.StormflowVolumeYesterday, DeviceValueDataType.F32),

        //Rainintesity
        DVDInit.Single(3950, DeviceValueId.RainIntensityOperationRIMaxTotal, DeviceValueDataType.F32),
        DVDInit.Single(3954, DeviceValueId.RainIntensityOperationRIMaxToday, DeviceValueDataType.F32),
        DVDInit.Single(3958, DeviceValueId.RainIntensityOperationRIMaxYesterday, DeviceValueDataType.F32),
      };
    #endregion

    #region  overall of DO, DI, and Analog inputs data

    /// <summary>Online IO-Counter</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnOnlineIOCounter
      = new DeviceValueDescription[]
      {
        //DO
        DVDInit.Range(692, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32),
        DVDInit.Range(694, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16),
        DVDInit.Range(695, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16),
        DVDInit.Range(696, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__TimeTotal, DeviceValueDataType.UInt32),
        DVDInit.Range(698, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__TimeToday, DeviceValueDataType.UInt32),
        DVDInit.Range(700, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__TimeYesterday, DeviceValueDataType.UInt32),
        //DI
        DVDInit.Range(1012, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32),
        DVDInit.Range(1014, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16),
        DVDInit.Range(1015, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16),
        DVDInit.Range(1016, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__TimeTotal, DeviceValueDataType.UInt32),
        DVDInit.Range(1018, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__TimeToday, DeviceValueDataType.UInt32),
        DVDInit.Range(1020, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__TimeYesterday, DeviceValueDataType.UInt32),
        //Analog
        DVDInit.Range(1332, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32),
        DVDInit.Range(1334, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16),
        DVDInit.Range(1335, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16),
        DVDInit.Range(1336, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32),
        DVDInit.Range(1338, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32),
        DVDInit.Range(1340, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32),

        DVDInit.Range(1636, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32),
        DVDInit.Range(1638, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16),
        DVDInit.Range(1639, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16),
        DVDInit.Range(1640, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32),
        DVDInit.Range(1642, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32),
        DVDInit.Range(1644, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32),
        
        DVDInit.Range(1796, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32),
        DVDInit.Range(1798, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16),
        DVDInit.Range(1799, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16),
        DVDInit.Range(1800, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32),
        DVDInit.Range(1802, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32),
        DVDInit.Range(1804, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32),
        
        DVDInit.Range(3278, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32),
        DVDInit.Range(3280, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16),
        DVDInit.Range(3281, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16),
        DVDInit.Range(3282, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32),
        DVDInit.Range(3284, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32),
        DVDInit.Range(3286, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32),

        DVDInit.Range(3582, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32),
        DVDInit.Range(3584, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16),
        DVDInit.Range(3585, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16),
        DVDInit.Range(3586, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32),
        DVDInit.Range(3588, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32),
        DVDInit.Range(3590, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32),
        
      };
    #endregion

    #region this is a GralInfo for logs

    /// <summary>How many Analoginput</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnGralInfoLogs
      = new DeviceValueDescription[]
      {
        DVDInit.Single(22, DeviceValueId.IOBoardConfigurationAmountAI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
         DVDInit.SingleType(63215, DeviceValueId.DataLogStdAverageOnOff, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
        DVDInit.Single(63216, DeviceValueId.DataLogExtLogInterval, DeviceValueDataType.UInt16),
      };
    #endregion

    #region this is a simple case with 2 index values

    /// <summary>Device time einmalig</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnLogsDeviceTime
      = new DeviceValueDescription[]
      {
        DVDInit.Single(51, DeviceValueId.FirmwareDetailsDeviceTimeandDate, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
        DVDInit.Single(63216, DeviceValueId.DataLogExtLogInterval, DeviceValueDataType.UInt16),
        DVDInit.Range(59014, 16, 88, DeviceValueId.AnalogInput__NUMBER_TAG__NumberFormat, DeviceValueDataType.SInt16),
        DVDInit.Range(51013, 16, 58, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__NumberFormat, DeviceValueDataType.UInt16),
      };
    #endregion

    #region this is a simple case with 2 index values

    /// <summary>Analog inputes</summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI1Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(  0, 2880, 1, DeviceValueId.A1_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// AI2 log table: its first argument of 2880 is 1 × 2880, the AI1 table's 0 plus the shared
    /// 2880. Every AI and VAI log table after it follows the same series, with the n-th table
    /// starting at (n − 1) × 2880 and passing 2880 and 1 after it.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI2Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(2880, 2880, 1, DeviceValueId.A2_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 5760 = 2 × 2880, the third step of the series; it must stay a multiple of 2880 for the
    /// tables to keep equal spacing.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI3Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(5760, 2880, 1, DeviceValueId.A3_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 8640 = 3 × 2880, the AI3 start of 5760 plus 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI4Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(8640, 2880, 1, DeviceValueId.A4_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 11520 = 4 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI5Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(11520, 2880, 1, DeviceValueId.A5_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 14400 = 5 × 2880, the AI5 start of 11520 plus 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI6Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(14400, 2880, 1, DeviceValueId.A6_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 17280 = 6 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI7Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(17280, 2880, 1, DeviceValueId.A7_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 20160 = 7 × 2880; each table holds one Range entry, so its first argument is the only number
    /// that differs from its neighbours.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI8Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(20160, 2880, 1, DeviceValueId.A8_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 23040 = 8 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI9Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(23040, 2880, 1, DeviceValueId.A9_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 25920 = 9 × 2880, the AI9 start of 23040 plus 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI10Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(25920, 2880, 1, DeviceValueId.A10_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 28800 = 10 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI11Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(28800, 2880, 1, DeviceValueId.A11_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 31680 = 11 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI12Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(31680, 2880, 1, DeviceValueId.A12_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 34560 = 12 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI13Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(34560, 2880, 1, DeviceValueId.A13_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 37440 = 13 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI14Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(37440, 2880, 1, DeviceValueId.A14_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 40320 = 14 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI15Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(40320, 2880, 1, DeviceValueId.A15_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 43200 = 15 × 2880, the last analog-input table; the virtual tables continue the same series
    /// instead of restarting at 0.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnAI16Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(43200, 2880, 1, DeviceValueId.A16_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 46080 = 16 × 2880, the AI16 start of 43200 plus 2880, so VAI1 takes the next step after
    /// AI16.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnVAI1Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(46080, 2880, 1, DeviceValueId.VA1_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 48960 = 17 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnVAI2Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(48960, 2880, 1, DeviceValueId.VA2_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };

    /// <summary>
    /// 51840 = 18 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnVAI3Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(51840, 2880, 1, DeviceValueId.VA3_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };
    /// <summary>
    /// 54720 = 19 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnVAI4Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(54720, 2880, 1, DeviceValueId.VA4_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };
    /// <summary>
    /// 57600 = 20 × 2880.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnVAI5Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(57600, 2880, 1, DeviceValueId.VA5_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };
    /// <summary>
    /// 60480 = 21 × 2880, the last step of the series; 60480 plus the shared 2880 gives 63360.
    /// </summary>
    static readonly DeviceValueDescription[] CTXDataAddOnVAI6Logs
      = new DeviceValueDescription[]
      {
        DVDInit.Range(60480, 2880, 1, DeviceValueId.VA6_Log__DUMMY_TAG__, DeviceValueDataType.SInt16)
      };
    #endregion



    #region must be synced with the addOn class!!

    /// <summary>All replaced AqT-Data</summary>
    public static DeviceValueDescription[] GetDataAqStrings()
    {
      // put the data of the class to the end of AqTData
      return
        CTXDataAddOnMCC_AqT
        .Concat(CTXDataAddOnWGD_AqT)
        .Concat(CTXDataAddOnWGH_AqT)
        .Concat(CTXDataAddOnParameter_AqT)
        .Concat(CTXDataAddOnRemoteControl_AqT)
        .Concat(GetDataAlarmCode())
        .ToArray();
    }
    /// <summary>
    /// This is the only caller-facing path to the twelve alarm-code tables, and GetDataAqStrings is
    /// its only caller, since the method is private. The result holds 36 descriptions: six
    /// two-entry tables, then RainCode (2), AlarmSetup (4), PumpControl1 (2), PumpControl2 (2),
    /// SmartRun (12) and the user-label table (2). RainCode comes before AlarmSetup here even
    /// though the fields are declared the other way round, so a reader matching positions must
    /// follow this chain.
    /// </summary>
    private static DeviceValueDescription[] GetDataAlarmCode()
    {
      // Each call builds a new array. GetDataAqStrings then calls ToArray on the combined chain
      // again, so its 46-entry result (10 text entries followed by these 36) is also a new array
      // on every call.
      return
        CTXDataAddOnAlarmCodeAIHigh_AqT
        .Concat(CTXDataAddOnAlarmCodeAILow_AqT)
        .Concat(CTXDataAddOnAlarmCodeVAIHigh_AqT)
        .Concat(CTXDataAddOnAlarmCodeVAILow_AqT)
        .Concat(CTXDataAddOnAlarmCodeIF_AqT)
        .Concat(CTXDataAddOnAlarmCodeDI_AqT)
        .Concat(CTXDataAddOnAlarmCodeRainCode_AqT)
        .Concat(CTXDataAddOnAlarmCodeAlarmSetup_AqT)
        .Concat(CTXDataAddOnAlarmCodePumpControl1_AqT)
        .Concat(CTXDataAddOnAlarmCodePumpControl2_AqT)
        .Concat(CTXDataAddOnAlarmCodeSmartRun_AqT)
        .Concat(CTXDataAddOnAlarmCodeLabel_AqT)
        .ToArray();
    }
    /// <summary>All replaced Daten online-Counter</summary>
    public static DeviceValueDescription[] GetCountersOnline()
    {
      // Builds a new 64-entry array on each call. It holds the one Name entry, then the 42 online
      // IO counter entries (seven groups of six), then the 21 pump-control volume, pump-energy,
      // stormflow and rain-intensity entries. The IO counters come before the pump counters here,
      // the reverse of the order in which the two fields are declared.
      return
        CTXDataAddOnCounterGralInfo
          .Concat(CTXDataAddOnOnlineIOCounter)
          .Concat(CTXDataAddOnOnlinePCCounter)

          .ToArray();
    }
    /// <summary>All replaced Daten</summary>
    public static DeviceValueDescription[] GetGralLogInfo()
    {
      // Returns the three-entry general log table itself, not a copy. Each call yields the same
      // array instance, and readonly fixes only the field, so any element a caller writes is seen
      // by every later call.
      return
       CTXDataAddOnGralInfoLogs;

    }
    /// <summary>
    /// The timestamp table holds four entries: the device time, the log interval at 63216, and two
    /// ranges with 16 as their second argument for the analog and virtual analog number formats.
    /// </summary>
    public static DeviceValueDescription[] GetGralLogTimeStamp()
    {
      // DataLogExtLogInterval at 63216 is in this table and in the general log table, so a caller
      // that joins both results gets that id twice.
      return
     CTXDataAddOnLogsDeviceTime;

    }
    /// <summary>
    /// Returns the AI1 log table: one Range entry with 0 as its first argument, the start of the
    /// 2880-step series shared by all 22 AI and VAI log tables.
    /// </summary>
    public static DeviceValueDescription[] GetAI1Log()
    {
      // Returns the field as it is, with no allocation; writing into the returned array changes
      // what every later GetAI1Log call returns.
      return
     CTXDataAddOnAI1Logs;
    }
    /// <summary>
    /// Returns the AI2 table, which starts at 2880.
    /// </summary>
    public static DeviceValueDescription[] GetAI2Log()
    {
      // Same sharing as GetAI1Log: the static array itself is returned.
      return
       CTXDataAddOnAI2Logs;
    }
    /// <summary>
    /// Returns the AI3 table, which starts at 5760.
    /// </summary>
    public static DeviceValueDescription[] GetAI3Log()
    {
      return
      CTXDataAddOnAI3Logs;
    }
    /// <summary>
    /// Returns the AI4 table, which starts at 8640.
    /// </summary>
    public static DeviceValueDescription[] GetAI4Log()
    {
      return
     CTXDataAddOnAI4Logs;
    }
    /// <summary>
    /// Returns the AI5 table, which starts at 11520.
    /// </summary>
    public static DeviceValueDescription[] GetAI5Log()
    {
      return
      CTXDataAddOnAI5Logs;
    }
    /// <summary>
    /// Returns the AI6 table, which starts at 14400.
    /// </summary>
    public static DeviceValueDescription[] GetAI6Log()
    {
      return
     CTXDataAddOnAI6Logs;
    }
    /// <summary>
    /// Returns the AI7 table, which starts at 17280.
    /// </summary>
    public static DeviceValueDescription[] GetAI7Log()
    {
      return
     CTXDataAddOnAI7Logs;
    }
    /// <summary>
    /// Returns the AI8 table, which starts at 20160.
    /// </summary>
    public static DeviceValueDescription[] GetAI8Log()
    {
      return
     CTXDataAddOnAI8Logs;
    }
    /// <summary>
    /// Returns the AI9 table, which starts at 23040.
    /// </summary>
    public static DeviceValueDescription[] GetAI9Log()
    {
      return
    CTXDataAddOnAI9Logs;
    }
    /// <summary>
    /// Returns the AI10 table, which starts at 25920.
    /// </summary>
    public static DeviceValueDescription[] GetAI10Log()
    {
      return
     CTXDataAddOnAI10Logs;
    }
    /// <summary>
    /// Returns the AI11 table, which starts at 28800.
    /// </summary>
    public static DeviceValueDescription[] GetAI11Log()
    {
      return
     CTXDataAddOnAI11Logs;
    }
    /// <summary>
    /// Returns the AI12 table, which starts at 31680.
    /// </summary>
    public static DeviceValueDescription[] GetAI12Log()
    {
      return
      CTXDataAddOnAI12Logs;
    }
    /// <summary>
    /// Returns the AI13 table, which starts at 34560.
    /// </summary>
    public static DeviceValueDescription[] GetAI13Log()
    {
      return
      CTXDataAddOnAI13Logs;
    }
    /// <summary>
    /// Returns the AI14 table, which starts at 37440.
    /// </summary>
    public static DeviceValueDescription[] GetAI14Log()
    {
      return
     CTXDataAddOnAI14Logs;
    }
    /// <summary>
    /// Returns the AI15 table, which starts at 40320.
    /// </summary>
    public static DeviceValueDescription[] GetAI15Log()
    {
      return
    CTXDataAddOnAI15Logs;
    }
    /// <summary>
    /// Returns the AI16 table, which starts at 43200, the last of the analog-input log getters.
    /// </summary>
    public static DeviceValueDescription[] GetAI16Log()
    {
      return
     CTXDataAddOnAI16Logs;
    }
    /// <summary>
    /// Returns the VAI1 table, which starts at 46080, continuing the series after AI16.
    /// </summary>
    public static DeviceValueDescription[] GetVAI1Log()
    {
      return
     CTXDataAddOnVAI1Logs;
    }
    /// <summary>
    /// Returns the VAI2 table, which starts at 48960.
    /// </summary>
    public static DeviceValueDescription[] GetVAI2Log()
    {
      return
      CTXDataAddOnVAI2Logs;
    }
    /// <summary>
    /// Returns the VAI3 table, which starts at 51840.
    /// </summary>
    public static DeviceValueDescription[] GetVAI3Log()
    {
      return
       CTXDataAddOnVAI3Logs;
    }
    /// <summary>
    /// Returns the VAI4 table, which starts at 54720.
    /// </summary>
    public static DeviceValueDescription[] GetVAI4Log()
    {
      return
     CTXDataAddOnVAI4Logs;
    }
    /// <summary>
    /// Returns the VAI5 table, which starts at 57600.
    /// </summary>
    public static DeviceValueDescription[] GetVAI5Log()
    {
      return
     CTXDataAddOnVAI5Logs;
    }
    /// <summary>
    /// Returns the VAI6 table, which starts at 60480, the last step of the 2880 series.
    /// </summary>
    public static DeviceValueDescription[] GetVAI6Log()
    {
      // As with every single-table getter here, the caller shares this array with all other
      // callers.
      return
     CTXDataAddOnVAI6Logs;
    }
    #endregion
  }
}
