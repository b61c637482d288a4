/*
 * Builds the register maps for a device's live values, its state machine program and its I/O
 * module scan. Each public method makes a new array of descriptors through the DVDInit helpers.
 * Each descriptor pairs a register address with a DeviceValueId, a data type and an access
 * direction, and some also carry an enum type. The method passes that array with its settings flag
 * to Keep and returns Keep's result. The methods share no state, so each one can be called alone
 * and in any order. Most live values sit between 15900 and 18215, the per-channel counter records
 * chain together between 692 and 3741, and the state machine program starts at 40000.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    /// <summary>
    /// Online values, state machines and the I/O module scan.
    /// </summary>
    public static partial class V2
    {
        /// <summary>
        /// Pump control 1 live values: level and unit (its precision, read once, is in AddOnPumControl1_V5),
        /// pump control words (written by the live buttons), starts and run times.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlinePC1(bool added, bool settings)
        {
            // The F32 level at 15900 takes two registers, so its unit code sits at 15902. In each
            // Range call the start of the next block is this start plus the second argument times
            // the third: 15903 + 8×1 = 15911, and 15935 + 8×2 = 15951. The last block runs from
            // 15967 to 15982. The monitor control words are the only writable entries here.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(15900, DeviceValueId.OnlinePC1LevelValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.SingleType(15902, DeviceValueId.OnlinePC1LevelValueUnitCode, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly, typeof(AllUnitType)),
                DVDInit.Range(15903, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitorControlWord, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(15911, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__TotalStarts, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(15919, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__TodayStarts, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(15927, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__YesterdayStarts, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(15935, 8, 2, DeviceValueId.PumpControl1Pump__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(15951, 8, 2, DeviceValueId.PumpControl1Pump__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(15967, 8, 2, DeviceValueId.PumpControl1Pump__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // The nine descriptors are built again on every call. What the caller gets back
            // depends on Keep and on the settings flag, which is passed through unchanged.
            return Keep(values, settings);
        }

        /// <summary>
        /// Pump control 2 live values, as for pump control 1.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlinePC2(bool added, bool settings)
        {
            // Every address here is its pump control 1 counterpart plus 100: 16000 against 15900,
            // and 16067 against 15967. The ids, types and strides are otherwise identical, so an
            // edit to one table usually belongs in the other too.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(16000, DeviceValueId.OnlinePC2LevelValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.SingleType(16002, DeviceValueId.OnlinePC2LevelValueUnitCode, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly, typeof(AllUnitType)),
                DVDInit.Range(16003, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitorControlWord, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(16011, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__TotalStarts, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16019, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__TodayStarts, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16027, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__YesterdayStarts, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16035, 8, 2, DeviceValueId.PumpControl2Pump__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16051, 8, 2, DeviceValueId.PumpControl2Pump__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16067, 8, 2, DeviceValueId.PumpControl2Pump__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives the nine pump control 2 descriptors and the unchanged settings flag,
            // and its result is returned as is.
            return Keep(values, settings);
        }

        /// <summary>
        /// Energy optimizing live values of the 8 VFD pumps, flow and saved energy.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlinePEO(bool added, bool settings)
        {
            // The eight UInt16 blocks cover 8 pumps × 1 register, from 16100 to 16163. The five
            // UInt32 blocks cover 8 × 2 registers each, from 16164 to 16243. Then three F32
            // singles follow at 16244, 16246 and 16248, two registers apiece, so the table ends at
            // 16249. Only the per-pump control word is ReadWrite.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(16100, 8, 1, DeviceValueId.OnlinePEO__NUMBER_TAG__PumpControlWord, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(16108, 8, 1, DeviceValueId.OnlinePEO__NUMBER_TAG__VFDStatusBits, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16116, 8, 1, DeviceValueId.OnlinePEO__NUMBER_TAG__VFDAlarmBits, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16124, 8, 1, DeviceValueId.OnlinePEO__NUMBER_TAG__Frequency, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16132, 8, 1, DeviceValueId.OnlinePEO__NUMBER_TAG__Reference, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16140, 8, 1, DeviceValueId.OnlinePEO__NUMBER_TAG__Voltage, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16148, 8, 1, DeviceValueId.OnlinePEO__NUMBER_TAG__Temperature, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16156, 8, 1, DeviceValueId.OnlinePEO__NUMBER_TAG__Cleanings, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16164, 8, 2, DeviceValueId.OnlinePEO__NUMBER_TAG__Current, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16180, 8, 2, DeviceValueId.OnlinePEO__NUMBER_TAG__Power, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16196, 8, 2, DeviceValueId.OnlinePEO__NUMBER_TAG__kWhCounter, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16212, 8, 2, DeviceValueId.OnlinePEO__NUMBER_TAG__NumberStartTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16228, 8, 2, DeviceValueId.OnlinePEO__NUMBER_TAG__RunningTimeTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16244, DeviceValueId.OnlinePEOFlow, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16246, DeviceValueId.OnlinePEOSaved, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16248, DeviceValueId.OnlinePEOTotalVolume, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives all 16 energy optimizing descriptors: 13 ranges and 3 singles.
            return Keep(values, settings);
        }

        /// <summary>
        /// Energy optimizing live level and flow with their units (844014 Rev 3); the precisions, read once,
        /// are in AddOnEnergyOptimizing_V5.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlinePEO_V2(bool added, bool settings)
        {
            // The layout alternates an F32 value and its unit code. The level at 16300 takes
            // 16300–16301, its unit is at 16302, the flow takes 16303–16304 and its unit is at
            // 16305. Both unit codes are tagged with AllUnitType, as the pump control level units
            // are.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(16300, DeviceValueId.OnlinePEOLevelValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.SingleType(16302, DeviceValueId.OnlinePEOLevelValueUnitCode, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly, typeof(AllUnitType)),
                DVDInit.Single(16303, DeviceValueId.OnlinePEOFlowValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.SingleType(16305, DeviceValueId.OnlinePEOFlowValueUnitCode, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly, typeof(AllUnitType)),
            };
            // Keep receives the four level and flow descriptors.
            return Keep(values, settings);
        }

        /// <summary>
        /// SmartRun live values of the 3 VFD pumps.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineSmartRun(bool added, bool settings)
        {
            // With 3 pumps, a two-register block spans 6 registers and a one-register block spans
            // 3. So 16400 + 6 = 16406 through 16424 + 6 = 16430, then 16430 + 3 = 16433, and 16439
            // + 6 = 16445. The chain ends at 16478 + 3 = 16481. The error code is the only entry
            // tagged with an enum, SmartErrorCode. Every entry is ReadOnly, unlike the pump
            // control and energy optimizing tables, which each have a writable control word.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(16400, 3, 2, DeviceValueId.SmartRunOperation__NUMBER_TAG__Level, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16406, 3, 2, DeviceValueId.SmartRunOperation__NUMBER_TAG__Frequency, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16412, 3, 2, DeviceValueId.SmartRunOperation__NUMBER_TAG__OptimalFrequency, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16418, 3, 2, DeviceValueId.SmartRunOperation__NUMBER_TAG__Current, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16424, 3, 2, DeviceValueId.SmartRunOperation__NUMBER_TAG__Power, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.RangeType(16430, 3, 1, DeviceValueId.SmartRunOperation__NUMBER_TAG__ErrorCode, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly, typeof(SmartErrorCode)),
                DVDInit.Range(16433, 3, 1, DeviceValueId.SmartRunOperation__NUMBER_TAG__SumpIndicator, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16436, 3, 1, DeviceValueId.SmartRunOperation__NUMBER_TAG__PLCfw, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16439, 3, 2, DeviceValueId.SmartRunOperation__NUMBER_TAG__NumberOfStartsTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16445, 3, 1, DeviceValueId.SmartRunOperation__NUMBER_TAG__NumberOfStartsToday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16448, 3, 1, DeviceValueId.SmartRunOperation__NUMBER_TAG__NumberOfStartsYesterday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16451, 3, 2, DeviceValueId.SmartRunOperation__NUMBER_TAG__OperationTimeTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16457, 3, 2, DeviceValueId.SmartRunOperation__NUMBER_TAG__OperationTimeToday, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16463, 3, 2, DeviceValueId.SmartRunOperation__NUMBER_TAG__OperationTimeYesterday, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16469, 3, 2, DeviceValueId.SmartRunOperation__NUMBER_TAG__kWhCounterTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16475, 3, 1, DeviceValueId.SmartRunOperation__NUMBER_TAG__kWhCounterToday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16478, 3, 1, DeviceValueId.SmartRunOperation__NUMBER_TAG__kWhCounterYesterday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives the 17 SmartRun descriptors.
            return Keep(values, settings);
        }

        /// <summary>
        /// Interlock output (register 45, written by the live buttons) and control signals.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineInterLock(bool added, bool settings)
        {
            // The interlock output at register 45 lies far below the other live values, so this
            // table does not cover one contiguous span. It is the only writable entry of the two.
            // The control signals word at 16500 is read only.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(45, DeviceValueId.InterlockOutput, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(16500, DeviceValueId.ControlSignals, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives both interlock descriptors with the settings flag.
            return Keep(values, settings);
        }

        /// <summary>
        /// Digital input status words and counters.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineDI(bool added, bool settings)
        {
            // Each status word covers eight inputs, so four words cover 32 inputs, with alarm
            // words at 16604–16607. A counter record is 10 registers: the UInt32 fields sit at
            // offsets 0, 4, 6 and 8, and the UInt16 fields at offsets 2 and 3, which fills all
            // ten. Thirty-two records run from 1012 to 1331, and the analog input high counters
            // begin right after, at 1332.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(16600, DeviceValueId.OnlineDIStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16601, DeviceValueId.OnlineDIStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16602, DeviceValueId.OnlineDIStatus17_24, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16603, DeviceValueId.OnlineDIStatus25_32, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16604, DeviceValueId.OnlineDIAlarmStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16605, DeviceValueId.OnlineDIAlarmStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16606, DeviceValueId.OnlineDIAlarmStatus17_24, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16607, DeviceValueId.OnlineDIAlarmStatus25_32, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1012, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1014, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1015, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1016, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__TimeTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1018, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__TimeToday, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1020, 32, 10, DeviceValueId.OnlineDI__NUMBER_TAG__TimeYesterday, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives 14 descriptors: eight status words and six counter ranges.
            return Keep(values, settings);
        }

        /// <summary>
        /// Digital output status words and counters.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineDO(bool added, bool settings)
        {
            // The counters use the same 10-register record as the digital inputs. 692 + 32×10 =
            // 1012, exactly where the digital input counters start, so moving either block shifts
            // the other's neighbour. Unlike the digital inputs, there are only four status words
            // here and no alarm words.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(16700, DeviceValueId.OnlineDOStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16701, DeviceValueId.OnlineDOStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16702, DeviceValueId.OnlineDOStatus17_24, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16703, DeviceValueId.OnlineDOStatus25_32, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(692, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(694, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(695, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(696, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__TimeTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(698, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__TimeToday, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(700, 32, 10, DeviceValueId.OnlineDO__NUMBER_TAG__TimeYesterday, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives the ten digital output descriptors.
            return Keep(values, settings);
        }

        /// <summary>
        /// Analog input values, status words and counters.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineAI(bool added, bool settings)
        {
            // With 16 channels, each kind has two status words, 1_8 and 9_16. The scaled, max
            // today and max yesterday blocks are 16 × 2 = 32 registers each: 16808, 16840 and
            // 16872, ending at 16903. The high counters step 19, but their fields cover only
            // offsets 0 to 9 of each step. 1332 + 16×19 = 1636, where the low counters start, and
            // 1636 + 16×10 = 1796, where the logical function counters start.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(16800, DeviceValueId.OnlineAIHighStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16801, DeviceValueId.OnlineAIHighStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16802, DeviceValueId.OnlineAIHighAlarmStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16803, DeviceValueId.OnlineAIHighAlarmStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16804, DeviceValueId.OnlineAILowStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16805, DeviceValueId.OnlineAILowStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16806, DeviceValueId.OnlineAILowAlarmStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(16807, DeviceValueId.OnlineAILowAlarmStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16808, 16, 2, DeviceValueId.OnlineAI__NUMBER_TAG__ScalledValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16840, 16, 2, DeviceValueId.AnalogInputScaled__NUMBER_TAG__MaxValueToday, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(16872, 16, 2, DeviceValueId.AnalogInputScaled__NUMBER_TAG__MaxValueYesterday, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1332, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1334, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1335, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1336, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1338, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1340, 16, 19, DeviceValueId.OnlineAIHigh__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1636, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1638, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1639, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1640, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1642, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1644, 16, 10, DeviceValueId.OnlineAILow__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives 23 analog input descriptors: 8 status words, 3 value ranges and 12
            // counter ranges.
            return Keep(values, settings);
        }

        /// <summary>
        /// Analog output values.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineAO(bool added, bool settings)
        {
            // A single range covers 16 outputs × 2 registers, from 17000 to 17031. It is read only
            // even though these are outputs.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(17000, 16, 2, DeviceValueId.OnlineAO__NUMBER_TAG__ScalledValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives the one analog output descriptor.
            return Keep(values, settings);
        }

        /// <summary>
        /// Virtual analog input values, status words and counters.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineVAI(bool added, bool settings)
        {
            // This table repeats the analog input table. The live block is shifted by 300 (17100
            // against 16800, 17108 against 16808), and the counters are shifted by 1946 (3278
            // against 1332, 3582 against 1636). The high counters step 19 again: 3278 + 16×19 =
            // 3582. The low counters end at 3582 + 160 − 1 = 3741.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(17100, DeviceValueId.OnlineVAIHighStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(17101, DeviceValueId.OnlineVAIHighStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(17102, DeviceValueId.OnlineVAIHighAlarmStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(17103, DeviceValueId.OnlineVAIHighAlarmStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(17104, DeviceValueId.OnlineVAILowStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(17105, DeviceValueId.OnlineVAILowStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(17106, DeviceValueId.OnlineVAILowAlarmStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(17107, DeviceValueId.OnlineVAILowAlarmStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(17108, 16, 2, DeviceValueId.OnlineVAI__NUMBER_TAG__ScalledValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(17140, 16, 2, DeviceValueId.VirtualAnalogInputScaled__NUMBER_TAG__MaxValueToday, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(17172, 16, 2, DeviceValueId.VirtualAnalogInputScaled__NUMBER_TAG__MaxValueYesterday, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3278, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3280, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3281, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3282, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3284, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3286, 16, 19, DeviceValueId.OnlineVAIHigh__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3582, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3584, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3585, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3586, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3588, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(3590, 16, 10, DeviceValueId.OnlineVAILow__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives the 23 virtual analog input descriptors.
            return Keep(values, settings);
        }

        /// <summary>
        /// Logical function status words and counters.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineIF(bool added, bool settings)
        {
            // For 16 functions there are two status words and two alarm words at 17300–17303. The
            // counters use the 10-register record starting at 1796, which is where the analog
            // input low counters end, and they run to 1955.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(17300, DeviceValueId.OnlineIFStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(17301, DeviceValueId.OnlineIFStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(17302, DeviceValueId.OnlineIFAlarmStatus1_8, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(17303, DeviceValueId.OnlineIFAlarmStatus9_16, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1796, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__PulsesTotal, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1798, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__PulsesToday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1799, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__PulsesYesterday, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1800, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__TotalTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1802, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__TodayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(1804, 16, 10, DeviceValueId.OnlineIF__NUMBER_TAG__YesterdayTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives the ten logical function descriptors.
            return Keep(values, settings);
        }

        /// <summary>
        /// Modbus slave status words (run/pause bit written live) and process values.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineModbusSlaveOp(bool added, bool settings)
        {
            // There are 100 UInt16 status words at 17400–17499, which are ReadWrite, then 100
            // UInt32 process values at 17500 + 100×2 − 1 = 17699. The next free register is 17700,
            // where the alarm history begins.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(17400, 100, 1, DeviceValueId.ModbusSlaveStatus__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(17500, 100, 2, DeviceValueId.ModbusSlaveOperationPV__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives the two Modbus slave ranges.
            return Keep(values, settings);
        }

        /// <summary>
        /// The last 8 alarms.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineAlarmHistory(bool added, bool settings)
        {
            // There are eight status words at 17700–17707. The String20 labels step 10 registers,
            // so 17708 + 8×10 = 17788, where the F32 start times begin. The stop times follow at
            // 17788 + 16 = 17804 and end at 17819.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(17700, 8, 1, DeviceValueId.AlarmListAlarmStatus__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(17708, 8, 10, DeviceValueId.AlarmListAlarmLabel__NUMBER_TAG__, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(17788, 8, 2, DeviceValueId.AlarmListAlarmStart__NUMBER_TAG__, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(17804, 8, 2, DeviceValueId.AlarmListAlarmStop__NUMBER_TAG__, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives the four alarm list ranges.
            return Keep(values, settings);
        }

        /// <summary>
        /// Alarm retention (written live).
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineAlarmRetention(bool added, bool settings)
        {
            // The single writable word is tagged with AlarmRetentionStatus.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.SingleType(17900, DeviceValueId.AlarmRetention, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(AlarmRetentionStatus)),
            };
            // Keep receives the one alarm retention descriptor.
            return Keep(values, settings);
        }

        /// <summary>
        /// Connection status: modem status, service mode, signal strength, IP address.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineConnectionInfo(bool added, bool settings)
        {
            // The modem status at 122 and the service mode at 138 lie outside the 18000 block. The
            // String18 IP address starts at 18003, and the next entry sits at 18012, nine
            // registers later. Every entry is read only. Four of them are tagged with enum types:
            // ModemStatus, TCPServiceMode, ConnectionStatus and InternalModem.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.SingleType(122, DeviceValueId.ModemStatus, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly, typeof(ModemStatus)),
                DVDInit.SingleType(138, DeviceValueId.OnlineServiceMode, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly, typeof(TCPServiceMode)),
                DVDInit.Single(18000, DeviceValueId.OnlineServiceModeTimeout, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.SingleType(18001, DeviceValueId.ConnectionStatus, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly, typeof(ConnectionStatus)),
                DVDInit.Single(18002, DeviceValueId.GSMSignalStrength, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(18003, DeviceValueId.IPAdress, DeviceValueDataType.String18, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.SingleType(18012, DeviceValueId.OnlineInternalModem, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly, typeof(InternalModem)),
            };
            // Keep receives the seven connection descriptors.
            return Keep(values, settings);
        }

        /// <summary>
        /// Status of the 10 state machines.
        /// </summary>
        public static DeviceValueDescription[] AddOnOnlineStatemachine(bool added, bool settings)
        {
            // There is one read-only status word per machine, from 18100 to 18109. The writable
            // program for the same 10 machines is described separately in AddOnStatemachine.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(18100, 10, 1, DeviceValueId.StateMachine__NUMBER_TAG__Status, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives the single state machine status range.
            return Keep(values, settings);
        }

        /// <summary>
        /// State machine program: 10 machines of 100 lines, command and data (as Statemachine.xml).
        /// </summary>
        public static DeviceValueDescription[] AddOnStatemachine(bool added, bool settings)
        {
            // The literals fit together exactly. Lines step 4 registers, and 100 lines × 4 = 400,
            // which is the step between machines, so the machines follow one another with no gap.
            // Ten machines span 40000 to 43999. Within each 4-register line, the UInt32 command
            // takes the first two registers and the UInt32 data, starting 2 later at 40002, takes
            // the last two. Both entries are ReadWrite.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.RangeDouble(40000, 10, 400, 100, 4, DeviceValueId.StateMachine__NUMBER_TAG__Command__NUMBER_TAG1__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeDouble(40002, 10, 400, 100, 4, DeviceValueId.StateMachine__NUMBER_TAG__Data__NUMBER_TAG1__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            // Keep receives the command and data descriptors.
            return Keep(values, settings);
        }

        /// <summary>
        /// I/O module scan result: 16 module codes.
        /// </summary>
        public static DeviceValueDescription[] AddOnIOModule(bool added, bool settings)
        {
            // There is one read-only UInt16 code per module slot, from 18200 to 18215.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(18200, 16, 1, DeviceValueId.IOModule__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            // Keep receives the single I/O module range with the settings flag, and its result is
            // what the caller gets.
            return Keep(values, settings);
        }
    }
}
