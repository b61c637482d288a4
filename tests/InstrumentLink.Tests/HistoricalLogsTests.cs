using System;
using System.Data;
using System.Linq;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.UIComponents.HistoricalLogs;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// The logs without timestamp: the inputs chosen in IOLogsWithoutTimeStamp, 2880 registers
    /// each, read from the controller and decoded into one table (MainWindow.DeviceActions reads them through
    /// IOLogsArray and hands the registers to LogDataReceived).
    /// </summary>
    public class HistoricalLogsTests
    {
        private readonly UIDeviceValues m_Device = new UIDeviceValues();

        /// <summary>The registers of the chosen logs as read: register n holds its own log index.</summary>
        private DeviceValueDataItem[] ReadLogs()
        {
            return IOLogsArray.ReadIOLogsArray(m_Device)
                .Select(x => new DeviceValueDataItem { Description = x, Value = (short)(x.StartRegister % 2880 - 10) })
                .ToArray();
        }

        [Fact]
        public void TheChosenLogsAreDecodedWithTheirDecimalsAndTimes()
        {
            m_Device["IOLogsWithoutTimeStamp"] = (1ul << (int)IOLogs.AI2Log) | (1ul << (int)IOLogs.VAI1Log);
            m_Device["DataLogExtLogInterval"] = (ushort)60;
            m_Device["FirmwareDetailsDeviceTimeandDate"] = 1_000_000u;
            m_Device["AnalogInput2NumberFormat"] = (short)2;
            m_Device["VirtualAnalogInput1NumberFormat"] = (ushort)0;

            DeviceValueDataItem[] registers = ReadLogs();
            DataTable table = new LogDataReceived(m_Device, registers).AllLogDataTables;

            Assert.Equal(2 * 2880, registers.Length);
            Assert.Equal(new[] { "LogNumber", "AI2Log", "VAI1Log", "Timestamp" }, table.Columns.Cast<DataColumn>().Select(x => x.ColumnName));
            Assert.Equal(2880, table.Rows.Count);
            Assert.Equal(1, table.Rows[0]["LogNumber"]);
            Assert.Equal(-0.1, table.Rows[0]["AI2Log"]);
            Assert.Equal(12.34, table.Rows[1244]["AI2Log"]);
            Assert.Equal(1234.0, table.Rows[1244]["VAI1Log"]);
            Assert.Equal(new DateTime(1970, 1, 1).AddSeconds(1_000_000 - 2 * 60), DateTime.Parse((string)table.Rows[2]["Timestamp"]));
        }

        /// <summary>
        /// LogRegNr's ranges (which the decoding reads each input from) are the register plan's
        /// log blocks (which are read from the controller).
        /// </summary>
        [Theory]
        [InlineData(IOLogs.AI1Log)]
        [InlineData(IOLogs.AI2Log)]
        [InlineData(IOLogs.AI16Log)]
        [InlineData(IOLogs.VAI1Log)]
        [InlineData(IOLogs.VAI6Log)]
        public void EachInputsLogRangeIsItsRegisterBlock(IOLogs input)
        {
            m_Device["IOLogsWithoutTimeStamp"] = 1ul << (int)input;
            int[] registers = IOLogsArray.ReadIOLogsArray(m_Device).Select(x => x.StartRegister).ToArray();
            var range = new LogRegNr();

            Assert.Equal(Enumerable.Range(range.IOStartLogMin(input), range.IOStartLogMax(input) - range.IOStartLogMin(input) + 1), registers);
            Assert.Equal(2880, registers.Length);
        }

        [Theory]
        [InlineData(0ul, 0)]
        [InlineData(0x3FFFFFul, 22 * 2880)]
        public void OnlyTheInputsInTheMaskAreRead(ulong mask, int registers)
        {
            m_Device["IOLogsWithoutTimeStamp"] = mask;

            Assert.Equal(registers, IOLogsArray.ReadIOLogsArray(m_Device).Length);
        }
    }
}
