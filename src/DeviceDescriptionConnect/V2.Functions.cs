/*
 * Builds the register description tables for the pump control, energy optimizing, interlock, storm
 * flow, rain, logical function, data logger and SmartRun groups. Each public method fills an array
 * of DeviceValueDescription through the DVDInit helpers, and its boolean flags choose which table,
 * or which parts of a table, go into the array. Every method ends by returning whatever Keep makes
 * of that array for the settings flag, so the same filtering applies to each group. The address in
 * each entry is a literal register number. A value wider than one register, or a Range over
 * several items, takes up a run of addresses that ends just before the next entry: F32 and UInt32
 * take 2 registers, String18 takes 9 and String20 takes 10. The revision methods (_V3 and later)
 * each describe their own address block, and none of these blocks overlaps the base tables of its
 * group.
 */
using System.Linq;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    /// <summary>
    /// Function groups: pump controls, energy optimizing, interlock, storm flow, rain, logical functions,
    /// data logger and SmartRun.
    /// </summary>
    public static partial class V2
    {
        /// <summary>
        /// Pump control 1 with 8 pumps: the first table (levels, outputs, monitoring, flow, setpoint
        /// displacement and depth pumping) and, with added, the values of 844003 Rev 7 (in use, alarm reset,
        /// acknowledge and call).
        /// </summary>
        public static DeviceValueDescription[] AddOnPumControl1(bool added, bool settings)
        {
            // Left unassigned on purpose: both branches of the if below assign it, so the
            // compiler's definite-assignment check passes. Unlike the energy optimizing methods,
            // this method therefore has no path that yields an empty table.
            DeviceValueDescription[] values;
            // The flag picks one of two separate tables, and this method never merges them. A
            // caller that needs both the first table and the added values calls once with false
            // and once with true.
            if (!added)
            {
                // Spans 4300 to 4579, with each entry starting right after the registers of the
                // one before it. For example, StartLevel at 4329 covers 8 pumps × 2 registers
                // (F32), so it ends at 4344 and StopLevel begins at 4345. The alarm-bit
                // RangeDouble at 4393 covers 8 × 10 × 1 = 80 registers, which places the next
                // block at 4473. Because the addresses are literals, changing the width of one
                // entry does not move the others; each address must still match the device.
                values = new DeviceValueDescription[]
                {
                    DVDInit.Single(4300, DeviceValueId.PumpControl1PumpsCount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(4301, DeviceValueId.PumpControl1SimultaneousWorkingPumpsCount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(4302, DeviceValueId.PumpControl1AnalogInputNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(4303, DeviceValueId.PumpControl1MonitoringInUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(4304, DeviceValueId.PumpControl1MonitoringNumberOfRetry, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(4305, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__DONumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeType(4313, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__Alternating, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Range(4321, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__Delay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(4329, 8, 2, DeviceValueId.PumpControl1Pump__NUMBER_TAG__StartLevel, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(4345, 8, 2, DeviceValueId.PumpControl1Pump__NUMBER_TAG__StopLevel, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(4361, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitoringOperatingSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(4369, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitoringOperatingSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(4377, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitoringOperatingSignalDelay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(4385, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitoringNumberOfAlarmBits, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeDouble(4393, 8, 10, 10, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitoringAlarmBit__NUMBER_TAG1__SignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeDouble(4473, 8, 10, 10, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitoringAlarmBit__NUMBER_TAG1__SignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(4553, DeviceValueId.PumpControl1FlowInUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(4554, DeviceValueId.PumpControl1FlowVolumeSize, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(4556, DeviceValueId.PumpControl1FlowVolumeUnit, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(VolumeUnit)),
                    DVDInit.SingleType(4557, DeviceValueId.PumpControl1FlowFlowUnit, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(FlowUnit)),
                    DVDInit.Single(4558, DeviceValueId.PumpControl1FlowStartLevelVolume, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(4560, DeviceValueId.PumpControl1FlowStopLevelVolume, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(4562, DeviceValueId.PumpControl1SetpointOffsetInUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(4563, DeviceValueId.PumpControl1SetpointOffset, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(4565, DeviceValueId.PumpControl1SetpointOffsetMaxTime, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(4566, DeviceValueId.PumpControl1SetpointStartStopTimeYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Single(4567, DeviceValueId.PumpControl1SetpointStartTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(4569, DeviceValueId.PumpControl1SetpointStopTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(4571, DeviceValueId.PumpControl1DepthPumpningInUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(4572, DeviceValueId.PumpControl1DepthPumpningPumpNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(4573, DeviceValueId.PumpControl1DepthPumpningDutyCycle, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(4574, DeviceValueId.PumpControl1DepthPumpningTimeInterval, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(4575, DeviceValueId.PumpControl1DepthPumpningDuration, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(4577, DeviceValueId.PumpControl1DepthPumpningTimeOfDayYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Single(4578, DeviceValueId.PumpControl1DepthPumpningTimeOfDay, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                };
            }
            else
            {
                // Spans 4600 to 4640: one in-use switch at 4600, then five blocks of 8 pumps × 1
                // register, which gives 4601 + 5 × 8 = 4641 as the first free address.
                values = new DeviceValueDescription[]
                {
                    DVDInit.SingleType(4600, DeviceValueId.PumpControl1InUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Range(4601, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitoringAlarmDOResetSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(4609, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitoringAlarmDOResetSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(4617, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitoringAlarmKvitteringSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(4625, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitoringAlarmKvitteringSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeType(4633, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__MonitoringAlarmCallNoYes, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                };
            }
            // Whichever of the two tables was built goes through the same Keep call, so the
            // settings flag filters both the first table and the added values in the same way.
            return Keep(values, settings);
        }

        /// <summary>
        /// Pump control 1, values of 844011: motor voltage, pump alarm labels and current measurement.
        /// </summary>
        public static DeviceValueDescription[] AddOnPumControl1_V3(bool added, bool settings)
        {
            // 4700 is an F32 and takes 4700–4701. The 8 alarm labels are String20, at 10 registers
            // each, so they span 4702–4781 and Cos starts at 4782. Cos takes 8 × 2 = 16 registers,
            // which puts the current measurement at 4798, and its AI numbers follow at 4806
            // through 4813.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(4700, DeviceValueId.PumpControl1MotorVoltage, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(4702, 8, 10, DeviceValueId.PumpControl1Pump__NUMBER_TAG__AlarmLabel, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(4782, 8, 2, DeviceValueId.PumpControl1Pump__NUMBER_TAG__Cos, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(4798, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__CurrentMeasurement, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(4806, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__CurrentMeasurementAI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            // This table has no variants, so every call builds the same array, and only the
            // settings flag passed to Keep changes the result.
            return Keep(values, settings);
        }

        /// <summary>
        /// Pump control 1, values of 844011 Rev 6: variable start level and flow correction.
        /// </summary>
        public static DeviceValueDescription[] AddOnPumControl1_V4(bool added, bool settings)
        {
            // Both values are F32 and use two registers each: 4900–4901 for the variable start
            // level and 4902–4903 for the correction factor.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(4900, DeviceValueId.PumpControl1VariableStartLevel, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(4902, DeviceValueId.PumpControl1FlowCorrectionFactor, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            // As in the other single-table revisions, the result depends only on what Keep does
            // with settings.
            return Keep(values, settings);
        }

        /// <summary>
        /// Pump control 1, values of 844015: level input type, precision of the live level and high float run.
        /// </summary>
        public static DeviceValueDescription[] AddOnPumControl1_V5(bool added, bool settings)
        {
            // 5001 is marked ReadOnly, while the rest of this block is ReadWrite. 5003 is an F32
            // covering 5003–5004, which is why the running time sits at 5005. The signal type and
            // the label address carry enum types (SignalTypeOption, CustomDataLabels), which the
            // plain numeric entries here do not.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(5000, DeviceValueId.PumpControl1LevelInputType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(5001, DeviceValueId.OnlinePC1LevelValuePrecision, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.SingleType(5002, DeviceValueId.PumpControl1HighFloatCallOnAlarmInUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                DVDInit.Single(5003, DeviceValueId.PumpControl1HighFloatLevel, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(5005, DeviceValueId.PumpControl1HighFloatRunningTime, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(5006, DeviceValueId.PumpControl1HighFloatSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(SignalTypeOption)),
                DVDInit.Single(5007, DeviceValueId.PumpControl1HighFloatSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(5008, DeviceValueId.PumpControl1HighFloatLabelAddress, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(CustomDataLabels)),
            };
            // The ReadOnly precision entry goes to Keep together with the ReadWrite entries; any
            // split by access direction is left to Keep and the settings flag.
            return Keep(values, settings);
        }

        /// <summary>
        /// Pump control 1, values of 844018: timed pump function.
        /// </summary>
        public static DeviceValueDescription[] AddOnPumControl1_V6(bool added, bool settings)
        {
            // Two blocks of 8 pumps × 1 register each: the function at 5100–5107, typed by
            // PumpControlFunctionTimed, and the function time at 5108–5115.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.RangeType(5100, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__Function, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(PumpControlFunctionTimed)),
                DVDInit.Range(5108, 8, 1, DeviceValueId.PumpControl1Pump__NUMBER_TAG__FunctionTimeSec, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            // Passes the table through Keep in the same way as the other pump control 1 revisions.
            return Keep(values, settings);
        }

        /// <summary>
        /// Pump control 2 (level control) with 8 pumps: the first table and, with added, the control word
        /// values of 844011 (in use, monitoring, alarms, additional functions).
        /// </summary>
        public static DeviceValueDescription[] AddOnPumControl2(bool added, bool settings)
        {
            // As in AddOnPumControl1, both branches assign this variable, so no flag combination
            // leaves the table empty.
            DeviceValueDescription[] values;
            // Chooses between the first pump control 2 table and the added control-word table. The
            // two are never combined here, so getting both takes two calls.
            if (!added)
            {
                // Spans 5200 to 5258. The three single values take 5200–5202, followed by three 8
                // × 1 blocks (5203, 5211, 5219) and two 8 × 2 F32 blocks. StartLevel therefore
                // covers 5227–5242 and StopLevel covers 5243–5258.
                values = new DeviceValueDescription[]
                {
                    DVDInit.Single(5200, DeviceValueId.PumpControl2PumpsCount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(5201, DeviceValueId.PumpControl2SimultaneousWorkingPumpsCount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(5202, DeviceValueId.PumpControl2AnalogInputNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5203, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__DONumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeType(5211, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__Alternating, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Range(5219, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__Delay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5227, 8, 2, DeviceValueId.PumpControl2Pump__NUMBER_TAG__StartLevel, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5243, 8, 2, DeviceValueId.PumpControl2Pump__NUMBER_TAG__StopLevel, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                };
            }
            else
            {
                // Spans 5300 to 5675. It holds much more than the pump control 1 added table:
                // monitoring, alarm reset, acknowledge and call, motor voltage, labels, current,
                // flow, setpoint offset and depth pumping. For pump control 1, these values are
                // spread over its first table and its V3 revision. The labels at 5537 take 8 × 10
                // = 80 registers, so Cos starts at 5617. The depth pumping time of day at 5674 is
                // a UInt32, so it ends at 5675.
                values = new DeviceValueDescription[]
                {
                    DVDInit.SingleType(5300, DeviceValueId.PumpControl2InUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.SingleType(5301, DeviceValueId.PumpControl2MonitoringInUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(5302, DeviceValueId.PumpControl2MonitoringNumberOfRetry, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5303, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitoringOperatingSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5311, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitoringOperatingSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5319, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitoringOperatingSignalDelay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5327, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitoringNumberOfAlarmBits, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeDouble(5335, 8, 10, 10, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitoringAlarmBit__NUMBER_TAG1__SignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeDouble(5415, 8, 10, 10, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitoringAlarmBit__NUMBER_TAG1__SignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5495, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitoringAlarmDOResetSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5503, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitoringAlarmDOResetSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5511, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitoringAlarmKvitteringSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5519, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitoringAlarmKvitteringSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeType(5527, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__MonitoringAlarmCallNoYes, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Single(5535, DeviceValueId.PumpControl2MotorVoltage, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5537, 8, 10, DeviceValueId.PumpControl2Pump__NUMBER_TAG__AlarmLabel, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5617, 8, 2, DeviceValueId.PumpControl2Pump__NUMBER_TAG__Cos, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5633, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__CurrentMeasurement, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(5641, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__CurrentMeasurementAI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(5649, DeviceValueId.PumpControl2FlowInUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(5650, DeviceValueId.PumpControl2FlowVolumeSize, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(5652, DeviceValueId.PumpControl2FlowVolumeUnit, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(VolumeUnit)),
                    DVDInit.SingleType(5653, DeviceValueId.PumpControl2FlowFlowUnit, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(FlowUnit)),
                    DVDInit.Single(5654, DeviceValueId.PumpControl2FlowStartLevelVolume, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(5656, DeviceValueId.PumpControl2FlowStopLevelVolume, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(5658, DeviceValueId.PumpControl2SetpointOffsetInUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(5659, DeviceValueId.PumpControl2SetpointOffset, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(5661, DeviceValueId.PumpControl2SetpointOffsetMaxTime, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(5662, DeviceValueId.PumpControl2SetpointStartStopTimeYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Single(5663, DeviceValueId.PumpControl2SetpointStartTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(5665, DeviceValueId.PumpControl2SetpointStopTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(5667, DeviceValueId.PumpControl2DepthPumpningInUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(5668, DeviceValueId.PumpControl2DepthPumpningPumpNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(5669, DeviceValueId.PumpControl2DepthPumpningDutyCycle, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(5670, DeviceValueId.PumpControl2DepthPumpningTimeInterval, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(5671, DeviceValueId.PumpControl2DepthPumpningDuration, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(5673, DeviceValueId.PumpControl2DepthPumpningTimeOfDayYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Single(5674, DeviceValueId.PumpControl2DepthPumpningTimeOfDay, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                };
            }
            // One Keep call serves both branches, so the settings flag acts the same on the first
            // table and on the added table.
            return Keep(values, settings);
        }

        /// <summary>
        /// Pump control 2, values of 844011 Rev 6: variable start level and flow correction.
        /// </summary>
        public static DeviceValueDescription[] AddOnPumControl2_V3(bool added, bool settings)
        {
            // Two F32 values at 5700–5701 and 5702–5703. This is the same layout as the pump
            // control 1 revision at 4900, moved 800 registers higher.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(5700, DeviceValueId.PumpControl2VariableStartLevel, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(5702, DeviceValueId.PumpControl2FlowCorrectionFactor, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            // The table is fixed, so only the Keep call with settings shapes the result.
            return Keep(values, settings);
        }

        /// <summary>
        /// Pump control 2, values of 844015: level input type, precision of the live level and high float run.
        /// </summary>
        public static DeviceValueDescription[] AddOnPumControl2_V4(bool added, bool settings)
        {
            // Has the same shape as the pump control 1 block at 5000, moved 800 registers higher.
            // 5801 is the only ReadOnly entry, and the F32 high float level at 5803–5804 pushes
            // the running time to 5805.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(5800, DeviceValueId.PumpControl2LevelInputType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(5801, DeviceValueId.OnlinePC2LevelValuePrecision, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.SingleType(5802, DeviceValueId.PumpControl2HighFloatCallOnAlarmInUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                DVDInit.Single(5803, DeviceValueId.PumpControl2HighFloatLevel, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(5805, DeviceValueId.PumpControl2HighFloatRunningTime, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(5806, DeviceValueId.PumpControl2HighFloatSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(SignalTypeOption)),
                DVDInit.Single(5807, DeviceValueId.PumpControl2HighFloatSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(5808, DeviceValueId.PumpControl2HighFloatLabelAddress, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(CustomDataLabels)),
            };
            // The ReadOnly precision value goes to Keep along with the writable settings.
            return Keep(values, settings);
        }

        /// <summary>
        /// Pump control 2, values of 844018: timed pump function.
        /// </summary>
        public static DeviceValueDescription[] AddOnPumControl2_V5(bool added, bool settings)
        {
            // Two 8 × 1 blocks: the timed function at 5900–5907 and its time in seconds at
            // 5908–5915. This mirrors pump control 1 at 5100.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.RangeType(5900, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__Function, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(PumpControlFunctionTimed)),
                DVDInit.Range(5908, 8, 1, DeviceValueId.PumpControl2Pump__NUMBER_TAG__FunctionTimeSec, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            // Keep gets the fixed table together with the caller's settings flag.
            return Keep(values, settings);
        }

        /// <summary>
        /// Energy optimizing pump control with 8 pumps (with the VFD ramp times, read once). Without added: the
        /// first table (inUse gives nothing, that table has no in-use switch); with added: the values of 844003
        /// Rev 7, only the in-use switch when inUse is true and all other values when it is false.
        /// </summary>
        public static DeviceValueDescription[] AddOnEnergyOptimizing(bool added, bool settings, bool inUse)
        {
            // Starts as an empty array, not null. The one combination that no branch below
            // handles, added false with inUse true, therefore still hands an empty array to Keep.
            DeviceValueDescription[] values = new DeviceValueDescription[0];
            // The flags map as follows. False and false give the first table. True and true give
            // the single switch at 6400. True and false give the three values at 6500–6502. False
            // and true give nothing.
            if (!added && !inUse)
            {
                // Spans 6000 to 6330. The String20 alarm labels at 6018 and 6036 take 10 registers
                // each, so 6018 + 10 = 6028 is the next address. The two alarm-indication
                // RangeDouble blocks take 8 × 10 × 1 = 80 registers each (6115 to 6194, then 6195
                // to 6274). The last two ranges are ReadOnly: the ramp values at 6315–6322 and
                // 6323–6330 are the only entries of this table that are not writable.
                values = new DeviceValueDescription[]
                {
                    DVDInit.Single(6000, DeviceValueId.EnergyOptimizingPumpControl1PumpsCount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(6001, DeviceValueId.EnergyOptimizingPumpControl1MonitoringInUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(6002, DeviceValueId.EnergyOptimizingPumpControl1LevelAnalogInput, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6003, DeviceValueId.EnergyOptimizingPumpControl1LevelsStart, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6005, DeviceValueId.EnergyOptimizingPumpControl1LevelsStop, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6007, DeviceValueId.EnergyOptimizingPumpControl1LevelsMinimum, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6009, DeviceValueId.EnergyOptimizingPumpControl1LevelsMaximum, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6011, DeviceValueId.EnergyOptimizingPumpControl1LevelsPreferred, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(6013, DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputConverterType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(VolumeFlowInputConverterType)),
                    DVDInit.Single(6014, DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputAnalogInputNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(6015, DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputAlarmCallInUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Single(6016, DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputAlarmDelay, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6018, DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputAlarmLabel, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6028, DeviceValueId.EnergyOptimizingPumpControl1FlowMinimum, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6030, DeviceValueId.EnergyOptimizingPumpControl1FlowMaximum, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(6032, DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(FrequencyConverterType)),
                    DVDInit.SingleType(6033, DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterAlarmCallInUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Single(6034, DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterAlarmDelay, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6036, DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterAlarmLabel, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6046, DeviceValueId.EnergyOptimizingPumpControl1StartUpHoldTime, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6047, DeviceValueId.EnergyOptimizingPumpControl1WashOutDuration, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6048, DeviceValueId.EnergyOptimizingPumpControl1WashOutTimeOfDay, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(6050, DeviceValueId.EnergyOptimizingPumpControl1DepthPumpningInUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(6051, DeviceValueId.EnergyOptimizingPumpControl1DepthPumpningPumpNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6052, DeviceValueId.EnergyOptimizingPumpControl1DepthPumpningDutyCycle, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6053, DeviceValueId.EnergyOptimizingPumpControl1DepthPumpningTimeInterval, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6054, DeviceValueId.EnergyOptimizingPumpControl1DepthPumpningDuration, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(6056, DeviceValueId.EnergyOptimizingPumpControl1DepthPumpningTimeOfDayYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(6057, DeviceValueId.EnergyOptimizingPumpControl1DepthPumpningTimeOfDay, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6059, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__MinimumFrequency, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6067, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__MaximumFrequency, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6075, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__PreferredFrequency, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6083, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__MonitoringOperatingSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6091, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__MonitoringOperatingSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6099, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__MonitoringOperatingSignalDelay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6107, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__AlarmIndicationSignalCount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeDouble(6115, 8, 10, 10, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__AlarmIndication__NUMBER_TAG1__SignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeDouble(6195, 8, 10, 10, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__AlarmIndication__NUMBER_TAG1__SignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6275, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__StartStopDO, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6283, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__RefFrqAO, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeType(6291, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__MANSWITCHInUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Range(6299, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__MANSWITCHIdNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6307, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__AUTOSWITCHIdNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6315, 8, 1, DeviceValueId.OnlinePEO__NUMBER_TAG__RampeOp, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                    DVDInit.Range(6323, 8, 1, DeviceValueId.OnlinePEO__NUMBER_TAG__RampeDown, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                };
            }
            else if (added && inUse)
            {
                // With inUse set, this branch returns only the switch and none of the added
                // values. A caller that wants both the switch and the values makes one call with
                // inUse true and another with it false.
                values = new DeviceValueDescription[]
                {
                    DVDInit.SingleType(6400, DeviceValueId.EnergyOptimizingPumpControl1InUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                };
            }
            else if (added)
            {
                // This branch is reached only with added true and inUse false, because the branch
                // before it already took the case where both are true. The three values at 6500,
                // 6501 and 6502 are one register each.
                values = new DeviceValueDescription[]
                {
                    DVDInit.SingleType(6500, DeviceValueId.EnergyOptimizingPumpControl1AdaptiveOptimizingInUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(6501, DeviceValueId.EnergyOptimizingPumpControl1AdaptiveOptimizingHoursBetween, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6502, DeviceValueId.EnergyOptimizingPumpControl1HysteresisHz, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                };
            }
            // Every branch, including the empty one, returns through this single Keep call.
            return Keep(values, settings);
        }

        /// <summary>
        /// Energy optimizing, values of 844003 Rev 12: monitoring retries and pump alarm reset, acknowledge and
        /// call. No in-use switch was added, so inUse gives nothing.
        /// </summary>
        public static DeviceValueDescription[] AddOnEnergyOptimizing_V3(bool added, bool settings, bool inUse)
        {
            // Empty by default. With inUse true, the if below is skipped and an empty array goes
            // to Keep.
            DeviceValueDescription[] values = new DeviceValueDescription[0];
            // Only inUse decides whether the block is built; a call with inUse false gives the
            // whole block.
            if (!inUse)
            {
                // Spans 6600 to 6640: a single retries value at 6600, then five 8 × 1 blocks
                // starting at 6601 and stepping by 8 up to 6633.
                values = new DeviceValueDescription[]
                {
                    DVDInit.Single(6600, DeviceValueId.EnergyOptimizingPumpControl1MonitoringRetries, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6601, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__AlarmDOResetSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6609, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__AlarmDOResetSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6617, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__AlarmKvitteringSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(6625, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__AlarmKvitteringSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeType(6633, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__AlarmCallNoYes, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                };
            }
            // Either the block or the empty array goes through Keep with the caller's settings
            // flag.
            return Keep(values, settings);
        }

        /// <summary>
        /// Energy optimizing, values of 844011 Rev 6: pump alarm labels. No in-use switch was added, so inUse
        /// gives nothing.
        /// </summary>
        public static DeviceValueDescription[] AddOnEnergyOptimizing_V4(bool added, bool settings, bool inUse)
        {
            // Starts empty, so a call with inUse true yields no entries at all.
            DeviceValueDescription[] values = new DeviceValueDescription[0];
            // Only inUse chooses between the empty result and the label block.
            if (!inUse)
            {
                // A single Range that stands for 8 labels of 10 registers each, covering 6700 to
                // 6779.
                values = new DeviceValueDescription[]
                {
                    DVDInit.Range(6700, 8, 10, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__AlarmLabel, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                };
            }
            // Passes the array, empty or not, through Keep.
            return Keep(values, settings);
        }

        /// <summary>
        /// Energy optimizing, values of 844014 Rev 3: level input, simultaneous pumps, reference unit, power
        /// input, precision of the live level and flow, depth pumping stop criteria. No in-use switch was
        /// added, so inUse gives nothing.
        /// </summary>
        public static DeviceValueDescription[] AddOnEnergyOptimizing_V5(bool added, bool settings, bool inUse)
        {
            // Empty unless inUse is false, in the same way as the other revision blocks of this
            // group.
            DeviceValueDescription[] values = new DeviceValueDescription[0];
            // The whole block depends on inUse alone.
            if (!inUse)
            {
                // Spans 6800 to 6816. The power AI numbers take 8 × 1 registers at 6803–6810.
                // After them come two ReadOnly precision values at 6811 and 6812, and then four
                // one-register change thresholds for depth pumping.
                values = new DeviceValueDescription[]
                {
                    DVDInit.Single(6800, DeviceValueId.EnergyOptimizingLevelInputType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6801, DeviceValueId.EnergyOptimizingSimultaneousWorkingPumpsCount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(6802, DeviceValueId.EnergyOptimizingPumpControlReferenceUnit, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(ReferenceUnit)),
                    DVDInit.Range(6803, 8, 1, DeviceValueId.EnergyOptimizingPumpControl1Pump__NUMBER_TAG__PowerAI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6811, DeviceValueId.OnlinePEOLevelValuePrecision, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                    DVDInit.Single(6812, DeviceValueId.OnlinePEOFlowValuePrecision, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                    DVDInit.Single(6813, DeviceValueId.EnergyOptimizingPumpControlDepthPumpningCurrentChange, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6814, DeviceValueId.EnergyOptimizingPumpControlDepthPumpningFlowChange, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6815, DeviceValueId.EnergyOptimizingPumpControlDepthPumpningPowerChange, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6816, DeviceValueId.EnergyOptimizingPumpControlDepthPumpningSpeedChange, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                };
            }
            // Both the ReadOnly and the ReadWrite entries of the block reach Keep together.
            return Keep(values, settings);
        }

        /// <summary>
        /// Energy optimizing, values of 844015: high float run. No in-use switch was added, so inUse gives
        /// nothing.
        /// </summary>
        public static DeviceValueDescription[] AddOnEnergyOptimizing_V6(bool added, bool settings, bool inUse)
        {
            // Empty by default, so inUse true returns an empty array through Keep.
            DeviceValueDescription[] values = new DeviceValueDescription[0];
            // Only a call with inUse false builds the high float block.
            if (!inUse)
            {
                // Spans 6900 to 6906. The level at 6901 is an F32 covering 6901–6902, so the
                // running time sits at 6903. The layout matches the high float blocks of the two
                // pump controls, minus their level input and precision values.
                values = new DeviceValueDescription[]
                {
                    DVDInit.SingleType(6900, DeviceValueId.EnergyOptimizingPumpControl1HighFloatCallOnAlarmInUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                    DVDInit.Single(6901, DeviceValueId.EnergyOptimizingPumpControl1HighFloatLevel, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(6903, DeviceValueId.EnergyOptimizingPumpControl1HighFloatRunningTime, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(6904, DeviceValueId.EnergyOptimizingPumpControl1HighFloatSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(SignalTypeOption)),
                    DVDInit.Single(6905, DeviceValueId.EnergyOptimizingPumpControl1HighFloatSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(6906, DeviceValueId.EnergyOptimizingPumpControl1HighFloatLabelAddress, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(CustomDataLabels)),
                };
            }
            // The single Keep call handles both the empty case and the full block.
            return Keep(values, settings);
        }

        /// <summary>
        /// Interlock: transmitter, receiver and the 9 interlocks.
        /// </summary>
        public static DeviceValueDescription[] AddOnInterLock(bool added, bool settings)
        {
            // Each per-interlock block covers 9 items. The one-register blocks step by 9, for
            // example 7003 to 7012. The phone numbers are String18 at 9 registers each, so 9 × 9 =
            // 81 registers run from 7021 to 7101, and the call interval starts at 7102. The last
            // block ends at 7182.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.SingleType(7000, DeviceValueId.InterLockTranmitterYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                DVDInit.SingleType(7001, DeviceValueId.InterLockReceiverYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                DVDInit.Single(7002, DeviceValueId.InterLockTimeOutOfSession, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(7003, 9, 1, DeviceValueId.InterLock__NUMBER_TAG__LocalOrRemote, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(LocalRemote)),
                DVDInit.RangeType(7012, 9, 1, DeviceValueId.InterLock__NUMBER_TAG__DialUpNetwork, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(CallType)),
                DVDInit.Range(7021, 9, 9, DeviceValueId.InterLock__NUMBER_TAG__PhoneNumber, DeviceValueDataType.String18, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7102, 9, 1, DeviceValueId.InterLock__NUMBER_TAG__CallInterval, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7111, 9, 1, DeviceValueId.InterLock__NUMBER_TAG__LocalConnectID, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7120, 9, 1, DeviceValueId.InterLock__NUMBER_TAG__ExternalConnectID, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7129, 9, 1, DeviceValueId.InterLock__NUMBER_TAG__StartSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7138, 9, 1, DeviceValueId.InterLock__NUMBER_TAG__StartSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7147, 9, 1, DeviceValueId.InterLock__NUMBER_TAG__StopSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7156, 9, 1, DeviceValueId.InterLock__NUMBER_TAG__StopSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7165, 9, 1, DeviceValueId.InterLock__NUMBER_TAG__RecieverOutputSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7174, 9, 1, DeviceValueId.InterLock__NUMBER_TAG__RecieverOutputSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            // This table has no variants, so the settings flag passed to Keep is the only thing
            // that changes the result.
            return Keep(values, settings);
        }

        /// <summary>
        /// Storm flow calculation with 10 level/flow points.
        /// </summary>
        public static DeviceValueDescription[] AddOnStormFlow(bool added, bool settings)
        {
            // The seven single values take 7200–7206. The 10 levels are F32 and span 7207–7226,
            // and the 10 flows span 7227–7246. StormFlowNoOfQPoints sits at 7206, just before the
            // points, and both point blocks always cover all 10 slots.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.SingleType(7200, DeviceValueId.StormFlowInUseYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                DVDInit.Single(7201, DeviceValueId.StormFlowLevelSignalNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(7202, DeviceValueId.StormFlowZeroSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(7203, DeviceValueId.StormFlowZeroSignalNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(7204, DeviceValueId.StormFlowUnit, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(FlowUnit)),
                DVDInit.SingleType(7205, DeviceValueId.StormFlowVolumeUnit, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(VolumeUnit)),
                DVDInit.Single(7206, DeviceValueId.StormFlowNoOfQPoints, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7207, 10, 2, DeviceValueId.StormFlowLevel__NUMBER_TAG__, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7227, 10, 2, DeviceValueId.StormFlowFlow__NUMBER_TAG__, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            // Keep gets the whole table, with all 10 points.
            return Keep(values, settings);
        }

        /// <summary>
        /// Rain intensity.
        /// </summary>
        public static DeviceValueDescription[] AddOnRainIntensity(bool added, bool settings)
        {
            // The scale factor at 7302 and the setpoint at 7305 are F32 and take two registers
            // each, which leaves 7304 and 7307 for the values between them. The label at 7310 is a
            // String20 over 10 registers, so the three switches start at 7320 and take 7320–7322.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.SingleType(7300, DeviceValueId.RainIntensityInUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                DVDInit.Single(7301, DeviceValueId.RainIntensitySignalnr, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(7302, DeviceValueId.RainIntensityScaleFactor, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(7304, DeviceValueId.RainIntensityInterval, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(7305, DeviceValueId.RainIntensitySetPoint, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(7307, DeviceValueId.RainIntensityEvenTimeout, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(7308, DeviceValueId.RainIntensityAlarm, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                DVDInit.SingleType(7309, DeviceValueId.RainIntensityAlarmCall, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                DVDInit.Single(7310, DeviceValueId.RainIntensityLabel, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(7320, 3, 1, DeviceValueId.RainIntensityAcivatePC__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
            };
            // Returns the fixed table as filtered by Keep.
            return Keep(values, settings);
        }

        /// <summary>
        /// The 16 logical functions (IF).
        /// </summary>
        public static DeviceValueDescription[] AddOnLogicalFunction(bool added, bool settings)
        {
            // The 16 labels take 16 × 10 = 160 registers (7400–7559). The operand RangeDoubles
            // take 16 × 2 × 1 = 32 registers each, from 7576 and from 7608. Start and stop times
            // are UInt32, at 16 × 2 = 32 registers each, so the table ends at 7799.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(7400, 16, 10, DeviceValueId.LogicalExpression__NUMBER_TAG__Label, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(7560, 16, 1, DeviceValueId.LogicalExpression__NUMBER_TAG__OperatorType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(LogicalFunctionOperationTypes)),
                DVDInit.RangeDouble(7576, 16, 2, 2, 1, DeviceValueId.LogicalExpression__NUMBER_TAG__Operand__NUMBER_TAG1__SignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeDouble(7608, 16, 2, 2, 1, DeviceValueId.LogicalExpression__NUMBER_TAG__Operand__NUMBER_TAG1__Number, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7640, 16, 1, DeviceValueId.LogicalExpression__NUMBER_TAG__OutputSignalType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7656, 16, 1, DeviceValueId.LogicalExpression__NUMBER_TAG__OutputSignalNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7672, 16, 1, DeviceValueId.LogicalExpression__NUMBER_TAG__Delay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(7688, 16, 1, DeviceValueId.LogicalExpression__NUMBER_TAG__AlarmCallOnOff, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                DVDInit.Range(7704, 16, 1, DeviceValueId.LogicalExpression__NUMBER_TAG__PresetCounterValue, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7720, 16, 1, DeviceValueId.LogicalExpression__NUMBER_TAG__PresetCounterClosedTime, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7736, 16, 2, DeviceValueId.LogicalExpression__NUMBER_TAG__StartTimeHHMM, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(7768, 16, 2, DeviceValueId.LogicalExpression__NUMBER_TAG__StopTimeHHMM, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            // All 16 functions go into one array, and Keep with settings decides what is returned.
            return Keep(values, settings);
        }

        /// <summary>
        /// Data logger: the standard log switch, and with extended the extended log interval.
        /// </summary>
        public static DeviceValueDescription[] AddOnDataLogger(bool added, bool settings, bool extended)
        {
            // This group's addresses lie at 63215 and up, far above the 4300–8116 range that the
            // other groups here use.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.SingleType(63215, DeviceValueId.DataLogStdAverageOnOff, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
            };
            // Without extended, the result has only the standard log switch.
            if (extended)
            {
                // Concat followed by ToArray builds a new array, with the standard switch first
                // and the interval at 63216 after it. The original one-element array is not
                // changed in place.
                values = values.Concat(new DeviceValueDescription[]
                {
                    DVDInit.Single(63216, DeviceValueId.DataLogExtLogInterval, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                }).ToArray();
            }
            // Keep gets either the one-element or the two-element array.
            return Keep(values, settings);
        }

        /// <summary>
        /// SmartRun VFD pumps (3): inUse gives the in-use switch, vfd the VFD settings (number, sensor scaling,
        /// start and stop levels, alarm calls and labels), operation the operation values AddOnOnlineSmartRun
        /// also gives.
        /// </summary>
        public static DeviceValueDescription[] AddOnSmartRun(bool added, bool settings, bool inUse, bool vfd, bool operation)
        {
            // Starts empty, so each flag below adds its part independently of the others. With all
            // three flags false, an empty array goes to Keep.
            DeviceValueDescription[] values = new DeviceValueDescription[0];
            // The in-use switch is added only when inUse is set.
            if (inUse)
            {
                // The switch is typed by EnergyOptTypeAvaliable, not by the YesNo used for most
                // other in-use switches in this file.
                values = values.Concat(new DeviceValueDescription[]
                {
                    DVDInit.SingleType(7800, DeviceValueId.SmartRunVFDInUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(EnergyOptTypeAvaliable)),
                }).ToArray();
            }
            // The VFD settings are added only when vfd is set. They follow the switch if inUse was
            // set too.
            if (vfd)
            {
                // Adds 16 entries for 3 VFDs. The F32 ranges take 3 × 2 = 6 registers each (7901,
                // 7907, 7913). The six call switches take 3 registers each, from 7919 to 7936. The
                // six label ranges take 3 × 10 = 30 registers each, from 7937 up to 8116.
                values = values.Concat(new DeviceValueDescription[]
                {
                    DVDInit.Single(7900, DeviceValueId.SmartRunVFDAmount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(7901, 3, 2, DeviceValueId.SmartRun__NUMBER_TAG__SensorScalingMaximum, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(7907, 3, 2, DeviceValueId.SmartRun__NUMBER_TAG__StartLevel, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(7913, 3, 2, DeviceValueId.SmartRun__NUMBER_TAG__StopLevel, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.RangeType(7919, 3, 1, DeviceValueId.SmartRunCallOnPumpFail__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.RangeType(7922, 3, 1, DeviceValueId.SmartRunCallOnLeak__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.RangeType(7925, 3, 1, DeviceValueId.SmartRunCallOnHighTemp__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.RangeType(7928, 3, 1, DeviceValueId.SmartRunCallOnHighLevel__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.RangeType(7931, 3, 1, DeviceValueId.SmartRunCallOnSensorError__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.RangeType(7934, 3, 1, DeviceValueId.SmartRunCallOnCommError__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Range(7937, 3, 10, DeviceValueId.SmartRunPumpFailLabel__NUMBER_TAG__, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(7967, 3, 10, DeviceValueId.SmartRunPumpLeakLabel__NUMBER_TAG__, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(7997, 3, 10, DeviceValueId.SmartRunPumpHighTempLabel__NUMBER_TAG__, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(8027, 3, 10, DeviceValueId.SmartRunHighLevelLabel__NUMBER_TAG__, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(8057, 3, 10, DeviceValueId.SmartRunSensorErrorLabel__NUMBER_TAG__, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(8087, 3, 10, DeviceValueId.SmartRunCommErrorLabel__NUMBER_TAG__, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                }).ToArray();
            }
            // The operation values are added last, so they follow whatever the inUse and vfd flags
            // have already added.
            if (operation)
            {
                // AddOnOnlineSmartRun gets this call's added flag and a fixed true as its second
                // argument, whatever settings this call was given. Its entries are then filtered
                // again by the Keep call below, together with the rest.
                values = values.Concat(AddOnOnlineSmartRun(added, true)).ToArray();
            }
            // The order inUse, vfd, operation is kept. For example, inUse and vfd set with
            // operation clear give 1 + 16 = 17 entries to Keep, with the switch first.
            return Keep(values, settings);
        }
    }
}
