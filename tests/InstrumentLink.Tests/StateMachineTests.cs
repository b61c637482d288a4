using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// State-machine editor rules: the line list of each machine (StateMachineList, a static store,
    /// so all its tests stay in this class), the ids it reads and writes, and the check of one
    /// command line (CommandDataValidation).
    /// </summary>
    public class StateMachineTests
    {
        /// <summary>
        /// A command word as the editor packs it: command in byte 3, signal type in byte 2, signal
        /// number in byte 1.
        /// </summary>
        private static uint Word(SMCommandType cmd, byte signalType = 0, byte signalNumber = 0)
        {
            return ((uint)cmd << 24) | ((uint)signalType << 16) | ((uint)signalNumber << 8);
        }

        [Fact]
        public void EditedMachineIsWrittenToItsIdsAndReadBack()
        {
            var list = new StateMachineList();
            list.InitializeStateMachine();
            list.AddState(3, list.GetStateValue(Word(SMCommandType.SM_CMD_GOTO_STATE), 5));
            list.InsertState(3, 0, list.GetStateValue(Word(SMCommandType.SM_CMD_TIME_OF_DAY), 3723));
            list.Replace(3, 2, list.GetStateValue(Word(SMCommandType.SM_CMD_GOTO_STATE), 1));
            list.AddState(3, list.GetStateValue(Word(SMCommandType.SM_CMD_SET_OUTPUT_ON, 0x02, 4), 0));
            list.RemoveState(3, 1);

            uint[] commands = { 0, Word(SMCommandType.SM_CMD_GOTO_STATE), Word(SMCommandType.SM_CMD_SET_OUTPUT_ON, 0x02, 4) };
            Assert.Equal(commands, StateMachineList.AllStatemachines[3].Select(l => l.CommandValue));
            Assert.Equal(new uint[] { 0, 1, 0 }, StateMachineList.AllStatemachines[3].Select(l => l.DataValue));

            list.GetStateMachineVirtualMemory(3);
            var written = new Dictionary<DeviceValueId, object>(StateMachineList.m_VirtualMemorySMChanged);
            Assert.Equal(6, written.Count);
            Assert.Equal(commands[1], written[Enum.Parse<DeviceValueId>("StateMachine3Command2")]);
            Assert.Equal(1u, written[Enum.Parse<DeviceValueId>("StateMachine3Data2")]);

            list.InitializeStateMachine();
            list.LoadStateMachine(written);

            Assert.Equal(commands, StateMachineList.AllStatemachines[3].Select(l => l.CommandValue));
            Assert.Equal(new uint[] { 0, 1, 0 }, StateMachineList.AllStatemachines[3].Select(l => l.DataValue));
            Assert.Empty(StateMachineList.AllStatemachines[4]);
        }

        [Fact]
        public void LineZeroIsNeitherRemovedNorReplaced()
        {
            var list = new StateMachineList();
            list.InitializeStateMachine();

            list.RemoveState(1, 0);
            list.Replace(1, 0, list.GetStateValue(Word(SMCommandType.SM_CMD_GOTO_STATE), 5));

            Assert.Equal(0u, Assert.Single(StateMachineList.AllStatemachines[1]).CommandValue);
        }

        [Fact]
        public void FullMachineKeepsHundredLinesAndInsertDropsTheLast()
        {
            var list = new StateMachineList();
            list.InitializeStateMachine();
            for (uint i = 1; i <= 100; i++)
                list.AddState(2, list.GetStateValue(Word(SMCommandType.SM_CMD_GOTO_STATE), i));

            Assert.True(list.IsStateMachineFull(2));
            Assert.Equal(99u, StateMachineList.AllStatemachines[2].Last().DataValue);

            list.InsertState(2, 0, list.GetStateValue(Word(SMCommandType.SM_CMD_TIME_OF_DAY), 60));

            Assert.Equal(100, StateMachineList.AllStatemachines[2].Count);
            Assert.Equal(Word(SMCommandType.SM_CMD_TIME_OF_DAY), StateMachineList.AllStatemachines[2][1].CommandValue);
            Assert.Equal(98u, StateMachineList.AllStatemachines[2].Last().DataValue);
        }

        [Theory]
        [InlineData("StateMachine10Command3", 10)]
        [InlineData("StateMachine3Command10", 3)]
        [InlineData("StateMachineWriteProtection", 0)]
        public void MachineNumberIsReadFromTheId(string id, int number)
        {
            Assert.Equal(number, new StateMachineList().GetStatemachineNumber(id));
        }

        [Theory]
        [InlineData((byte)SMCommandType.SM_CMD_GOTO_STATE, 0, 0, 5u, SMError.None)]
        [InlineData((byte)SMCommandType.SM_CMD_GOTO_STATE, 0, 0, 0u, SMError.Warning)]
        [InlineData((byte)SMCommandType.SM_CMD_GOTO_STATE, 0, 1, 5u, SMError.Warning)]
        [InlineData(0xFE, 0, 0, 0u, SMError.Error)]
        [InlineData((byte)SMCommandType.SM_CMD_SET_OUTPUT_ON, 0x01, 1, 0u, SMError.Warning)]
        [InlineData((byte)SMCommandType.SM_CMD_I_O_ON_STATUS, 0x13, 1, 0u, SMError.Error)]
        [InlineData((byte)SMCommandType.SM_CMD_I_O_ON_STATUS, 0x01, 32, 0u, SMError.None)]
        [InlineData((byte)SMCommandType.SM_CMD_I_O_ON_STATUS, 0x01, 33, 0u, SMError.Warning)]
        [InlineData((byte)SMCommandType.SM_CMD_SET_VAI, 0, 0, 3u, SMError.Warning)]
        [InlineData((byte)SMCommandType.SM_CMD_SET_VAI, 0, 16, 15u, SMError.None)]
        [InlineData((byte)SMCommandType.SM_CMD_SET_VAI, 0, 16, 16u, SMError.Warning)]
        [InlineData((byte)SMCommandType.SM_CMD_TIME_OF_DAY, 0, 0, 86399u, SMError.None)]
        [InlineData((byte)SMCommandType.SM_CMD_TIME_OF_DAY, 0, 0, 86400u, SMError.Warning)]
        [InlineData((byte)SMCommandType.SM_CMD_SET_F32REG_VALUE, 0, 15, 0x3FC00000u, SMError.None)]
        [InlineData((byte)SMCommandType.SM_CMD_SET_F32REG_VALUE, 0, 0, 0x7FC00000u, SMError.Warning)]
        [InlineData((byte)SMCommandType.SM_CMD_HIGH_LIMIT, 0x0A, 16, 0x40200000u, SMError.None)]
        [InlineData((byte)SMCommandType.SM_CMD_HIGH_LIMIT, 0, 0, 0u, SMError.Warning)]
        public void CommandLineIsChecked(byte cmd, byte signalType, byte signalNumber, uint data, SMError expected)
        {
            var check = new CommandDataValidation(Word((SMCommandType)cmd, signalType, signalNumber), data);

            Assert.Equal(expected, check.IsError);
            Assert.Equal(expected != SMError.None, !string.IsNullOrEmpty(check.ErrorTxt));
        }

        [Theory]
        [InlineData(SMCommandType.SM_CMD_TIME_OF_DAY, 3723u, "01:02:03")]
        [InlineData(SMCommandType.SM_CMD_GOTO_STATE, 12u, "12")]
        [InlineData(SMCommandType.SM_CMD_SET_F32REG_VALUE, 0x3FC00000u, "1.5")]
        [InlineData(SMCommandType.SM_CMD_END_STATE_MACHINE, 0u, "Not Used")]
        public void DataWordIsShownInItsType(SMCommandType cmd, uint data, string shown)
        {
            var line = new CommandDataTranslation(Word(cmd), data);

            Assert.Equal(shown, Convert.ToString(line.DataValueSM, CultureInfo.InvariantCulture));
        }
    }
}
