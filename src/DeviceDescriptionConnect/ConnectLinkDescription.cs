/*
 * Defines fixed tables of device value descriptions as static arrays, built once when the class is
 * first used, and hands them out through five static methods. The tables are grouped by feature:
 * one configuration entry, the template groups, the alarm code groups, a log list and an I/O
 * defaults list. GetDataAqTemplates joins the template groups and then appends everything
 * GetDataAlarmCode returns, so the alarm codes always come last. CLinkGeneralInfo puts the
 * configuration entry in front of the I/O list. The joined results are new arrays on every call,
 * while CLinkIOInfo and GetDataLogsList return the stored arrays themselves, and nothing in the
 * class writes to the tables after they are initialised.
 */
using System.Linq;
using System;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    /// <summary>
    /// None of the static field initialisers reads another field; each only calls DVDInit. Their
    /// textual order can therefore change without affecting the tables, and every table is ready
    /// before any of the static methods below can run.
    /// </summary>
    public class ConnectLinkDescription
    {
        /// <summary>
        /// Reaches callers only through CLinkGeneralInfo, which places it ahead of the I/O entries;
        /// neither GetDataAqTemplates nor GetDataAlarmCode includes it. Its one entry uses
        /// SingleDefault with a default written as a ushort, the same form the I/O table uses for
        /// its UInt16 entries.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddConfigInfo = {
            DVDInit.SingleDefault(-1, DeviceValueId.IsRestartNeeded, DeviceValueDataType.UInt16,DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
        };

        /// <summary>
        /// Five String255 entries made with Single, so unlike the configuration and I/O tables they
        /// pass no default value. This table and the ones below it, down to
        /// CTXDataAddOnRemoteControl_AqT, are joined in this order by GetDataAqTemplates.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnGeneral_AqT = {
            DVDInit.Single(-1, DeviceValueId.FileNameTemplate, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Single(-1, DeviceValueId.Picture1FileName, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Single(-1, DeviceValueId.Picture2FileName, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Single(-1, DeviceValueId.Picture1Name, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Single(-1, DeviceValueId.Picture2Name, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Two UInt16 entries followed by three UInt64 entries, all Single and ReadWrite. An
        /// entry's data type is the only type it declares here, so changing it changes the type
        /// every caller of GetDataAqTemplates sees for that id.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnLanguages_AqT = {
            DVDInit.Single(-1, DeviceValueId.LanguageTemplate, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Single(-1, DeviceValueId.LanguageTemplateCurrent, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Single(-1, DeviceValueId.LanguagesListSelected, DeviceValueDataType.UInt64, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Single(-1, DeviceValueId.LanguageExcel, DeviceValueDataType.UInt64, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Single(-1, DeviceValueId.LanguageTemplatesSelected, DeviceValueDataType.UInt64, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// All four entries pass the same leading numbers (-250, 220, 1), so a new field in this
        /// group should reuse that triple to stay aligned with its siblings. In this file every
        /// Range-style entry uses an id containing __NUMBER_TAG__, and no Single entry does; keep
        /// that pairing when adding ids.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnWGS_AqT = {
            DVDInit.Range(-250, 220,1, DeviceValueId.WGSData__NUMBER_TAG__SignalName, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-250, 220,1, DeviceValueId.WGSData__NUMBER_TAG__MinValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-250, 220,1, DeviceValueId.WGSData__NUMBER_TAG__MaxValueAQV, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-250, 220,1, DeviceValueId.WGSData__NUMBER_TAG__MaxValueRTU, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Starts with three Single entries, then indexed entries that all share -300 and 266, 17
        /// entries in total. The RangeType entry is the only one in the file that passes 2 as its
        /// third number and a register format type (IxrozoMCCFormat); the other indexed entries
        /// here pass 1 and no format. The closing RangeDouble adds two more numbers, 16 and 1, and
        /// uses an id carrying both __NUMBER_TAG__ and __NUMBER_TAG1__.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnMCC_AqT = {
            DVDInit.Single(-1, DeviceValueId.MCCDataSetUp0, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Single(-1, DeviceValueId.MCCAmountAqT, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Single(-1, DeviceValueId.MCCAmountGroups, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.RangeType(-300, 266, 2, DeviceValueId.MCCData__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite, typeof(Dorderex.InstrumentLink.Common.RegisterFormat.IxrozoMCCFormat)),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__PosDev, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__MinValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__MaxValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__DefaultValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__MenuMinValue, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__MenuMaxValue, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__MenuDefaultValue, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__AmoutBits, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__DefaultNumeric, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-300, 266, 1, DeviceValueId.MCCData__NUMBER_TAG__NumberOfMenu, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.RangeDouble(-300, 266, 1, 16, 1, DeviceValueId.MCCData__NUMBER_TAG__Menu__NUMBER_TAG1__, DeviceValueDataType.String25, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Six fields over (-65, 64, 1): name, minimum, two maximum values, a RangeDouble text
        /// entry with 3 and 1, and a description. The first four fields have the same data types as
        /// the four fields of CTXDataAddOnWGS_AqT.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnWGD_AqT = {
            DVDInit.Range(-65, 64,1, DeviceValueId.WGDSignal__NUMBER_TAG__Name, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-65, 64,1, DeviceValueId.WGDSignal__NUMBER_TAG__MinValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-65, 64,1, DeviceValueId.WGDSignal__NUMBER_TAG__MaxValueAQV, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-65, 64,1, DeviceValueId.WGDSignal__NUMBER_TAG__MaxValueRTU, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.RangeDouble(-65, 64,1, 3, 1, DeviceValueId.WGDSignal__NUMBER_TAG__Text__NUMBER_TAG1__, DeviceValueDataType.String10, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-65, 64,1, DeviceValueId.WGDSignal__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Matches the WGD table above line for line in field order and data types, including the
        /// RangeDouble with 3 and 1. Only the id prefix differs, and the leading numbers are (-1,
        /// 29, 1) instead of (-65, 64, 1).
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnWGH_AqT = {
            DVDInit.Range(-1, 29, 1, DeviceValueId.WGHLogChannel__NUMBER_TAG__Name, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-1, 29, 1, DeviceValueId.WGHLogChannel__NUMBER_TAG__MinValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-1, 29, 1, DeviceValueId.WGHLogChannel__NUMBER_TAG__MaxValueAQV, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-1, 29, 1, DeviceValueId.WGHLogChannel__NUMBER_TAG__MaxValueRTU, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.RangeDouble(-1, 29, 1, 3, 1, DeviceValueId.WGHLogChannel__NUMBER_TAG__Text__NUMBER_TAG1__, DeviceValueDataType.String10, DeviceValueAllowedAccessDirection.ReadWrite),
            DVDInit.Range(-1, 29, 1, DeviceValueId.WGHLogChannel__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// A Single UInt16 entry followed by two indexed entries over (-1, 110, 1), one UInt16 and
        /// one String25. Together they give three descriptions, not one per index.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnParameter_AqT = {
             DVDInit.Single(-1, DeviceValueId.ParameterNumberOf, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 110,1, DeviceValueId.ParameterTextNumber__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 110,1, DeviceValueId.ParameterText__NUMBER_TAG__, DeviceValueDataType.String25, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Follows the same pattern as the parameter table: a Single count entry, then indexed
        /// entries over (-20, 16, 1). The closing RangeDouble adds 4 and 1 and a second tag. This
        /// is the last table GetDataAqTemplates adds before it appends the alarm codes.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnRemoteControl_AqT = {
             DVDInit.Single(-1, DeviceValueId.RemoteControlNumberOf, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-20, 16,1, DeviceValueId.RemoteControlName__NUMBER_TAG__, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-20, 16,1, DeviceValueId.RemoteControlSource__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-20, 16,1, DeviceValueId.RemoteControlSourceIOPNb__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-20, 16,1, DeviceValueId.RemoteControlSourceNr__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.RangeDouble(-20, 16,1, 4, 1, DeviceValueId.RemoteControlName__NUMBER_TAG__Field__NUMBER_TAG1__, DeviceValueDataType.String25, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// The first of the twelve tables GetDataAlarmCode joins, in declaration order through
        /// CTXDataAddOnAlarmCodeLabel_AqT. It sets the four-field shape most of them follow: Code
        /// and Priority as String8, CentralSystemAlarm as String40 and Description as String255,
        /// all ReadWrite.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeAIHigh_AqT = {
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeAIHigh__NUMBER_TAG__Code, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeAIHigh__NUMBER_TAG__Priority, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeAIHigh__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeAIHigh__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Same four fields and the same (-1, 16, 1) numbers as the AIHigh table, with the AILow id
        /// prefix.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeAILow_AqT = {
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeAILow__NUMBER_TAG__Code, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeAILow__NUMBER_TAG__Priority, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeAILow__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeAILow__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Repeats the four-field shape over (-1, 16, 1) for the VAIHigh ids.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeVAIHigh_AqT = {
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeVAIHigh__NUMBER_TAG__Code, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeVAIHigh__NUMBER_TAG__Priority, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeVAIHigh__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeVAIHigh__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Repeats the four-field shape over (-1, 16, 1) for the VAILow ids.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeVAILow_AqT = {
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeVAILow__NUMBER_TAG__Code, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeVAILow__NUMBER_TAG__Priority, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeVAILow__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeVAILow__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Repeats the four-field shape over (-1, 16, 1) for the IF ids. This is the last alarm
        /// table that uses 16 as its second number.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeIF_AqT = {
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeIF__NUMBER_TAG__Code, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeIF__NUMBER_TAG__Priority, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeIF__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 16,1, DeviceValueId.AlarmCodeIF__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Uses the same four fields as the tables above, but with (-1, 32, 1) instead of (-1, 16,
        /// 1).
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeDI_AqT = {
             DVDInit.Range(-1, 32,1, DeviceValueId.AlarmCodeDI__NUMBER_TAG__Code, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 32,1, DeviceValueId.AlarmCodeDI__NUMBER_TAG__Priority, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 32,1, DeviceValueId.AlarmCodeDI__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 32,1, DeviceValueId.AlarmCodeDI__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Carries the four alarm fields as Single entries whose ids have no tag, so this group
        /// adds exactly four descriptions. The ids are spelled as the DeviceValueId members are.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeRainCode_AqT = {
             DVDInit.Single(-1, DeviceValueId.AlarmCodeRainIntesityCode, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Single(-1, DeviceValueId.AlarmCodeRainIntesityPriority, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Single(-1, DeviceValueId.AlarmCodeRainIntesityCentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Single(-1, DeviceValueId.AlarmCodeRainIntesityDescription, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Two sets of the four alarm fields as Single entries, voltage drop first and low battery
        /// second, eight entries in all. Each set keeps the Code, Priority, CentralSystemAlarm,
        /// Description order with the usual string types.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeAlarmSetup_AqT = {
             DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtVoltageDropCode, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtVoltageDropPriority, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtVoltageDropCentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtVoltageDropDescription, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtLowBatteryCode, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtLowBatteryPriority, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtLowBatteryCentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Single(-1, DeviceValueId.AlarmCodeCallAtLowBatteryDescription, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Uses the four-field shape over (-1, 8, 1). The next table repeats it field for field
        /// with only the PumpControl2 prefix changed.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodePumpControl1_AqT = {
             DVDInit.Range(-1, 8,1, DeviceValueId.AlarmCodePumpControl1Pump__NUMBER_TAG__Code, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 8,1, DeviceValueId.AlarmCodePumpControl1Pump__NUMBER_TAG__Priority, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 8,1, DeviceValueId.AlarmCodePumpControl1Pump__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 8,1, DeviceValueId.AlarmCodePumpControl1Pump__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// The twin of the PumpControl1 table, with the same numbers and data types, so both should
        /// change together.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodePumpControl2_AqT = {
             DVDInit.Range(-1, 8,1, DeviceValueId.AlarmCodePumpControl2Pump__NUMBER_TAG__Code, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 8,1, DeviceValueId.AlarmCodePumpControl2Pump__NUMBER_TAG__Priority, DeviceValueDataType.String8, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 8,1, DeviceValueId.AlarmCodePumpControl2Pump__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 8,1, DeviceValueId.AlarmCodePumpControl2Pump__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// Leaves out Code and Priority and keeps only CentralSystemAlarm (String40) and
        /// Description (String255) for each of six label kinds. All twelve entries share (-1, 3,
        /// 1).
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeSmartRun_AqT = {
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunPumpFailLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunPumpFailLabel__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunPumpLeakLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunPumpLeakLabel__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunPumpHighTempLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunPumpHighTempLabel__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunHighLevelLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunHighLevelLabel__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunSensorErrorLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunSensorErrorLabel__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunCommErrorLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
             DVDInit.Range(-1, 3,1, DeviceValueId.AlarmCodeSmartRunCommErrorLabel__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite),
        };
        /// <summary>
        /// The only table built with RangeStart. Both entries pass the same four numbers (-1, 350,
        /// 10, 60) and the same final argument, so they stay aligned. Like the SmartRun table, it
        /// has only CentralSystemAlarm and Description, and it is the last group GetDataAlarmCode
        /// appends.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmCodeLabel_AqT = {
             DVDInit.RangeStart(-1, 350, 10, 60, DeviceValueId.AlarmCodeLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite, ""),
             DVDInit.RangeStart(-1, 350, 10, 60, DeviceValueId.AlarmCodeLabel__NUMBER_TAG__Description, DeviceValueDataType.String255, DeviceValueAllowedAccessDirection.ReadWrite, ""),
        };

        /// <summary>
        /// Reached only through GetDataLogsList, which returns this array itself. Its second entry
        /// is the only ReadOnly entry in the file; every other entry is ReadWrite.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnLogsList = {
              DVDInit.SingleDefault(-1, DeviceValueId.IOLogsWithoutTimeStamp, DeviceValueDataType.UInt64,DeviceValueAllowedAccessDirection.ReadWrite, 16383),
              DVDInit.Single(-1, DeviceValueId.IOLogsWithoutTimeStampDeviceTime, DeviceValueDataType.UInt32,DeviceValueAllowedAccessDirection.ReadOnly),
        };
        /// <summary>
        /// Eighteen entries, all UInt16 and ReadWrite with a default of (ushort)0. They are eight
        /// IO_ entries, then eight IOReg_ entries with the same suffixes in the same order, then
        /// two RangeDefault entries over (-10, 8, 1) for PC1 and PC2. CLinkIOInfo returns this
        /// array directly and CLinkGeneralInfo copies it after the configuration entry, so an edit
        /// here shows in both results.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnIOReportsList = {
              DVDInit.SingleDefault(-1, DeviceValueId.IO_DefaultDI, DeviceValueDataType.UInt16,DeviceValueAllowedAccessDirection.ReadWrite, (ushort) 0),
              DVDInit.SingleDefault(-1, DeviceValueId.IO_DefaultDO, DeviceValueDataType.UInt16,DeviceValueAllowedAccessDirection.ReadWrite, (ushort) 0),
              DVDInit.SingleDefault(-1, DeviceValueId.IO_DefaultAI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IO_DefaultAO, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IO_DefaultVAI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IO_DefaultIF, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IO_NotInUseVAI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IO_NotInUseIF, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IOReg_DefaultDI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IOReg_DefaultDO, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IOReg_DefaultAI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IOReg_DefaultAO, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IOReg_DefaultVAI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IOReg_DefaultIF, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IOReg_NotInUseVAI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.SingleDefault(-1, DeviceValueId.IOReg_NotInUseIF, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.RangeDefault(-10, 8, 1, DeviceValueId.PC1Bits_NotInUseP__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort)0),
              DVDInit.RangeDefault(-10, 8, 1, DeviceValueId.PC2Bits_NotInUseP__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, (ushort) 0),
        };

        /// <summary>
        /// Returns a new array on each call: the eight template tables in a fixed order followed by
        /// the whole alarm code list, 52 + 58 = 110 descriptions. Concat is lazy, so nothing is
        /// copied until ToArray walks the chain and fills a fresh array.
        /// </summary>
        public static DeviceValueDescription[] GetDataAqTemplates()
        {
            // GetDataAlarmCode is evaluated here as an argument, before the chain is walked, and
            // builds its own array first, so one call allocates two arrays. Its entries always
            // close the result, after CTXDataAddOnRemoteControl_AqT.
            return CTXDataAddOnGeneral_AqT
                .Concat(CTXDataAddOnLanguages_AqT)
                .Concat(CTXDataAddOnWGS_AqT)
                .Concat(CTXDataAddOnMCC_AqT)
                .Concat(CTXDataAddOnWGD_AqT)
                .Concat(CTXDataAddOnWGH_AqT)
                .Concat(CTXDataAddOnParameter_AqT)
                .Concat(CTXDataAddOnRemoteControl_AqT)
                .Concat(GetDataAlarmCode())
                .ToArray();
        }

        /// <summary>
        /// Joins the twelve alarm code tables into a new array of 58 descriptions. Callers may
        /// replace or reorder its slots without affecting the stored tables. GetDataAqTemplates
        /// also calls this method, so adding a table here also adds it to the template result.
        /// </summary>
        public static DeviceValueDescription[] GetDataAlarmCode()
        {
            // Concat keeps each table's own order and appends tables in the order called. The four
            // AIHigh entries come first and the two Label entries come last.
            return CTXDataAddOnAlarmCodeAIHigh_AqT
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


        /// <summary>
        /// Returns the stored I/O table itself rather than a copy, so every caller receives the
        /// same 18-slot array.
        /// </summary>
        public static DeviceValueDescription[] CLinkIOInfo()
        {
            // The readonly modifier stops the field from being reassigned, not writes to its
            // slots. Callers must treat this array as read-only, or later results of both this
            // method and CLinkGeneralInfo change.
            return CTXDataAddOnIOReportsList;
        }

        /// <summary>
        /// Builds a new 19-entry array: the entry from CTXDataAddConfigInfo first, then the 18 I/O
        /// entries in their stored order.
        /// </summary>
        public static DeviceValueDescription[] CLinkGeneralInfo()
        {
            // The copy is taken at call time, so the result reflects whatever
            // CTXDataAddOnIOReportsList holds at that moment. Writes to the returned array do not
            // reach either source table.
            return CTXDataAddConfigInfo.Concat(CTXDataAddOnIOReportsList).ToArray();
        }

        /// <summary>
        /// Like CLinkIOInfo, returns the stored two-entry log table itself rather than a copy. The
        /// same read-only rule applies to callers.
        /// </summary>
        public static DeviceValueDescription[] GetDataLogsList()
        {
            // Every call returns the same instance, so comparing two results by reference gives
            // true.
            return CTXDataAddOnLogsList;
        }
    }
}
