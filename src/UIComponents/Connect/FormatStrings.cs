/*
 * Holds compile-time string constants that name per-item settings and readings, such as inputs,
 * outputs, pump controls, alarms, logical expressions and online counters. Most values are
 * composite format strings: callers fill the numbered placeholders with an index, for example
 * through string.Format, to build one name per channel or pump. With 3, "AnalogInput{0}Label"
 * becomes "AnalogInput3Label". The class holds no state and has no methods, so nothing depends on
 * call order. Each constant's value, not its member name, decides the text produced. A value with
 * {1} or {2} needs two or three arguments.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Static, so it is never instantiated and only groups constants. Internal, so only its own
    /// assembly (and any friend assemblies) can refer to it. A literal brace added to any value
    /// must be doubled as {{ or }} when the value is passed to string.Format, or formatting throws
    /// a FormatException.
    /// </summary>
    internal static class FormatStrings
    {
        /// <summary>
        /// Analog input names put the input index between the fixed prefix and the setting suffix.
        /// For example, index 12 gives "AnalogInput12Label". An int index is written as plain
        /// digits with no group separators, so 1000 gives "AnalogInput1000Label".
        /// </summary>
        public const string AnalogInputLabel = "AnalogInput{0}Label";
        public const string AnalogInputUnitType = "AnalogInput{0}UnitType";
        public const string AnalogInputUnit = "AnalogInput{0}Unit";
        public const string AnalogInputNumberFormat = "AnalogInput{0}NumberFormat";
        /// <summary>
        /// The digits in "4mA" and "20mA" come after the word Scaling, so they never run into the
        /// index. Index 2 gives "AnalogInput2Scaling4mA" and "AnalogInput2Scaling20mA", which stay
        /// distinct from each other and from every other input's names.
        /// </summary>
        public const string AnalogInputScaling4mA = "AnalogInput{0}Scaling4mA";
        public const string AnalogInputScaling20mA = "AnalogInput{0}Scaling20mA";
        public const string AnalogInputAverage = "AnalogInput{0}Average";
        /// <summary>
        /// The high-alarm names run from here to the HighAlarmDelay entry. The low-alarm block
        /// below repeats the same five suffixes with Low in place of High, so both alarms of one
        /// input share the same single index.
        /// </summary>
        public const string AnalogInputHighAlarmOnOff = "AnalogInput{0}HighAlarmOnOff";
        public const string AnalogInputHighAlarmLabel = "AnalogInput{0}HighAlarmLabel";
        public const string AnalogInputHighAlarmValue = "AnalogInput{0}HighAlarmValue";
        public const string AnalogInputHighAlarmCallOnOff = "AnalogInput{0}HighAlarmCallOnOff";
        public const string AnalogInputHighAlarmDelay = "AnalogInput{0}HighAlarmDelay";
        public const string AnalogInputLowAlarmOnOff = "AnalogInput{0}LowAlarmOnOff";
        public const string AnalogInputLowAlarmLabel = "AnalogInput{0}LowAlarmLabel";
        public const string AnalogInputLowAlarmValue = "AnalogInput{0}LowAlarmValue";
        public const string AnalogInputLowAlarmCallOnOff = "AnalogInput{0}LowAlarmCallOnOff";
        public const string AnalogInputLowAlarmDelay = "AnalogInput{0}LowAlarmDelay";
        /// <summary>
        /// The low and high limit names close the analog input block. Index 5 yields
        /// "AnalogInput5LowLimit" and "AnalogInput5HighLimit".
        /// </summary>
        public const string AnalogInputLowLimit = "AnalogInput{0}LowLimit";
        public const string AnalogInputHighLimit = "AnalogInput{0}HighLimit";
        /// <summary>
        /// Analog output names use the AnalogOutput prefix with the same index-then-suffix layout
        /// as the inputs. Ramp time takes the place of the alarm settings. Index 1 gives
        /// "AnalogOutput1RampTime".
        /// </summary>
        public const string AnalogOutputUnitType = "AnalogOutput{0}UnitType";
        public const string AnalogOutputUnit = "AnalogOutput{0}Unit";
        public const string AnalogOutputLabel = "AnalogOutput{0}Label";
        public const string AnalogOutputNumberFormat = "AnalogOutput{0}NumberFormat";
        public const string AnalogOutputScaling4mA = "AnalogOutput{0}Scaling4mA";
        public const string AnalogOutputScaling20mA = "AnalogOutput{0}Scaling20mA";
        public const string AnalogOutputRampTime = "AnalogOutput{0}RampTime";
        public const string AnalogOutputLowLimit = "AnalogOutput{0}LowLimit";
        public const string AnalogOutputHighLimit = "AnalogOutput{0}HighLimit";
        /// <summary>
        /// This value contains spaces, unlike the neighbouring names. Index 2 yields "Digital
        /// Output 2", which differs from the name-style text "DigitalOutput2Label" built by the
        /// next constant.
        /// </summary>
        public const string DigitalOutputHeaderTitle = "Digital Output {0}";
        public const string DigitalOutputLabel = "DigitalOutput{0}Label";
        /// <summary>
        /// The underscores are part of the produced text. Index 4 yields "DigitalOutput4_NO_NC",
        /// with the underscore after the index kept as is.
        /// </summary>
        public const string DigitalOutput_NO_NC = "DigitalOutput{0}_NO_NC";
        public const string DigitalOutputFunction = "DigitalOutput{0}Function";
        public const string DigitalOutputCloseTime = "DigitalOutput{0}CloseTime";
        public const string DigitalOutputDelay = "DigitalOutput{0}Delay";
        /// <summary>
        /// Digital input names follow the same single-index layout as digital outputs. Index 7
        /// gives "DigitalInput7Delay" and "DigitalInput7_NO_NC".
        /// </summary>
        public const string DigitalInputLabel = "DigitalInput{0}Label";
        public const string DigitalInputDelay = "DigitalInput{0}Delay";
        public const string DigitalInput_NO_NC = "DigitalInput{0}_NO_NC";
        public const string DigitalInputCallIfAlarm = "DigitalInput{0}CallIfAlarm";
            /// <summary>
            /// Pump control names from here take one index, the control number. Index 1 gives
            /// "PumpControl1PumpsCount". Per-pump names further down take a second index for the
            /// pump.
            /// </summary>
            public const string PumpControlInUseYesNo = "PumpControl{0}InUseYesNo";
        public const string PumpControlExtraFunctions = "PumpControl{0}ExtraFunctions";
        public const string PumpControlPumpsCount = "PumpControl{0}PumpsCount";
        public const string PumpControlSimultaneousWorkingPumpsCount = "PumpControl{0}SimultaneousWorkingPumpsCount";
        public const string PumpControlAnalogInputNumber = "PumpControl{0}AnalogInputNumber";
        public const string PumpControlVariableStartLevel = "PumpControl{0}VariableStartLevel";
        public const string PumpControlLevelInputType = "PumpControl{0}LevelInputType";
        /// <summary>
        /// The flow settings share the "PumpControl{n}Flow" start. The flow-unit entry therefore
        /// repeats the word, so index 2 yields "PumpControl2FlowFlowUnit".
        /// </summary>
        public const string PumpControlFlowInUseYesNo = "PumpControl{0}FlowInUseYesNo";
        public const string PumpControlFlowVolumeUnit = "PumpControl{0}FlowVolumeUnit";
        public const string PumpControlFlowVolumeSize = "PumpControl{0}FlowVolumeSize";
        public const string PumpControlFlowStartLevelVolume = "PumpControl{0}FlowStartLevelVolume";
        public const string PumpControlFlowStopLevelVolume = "PumpControl{0}FlowStopLevelVolume";
        public const string PumpControlFlowFlowUnit = "PumpControl{0}FlowFlowUnit";
        public const string PumpControlFlowCorrectionFactor = "PumpControl{0}FlowCorrectionFactor";
        /// <summary>
        /// The text produced here says SetpointOffset, not the wording of the member name. Index 1
        /// gives "PumpControl1SetpointOffsetInUseYesNo". Code that searches for the produced text
        /// must use the value as written.
        /// </summary>
        public const string PumpControlSetpointDisplacemenIsUseYesNo = "PumpControl{0}SetpointOffsetInUseYesNo";
        public const string PumpControlSetpointDisplacementOffset = "PumpControl{0}SetpointOffset";
        /// <summary>
        /// This value ends in SetpointOffsetMaxTime, so index 3 yields
        /// "PumpControl3SetpointOffsetMaxTime", not a name containing Displacement or Duration.
        /// </summary>
        public const string PumpControlSetpointDisplacementTimeDuration = "PumpControl{0}SetpointOffsetMaxTime";
        /// <summary>
        /// This value uses the words StartStopTimeYesNo. Index 1 therefore gives
        /// "PumpControl1SetpointStartStopTimeYesNo", whatever the member name suggests.
        /// </summary>
        public const string PumpControlSetpointDisplacementTimeOperated = "PumpControl{0}SetpointStartStopTimeYesNo";
        public const string PumpControlSetpointDisplacementStartTime = "PumpControl{0}SetpointStartTime";
        public const string PumpControlSetpointDisplacementStopTime = "PumpControl{0}SetpointStopTime";
        /// <summary>
        /// The DepthPumpning suffixes here are spelled exactly as written and match the
        /// energy-optimizing block further down. Only the prefix separates
        /// "PumpControl1DepthPumpningDuration" from
        /// "EnergyOptimizingPumpControl1DepthPumpningDuration".
        /// </summary>
        public const string PumpControlDepthPumpningInUseYesNo = "PumpControl{0}DepthPumpningInUseYesNo";
        public const string PumpControlDepthPumpningPumpNumber = "PumpControl{0}DepthPumpningPumpNumber";
        public const string PumpControlDepthPumpningDutyCycle = "PumpControl{0}DepthPumpningDutyCycle";
        public const string PumpControlDepthPumpningTimeInterval = "PumpControl{0}DepthPumpningTimeInterval";
        public const string PumpControlDepthPumpningTimeOfDayYesNo = "PumpControl{0}DepthPumpningTimeOfDayYesNo";
        public const string PumpControlDepthPumpningTimeOfDay = "PumpControl{0}DepthPumpningTimeOfDay";
        public const string PumpControlDepthPumpningDuration = "PumpControl{0}DepthPumpningDuration";

        /// <summary>
        /// Energy-optimizing pump control names take the control number as their only index. Index
        /// 1 gives "EnergyOptimizingPumpControl1InUse". The constants from this line to the
        /// FlowMinimum entry need just one argument.
        /// </summary>
        public const string EnergyOptimizingPumpControl_X_InUse = "EnergyOptimizingPumpControl{0}InUse";
        public const string EnergyOptimizingPumpControl_X_PumpsCount = "EnergyOptimizingPumpControl{0}PumpsCount";
        public const string EnergyOptimizingPumpControl_X_LevelAnalogInput = "EnergyOptimizingPumpControl{0}LevelAnalogInput";
        public const string EnergyOptimizingPumpControl_X_MonitoringInUse = "EnergyOptimizingPumpControl{0}MonitoringInUse";
        public const string EnergyOptimizingPumpControl_X_MonitoringRetries = "EnergyOptimizingPumpControl{0}MonitoringRetries";
        /// <summary>
        /// The five Levels names share one prefix and differ only in the last word. Index 2 gives
        /// "EnergyOptimizingPumpControl2LevelsStart" through
        /// "EnergyOptimizingPumpControl2LevelsMinimum".
        /// </summary>
        public const string EnergyOptimizingPumpControl_X_LevelsStart = "EnergyOptimizingPumpControl{0}LevelsStart";
        public const string EnergyOptimizingPumpControl_X_LevelsStop = "EnergyOptimizingPumpControl{0}LevelsStop";
        public const string EnergyOptimizingPumpControl_X_LevelsPreferred = "EnergyOptimizingPumpControl{0}LevelsPreferred";
        public const string EnergyOptimizingPumpControl_X_LevelsMaximum = "EnergyOptimizingPumpControl{0}LevelsMaximum";
        public const string EnergyOptimizingPumpControl_X_LevelsMinimum = "EnergyOptimizingPumpControl{0}LevelsMinimum";
        /// <summary>
        /// The frequency converter and volume flow alarm settings are two parallel sets, each with
        /// a type, delay, call-in-use flag and label. The volume flow set adds an analog input
        /// number.
        /// </summary>
        public const string EnergyOptimizingPumpControl_X_FrequencyConverterType = "EnergyOptimizingPumpControl{0}FrequencyConverterType";
        public const string EnergyOptimizingPumpControl_X_FrequencyConverterAlarmDelay = "EnergyOptimizingPumpControl{0}FrequencyConverterAlarmDelay";
        public const string EnergyOptimizingPumpControl_X_FrequencyConverterAlarmCallInUse = "EnergyOptimizingPumpControl{0}FrequencyConverterAlarmCallInUse";
        public const string EnergyOptimizingPumpControl_X_FrequencyConverterAlarmLabel = "EnergyOptimizingPumpControl{0}FrequencyConverterAlarmLabel";
        public const string EnergyOptimizingPumpControl_X_VolumeFlowInputConverterType = "EnergyOptimizingPumpControl{0}VolumeFlowInputConverterType";
        public const string EnergyOptimizingPumpControl_X_VolumeFlowInputAnalogInputNumber = "EnergyOptimizingPumpControl{0}VolumeFlowInputAnalogInputNumber";
        public const string EnergyOptimizingPumpControl_X_VolumeFlowInputAlarmDelay = "EnergyOptimizingPumpControl{0}VolumeFlowInputAlarmDelay";
        public const string EnergyOptimizingPumpControl_X_VolumeFlowInputAlarmCallInUse = "EnergyOptimizingPumpControl{0}VolumeFlowInputAlarmCallInUse";
        public const string EnergyOptimizingPumpControl_X_VolumeFlowInputAlarmLabel = "EnergyOptimizingPumpControl{0}VolumeFlowInputAlarmLabel";
        public const string EnergyOptimizingPumpControl_X_AdaptiveOptimizingInUse = "EnergyOptimizingPumpControl{0}AdaptiveOptimizingInUse";
        public const string EnergyOptimizingPumpControl_X_AdaptiveOptimizingHoursBetween = "EnergyOptimizingPumpControl{0}AdaptiveOptimizingHoursBetween";
        public const string EnergyOptimizingPumpControl_X_HysteresisHz = "EnergyOptimizingPumpControl{0}HysteresisHz";
        public const string EnergyOptimizingPumpControl_X_WashOutTimeOfDay = "EnergyOptimizingPumpControl{0}WashOutTimeOfDay";
        public const string EnergyOptimizingPumpControl_X_WashOutDuration = "EnergyOptimizingPumpControl{0}WashOutDuration";
        public const string EnergyOptimizingPumpControl_X_StartUpHoldTime = "EnergyOptimizingPumpControl{0}StartUpHoldTime";
        public const string EnergyOptimizingPumpControl_X_FlowMaximum = "EnergyOptimizingPumpControl{0}FlowMaximum";
        public const string EnergyOptimizingPumpControl_X_FlowMinimum = "EnergyOptimizingPumpControl{0}FlowMinimum";
        /// <summary>
        /// The entries named with X and Y take two arguments: {0} is the control number and {1} the
        /// pump number. Arguments (1, 2) give
        /// "EnergyOptimizingPumpControl1Pump2MonitoringOperatingSignalType". Passing one argument
        /// to these throws a FormatException for the missing {1}.
        /// </summary>
        public const string EnergyOptimizingPumpControl_X_Pump_Y_MonitoringOperatingSignalType = "EnergyOptimizingPumpControl{0}Pump{1}MonitoringOperatingSignalType";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_MonitoringOperatingSignalNumber = "EnergyOptimizingPumpControl{0}Pump{1}MonitoringOperatingSignalNumber";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_MonitoringOperatingSignalDelay = "EnergyOptimizingPumpControl{0}Pump{1}MonitoringOperatingSignalDelay";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_PreferredFrequency = "EnergyOptimizingPumpControl{0}Pump{1}PreferredFrequency";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_MinimumFrequency = "EnergyOptimizingPumpControl{0}Pump{1}MinimumFrequency";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_MaximumFrequency = "EnergyOptimizingPumpControl{0}Pump{1}MaximumFrequency";
        /// <summary>
        /// The control number is fixed as 1 in the text, and the only placeholder is the pump.
        /// Index 3 gives "EnergyOptimizingPumpControl1Pump3PowerAI". If two arguments are passed,
        /// as with the neighbouring constants, the first fills the pump slot and the second is
        /// ignored. So (2, 3) yields "EnergyOptimizingPumpControl1Pump2PowerAI".
        /// </summary>
        public const string EnergyOptimizingPumpControl1PumpPowerAI = "EnergyOptimizingPumpControl1Pump{0}PowerAI";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_StartStopDO = "EnergyOptimizingPumpControl{0}Pump{1}StartStopDO";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_RefFrqAO = "EnergyOptimizingPumpControl{0}Pump{1}RefFrqAO";
        /// <summary>
        /// The MANSWITCH and AUTOSWITCH parts are in capitals and must be matched that way.
        /// Arguments (1, 1) give "EnergyOptimizingPumpControl1Pump1MANSWITCHIdNumber".
        /// </summary>
        public const string EnergyOptimizingPumpControl_X_Pump_Y_MANSWITCHInUse = "EnergyOptimizingPumpControl{0}Pump{1}MANSWITCHInUse";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_MANSWITCHIdNumber = "EnergyOptimizingPumpControl{0}Pump{1}MANSWITCHIdNumber";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_AUTOSWITCHIdNumber = "EnergyOptimizingPumpControl{0}Pump{1}AUTOSWITCHIdNumber";
        /// <summary>
        /// Like the PowerAI entry above, this value has the control fixed at 1 and only the pump as
        /// a placeholder. Pump 2 gives "EnergyOptimizingPumpControl1Pump2AIPowerMeasuring".
        /// </summary>
        public const string EnergyOptimizingPumpControl1PumpAIPowerMeasuring = "EnergyOptimizingPumpControl1Pump{0}AIPowerMeasuring";
        /// <summary>
        /// This per-pump count name is followed by a three-index pair, where {2} picks one alarm
        /// indication slot of that pump.
        /// </summary>
        public const string EnergyOptimizingPumpControl_X_Pump_Y_AlarmIndicationSignalCount = "EnergyOptimizingPumpControl{0}Pump{1}AlarmIndicationSignalCount";
        /// <summary>
        /// This takes three arguments: control, pump and indication slot. Arguments (1, 2, 3) give
        /// "EnergyOptimizingPumpControl1Pump2AlarmIndication3SignalType". Supplying only two throws
        /// a FormatException for {2}.
        /// </summary>
        public const string EnergyOptimizingPumpControl_X_Pump_Y_AlarmIndication_Z_SignalType = "EnergyOptimizingPumpControl{0}Pump{1}AlarmIndication{2}SignalType";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_AlarmIndication_Z_SignalNumber = "EnergyOptimizingPumpControl{0}Pump{1}AlarmIndication{2}SignalNumber";
        /// <summary>
        /// These repeat the DepthPumpning suffixes of the plain pump control block under the
        /// energy-optimizing prefix, with one index for the control number.
        /// </summary>
        public const string EnergyOptimizingPumpControl_X_DepthPumpningInUseYesNo = "EnergyOptimizingPumpControl{0}DepthPumpningInUseYesNo";
        public const string EnergyOptimizingPumpControl_X_DepthPumpningPumpNumber = "EnergyOptimizingPumpControl{0}DepthPumpningPumpNumber";
        public const string EnergyOptimizingPumpControl_X_DepthPumpningDutyCycle = "EnergyOptimizingPumpControl{0}DepthPumpningDutyCycle";
        public const string EnergyOptimizingPumpControl_X_DepthPumpningTimeInterval = "EnergyOptimizingPumpControl{0}DepthPumpningTimeInterval";
        public const string EnergyOptimizingPumpControl_X_DepthPumpningTimeOfDayYesNo = "EnergyOptimizingPumpControl{0}DepthPumpningTimeOfDayYesNo";
        public const string EnergyOptimizingPumpControl_X_DepthPumpningTimeOfDay = "EnergyOptimizingPumpControl{0}DepthPumpningTimeOfDay";
        public const string EnergyOptimizingPumpControl_X_DepthPumpningDuration = "EnergyOptimizingPumpControl{0}DepthPumpningDuration";
        /// <summary>
        /// Per-pump alarm names use two indexes. Each reset and Kvittering setting comes as a
        /// SignalType and SignalNumber pair, for example
        /// "EnergyOptimizingPumpControl1Pump2AlarmDOResetSignalNumber" for (1, 2).
        /// </summary>
        public const string EnergyOptimizingPumpControl_X_Pump_Y_AlarmCallNoYes = "EnergyOptimizingPumpControl{0}Pump{1}AlarmCallNoYes";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_AlarmDOResetSignalType = "EnergyOptimizingPumpControl{0}Pump{1}AlarmDOResetSignalType";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_AlarmDOResetSignalNumber = "EnergyOptimizingPumpControl{0}Pump{1}AlarmDOResetSignalNumber";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_AlarmKvitteringSignalType = "EnergyOptimizingPumpControl{0}Pump{1}AlarmKvitteringSignalType";
        public const string EnergyOptimizingPumpControl_X_Pump_Y_AlarmKvitteringSignalNumber = "EnergyOptimizingPumpControl{0}Pump{1}AlarmKvitteringSignalNumber";
        /// <summary>
        /// This is the third entry with control 1 fixed in the text. Only the pump is substituted,
        /// so pump 4 gives "EnergyOptimizingPumpControl1Pump4AlarmLabel".
        /// </summary>
        public const string EnergyOptimizingPumpControl1PumpAlarmLabel = "EnergyOptimizingPumpControl1Pump{0}AlarmLabel";
        /// <summary>
        /// The high-float names begin with the placeholder itself, so the caller supplies the whole
        /// prefix. For example, formatting with the text "PumpControl1" yields
        /// "PumpControl1HighFloatLevel". An int argument would give only digits before HighFloat.
        /// </summary>
        public const string PumpControlHighFloatCallOnAlarmInUseYesNo = "{0}HighFloatCallOnAlarmInUseYesNo";
        public const string PumpControlHighFloatSignalType = "{0}HighFloatSignalType";
        public const string PumpControlHighFloatSignalNumber = "{0}HighFloatSignalNumber";
        public const string PumpControlHighFloatRunningTime = "{0}HighFloatRunningTime";
        public const string PumpControlHighFloatLabelAddress = "{0}HighFloatLabelAddress";
        public const string PumpControlHighFloatLevel = "{0}HighFloatLevel";
        /// <summary>
        /// This is the shortest indexed name. Index 9 gives "Label9", and index 19 gives "Label19",
        /// so indexes never collide.
        /// </summary>
        public const string Label = "Label{0}";
        /// <summary>
        /// These two values contain a space and produce display text such as "Logical Function 3"
        /// and "InterLock 3". The space keeps them distinct from name-style keys like
        /// "InterLock3StartSignalType".
        /// </summary>
        public const string LogicalFunctionNumber_X_ = "Logical Function {0}";
        public const string InterLockNumber = "InterLock {0}";
        /// <summary>
        /// Interlock signal settings come as type and number pairs for start, stop and receiver
        /// output. "Reciever" is spelled as shown in the produced text, for example
        /// "InterLock2RecieverOutputSignalNumber".
        /// </summary>
        public const string InterLockStartSignalType = "InterLock{0}StartSignalType";
        public const string InterLockStartSignalNumber = "InterLock{0}StartSignalNumber";
        public const string InterLockStopSignalType = "InterLock{0}StopSignalType";
        public const string InterLockStopSignalNumber = "InterLock{0}StopSignalNumber";
        public const string InterLockRecieverOutputSignalType = "InterLock{0}RecieverOutputSignalType";
        public const string InterLockRecieverOutputSignalNumber = "InterLock{0}RecieverOutputSignalNumber";
        /// <summary>
        /// The connection settings for one interlock all take the interlock number as {0}. Index 1
        /// gives names from "InterLock1CallInterval" through "InterLock1ExternalConnectID".
        /// </summary>
        public const string InterLockCallInterval = "InterLock{0}CallInterval";
        public const string InterLockLocalOrRemote = "InterLock{0}LocalOrRemote";
	    public const string InterLockDialUpNetwork = "InterLock{0}DialUpNetwork";
        public const string InterLockPhoneNumber = "InterLock{0}PhoneNumber";
        public const string InterLockLocalConnectID = "InterLock{0}LocalConnectID";
        public const string InterLockExternalConnectID = "InterLock{0}ExternalConnectID";
        /// <summary>
        /// Per-pump names for plain pump control take two arguments, control then pump. Arguments
        /// (2, 1) give "PumpControl2Pump1StartLevel". The pump number sits after the word Pump and
        /// the control number after PumpControl.
        /// </summary>
        public const string PumpControlPumpDONumber = "PumpControl{0}Pump{1}DONumber";
        public const string PumpControlPumpAlternating = "PumpControl{0}Pump{1}Alternating";
        public const string PumpControlPumpStartLevel = "PumpControl{0}Pump{1}StartLevel";
        public const string PumpControlPumpStopLevel = "PumpControl{0}Pump{1}StopLevel";
        public const string PumpControlPumpDelay = "PumpControl{0}Pump{1}Delay";
        public const string PumpControlPumpTimedFixed = "PumpControl{0}Pump{1}TimedFixed";
        public const string PumpControlPumpOnTimed = "PumpControl{0}Pump{1}OnTimed";
        public const string PumpControlPumpLabel = "PumpControl{0}Pump{1}Label";
        /// <summary>
        /// The current measurement entries are a flag name and an input name for the same pump.
        /// Arguments (1, 3) give "PumpControl1Pump3CurrentMeasurement" and
        /// "PumpControl1Pump3CurrentMeasurementAI".
        /// </summary>
        public const string PumpControlPumpCurrentMeasurement = "PumpControl{0}Pump{1}CurrentMeasurement";
        public const string PumpControlPumpCurrentMeasurementAI = "PumpControl{0}Pump{1}CurrentMeasurementAI";
        public const string PumpControlPumpCos = "PumpControl{0}Pump{1}Cos";
        public const string PumpControlPumpAlarmLabel = "PumpControl{0}Pump{1}AlarmLabel";
        /// <summary>
        /// These monitoring settings apply to a whole control and take only the control number.
        /// Index 1 gives "PumpControl1MonitoringInUse" and "PumpControl1MotorVoltage".
        /// </summary>
        public const string PumpControlMonitoringNumberOfRetry = "PumpControl{0}MonitoringNumberOfRetry";
        public const string PumpControlMonitoringRetryYesNo = "PumpControl{0}MonitoringRetryYesNo";
        public const string PumpControlMonitoringInUse = "PumpControl{0}MonitoringInUse";
        public const string PumpControlMotorVoltage = "PumpControl{0}MotorVoltage";
        /// <summary>
        /// Per-pump monitoring names take control and pump. Arguments (1, 2) give
        /// "PumpControl1Pump2MonitoringAlarmCallNoYes".
        /// </summary>
        public const string PumpControl_X_Pump_Y_MonitoringAlarmCallNoYes = "PumpControl{0}Pump{1}MonitoringAlarmCallNoYes";
        public const string PumpControl_X_Pump_Y_MonitoringOperatingSignalType = "PumpControl{0}Pump{1}MonitoringOperatingSignalType";
        public const string PumpControl_X_Pump_Y_MonitoringOperatingSignalNumber = "PumpControl{0}Pump{1}MonitoringOperatingSignalNumber";
        /// <summary>
        /// The value ends in MonitoringOperatingSignalDelay, so (1, 2) gives
        /// "PumpControl1Pump2MonitoringOperatingSignalDelay", not a name ending in MonitoringDelay.
        /// </summary>
        public const string PumpControl_X_Pump_Y_MonitoringDelay = "PumpControl{0}Pump{1}MonitoringOperatingSignalDelay";
        /// <summary>
        /// The alarm bit count pairs with the three-index bit names below, where {2} selects one
        /// bit slot of that pump.
        /// </summary>
        public const string PumpControl_X_Pump_Y_MonitoringNumberOfAlarmBits = "PumpControl{0}Pump{1}MonitoringNumberOfAlarmBits";
        public const string PumpControl_X_Pump_Y_MonitoringAlarmDOResetSignalType = "PumpControl{0}Pump{1}MonitoringAlarmDOResetSignalType";
        public const string PumpControl_X_Pump_Y_MonitoringAlarmDOResetSignalNumber = "PumpControl{0}Pump{1}MonitoringAlarmDOResetSignalNumber";
        public const string PumpControl_X_Pump_Y_MonitoringAlarmKvitteringSignalType = "PumpControl{0}Pump{1}MonitoringAlarmKvitteringSignalType";
        public const string PumpControl_X_Pump_Y_MonitoringAlarmKvitteringSignalNumber = "PumpControl{0}Pump{1}MonitoringAlarmKvitteringSignalNumber";
        /// <summary>
        /// These OnlinePC names take the control number only. Index 1 gives "OnlinePC1LevelValue",
        /// plus matching UnitCode and Precision names.
        /// </summary>
        public const string OnlinePCLevelValue = "OnlinePC{0}LevelValue";
        public const string OnlinePCLevelValueUnitCode = "OnlinePC{0}LevelValueUnitCode";
        public const string OnlinePCLevelValuePrecision = "OnlinePC{0}LevelValuePrecision";
        /// <summary>
        /// These take three arguments: control, pump and alarm bit. Arguments (1, 2, 4) give
        /// "PumpControl1Pump2MonitoringAlarmBit4SignalType".
        /// </summary>
        public const string PumpControl_X_Pump_Y_MonitoringAlarmBit_Z_SignalType = "PumpControl{0}Pump{1}MonitoringAlarmBit{2}SignalType";
        public const string PumpControl_X_Pump_Y_MonitoringAlarmBit_Z_SignalNumber = "PumpControl{0}Pump{1}MonitoringAlarmBit{2}SignalNumber";
        /// <summary>
        /// The function name and its seconds name share control and pump indexes. Arguments (1, 1)
        /// give "PumpControl1Pump1Function" and "PumpControl1Pump1FunctionTimeSec".
        /// </summary>
        public const string PumpControlPumpFunction = "PumpControl{0}Pump{1}Function";
        public const string PumpControlPumpFunctionTimeSec = "PumpControl{0}Pump{1}FunctionTimeSec";
        /// <summary>
        /// Alarm call names take a call slot index. The SMS entry's value uses capital SMS, so
        /// index 2 gives "AlarmSettingCall2SMSMessage", whatever the member name's casing.
        /// </summary>
        public const string AlarmSettingCallCallType = "AlarmSettingCall{0}CallType";
        public const string AlarmSettingCallPhoneNumber = "AlarmSettingCall{0}PhoneNumber";
        public const string AlarmSettingCallSmsMessage = "AlarmSettingCall{0}SMSMessage";
        public const string AlarmSettingCallInterval = "AlarmSettingCall{0}CallInterval";
        /// <summary>
        /// These four values have no placeholder and name one global setting each. Passing one to
        /// string.Format with arguments returns the text unchanged, because unused arguments are
        /// ignored.
        /// </summary>
        public const string AlarmSettingAutomaticAlarmOff = "AlarmSettingAutomaticAlarmOff";
        public const string AlarmSettingCallAtOff = "AlarmSettingCallAtOff";
        public const string AlarmSettingCallAtVoltageDrop = "AlarmSettingCallAtVoltageDrop";
        public const string AlarmSettingCallAtLowBatt = "AlarmSettingCallAtLowBatt";
        /// <summary>
        /// The phone number index comes at the end here. Index 3 gives "AlarmGroupSmsPhoneNumber3".
        /// A numeric index never forms the text of the count name below, so the two stay distinct.
        /// </summary>
        public const string AlarmGroupSmsPhoneNumber = "AlarmGroupSmsPhoneNumber{0}";
	    public const string AlarmGroupSmsPhoneNumberCount = "AlarmGroupSmsPhoneNumberCount";
        /// <summary>
        /// This value has no placeholder and names one group message shared by all the phone
        /// numbers above.
        /// </summary>
        public const string AlarmGroupSmsMessage = "AlarmGroupSmsMessage";
        /// <summary>
        /// The storm flow level and flow names put the index at the end and pair by index. Index 4
        /// gives "StormFlowLevel4" and "StormFlowFlow4".
        /// </summary>
        public const string StormFlowLevel = "StormFlowLevel{0}";
        public const string StormFlowFlow = "StormFlowFlow{0}";
        /// <summary>
        /// Logical expression names take the expression number. The two operands each have a
        /// SignalType and a Number name, for example "LogicalExpression3Operand2Number".
        /// </summary>
        public const string LogicalExpression_X_OutputSignalType = "LogicalExpression{0}OutputSignalType";
        public const string LogicalExpression_X_OutputSignalNumber = "LogicalExpression{0}OutputSignalNumber";
        public const string LogicalExpression_X_OperatorType = "LogicalExpression{0}OperatorType";
        public const string LogicalExpression_X_Operand1SignalType = "LogicalExpression{0}Operand1SignalType";
        public const string LogicalExpression_X_Operand1Number = "LogicalExpression{0}Operand1Number";
        public const string LogicalExpression_X_Operand2SignalType = "LogicalExpression{0}Operand2SignalType";
        public const string LogicalExpression_X_Operand2Number = "LogicalExpression{0}Operand2Number";
        public const string LogicalExpression_X_Delay = "LogicalExpression{0}Delay";
        /// <summary>
        /// Preset counter value and closed time are a pair for one expression. Index 1 gives
        /// "LogicalExpression1PresetCounterValue" and "LogicalExpression1PresetCounterClosedTime".
        /// </summary>
        public const string LogicalExpression_X_PresetCounterValue = "LogicalExpression{0}PresetCounterValue";
        public const string LogicalExpression_X_PresetCounterClosedTime = "LogicalExpression{0}PresetCounterClosedTime";
        /// <summary>
        /// HHMM is part of the produced name text. Index 1 gives "LogicalExpression1StartTimeHHMM"
        /// and "LogicalExpression1StopTimeHHMM".
        /// </summary>
        public const string LogicalExpression_X_StartTimeHHMM = "LogicalExpression{0}StartTimeHHMM";
        public const string LogicalExpression_X_StopTimeHHMM = "LogicalExpression{0}StopTimeHHMM";
        public const string LogicalExpression_X_AlarmCallOnOff = "LogicalExpression{0}AlarmCallOnOff";
        public const string LogicalExpression_X_Label = "LogicalExpression{0}Label";
        /// <summary>
        /// Level control pump names carry only a pump index and no control number. Index 2 gives
        /// "LevelControlPump2StartLevel", compared with "PumpControl1Pump2StartLevel" built from
        /// the two-index form.
        /// </summary>
        public const string LevelControlPumpDONumber = "LevelControlPump{0}DONumber";
        public const string LevelControlPumpAlternating = "LevelControlPump{0}Alternating";
        public const string LevelControlPumpStartLevel = "LevelControlPump{0}StartLevel";
        public const string LevelControlPumpStopLevel = "LevelControlPump{0}StopLevel";
        public const string LevelControlPumpDelay = "LevelControlPump{0}Delay";
        public const string LevelControlPumpTimedFixed = "LevelControlPump{0}TimedFixed";
        public const string LevelControlPumpOnTimed = "LevelControlPump{0}OnTimed";
        public const string LevelControlPumpLabel = "LevelControlPump{0}Label";
        /// <summary>
        /// The online counter names come in Total, Today and Yesterday triples for pulses and for
        /// time, first for digital inputs and then for digital outputs. Index 1 gives
        /// "OnlineDI1PulsesTotal".
        /// </summary>
        public const string OnlineDI_X_PulsesTotal = "OnlineDI{0}PulsesTotal";
        public const string OnlineDI_X_PulsesToday = "OnlineDI{0}PulsesToday";
        public const string OnlineDI_X_PulsesYesterday = "OnlineDI{0}PulsesYesterday";
        public const string OnlineDI_X_TimeTotal = "OnlineDI{0}TimeTotal";
        public const string OnlineDI_X_TimeToday = "OnlineDI{0}TimeToday";
        public const string OnlineDI_X_TimeYesterday = "OnlineDI{0}TimeYesterday";
        public const string OnlineDO_X_PulsesTotal = "OnlineDO{0}PulsesTotal";
        public const string OnlineDO_X_PulsesToday = "OnlineDO{0}PulsesToday";
        public const string OnlineDO_X_PulsesYesterday = "OnlineDO{0}PulsesYesterday";
        public const string OnlineDO_X_TimeTotal = "OnlineDO{0}TimeTotal";
        public const string OnlineDO_X_TimeToday = "OnlineDO{0}TimeToday";
        public const string OnlineDO_X_TimeYesterday = "OnlineDO{0}TimeYesterday";
        /// <summary>
        /// "Scalled" is spelled as shown in the produced text. Index 2 gives
        /// "OnlineAI2ScalledValue".
        /// </summary>
        public const string OnlineAI_X_ScalledValue = "OnlineAI{0}ScalledValue";
        /// <summary>
        /// In the high and low analog counters, the time values put the period before Time. For
        /// example, the TimeTotal member yields "OnlineAIHigh1TotalTime", while the pulse names
        /// keep Pulses first, as in "OnlineAIHigh1PulsesTotal".
        /// </summary>
        public const string OnlineAIHigh_X_PulsesTotal = "OnlineAIHigh{0}PulsesTotal";
        public const string OnlineAIHigh_X_PulsesToday = "OnlineAIHigh{0}PulsesToday";
        public const string OnlineAIHigh_X_PulsesYesterday = "OnlineAIHigh{0}PulsesYesterday";
        public const string OnlineAIHigh_X_TimeTotal = "OnlineAIHigh{0}TotalTime";
        public const string OnlineAIHigh_X_TimeToday = "OnlineAIHigh{0}TodayTime";
        public const string OnlineAIHigh_X_TimeYesterday = "OnlineAIHigh{0}YesterdayTime";
        public const string OnlineAILow_X_PulsesTotal = "OnlineAILow{0}PulsesTotal";
        public const string OnlineAILow_X_PulsesToday = "OnlineAILow{0}PulsesToday";
        public const string OnlineAILow_X_PulsesYesterday = "OnlineAILow{0}PulsesYesterday";
        public const string OnlineAILow_X_TimeTotal = "OnlineAILow{0}TotalTime";
        public const string OnlineAILow_X_TimeToday = "OnlineAILow{0}TodayTime";
        public const string OnlineAILow_X_TimeYesterday = "OnlineAILow{0}YesterdayTime";
        /// <summary>
        /// This is the analog output counterpart of the scaled value name. Index 1 gives
        /// "OnlineAO1ScalledValue", spelled as shown.
        /// </summary>
        public const string OnlineAO_X_ScalledValue = "OnlineAO{0}ScalledValue";
        /// <summary>
        /// The daily maximum names use the AnalogInputScaled prefix, not the Online prefix. Index 1
        /// gives "AnalogInputScaled1MaxValueToday".
        /// </summary>
        public const string AnalogInputScaled_X_MaxValueToday = "AnalogInputScaled{0}MaxValueToday";
        public const string AnalogInputScaled_X_MaxValueYesterday = "AnalogInputScaled{0}MaxValueYesterday";
        /// <summary>
        /// These have the control number fixed in the text and take only the pump. Pump 2 gives
        /// "PumpControl1Pump2", the same text that the two-index names produce before their suffix
        /// for arguments (1, 2).
        /// </summary>
        public const string PumpControl1Pump_X_ = "PumpControl1Pump{0}";
        public const string PumpControl2Pump_X_ = "PumpControl2Pump{0}";
        /// <summary>
        /// Pump statistics take control and pump, in Total, Today and Yesterday forms. Arguments
        /// (2, 1) give "PumpControl2Pump1TodayStarts".
        /// </summary>
        public const string PumpControl_X_Pump_Y_TotalStarts = "PumpControl{0}Pump{1}TotalStarts";
        public const string PumpControl_X_Pump_Y_TodayStarts = "PumpControl{0}Pump{1}TodayStarts";
        public const string PumpControl_X_Pump_Y_YesterdayStarts = "PumpControl{0}Pump{1}YesterdayStarts";
        public const string PumpControl_X_Pump_Y_TotalTime = "PumpControl{0}Pump{1}TotalTime";
        public const string PumpControl_X_Pump_Y_TodayTime = "PumpControl{0}Pump{1}TodayTime";
        public const string PumpControl_X_Pump_Y_YesterdayTime = "PumpControl{0}Pump{1}YesterdayTime";
        public const string PumpControl_X_Pump_Y_VolumeTotal = "PumpControl{0}Pump{1}VolumeTotal";
        /// <summary>
        /// The unit code value includes the word Total. Arguments (1, 1) give
        /// "PumpControl1Pump1VolumeTotalUnitCode".
        /// </summary>
        public const string PumpControl_X_Pump_Y_VolumeUnitCode = "PumpControl{0}Pump{1}VolumeTotalUnitCode";
        public const string PumpControl_X_Pump_Y_VolumeToday = "PumpControl{0}Pump{1}VolumeToday";
        public const string PumpControl_X_Pump_Y_VolumeYesterday = "PumpControl{0}Pump{1}VolumeYesterday";
        /// <summary>
        /// Capacity and its unit code are a pair for one pump. Arguments (1, 3) give
        /// "PumpControl1Pump3Capacity" and "PumpControl1Pump3CapacityUnitCode".
        /// </summary>
        public const string PumpControl_X_Pump_Y_Capacity = "PumpControl{0}Pump{1}Capacity";
        public const string PumpControl_X_Pump_Y_CapacityUnitCode = "PumpControl{0}Pump{1}CapacityUnitCode";
        /// <summary>
        /// This is the last of the two-index pump names. Arguments (1, 2) give
        /// "PumpControl1Pump2MonitorControlWord".
        /// </summary>
        public const string PumpControl_X_Pump_Y_MonitorControlWord = "PumpControl{0}Pump{1}MonitorControlWord";

        /// <summary>
        /// Alarm list names put the entry index at the end, so entry 5 gives "AlarmListAlarmLabel5"
        /// through "AlarmListAlarmStatus5", all sharing the same number.
        /// </summary>
        public const string AlarmListAlarmLabel_X_ = "AlarmListAlarmLabel{0}";
        public const string AlarmListAlarmStart_X_ = "AlarmListAlarmStart{0}";
        public const string AlarmListAlarmStop_X_ = "AlarmListAlarmStop{0}";
        public const string AlarmListAlarmSignalType_X_ = "AlarmListAlarmSignalType{0}";
        public const string AlarmListAlarmSignalNumber_X_ = "AlarmListAlarmSignalNumber{0}";
        public const string AlarmListAlarmStatus_X_ = "AlarmListAlarmStatus{0}";
        /// <summary>
        /// This value alone, with index 2, gives "VirtualAnalogInput2". That text is the start of
        /// every other virtual input name for the same index, such as
        /// "VirtualAnalogInput2FunctionType".
        /// </summary>
        public const string VirtualAnalogInput = "VirtualAnalogInput{0}";
        public const string VirtualAnalogInputFunctionType = "VirtualAnalogInput{0}FunctionType";
        /// <summary>
        /// The digits after AI are fixed text, not placeholders. Index 1 gives
        /// "VirtualAnalogInput1AI1" and "VirtualAnalogInput1AI2". Index 11 gives
        /// "VirtualAnalogInput11AI1", which stays distinct.
        /// </summary>
        public const string VirtualAnalogInputAI1 = "VirtualAnalogInput{0}AI1";
        public const string VirtualAnalogInputAI2 = "VirtualAnalogInput{0}AI2";
        public const string VirtualAnalogInputRegisterAddress = "VirtualAnalogInput{0}RegisterAddress";
        public const string VirtualAnalogInputDataType = "VirtualAnalogInput{0}DataType";
        public const string VirtualAnalogInputUnitType = "VirtualAnalogInput{0}UnitType";
        public const string VirtualAnalogInputUnit = "VirtualAnalogInput{0}Unit";
        public const string VirtualAnalogInputNumberFormat = "VirtualAnalogInput{0}NumberFormat";
        public const string VirtualAnalogInputDivisor = "VirtualAnalogInput{0}Divisor";
        /// <summary>
        /// The virtual input alarm flags put InUse before the alarm word, unlike the plain analog
        /// inputs. Index 1 gives "VirtualAnalogInput1InUseHighAlarm".
        /// </summary>
        public const string VirtualAnalogInputInUseHighAlarm = "VirtualAnalogInput{0}InUseHighAlarm";
        public const string VirtualAnalogInputHighAlarmSignalName = "VirtualAnalogInput{0}HighAlarmSignalName";
        public const string VirtualAnalogInputHighAlarmValue = "VirtualAnalogInput{0}HighAlarmValue";
        public const string VirtualAnalogInputHighAlarmCallOnOff = "VirtualAnalogInput{0}HighAlarmCallOnOff";
        public const string VirtualAnalogInputHighAlarmDelay = "VirtualAnalogInput{0}HighAlarmDelay";
        public const string VirtualAnalogInputInUseLowAlarm = "VirtualAnalogInput{0}InUseLowAlarm";
        public const string VirtualAnalogInputLowAlarmSignalName = "VirtualAnalogInput{0}LowAlarmSignalName";
        public const string VirtualAnalogInputLowAlarmValue = "VirtualAnalogInput{0}LowAlarmValue";
        public const string VirtualAnalogInputLowAlarmCallOnOff = "VirtualAnalogInput{0}LowAlarmCallOnOff";
        public const string VirtualAnalogInputLowAlarmDelay = "VirtualAnalogInput{0}LowAlarmDelay";
        /// <summary>
        /// Virtual input limits use the same suffixes as the analog input limits under the
        /// VirtualAnalogInput prefix.
        /// </summary>
        public const string VirtualAnalogInputLowLimit = "VirtualAnalogInput{0}LowLimit";
        public const string VirtualAnalogInputHighLimit = "VirtualAnalogInput{0}HighLimit";

        /// <summary>
        /// These names put a single index at the end, or before Amount, and stand on their own.
        /// Index 1 gives "WGSPage1Amount" and "WGSData1".
        /// </summary>
        public const string WGSPageAmount = "WGSPage{0}Amount";
        public const string WGSData = "WGSData{0}";
        public const string WGHLogChannel = "WGHLogChannel{0}";
        public const string WGDRegAdrSignal = "WGDRegAdrSignal{0}";
        public const string MCCDataSetUp = "MCCDataSetUp{0}";
        public const string MRCData = "MRCData{0}";
        public const string ALNALRData = "ALNALRData{0}";
        /// <summary>
        /// Picture name and file name share one index. Index 2 gives "Picture2Name" and
        /// "Picture2FileName".
        /// </summary>
        public const string PictureName = "Picture{0}Name";
        public const string PictureFileName = "Picture{0}FileName";
        public const string ParameterTextNumber = "ParameterTextNumber{0}";
        public const string ParameterText = "ParameterText{0}";
        /// <summary>
        /// Remote control names end in the index. The Field entry below takes two arguments: (1, 3)
        /// gives "RemoteControlName1Field3", whose start equals the one-index name
        /// "RemoteControlName1".
        /// </summary>
        public const string RemoteControlName = "RemoteControlName{0}";
        public const string RemoteControlSource = "RemoteControlSource{0}";
        public const string RemoteControlSourceIOPNb = "RemoteControlSourceIOPNb{0}";
        public const string RemoteControlSourceNr = "RemoteControlSourceNr{0}";
        public const string RemoteControlNameField = "RemoteControlName{0}Field{1}";

        /// <summary>
        /// WGDSignal names take the signal index. The Text entry takes a second index for the text
        /// slot, so (2, 5) gives "WGDSignal2Text5".
        /// </summary>
        public const string WGDSignalMinValue = "WGDSignal{0}MinValue";
        public const string WGDSignalMaxValueAQV = "WGDSignal{0}MaxValueAQV";
        public const string WGDSignalMaxValueRTU = "WGDSignal{0}MaxValueRTU";
        public const string WGDSignalName = "WGDSignal{0}Name";
        public const string WGDSignalDescription = "WGDSignal{0}Description";
        public const string WGDSignalText = "WGDSignal{0}Text{1}";

        /// <summary>
        /// These share the start of the plain "WGHLogChannel{0}" name above. Index 1 gives
        /// "WGHLogChannel1MinValue", and the Text entry needs a second argument, as in
        /// "WGHLogChannel1Text2".
        /// </summary>
        public const string WGHLogChannelMinValue = "WGHLogChannel{0}MinValue";
        public const string WGHLogChannelMaxValueAQV = "WGHLogChannel{0}MaxValueAQV";
        public const string WGHLogChannelMaxValueRTU = "WGHLogChannel{0}MaxValueRTU";
        public const string WGHLogChannelName = "WGHLogChannel{0}Name";
        public const string WGHLogChannelDescription = "WGHLogChannel{0}Description";
        public const string WGHLogChannelText = "WGHLogChannel{0}Text{1}";

        /// <summary>
        /// WGSData detail names build on the "WGSData{0}" name above. Index 1 gives
        /// "WGSData1MinValue" and "WGSData1SignalName".
        /// </summary>
        public const string WGSDataMinValue = "WGSData{0}MinValue";
        public const string WGSDataMaxValueAQV = "WGSData{0}MaxValueAQV";
        public const string WGSDataMaxValueRTU = "WGSData{0}MaxValueRTU";
        public const string WGSDataSignalName = "WGSData{0}SignalName";

        /// <summary>
        /// MCCData names take the data index. The Menu entry needs a second index, so (3, 2) gives
        /// "MCCData3Menu2". "AmoutBits" is spelled as shown in the produced text.
        /// </summary>
        public const string MCCData = "MCCData{0}";
        public const string MCCDataPosDev = "MCCData{0}PosDev";
        public const string MCCDataMinValue = "MCCData{0}MinValue";
        public const string MCCDataDefaultValue = "MCCData{0}DefaultValue";
        public const string MCCDataMaxValue = "MCCData{0}MaxValue";
        public const string MCCDataMenuMinValue = "MCCData{0}MenuMinValue";
        public const string MCCDataMenuDefaultValue = "MCCData{0}MenuDefaultValue";
        public const string MCCDataMenuMaxValue = "MCCData{0}MenuMaxValue";
        public const string MCCDataAmoutBits = "MCCData{0}AmoutBits";
        public const string MCCDataDefaultNumeric = "MCCData{0}DefaultNumeric";
        public const string MCCDataNumberOfMenu = "MCCData{0}NumberOfMenu";
        public const string MCCDataCentralSystemAlarm = "MCCData{0}CentralSystemAlarm";
        public const string MCCDataDescription = "MCCData{0}Description";
        public const string MCCDataMenu = "MCCData{0}Menu{1}";

        /// <summary>
        /// Alarm code names come in groups of four suffixes (Code, Priority, CentralSystemAlarm,
        /// Description) per source prefix. Index 2 gives "AlarmCodeAIHigh2Code" through
        /// "AlarmCodeAIHigh2Description".
        /// </summary>
        public const string AlarmCodeAIHighCode = "AlarmCodeAIHigh{0}Code";
        public const string AlarmCodeAIHighPriority = "AlarmCodeAIHigh{0}Priority";
        public const string AlarmCodeAIHighCentralSystemAlarm = "AlarmCodeAIHigh{0}CentralSystemAlarm";
        public const string AlarmCodeAIHighDescription = "AlarmCodeAIHigh{0}Description";
        public const string AlarmCodeAILowCode = "AlarmCodeAILow{0}Code";
        public const string AlarmCodeAILowPriority = "AlarmCodeAILow{0}Priority";
        public const string AlarmCodeAILowCentralSystemAlarm = "AlarmCodeAILow{0}CentralSystemAlarm";
        public const string AlarmCodeAILowDescription = "AlarmCodeAILow{0}Description";
        public const string AlarmCodeVAIHighCode = "AlarmCodeVAIHigh{0}Code";
        public const string AlarmCodeVAIHighPriority = "AlarmCodeVAIHigh{0}Priority";
        public const string AlarmCodeVAIHighCentralSystemAlarm = "AlarmCodeVAIHigh{0}CentralSystemAlarm";
        public const string AlarmCodeVAIHighDescription = "AlarmCodeVAIHigh{0}Description";
        public const string AlarmCodeVAILowCode = "AlarmCodeVAILow{0}Code";
        public const string AlarmCodeVAILowPriority = "AlarmCodeVAILow{0}Priority";
        public const string AlarmCodeVAILowCentralSystemAlarm = "AlarmCodeVAILow{0}CentralSystemAlarm";
        public const string AlarmCodeVAILowDescription = "AlarmCodeVAILow{0}Description";
        public const string AlarmCodeIFCode = "AlarmCodeIF{0}Code";
        public const string AlarmCodeIFPriority = "AlarmCodeIF{0}Priority";
        public const string AlarmCodeIFCentralSystemAlarm = "AlarmCodeIF{0}CentralSystemAlarm";
        public const string AlarmCodeIFDescription = "AlarmCodeIF{0}Description";
        public const string AlarmCodeDICode = "AlarmCodeDI{0}Code";
        public const string AlarmCodeDIPriority = "AlarmCodeDI{0}Priority";
        public const string AlarmCodeDICentralSystemAlarm = "AlarmCodeDI{0}CentralSystemAlarm";
        public const string AlarmCodeDIDescription = "AlarmCodeDI{0}Description";
        /// <summary>
        /// The pump alarm code names take control and pump. Arguments (1, 2) give
        /// "AlarmCodePumpControl1Pump2Priority".
        /// </summary>
        public const string AlarmCodePumpControlPumpCode = "AlarmCodePumpControl{0}Pump{1}Code";
        public const string AlarmCodePumpControlPumpPriority = "AlarmCodePumpControl{0}Pump{1}Priority";
        public const string AlarmCodePumpControlPumpCentralSystemAlarm = "AlarmCodePumpControl{0}Pump{1}CentralSystemAlarm";
        public const string AlarmCodePumpControlPumpDescription = "AlarmCodePumpControl{0}Pump{1}Description";

        /// <summary>
        /// The SmartRun alarm code names have only CentralSystemAlarm and Description, not Code or
        /// Priority. Index 1 gives "AlarmCodeSmartRunPumpFailLabel1Description".
        /// </summary>
        public const string AlarmCodeSmartRunPumpFailLabelCentralSystemAlarm = "AlarmCodeSmartRunPumpFailLabel{0}CentralSystemAlarm";
        public const string AlarmCodeSmartRunPumpFailLabelDescription = "AlarmCodeSmartRunPumpFailLabel{0}Description";
        public const string AlarmCodeSmartRunPumpLeakLabelCentralSystemAlarm = "AlarmCodeSmartRunPumpLeakLabel{0}CentralSystemAlarm";
        public const string AlarmCodeSmartRunPumpLeakLabelDescription = "AlarmCodeSmartRunPumpLeakLabel{0}Description";
        public const string AlarmCodeSmartRunPumpHighTempLabelCentralSystemAlarm = "AlarmCodeSmartRunPumpHighTempLabel{0}CentralSystemAlarm";
        public const string AlarmCodeSmartRunPumpHighTempLabelDescription = "AlarmCodeSmartRunPumpHighTempLabel{0}Description";
        public const string AlarmCodeSmartRunHighLevelLabelCentralSystemAlarm = "AlarmCodeSmartRunHighLevelLabel{0}CentralSystemAlarm";
        public const string AlarmCodeSmartRunHighLevelLabelDescription = "AlarmCodeSmartRunHighLevelLabel{0}Description";
        public const string AlarmCodeSmartRunSensorErrorLabelCentralSystemAlarm = "AlarmCodeSmartRunSensorErrorLabel{0}CentralSystemAlarm";
        public const string AlarmCodeSmartRunSensorErrorLabelDescription = "AlarmCodeSmartRunSensorErrorLabel{0}Description";
        public const string AlarmCodeSmartRunCommErrorLabelCentralSystemAlarm = "AlarmCodeSmartRunCommErrorLabel{0}CentralSystemAlarm";
        public const string AlarmCodeSmartRunCommErrorLabelDescription = "AlarmCodeSmartRunCommErrorLabel{0}Description";

        /// <summary>
        /// This is a generic label alarm code pair with the same two suffixes. Index 4 gives
        /// "AlarmCodeLabel4CentralSystemAlarm".
        /// </summary>
        public const string AlarmCodeLabelCentralSystemAlarm = "AlarmCodeLabel{0}CentralSystemAlarm";
        public const string AlarmCodeLabelDescription = "AlarmCodeLabel{0}Description";

        /// <summary>
        /// These two put the index at the end. Index 1 gives "nConnectSlaves1" and
        /// "ComliHiModbusRegister1".
        /// </summary>
        public const string nConnectSlaves = "nConnectSlaves{0}";
        public const string ComliHiModbusRegister = "ComliHiModbusRegister{0}";
        /// <summary>
        /// The value omits InUse, so index 1 gives "SmartRunVFD1". The letters in
        /// "SmartRunVFDAmount1" keep that name distinct.
        /// </summary>
        public const string SmartRunVFDInUse = "SmartRunVFD{0}";
        public const string SmartRunVFDAmount = "SmartRunVFDAmount{0}";
        /// <summary>
        /// The SmartRun label and CallOn names pair by the word after the prefix, for example
        /// "SmartRunPumpFailLabel1" with "SmartRunCallOnPumpFail1".
        /// </summary>
        public const string SmartRunPumpFailLabel = "SmartRunPumpFailLabel{0}";
        public const string SmartRunPumpLeakLabel = "SmartRunPumpLeakLabel{0}";
        public const string SmartRunPumpHighTempLabel = "SmartRunPumpHighTempLabel{0}";
        public const string SmartRunHighLevelLabel = "SmartRunHighLevelLabel{0}";
        public const string SmartRunSensorErrorLabel = "SmartRunSensorErrorLabel{0}";
        public const string SmartRunCommErrorLabel = "SmartRunCommErrorLabel{0}";
        public const string SmartRunCallOnPumpFail = "SmartRunCallOnPumpFail{0}";
        public const string SmartRunCallOnLeak = "SmartRunCallOnLeak{0}";
        public const string SmartRunCallOnHighTemp = "SmartRunCallOnHighTemp{0}";
        public const string SmartRunCallOnHighLevel = "SmartRunCallOnHighLevel{0}";
        public const string SmartRunCallOnSensorError = "SmartRunCallOnSensorError{0}";
        public const string SmartRunCallOnCommError = "SmartRunCallOnCommError{0}";
        /// <summary>
        /// Operation statistics take the unit index, in Today, Yesterday and Total forms. Index 1
        /// gives "SmartRunOperation1NumberOfStartsTotal".
        /// </summary>
        public const string SmartRunOperationOperationTimeToday = "SmartRunOperation{0}OperationTimeToday";
        public const string SmartRunOperationOperationTimeYesterday = "SmartRunOperation{0}OperationTimeYesterday";
        public const string SmartRunOperationOperationTimeTotal = "SmartRunOperation{0}OperationTimeTotal";
        public const string SmartRunOperationNumberOfStartsToday = "SmartRunOperation{0}NumberOfStartsToday";
        public const string SmartRunOperationNumberOfStartsYesterday = "SmartRunOperation{0}NumberOfStartsYesterday";
        public const string SmartRunOperationNumberOfStartsTotal = "SmartRunOperation{0}NumberOfStartsTotal";
        /// <summary>
        /// These use the shorter "SmartRun" prefix without Operation. Index 2 gives
        /// "SmartRun2StartLevel" and "SmartRun2StopLevel".
        /// </summary>
        public const string SmartRunStartLevel = "SmartRun{0}StartLevel";
        public const string SmartRunStopLevel = "SmartRun{0}StopLevel";
        /// <summary>
        /// The kWh counters and the live values below share the SmartRunOperation prefix. Index 1
        /// gives "SmartRunOperation1kWhCounterTotal" and "SmartRunOperation1Frequency".
        /// </summary>
        public const string SmartRunOperationkWhCounterTotal = "SmartRunOperation{0}kWhCounterTotal";
        public const string SmartRunOperationkWhCounterToday = "SmartRunOperation{0}kWhCounterToday";
        public const string SmartRunOperationkWhCounterYesterday = "SmartRunOperation{0}kWhCounterYesterday";
        public const string SmartRunOperationFrequency = "SmartRunOperation{0}Frequency";
        public const string SmartRunOperationOptimalFrequency = "SmartRunOperation{0}OptimalFrequency";
        public const string SmartRunOperationPower = "SmartRunOperation{0}Power";
        public const string SmartRunOperationCurrent = "SmartRunOperation{0}Current";
        public const string SmartRunOperationErrorCode = "SmartRunOperation{0}ErrorCode";
        public const string SmartRunOperationPLCfw = "SmartRunOperation{0}PLCfw";
        public const string SmartRunOperationSumpIndicator = "SmartRunOperation{0}SumpIndicator";
        public const string SmartRunOperationLevel = "SmartRunOperation{0}Level";
        /// <summary>
        /// Modbus slave and sensor names end in the index. Index 3 gives "ModbusSlaveID3" and
        /// "ModbusSensorInetType3".
        /// </summary>
        public const string ModbusSlaveAmount = "ModbusSlaveAmount{0}";
        public const string ModbusSlaveCallOnCommError = "ModbusSlaveCallOnCommError{0}";
        public const string ModbusSlaveCommErrorLabel = "ModbusSlaveCommErrorLabel{0}";
        public const string ModbusSlaveID = "ModbusSlaveID{0}";
        public const string ModbusSlaveRegAdr = "ModbusSlaveRegAdr{0}";
        public const string ModbusSlaveDataFormat = "ModbusSlaveDataFormat{0}";
        public const string ModbusSlaveIntervalSec = "ModbusSlaveIntervalSec{0}";
        public const string ModbusSlaveOperationPV = "ModbusSlaveOperationPV{0}";
        public const string ModbusSlaveStatus = "ModbusSlaveStatus{0}";
        public const string ModbusSensorInetType = "ModbusSensorInetType{0}";
        /// <summary>
        /// Modem string names end in the string index. Index 1 gives "ModemStringsString1".
        /// </summary>
        public const string ModemStringsString = "ModemStringsString{0}";
        /// <summary>
        /// The virtual analog input online names mirror the analog input ones with VAI in place of
        /// AI. Time values use the same period-before-Time order, so the TimeTotal member gives
        /// "OnlineVAIHigh1TotalTime".
        /// </summary>
        public const string OnlineVAI_X_ScalledValue = "OnlineVAI{0}ScalledValue";
        public const string VirtualAnalogInputScaled_X_MaxValueToday = "VirtualAnalogInputScaled{0}MaxValueToday";
        public const string VirtualAnalogInputScaled_X_MaxValueYesterday = "VirtualAnalogInputScaled{0}MaxValueYesterday";
        public const string OnlineVAIHigh_X_PulsesTotal = "OnlineVAIHigh{0}PulsesTotal";
        public const string OnlineVAIHigh_X_PulsesToday = "OnlineVAIHigh{0}PulsesToday";
        public const string OnlineVAIHigh_X_PulsesYesterday = "OnlineVAIHigh{0}PulsesYesterday";
        public const string OnlineVAIHigh_X_TimeTotal = "OnlineVAIHigh{0}TotalTime";
        public const string OnlineVAIHigh_X_TimeToday = "OnlineVAIHigh{0}TodayTime";
        public const string OnlineVAIHigh_X_TimeYesterday = "OnlineVAIHigh{0}YesterdayTime";
        public const string OnlineVAILow_X_PulsesTotal = "OnlineVAILow{0}PulsesTotal";
        public const string OnlineVAILow_X_PulsesToday = "OnlineVAILow{0}PulsesToday";
        public const string OnlineVAILow_X_PulsesYesterday = "OnlineVAILow{0}PulsesYesterday";
        public const string OnlineVAILow_X_TimeTotal = "OnlineVAILow{0}TotalTime";
        public const string OnlineVAILow_X_TimeToday = "OnlineVAILow{0}TodayTime";
        public const string OnlineVAILow_X_TimeYesterday = "OnlineVAILow{0}YesterdayTime";
        /// <summary>
        /// The member names here use the same period-before-Time order as their values. Index 1
        /// gives "OnlineIF1TotalTime" and "OnlineIF1PulsesToday".
        /// </summary>
        public const string OnlineIF_X_PulsesTotal = "OnlineIF{0}PulsesTotal";
        public const string OnlineIF_X_PulsesToday = "OnlineIF{0}PulsesToday";
        public const string OnlineIF_X_PulsesYesterday = "OnlineIF{0}PulsesYesterday";
        public const string OnlineIF_X_TotalTime = "OnlineIF{0}TotalTime";
        public const string OnlineIF_X_TodayTime = "OnlineIF{0}TodayTime";
        public const string OnlineIF_X_YesterdayTime = "OnlineIF{0}YesterdayTime";
        /// <summary>
        /// OnlinePEO names take one index. Index 2 gives "OnlinePEO2Power" through
        /// "OnlinePEO2VFDAlarmBits". "RampeOp" and "RampeDown" are spelled as shown in the produced
        /// text.
        /// </summary>
        public const string OnlinePEO_X_RunningTimeTotal = "OnlinePEO{0}RunningTimeTotal";
        public const string OnlinePEO_X_NumberStartTotal = "OnlinePEO{0}NumberStartTotal";
        public const string OnlinePEO_X_Reference = "OnlinePEO{0}Reference";
        public const string OnlinePEO_X_Power = "OnlinePEO{0}Power";
        public const string OnlinePEO_X_Voltage = "OnlinePEO{0}Voltage";
        public const string OnlinePEO_X_Frequency = "OnlinePEO{0}Frequency";
        public const string OnlinePEO_X_Current = "OnlinePEO{0}Current";
        public const string OnlinePEO_X_kWhCounter = "OnlinePEO{0}kWhCounter";
        public const string OnlinePEO_X_Cleanings = "OnlinePEO{0}Cleanings";
        public const string OnlinePEO_X_Temperature = "OnlinePEO{0}Temperature";
        public const string OnlinePEO_X_MaxFrequency = "OnlinePEO{0}MaxFrequency";
        public const string OnlinePEO_X_OptimizedFrequency = "OnlinePEO{0}OptimizedFrequency";
        public const string OnlinePEO_X_MinFrequency = "OnlinePEO{0}MinFrequency";
        public const string OnlinePEO_X_RampeOp = "OnlinePEO{0}RampeOp";
        public const string OnlinePEO_X_RampeDown = "OnlinePEO{0}RampeDown";
        public const string OnlinePEO_X_PumpControlWord = "OnlinePEO{0}PumpControlWord";
        public const string OnlinePEO_X_VFDStatusBits = "OnlinePEO{0}VFDStatusBits";
        public const string OnlinePEO_X_VFDAlarmBits = "OnlinePEO{0}VFDAlarmBits";
        /// <summary>
        /// The command and data names take two arguments, a state machine index and a slot. (1, 4)
        /// gives "StateMachine1Command4". The status name takes only the first argument.
        /// </summary>
        public const string StateMachineCommand = "StateMachine{0}Command{1}";
        public const string StateMachineData = "StateMachine{0}Data{1}";
        public const string StateMachineStatus = "StateMachine{0}Status";
        /// <summary>
        /// INET names end in the device index. Primary and Secondary sets each have Name, Value and
        /// Unit, for example "INETDeviceValueSecondary2".
        /// </summary>
        public const string INETID = "INETID{0}";
        public const string INETDeviceNamePrimary = "INETDeviceNamePrimary{0}";
        public const string INETDeviceValuePrimary = "INETDeviceValuePrimary{0}";
        public const string INETDeviceUnitPrimary = "INETDeviceUnitPrimary{0}";
        public const string INETDeviceNameSecondary = "INETDeviceNameSecondary{0}";
        public const string INETDeviceValueSecondary = "INETDeviceValueSecondary{0}";
        public const string INETDeviceUnitSecondary = "INETDeviceUnitSecondary{0}";
        /// <summary>
        /// These end in the index, and the underscores stay in the produced text. Index 1 gives
        /// "IO_NotInUse1" and "IOReg_Default1".
        /// </summary>
        public const string RegisterAddress = "RegisterAddress{0}";
        public const string IO_Default = "IO_Default{0}";
        public const string IO_NotInUse = "IO_NotInUse{0}";
        public const string IOReg_Default = "IOReg_Default{0}";
        public const string IOReg_NotInUse = "IOReg_NotInUse{0}";
        /// <summary>
        /// Two arguments: the first follows PC and the second follows the final P. (1, 3) gives
        /// "PC1Bits_NotInUseP3".
        /// </summary>
        public const string PCBits_NotInUseP = "PC{0}Bits_NotInUseP{1}";
        /// <summary>
        /// The online status names end in the index and follow the same source prefixes as the
        /// counters above. Index 2 gives "OnlineAIHighAlarmStatus2" and "OnlineVAILowStatus2".
        /// </summary>
        public const string OnlineDOStatus = "OnlineDOStatus{0}";
        public const string OnlineDIStatus = "OnlineDIStatus{0}";
        public const string OnlineDIAlarmStatus = "OnlineDIAlarmStatus{0}";
        public const string OnlineAIHighAlarmStatus = "OnlineAIHighAlarmStatus{0}";
        public const string OnlineAIHighStatus = "OnlineAIHighStatus{0}";
        public const string OnlineAILowAlarmStatus = "OnlineAILowAlarmStatus{0}";
        public const string OnlineAILowStatus = "OnlineAILowStatus{0}";
        public const string OnlineVAIHighAlarmStatus = "OnlineVAIHighAlarmStatus{0}";
        public const string OnlineVAIHighStatus = "OnlineVAIHighStatus{0}";
        public const string OnlineVAILowAlarmStatus = "OnlineVAILowAlarmStatus{0}";
        public const string OnlineVAILowStatus = "OnlineVAILowStatus{0}";
        /// <summary>
        /// These last two cover the IF source. Index 1 gives "OnlineIFStatus1" and
        /// "OnlineIFAlarmStatus1".
        /// </summary>
        public const string OnlineIFStatus = "OnlineIFStatus{0}";
        public const string OnlineIFAlarmStatus = "OnlineIFAlarmStatus{0}";
    }
}
