using Dorderex.InstrumentLink.Base;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.DeviceInfo
{
	/// <summary>
	/// The only shared state is the static TranslateFromOld table, which nothing in this class
	/// changes after it is built. Failures are handled in two ways: ToID and GetNumber return a
	/// default value, while the group methods wrap the error in a new Exception carrying the ID and
	/// the inner message, except that ToGroup returns an empty GroupInfo for a name it cannot turn
	/// into a group member.
	/// </summary>
	public static class DeviceValueIdFunction
	{
		/// <summary>
		/// Maps names that are no longer parsed as DeviceValueId members to the members that
		/// replace them; ToID consults it only after Enum.Parse fails, so a name that is still a
		/// member never reaches it. Keys are compared case-sensitively with the default string
		/// comparer, and a duplicate key would make this initializer throw when the class is first
		/// used. For each of pumps 1 to 8, the Bit11 to Bit14 (or Indication11 to Indication14)
		/// SignalType/SignalNumber pairs map in order onto eight differently named members, so the
		/// position of a key in that sequence decides its target, not the words in it.
		/// </summary>
		static Dictionary<string, DeviceValueId> TranslateFromOld = new Dictionary<string, DeviceValueId>()
		{
			{"LevelControlPumpsCount", DeviceValueId.PumpControl2PumpsCount},
			{"LevelControlSimultaneousWorkingPumpsCount", DeviceValueId.PumpControl2SimultaneousWorkingPumpsCount},
			{"LevelControlAnalogInputNumber", DeviceValueId.PumpControl2AnalogInputNumber},
			{"LevelControlPump1DONumber", DeviceValueId.PumpControl2Pump1DONumber},
			{"LevelControlPump1Alternating", DeviceValueId.PumpControl2Pump1Alternating},
			{"LevelControlPump1StartLevel", DeviceValueId.PumpControl2Pump1StartLevel},
			{"LevelControlPump1StopLevel", DeviceValueId.PumpControl2Pump1StopLevel},
			{"LevelControlPump1Delay", DeviceValueId.PumpControl2Pump1Delay},
			{"LevelControlPump2DONumber", DeviceValueId.PumpControl2Pump2DONumber},
			{"LevelControlPump2Alternating", DeviceValueId.PumpControl2Pump2Alternating},
			{"LevelControlPump2StartLevel", DeviceValueId.PumpControl2Pump2StartLevel},
			{"LevelControlPump2StopLevel", DeviceValueId.PumpControl2Pump2StopLevel},
			{"LevelControlPump2Delay", DeviceValueId.PumpControl2Pump2Delay},
			{"LevelControlPump3DONumber", DeviceValueId.PumpControl2Pump3DONumber},
			{"LevelControlPump3Alternating", DeviceValueId.PumpControl2Pump3Alternating},
			{"LevelControlPump3StartLevel", DeviceValueId.PumpControl2Pump3StartLevel},
			{"LevelControlPump3StopLevel", DeviceValueId.PumpControl2Pump3StopLevel},
			{"LevelControlPump3Delay", DeviceValueId.PumpControl2Pump3Delay},
			{"LevelControlPump4DONumber", DeviceValueId.PumpControl2Pump4DONumber},
			{"LevelControlPump4Alternating", DeviceValueId.PumpControl2Pump4Alternating},
			{"LevelControlPump4StartLevel", DeviceValueId.PumpControl2Pump4StartLevel},
			{"LevelControlPump4StopLevel", DeviceValueId.PumpControl2Pump4StopLevel},
			{"LevelControlPump4Delay", DeviceValueId.PumpControl2Pump4Delay},
			{"LevelControlPump5DONumber", DeviceValueId.PumpControl2Pump5DONumber},
			{"LevelControlPump5Alternating", DeviceValueId.PumpControl2Pump5Alternating},
			{"LevelControlPump5StartLevel", DeviceValueId.PumpControl2Pump5StartLevel},
			{"LevelControlPump5StopLevel", DeviceValueId.PumpControl2Pump5StopLevel},
			{"LevelControlPump5Delay", DeviceValueId.PumpControl2Pump5Delay},
			{"LevelControlPump6DONumber", DeviceValueId.PumpControl2Pump6DONumber},
			{"LevelControlPump6Alternating", DeviceValueId.PumpControl2Pump6Alternating},
			{"LevelControlPump6StartLevel", DeviceValueId.PumpControl2Pump6StartLevel},
			{"LevelControlPump6StopLevel", DeviceValueId.PumpControl2Pump6StopLevel},
			{"LevelControlPump6Delay", DeviceValueId.PumpControl2Pump6Delay},
			{"LevelControlPump7DONumber", DeviceValueId.PumpControl2Pump7DONumber},
			{"LevelControlPump7Alternating", DeviceValueId.PumpControl2Pump7Alternating},
			{"LevelControlPump7StartLevel", DeviceValueId.PumpControl2Pump7StartLevel},
			{"LevelControlPump7StopLevel", DeviceValueId.PumpControl2Pump7StopLevel},
			{"LevelControlPump7Delay", DeviceValueId.PumpControl2Pump7Delay},
			{"LevelControlPump8DONumber", DeviceValueId.PumpControl2Pump8DONumber},
			{"LevelControlPump8Alternating", DeviceValueId.PumpControl2Pump8Alternating},
			{"LevelControlPump8StartLevel", DeviceValueId.PumpControl2Pump8StartLevel},
			{"LevelControlPump8StopLevel", DeviceValueId.PumpControl2Pump8StopLevel},
			{"LevelControlPump8Delay", DeviceValueId.PumpControl2Pump8Delay},

			{"WGSAmount", DeviceValueId.WGSPage1Amount},

			{"PumpControl1MonitoringRetryYesNo", DeviceValueId.PumpControl1MonitoringNumberOfRetry},

			{"PumpControl1Pump1MonitoringAlarmBit11SignalType", DeviceValueId.PumpControl1Pump1MonitoringAlarmDOResetSignalType},
			{"PumpControl1Pump1MonitoringAlarmBit11SignalNumber", DeviceValueId.PumpControl1Pump1MonitoringAlarmDOResetSignalNumber},
			{"PumpControl1Pump1MonitoringAlarmBit12SignalType", DeviceValueId.PumpControl1Pump1MonitoringAlarmKvitteringSignalType},
			{"PumpControl1Pump1MonitoringAlarmBit12SignalNumber", DeviceValueId.PumpControl1Pump1MonitoringAlarmKvitteringSignalNumber},
			{"PumpControl1Pump1MonitoringAlarmBit13SignalType", DeviceValueId.PumpControl1Pump1MonitoringAlarmCallNoYes},
			{"PumpControl1Pump1MonitoringAlarmBit13SignalNumber", DeviceValueId.PumpControl1Pump1MonitoringAlarmFree1},
			{"PumpControl1Pump1MonitoringAlarmBit14SignalType", DeviceValueId.PumpControl1Pump1MonitoringAlarmFree2},
			{"PumpControl1Pump1MonitoringAlarmBit14SignalNumber", DeviceValueId.PumpControl1Pump1MonitoringAlarmFree3},

			{"PumpControl1Pump2MonitoringAlarmBit11SignalType", DeviceValueId.PumpControl1Pump2MonitoringAlarmDOResetSignalType},
			{"PumpControl1Pump2MonitoringAlarmBit11SignalNumber", DeviceValueId.PumpControl1Pump2MonitoringAlarmDOResetSignalNumber},
			{"PumpControl1Pump2MonitoringAlarmBit12SignalType", DeviceValueId.PumpControl1Pump2MonitoringAlarmKvitteringSignalType},
			{"PumpControl1Pump2MonitoringAlarmBit12SignalNumber", DeviceValueId.PumpControl1Pump2MonitoringAlarmKvitteringSignalNumber},
			{"PumpControl1Pump2MonitoringAlarmBit13SignalType", DeviceValueId.PumpControl1Pump2MonitoringAlarmCallNoYes},
			{"PumpControl1Pump2MonitoringAlarmBit13SignalNumber", DeviceValueId.PumpControl1Pump2MonitoringAlarmFree1},
			{"PumpControl1Pump2MonitoringAlarmBit14SignalType", DeviceValueId.PumpControl1Pump2MonitoringAlarmFree2},
			{"PumpControl1Pump2MonitoringAlarmBit14SignalNumber", DeviceValueId.PumpControl1Pump2MonitoringAlarmFree3},

			{"PumpControl1Pump3MonitoringAlarmBit11SignalType", DeviceValueId.PumpControl1Pump3MonitoringAlarmDOResetSignalType},
			{"PumpControl1Pump3MonitoringAlarmBit11SignalNumber", DeviceValueId.PumpControl1Pump3MonitoringAlarmDOResetSignalNumber},
			{"PumpControl1Pump3MonitoringAlarmBit12SignalType", DeviceValueId.PumpControl1Pump3MonitoringAlarmKvitteringSignalType},
			{"PumpControl1Pump3MonitoringAlarmBit12SignalNumber", DeviceValueId.PumpControl1Pump3MonitoringAlarmKvitteringSignalNumber},
			{"PumpControl1Pump3MonitoringAlarmBit13SignalType", DeviceValueId.PumpControl1Pump3MonitoringAlarmCallNoYes},
			{"PumpControl1Pump3MonitoringAlarmBit13SignalNumber", DeviceValueId.PumpControl1Pump3MonitoringAlarmFree1},
			{"PumpControl1Pump3MonitoringAlarmBit14SignalType", DeviceValueId.PumpControl1Pump3MonitoringAlarmFree2},
			{"PumpControl1Pump3MonitoringAlarmBit14SignalNumber", DeviceValueId.PumpControl1Pump3MonitoringAlarmFree3},

			{"PumpControl1Pump4MonitoringAlarmBit11SignalType", DeviceValueId.PumpControl1Pump4MonitoringAlarmDOResetSignalType},
			{"PumpControl1Pump4MonitoringAlarmBit11SignalNumber", DeviceValueId.PumpControl1Pump4MonitoringAlarmDOResetSignalNumber},
			{"PumpControl1Pump4MonitoringAlarmBit12SignalType", DeviceValueId.PumpControl1Pump4MonitoringAlarmKvitteringSignalType},
			{"PumpControl1Pump4MonitoringAlarmBit12SignalNumber", DeviceValueId.PumpControl1Pump4MonitoringAlarmKvitteringSignalNumber},
			{"PumpControl1Pump4MonitoringAlarmBit13SignalType", DeviceValueId.PumpControl1Pump4MonitoringAlarmCallNoYes},
			{"PumpControl1Pump4MonitoringAlarmBit13SignalNumber", DeviceValueId.PumpControl1Pump4MonitoringAlarmFree1},
			{"PumpControl1Pump4MonitoringAlarmBit14SignalType", DeviceValueId.PumpControl1Pump4MonitoringAlarmFree2},
			{"PumpControl1Pump4MonitoringAlarmBit14SignalNumber", DeviceValueId.PumpControl1Pump4MonitoringAlarmFree3},

			{"PumpControl1Pump5MonitoringAlarmBit11SignalType", DeviceValueId.PumpControl1Pump5MonitoringAlarmDOResetSignalType},
			{"PumpControl1Pump5MonitoringAlarmBit11SignalNumber", DeviceValueId.PumpControl1Pump5MonitoringAlarmDOResetSignalNumber},
			{"PumpControl1Pump5MonitoringAlarmBit12SignalType", DeviceValueId.PumpControl1Pump5MonitoringAlarmKvitteringSignalType},
			{"PumpControl1Pump5MonitoringAlarmBit12SignalNumber", DeviceValueId.PumpControl1Pump5MonitoringAlarmKvitteringSignalNumber},
			{"PumpControl1Pump5MonitoringAlarmBit13SignalType", DeviceValueId.PumpControl1Pump5MonitoringAlarmCallNoYes},
			{"PumpControl1Pump5MonitoringAlarmBit13SignalNumber", DeviceValueId.PumpControl1Pump5MonitoringAlarmFree1},
			{"PumpControl1Pump5MonitoringAlarmBit14SignalType", DeviceValueId.PumpControl1Pump5MonitoringAlarmFree2},
			{"PumpControl1Pump5MonitoringAlarmBit14SignalNumber", DeviceValueId.PumpControl1Pump5MonitoringAlarmFree3},

			{"PumpControl1Pump6MonitoringAlarmBit11SignalType", DeviceValueId.PumpControl1Pump6MonitoringAlarmDOResetSignalType},
			{"PumpControl1Pump6MonitoringAlarmBit11SignalNumber", DeviceValueId.PumpControl1Pump6MonitoringAlarmDOResetSignalNumber},
			{"PumpControl1Pump6MonitoringAlarmBit12SignalType", DeviceValueId.PumpControl1Pump6MonitoringAlarmKvitteringSignalType},
			{"PumpControl1Pump6MonitoringAlarmBit12SignalNumber", DeviceValueId.PumpControl1Pump6MonitoringAlarmKvitteringSignalNumber},
			{"PumpControl1Pump6MonitoringAlarmBit13SignalType", DeviceValueId.PumpControl1Pump6MonitoringAlarmCallNoYes},
			{"PumpControl1Pump6MonitoringAlarmBit13SignalNumber", DeviceValueId.PumpControl1Pump6MonitoringAlarmFree1},
			{"PumpControl1Pump6MonitoringAlarmBit14SignalType", DeviceValueId.PumpControl1Pump6MonitoringAlarmFree2},
			{"PumpControl1Pump6MonitoringAlarmBit14SignalNumber", DeviceValueId.PumpControl1Pump6MonitoringAlarmFree3},

			{"PumpControl1Pump7MonitoringAlarmBit11SignalType", DeviceValueId.PumpControl1Pump7MonitoringAlarmDOResetSignalType},
			{"PumpControl1Pump7MonitoringAlarmBit11SignalNumber", DeviceValueId.PumpControl1Pump7MonitoringAlarmDOResetSignalNumber},
			{"PumpControl1Pump7MonitoringAlarmBit12SignalType", DeviceValueId.PumpControl1Pump7MonitoringAlarmKvitteringSignalType},
			{"PumpControl1Pump7MonitoringAlarmBit12SignalNumber", DeviceValueId.PumpControl1Pump7MonitoringAlarmKvitteringSignalNumber},
			{"PumpControl1Pump7MonitoringAlarmBit13SignalType", DeviceValueId.PumpControl1Pump7MonitoringAlarmCallNoYes},
			{"PumpControl1Pump7MonitoringAlarmBit13SignalNumber", DeviceValueId.PumpControl1Pump7MonitoringAlarmFree1},
			{"PumpControl1Pump7MonitoringAlarmBit14SignalType", DeviceValueId.PumpControl1Pump7MonitoringAlarmFree2},
			{"PumpControl1Pump7MonitoringAlarmBit14SignalNumber", DeviceValueId.PumpControl1Pump7MonitoringAlarmFree3},

			{"PumpControl1Pump8MonitoringAlarmBit11SignalType", DeviceValueId.PumpControl1Pump8MonitoringAlarmDOResetSignalType},
			{"PumpControl1Pump8MonitoringAlarmBit11SignalNumber", DeviceValueId.PumpControl1Pump8MonitoringAlarmDOResetSignalNumber},
			{"PumpControl1Pump8MonitoringAlarmBit12SignalType", DeviceValueId.PumpControl1Pump8MonitoringAlarmKvitteringSignalType},
			{"PumpControl1Pump8MonitoringAlarmBit12SignalNumber", DeviceValueId.PumpControl1Pump8MonitoringAlarmKvitteringSignalNumber},
			{"PumpControl1Pump8MonitoringAlarmBit13SignalType", DeviceValueId.PumpControl1Pump8MonitoringAlarmCallNoYes},
			{"PumpControl1Pump8MonitoringAlarmBit13SignalNumber", DeviceValueId.PumpControl1Pump8MonitoringAlarmFree1},
			{"PumpControl1Pump8MonitoringAlarmBit14SignalType", DeviceValueId.PumpControl1Pump8MonitoringAlarmFree2},
			{"PumpControl1Pump8MonitoringAlarmBit14SignalNumber", DeviceValueId.PumpControl1Pump8MonitoringAlarmFree3},

			{"EnergyOptimizingPumpControl1Pump1AlarmIndication11SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump1AlarmDOResetSignalType},
			{"EnergyOptimizingPumpControl1Pump1AlarmIndication11SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump1AlarmDOResetSignalNumber},
			{"EnergyOptimizingPumpControl1Pump1AlarmIndication12SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump1AlarmKvitteringSignalType},
			{"EnergyOptimizingPumpControl1Pump1AlarmIndication12SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump1AlarmKvitteringSignalNumber},
			{"EnergyOptimizingPumpControl1Pump1AlarmIndication13SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump1AlarmCallNoYes},
			{"EnergyOptimizingPumpControl1Pump1AlarmIndication13SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump1AlarmFree1},
			{"EnergyOptimizingPumpControl1Pump1AlarmIndication14SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump1AlarmFree2},
			{"EnergyOptimizingPumpControl1Pump1AlarmIndication14SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump1AlarmFree3},

			{"EnergyOptimizingPumpControl1Pump2AlarmIndication11SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump2AlarmDOResetSignalType},
			{"EnergyOptimizingPumpControl1Pump2AlarmIndication11SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump2AlarmDOResetSignalNumber},
			{"EnergyOptimizingPumpControl1Pump2AlarmIndication12SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump2AlarmKvitteringSignalType},
			{"EnergyOptimizingPumpControl1Pump2AlarmIndication12SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump2AlarmKvitteringSignalNumber},
			{"EnergyOptimizingPumpControl1Pump2AlarmIndication13SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump2AlarmCallNoYes},
			{"EnergyOptimizingPumpControl1Pump2AlarmIndication13SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump2AlarmFree1},
			{"EnergyOptimizingPumpControl1Pump2AlarmIndication14SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump2AlarmFree2},
			{"EnergyOptimizingPumpControl1Pump2AlarmIndication14SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump2AlarmFree3},

			{"EnergyOptimizingPumpControl1Pump3AlarmIndication11SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump3AlarmDOResetSignalType},
			{"EnergyOptimizingPumpControl1Pump3AlarmIndication11SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump3AlarmDOResetSignalNumber},
			{"EnergyOptimizingPumpControl1Pump3AlarmIndication12SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump3AlarmKvitteringSignalType},
			{"EnergyOptimizingPumpControl1Pump3AlarmIndication12SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump3AlarmKvitteringSignalNumber},
			{"EnergyOptimizingPumpControl1Pump3AlarmIndication13SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump3AlarmCallNoYes},
			{"EnergyOptimizingPumpControl1Pump3AlarmIndication13SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump3AlarmFree1},
			{"EnergyOptimizingPumpControl1Pump3AlarmIndication14SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump3AlarmFree2},
			{"EnergyOptimizingPumpControl1Pump3AlarmIndication14SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump3AlarmFree3},

			{"EnergyOptimizingPumpControl1Pump4AlarmIndication11SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump4AlarmDOResetSignalType},
			{"EnergyOptimizingPumpControl1Pump4AlarmIndication11SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump4AlarmDOResetSignalNumber},
			{"EnergyOptimizingPumpControl1Pump4AlarmIndication12SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump4AlarmKvitteringSignalType},
			{"EnergyOptimizingPumpControl1Pump4AlarmIndication12SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump4AlarmKvitteringSignalNumber},
			{"EnergyOptimizingPumpControl1Pump4AlarmIndication13SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump4AlarmCallNoYes},
			{"EnergyOptimizingPumpControl1Pump4AlarmIndication13SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump4AlarmFree1},
			{"EnergyOptimizingPumpControl1Pump4AlarmIndication14SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump4AlarmFree2},
			{"EnergyOptimizingPumpControl1Pump4AlarmIndication14SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump4AlarmFree3},

			{"EnergyOptimizingPumpControl1Pump5AlarmIndication11SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump5AlarmDOResetSignalType},
			{"EnergyOptimizingPumpControl1Pump5AlarmIndication11SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump5AlarmDOResetSignalNumber},
			{"EnergyOptimizingPumpControl1Pump5AlarmIndication12SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump5AlarmKvitteringSignalType},
			{"EnergyOptimizingPumpControl1Pump5AlarmIndication12SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump5AlarmKvitteringSignalNumber},
			{"EnergyOptimizingPumpControl1Pump5AlarmIndication13SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump5AlarmCallNoYes},
			{"EnergyOptimizingPumpControl1Pump5AlarmIndication13SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump5AlarmFree1},
			{"EnergyOptimizingPumpControl1Pump5AlarmIndication14SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump5AlarmFree2},
			{"EnergyOptimizingPumpControl1Pump5AlarmIndication14SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump5AlarmFree3},

			{"EnergyOptimizingPumpControl1Pump6AlarmIndication11SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump6AlarmDOResetSignalType},
			{"EnergyOptimizingPumpControl1Pump6AlarmIndication11SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump6AlarmDOResetSignalNumber},
			{"EnergyOptimizingPumpControl1Pump6AlarmIndication12SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump6AlarmKvitteringSignalType},
			{"EnergyOptimizingPumpControl1Pump6AlarmIndication12SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump6AlarmKvitteringSignalNumber},
			{"EnergyOptimizingPumpControl1Pump6AlarmIndication13SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump6AlarmCallNoYes},
			{"EnergyOptimizingPumpControl1Pump6AlarmIndication13SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump6AlarmFree1},
			{"EnergyOptimizingPumpControl1Pump6AlarmIndication14SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump6AlarmFree2},
			{"EnergyOptimizingPumpControl1Pump6AlarmIndication14SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump6AlarmFree3},

			{"EnergyOptimizingPumpControl1Pump7AlarmIndication11SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump7AlarmDOResetSignalType},
			{"EnergyOptimizingPumpControl1Pump7AlarmIndication11SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump7AlarmDOResetSignalNumber},
			{"EnergyOptimizingPumpControl1Pump7AlarmIndication12SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump7AlarmKvitteringSignalType},
			{"EnergyOptimizingPumpControl1Pump7AlarmIndication12SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump7AlarmKvitteringSignalNumber},
			{"EnergyOptimizingPumpControl1Pump7AlarmIndication13SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump7AlarmCallNoYes},
			{"EnergyOptimizingPumpControl1Pump7AlarmIndication13SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump7AlarmFree1},
			{"EnergyOptimizingPumpControl1Pump7AlarmIndication14SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump7AlarmFree2},
			{"EnergyOptimizingPumpControl1Pump7AlarmIndication14SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump7AlarmFree3},

			{"EnergyOptimizingPumpControl1Pump8AlarmIndication11SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump8AlarmDOResetSignalType},
			{"EnergyOptimizingPumpControl1Pump8AlarmIndication11SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump8AlarmDOResetSignalNumber},
			{"EnergyOptimizingPumpControl1Pump8AlarmIndication12SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump8AlarmKvitteringSignalType},
			{"EnergyOptimizingPumpControl1Pump8AlarmIndication12SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump8AlarmKvitteringSignalNumber},
			{"EnergyOptimizingPumpControl1Pump8AlarmIndication13SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump8AlarmCallNoYes},
			{"EnergyOptimizingPumpControl1Pump8AlarmIndication13SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump8AlarmFree1},
			{"EnergyOptimizingPumpControl1Pump8AlarmIndication14SignalType", DeviceValueId.EnergyOptimizingPumpControl1Pump8AlarmFree2},
			{"EnergyOptimizingPumpControl1Pump8AlarmIndication14SignalNumber", DeviceValueId.EnergyOptimizingPumpControl1Pump8AlarmFree3},
		};

		/// <summary>
		/// Convert string to DeviceValueId
		/// </summary>
		public static DeviceValueId ToID(this string IdAsText)
		{
			// Parsing is tried first so that a current member name always wins; the exception path
			// handles both old names and names that match nothing.
			try
			{
				// Enum.Parse is case-sensitive here and throws for a name that is not a member,
				// which sends control to the catch block; for example "PumpControl2Pump3Delay"
				// returns that member directly.
				return (DeviceValueId)Enum.Parse(typeof(DeviceValueId), IdAsText);
			}
			catch (Exception e)
			{
				// If "LevelControlPump3Delay" is not a member, it lands here, the table gives
				// PumpControl2Pump3Delay, and nothing is logged.
				if (TranslateFromOld.ContainsKey(IdAsText))
				{
					return TranslateFromOld[IdAsText];
				}
				// Reached only when the text is neither a member nor a known old name; the parse
				// error is logged and the caller gets _Empty instead of an exception, so callers
				// have to check for _Empty themselves.
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceValueId and func. ToID()", e.Message);
				return DeviceValueId._Empty;
			}
		}
		/// <summary>
		/// True when the member's name contains the __NUMBER_TAG__ text, which marks a group that
		/// ToSingle can expand with a number. A name that carries only __NUMBER_TAG1__ gives false,
		/// because that text does not contain __NUMBER_TAG__ as a substring.
		/// </summary>
		public static bool IsGroupID(this DeviceValueId ID)
		{
			try
			{
				return ID.ToString().Contains(DeviceValueId_TAG.__NUMBER_TAG__.ToString());
			}
			catch (Exception e)
			{
				throw new Exception("Error in DeviceValueIdFunction and func. IsGroupID for ID = " + ID + Environment.NewLine + e.Message);
			}
		}
		/// <summary>
		/// Looks only for the second tag, __NUMBER_TAG1__. A name may hold both tags, and each
		/// check tests for its own tag alone, so the two results are independent.
		/// </summary>
		public static bool IsDoubleGroupID(this DeviceValueId ID)
		{
			try
			{
				return ID.ToString().Contains(DeviceValueId_TAG.__NUMBER_TAG1__.ToString());
			}
			catch (Exception e)
			{
				throw new Exception("Error in DeviceValueIdFunction and func. IsDoubleGroupID for ID = " + ID + Environment.NewLine + e.Message);
			}
		}
		/// <summary>
		/// Returns the member whose name has number in place of __NUMBER_TAG__ in groupID's name;
		/// for example, Pump__NUMBER_TAG__Delay with 3 gives Pump3Delay. An ID without the tag
		/// parses back to itself unchanged.
		/// </summary>
		public static DeviceValueId ToSingle(this DeviceValueId groupID, int number)
		{
			try
			{
				// Replace swaps every occurrence, so a name that holds the tag twice gets the
				// number in both places.
				string actualID = groupID.ToString().Replace(DeviceValueId_TAG.__NUMBER_TAG__.ToString(), number.ToString());
				// A name that is not a member throws here, for example Pump-1Delay built from a
				// negative number. The catch block wraps that error with the group ID in the
				// message.
				return (DeviceValueId)Enum.Parse(typeof(DeviceValueId), actualID);
			}
			catch (Exception e)
			{
				throw new Exception("Error in DeviceValueIdFunction and func. ToSingle for ID = " + groupID + Environment.NewLine + e.Message);
			}
		}
		/// <summary>
		/// Works like ToSingle but replaces only the __NUMBER_TAG1__ text and leaves any
		/// __NUMBER_TAG__ in place, so the result can still be an ID that IsGroupID reports as a
		/// group.
		/// </summary>
		public static DeviceValueId ToDoubleSingle(this DeviceValueId groupID, int number)
		{
			try
			{
				string actualID = groupID.ToString().Replace(DeviceValueId_TAG.__NUMBER_TAG1__.ToString(), number.ToString());
				return (DeviceValueId)Enum.Parse(typeof(DeviceValueId), actualID);
			}
			catch (Exception e)
			{
				throw new Exception("Error in DeviceValueIdFunction and func. ToSingle for ID = " + groupID + Environment.NewLine + e.Message);
			}
		}

		/// <summary>
		/// Joins every decimal digit in the member's name, in order, into one number. Pump3Delay
		/// gives 3, but PumpControl2Pump3Delay gives 23, because digits from separate places are
		/// joined together.
		/// </summary>
		static int GetNumber(this DeviceValueId ID)
		{
			try
			{
				// Only the ASCII characters '0' to '9' pass the filter, so any other Unicode
				// digits in a name are ignored.
				string _numbers = new string(ID.ToString().Where(x => x >= '0' && x <= '9').ToArray());
				// A name with no digits leaves an empty string, and a digit run too long for int
				// overflows; int.Parse throws in both cases, and the catch turns that into -1.
				return int.Parse(_numbers);
			}
			catch
			{
				// -1 is the only negative result, since the filtered string holds nothing but
				// digits, so callers test >= 0 to mean that a number was found.
				return -1;
			}
		}
		/// <summary>
		/// True when the name's digits form a number that fits in an int, including a name whose
		/// only digit is 0; it does not check that a matching group member exists.
		/// </summary>
		static bool IsSingleFromAGroup(this DeviceValueId ID)
		{
			if (GetNumber(ID) >= 0) return true;
			return false;
		}
		/// <summary>
		/// Result of ToGroup. IsOK is set only when a matching group member was found; in every
		/// other case the constructor's defaults come back.
		/// </summary>
		public class GroupInfo
		{
			public bool IsOK;
			/// <summary>
			/// The group member with the tag in place of the number; it stays _Empty unless IsOK is
			/// true.
			/// </summary>
			public DeviceValueId ID;
			/// <summary>
			/// The number read from the name. It is -1 whenever ToGroup returns a fresh GroupInfo,
			/// even if the name had digits.
			/// </summary>
			public int Number;
			/// <summary>
			/// These defaults mean "not a group member", and ToGroup returns exactly this state for
			/// each of its failure cases.
			/// </summary>
			public GroupInfo()
			{
				IsOK = false;
				ID = DeviceValueId._Empty;
				Number = -1;
			}
		}
		/// <summary>
		/// Reverses ToSingle: for Pump3Delay it returns IsOK true, Number 3 and ID
		/// Pump__NUMBER_TAG__Delay, provided that tagged name is a member, so calling ToSingle on
		/// that ID with that Number gives the input back.
		/// </summary>
		public static GroupInfo ToGroup(this DeviceValueId ID)
		{
			try
			{
				// Starts with IsOK false, so a name without digits falls through to the return
				// below with Number -1 and ID _Empty.
				GroupInfo retval = new GroupInfo();
				retval.Number = GetNumber(ID);
				if (retval.Number >= 0)
				{
					// Every occurrence of the joined digit string is replaced by the group tag.
					// For a name like Pump3Delay this gives Pump__NUMBER_TAG__Delay with Number 3.
					// When the digits come from several places, the joined string may not appear
					// in the name, so nothing is replaced. In that case a fresh GroupInfo is
					// returned, which reports that the ID is not part of a group.
					string actualID = ID.ToString().Replace(retval.Number.ToString(), DeviceValueId_TAG.__NUMBER_TAG__.ToString());
					if (actualID == ID.ToString()) return new GroupInfo();
					try
					{
						// The tagged name must itself be a member; only then are the ID stored and
						// IsOK set.
						retval.ID = (DeviceValueId)Enum.Parse(typeof(DeviceValueId), actualID);
						retval.IsOK = true;
					}
					catch
					{
						// A tagged name that is not a member yields the default GroupInfo rather
						// than an exception, discarding the Number already read.
						return new GroupInfo();
					}
				}
				// Reached with IsOK true after a successful parse, or with the defaults when the
				// name held no usable digits.
				return retval;
			}
			catch (Exception e)
			{
				// Errors outside the inner parse are wrapped with the ID and the inner message.
				throw new Exception("Error in DeviceValueIdFunction and func. ToSingle for ID = " + ID + Environment.NewLine + e.Message);
			}
		}

	}
}
