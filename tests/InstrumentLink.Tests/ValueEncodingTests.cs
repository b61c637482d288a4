using System.Text;
using Dorderex.InstrumentLink.DeviceCommunication.ValueEncoders;
using Dorderex.InstrumentLink.DeviceInfo;
using Xunit;

namespace InstrumentLink.Tests
{
    public class ValueEncodingTests
    {
        static ValueEncodingTests()
        {
            // The program registers the code-page provider at its start; strings are CP1252.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        [Theory]
        [InlineData(DeviceValueDataType.UInt16, (ushort)4660, 1)]
        [InlineData(DeviceValueDataType.SInt16, (short)-2, 1)]
        [InlineData(DeviceValueDataType.UInt32, 844018u, 2)]
        [InlineData(DeviceValueDataType.SInt32, -70000, 2)]
        [InlineData(DeviceValueDataType.UInt64, 1234567890123ul, 4)]
        [InlineData(DeviceValueDataType.F32, 2.5f, 2)]
        [InlineData(DeviceValueDataType.String8, "Pump1", 4)]
        [InlineData(DeviceValueDataType.String40, "Station Ålesund", 20)]
        public void EachDataTypeRoundTripsThroughItsRegisters(DeviceValueDataType type, object value, int registers)
        {
            byte[] raw = DeviceValueEncoder.Encode(value, type);

            Assert.Equal(registers, DeviceValueEncoder.GetDataTypeRegisterLenght(type));
            Assert.Equal(registers * 2, raw.Length);
            Assert.Equal(value, DeviceValueEncoder.Decode(raw, type));
        }

        [Fact]
        public void StringsLongerThanTheirTypeAreRefused()
        {
            Assert.Throws<System.ArgumentException>(() => DeviceValueEncoder.Encode("123456789", DeviceValueDataType.String8));
        }
    }
}
