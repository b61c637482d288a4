using System.Linq;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.DeviceCommunication.ValueEncoders;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus.ComliModbusHelp;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// The Comli/Modbus register table greys out the rows a multi-register value covers after its
    /// own row: one fewer than the registers its data format takes, two bytes to a register.
    /// </summary>
    public class ComliModbusTableTests
    {
        [Theory]
        [InlineData(DeviceValueDataType.UInt16)]
        [InlineData(DeviceValueDataType.UInt32)]
        [InlineData(DeviceValueDataType.UInt64)]
        [InlineData(DeviceValueDataType.String8)]
        [InlineData(DeviceValueDataType.String10)]
        [InlineData(DeviceValueDataType.String16)]
        [InlineData(DeviceValueDataType.String18)]
        [InlineData(DeviceValueDataType.String20)]
        [InlineData(DeviceValueDataType.String25)]
        [InlineData(DeviceValueDataType.String32)]
        [InlineData(DeviceValueDataType.String40)]
        [InlineData(DeviceValueDataType.String64)]
        [InlineData(DeviceValueDataType.String128)]
        public void FormatCoversTheRowsOfItsFurtherRegisters(DeviceValueDataType format)
        {
            int registers = (DeviceValueEncoder.GetDataTypeLenght(format) + 1) / 2;

            Assert.Equal(registers - 1, ComliHiModbusOp.GetNumberOfDisableRegDataFormat(format));
        }

        [Fact]
        public void RegisterAddressGivesTheCountOfItsFormat()
        {
            // The table finds the format by the address a row holds, among the registers that have a name.
            GetRegInfo.AllRegisterName = GetRegInfo.m_allData.GroupBy(d => d.Id).ToDictionary(g => g.Key, g => g.Key.ToString());
            IGrouping<int, DeviceValueDescription> wide = GetRegInfo.m_allData.GroupBy(d => d.StartRegister)
                .First(g => g.Key <= ushort.MaxValue && g.Select(d => d.DataType).Distinct().Count() == 1 && DeviceValueEncoder.GetDataTypeLenght(g.First().DataType) > 2);
            int unused = Enumerable.Range(1, ushort.MaxValue).First(a => GetRegInfo.m_allData.All(d => d.StartRegister != a));

            Assert.Equal(ComliHiModbusOp.GetNumberOfDisableRegDataFormat(wide.First().DataType), ComliHiModbusOp.GetNumberOfDisableReg((ushort)wide.Key));
            Assert.NotEqual(0, ComliHiModbusOp.GetNumberOfDisableReg((ushort)wide.Key));
            Assert.Equal(0, ComliHiModbusOp.GetNumberOfDisableReg((ushort)unused));
        }
    }
}
