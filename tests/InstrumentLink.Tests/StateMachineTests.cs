/*
 * Tests the state-machine editor by driving StateMachineList through its public edits and checking
 * the shared static AllStatemachines and m_VirtualMemorySMChanged after each step. Because those
 * stores are static, every test that edits starts with InitializeStateMachine. Other tests check
 * how a machine number is read from an id string, how CommandDataValidation grades a packed
 * command word with its data word, and how CommandDataTranslation shows a data word. The last test
 * writes all ten machines to an Excel book and reads them back through the importer, comparing
 * every line in order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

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
            // The low byte is always zero. For example, signal type 0x02 and number 4 give
            // 0x00020400 under the command byte.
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

            // The three lines become six ids, a Command and a Data id for each line. Ids count
            // from 1, so list index 1 is Command2 and Data2.
            list.GetStateMachineVirtualMemory(3);
            // The dictionary is copied because the static store could change under later calls.
            var written = new Dictionary<DeviceValueId, object>(StateMachineList.m_VirtualMemorySMChanged);
            Assert.Equal(6, written.Count);
            Assert.Equal(commands[1], written[Enum.Parse<DeviceValueId>("StateMachine3Command2")]);
            Assert.Equal(1u, written[Enum.Parse<DeviceValueId>("StateMachine3Data2")]);

            // Reinitializing first means the lines checked below can only come from the written
            // ids. Machine 4 has no ids in the dictionary and is expected to be empty.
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

        /// <summary>
        /// The machine number is the digits right after "StateMachine". An id with no number there
        /// gives 0.
        /// </summary>
        [Theory]
        [InlineData("StateMachine10Command3", 10)]
        [InlineData("StateMachine3Command10", 3)]
        [InlineData("StateMachineWriteProtection", 0)]
        public void MachineNumberIsReadFromTheId(string id, int number)
        {
            Assert.Equal(number, new StateMachineList().GetStatemachineNumber(id));
        }

        /// <summary>
        /// Each row gives a command byte, signal type, signal number and data word. 0xFE is not a
        /// known command and is graded an error. Bounds show here: signal number 32 passes and 33
        /// warns, SET_VAI data 15 passes and 16 warns, and time of day 86399 passes while 86400
        /// warns. 0x3FC00000 is the float 1.5.
        /// </summary>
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
            // An error text is expected exactly when the grade is not None.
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

            // The invariant culture fixes the decimal point, so 1.5 shows as "1.5" on any machine.
            // 3723 seconds is 1 h 2 min 3 s, which gives "01:02:03".
            Assert.Equal(shown, Convert.ToString(line.DataValueSM, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// All ten machines go to one book as the export of all state machines builds it
        /// (StateMachinesAllActions: one ExportToExcel sheet per machine, named Global_Statemachine
        /// and the number) and come back through the import of all sheets (ImportExcelAllSM), which
        /// reads the number after the label. WPF steps are taken one step in:
        /// SMExcelData.ExcelExportData starts a WPF wait cursor, so its sheet, header and the two
        /// value columns the import reads are written through the same ExportToExcel calls; the
        /// save and ImportSMExcel's constructor take the file from WPF dialogs, so the book is saved
        /// as SaveWokSheet saves it and the importer gets what its constructor sets. A machine
        /// shorter than the hundred lines ends its sheet on an empty cell.
        /// </summary>
        [Theory]
        [InlineData(100)]
        [InlineData(3)]
        public void AllMachinesExportedToOneBookAreImportedBack(int linesPerMachine)
        {
            var list = new StateMachineList();
            list.InitializeStateMachine();
            for (ushort sm = 1; sm <= 10; sm++)
                for (uint line = 1; line < linesPerMachine; line++)
                    list.AddState(sm, list.GetStateValue(Word(SMCommandType.SM_CMD_TIME_OF_DAY), sm * 1000u + line));
            // The lines are gathered in dictionary order as (machine, command, data), so the later
            // equality also checks their order.
            Func<List<(ushort, uint, uint)>> lines = () => StateMachineList.AllStatemachines
                .SelectMany(m => m.Value.Select(l => (m.Key, l.CommandValue, l.DataValue))).ToList();
            var exported = lines();

            var export = new ExportToExcel();
            export.CreateWorkBookAllSheets(10);
            for (ushort sm = 1; sm <= 10; sm++)
            {
                // The sheet name is the label followed by the machine number, which the import
                // parses back.
                export.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Statemachine") + sm;
                export.ExportWorkSheetItemXLS = sm;
                Excel.Worksheet sheet = export.CreateWorkSheet();
                export.SetWorkSheetHeader(sheet, SMExcelData.Headers);
                export.SetWorkSheetData(sheet, 1, StateMachineList.AllStatemachines[sm].Select(l => l.CommandValue.ToString()).ToArray());
                export.SetWorkSheetData(sheet, 2, StateMachineList.AllStatemachines[sm].Select(l => l.DataValue.ToString()).ToArray());
            }
            string path = Path.Combine(UITempFolders.New("statemachines"), "Statemachines_SM(1-10).xlsx");
            ((Excel.Workbook)typeof(ExportToExcel).GetField("wkBook", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(export)).SaveAs(path);

            // Clearing the machines here means only the import can refill them.
            list.InitializeStateMachine();
            // GetUninitializedObject builds the importer without running its constructor, so the
            // fields it reads are set by hand below.
            var import = (ImportSMExcel)RuntimeHelpers.GetUninitializedObject(typeof(ImportSMExcel));
            foreach (var (field, value) in new (string, object)[] { ("m_FileName", path), ("wkBook", new Excel.Application().Workbooks.Open(path)), ("StateMachineListState", new StateMachineList()) })
                typeof(ImportSMExcel).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(import, value);
            import.ImportExcelAllSM();

            // With 100 lines per machine, no sheet ends early. With 3, the import must stop at the
            // first empty cell.
            Assert.Equal(10 * linesPerMachine, exported.Count);
            Assert.Equal(exported, lines());
        }
    }
}
