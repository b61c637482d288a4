using System;
using System.Linq;
using System.Reflection;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// DeviceValueEncoder through CommunicationManager's byte order, and group expansion.
    /// </summary>
    [Collection("Program")]
    public class ValueEncodingTests
    {
        /// <summary>
        /// The write leg uses CommunicationManager's own encoding (WriteTaskProcessor.EncodeObject: the encoder's
        /// little-endian bytes, pair-swapped for the Modbus schemes) and sends it with the scheme's protocol and
        /// transport, as WriteTaskProcessor.ProcessWriteDefinitions does: ScheduleWriteTask itself can't run
        /// here (its methods name System.Windows.MessageBox). The register image must be the same whatever the
        /// link (low word first, each word big-endian), and the value must read back through
        /// VirtualDevice.ReadOneRegister (CommunicationManager's read task and its decoding).
        /// </summary>
        [Theory]
        [InlineData(CommunicationScheme.ModbusTcp, DeviceValueDataType.UInt32, 844018u, new ushort[] { 0xE0F2, 0x000C })]
        [InlineData(CommunicationScheme.ModbusTcp, DeviceValueDataType.SInt16, (short)-2, new ushort[] { 0xFFFE })]
        [InlineData(CommunicationScheme.ModbusTcp, DeviceValueDataType.UInt64, 1234567890123ul, new ushort[] { 0x04CB, 0x71FB, 0x011F, 0x0000 })]
        [InlineData(CommunicationScheme.ModbusTcp, DeviceValueDataType.F32, 2.5f, new ushort[] { 0x0000, 0x4020 })]
        [InlineData(CommunicationScheme.ModbusTcp, DeviceValueDataType.String8, "Pump1", new ushort[] { 0x7550, 0x706D, 0x0031, 0x0000 })]
        [InlineData(CommunicationScheme.DorderexUsb, DeviceValueDataType.UInt32, 844018u, new ushort[] { 0xE0F2, 0x000C })]
        public void ValueLandsInTheControllerRegistersAndReadsBack(CommunicationScheme scheme, DeviceValueDataType type, object value, ushort[] registers)
        {
            const int address = 100;
            DeviceValueDescription description = DVDInit.Single(address, DeviceValueId.LiveCommando, type);
            MethodInfo encode = typeof(CommunicationManager).GetNestedType("WriteTaskProcessor", BindingFlags.NonPublic)
                .GetMethod("EncodeObject", BindingFlags.NonPublic | BindingFlags.Static);

            using (Bench bench = new Bench(scheme))
            {
                byte[] data = (byte[])encode.Invoke(null, new object[] { value, description, bench.Description, scheme });
                IRegisterProtocol protocol = bench.Description.GetRegisterProtocol(scheme);
                RegisterRequestMessage request = protocol.CreateWriteMessage(CommunicationGralSettings.DeviceID, address, data);
                byte[] reply = bench.Description.GetTransport(scheme).SendRequest(request.Data);
                Assert.True(protocol.TryUnPack(new RegisterReplyMessage { Data = reply }, request, out _));
                Assert.Equal(registers, Enumerable.Range(address, registers.Length).Select(r => bench.Controller[r]));

                DeviceValueDataItem[] read = Bench.Await<DeviceValueDataItem[]>(
                    report => bench.Device.ReadScanning += (sender, e) => report(e.FunctionData),
                    () => bench.Device.ReadOneRegister(address, type, SyncOneFunctionType.ReadScannig));
                Assert.Equal(value, read.Single().Value);
            }
        }

        /// <summary>
        /// LoadFromFW replaces a group entry by its singles: ids numbered from the group's start + 1, registers
        /// stepping by the offset (outer by inner for a double group).
        /// </summary>
        [Theory]
        [InlineData("single", new[] { "DigitalInput1Delay@9120", "DigitalInput2Delay@9121", "DigitalInput3Delay@9122" })]
        [InlineData("start", new[] { "AlarmCodeLabel351CentralSystemAlarm@500", "AlarmCodeLabel352CentralSystemAlarm@560" })]
        [InlineData("double", new[] { "WGDSignal1Text1@700", "WGDSignal1Text2@705", "WGDSignal2Text1@720", "WGDSignal2Text2@725" })]
        public void GroupExpandsIntoItsSingles(string kind, string[] singles)
        {
            DeviceValueDescription group =
                kind == "single" ? DVDInit.Range(9120, 3, 1, DeviceValueId.DigitalInput__NUMBER_TAG__Delay, DeviceValueDataType.UInt16)
                : kind == "start" ? DVDInit.RangeStart(500, 350, 2, 60, DeviceValueId.AlarmCodeLabel__NUMBER_TAG__CentralSystemAlarm, DeviceValueDataType.String40)
                : DVDInit.RangeDouble(700, 2, 20, 2, 5, DeviceValueId.WGDSignal__NUMBER_TAG__Text__NUMBER_TAG1__, DeviceValueDataType.String10);

            DeviceValueDescription[] expanded = DeviceDescription.LoadFromFW(new[] { group }).DeviceValueDescriptions;

            Assert.Equal(singles, expanded.Select(d => d.Id + "@" + d.StartRegister));
            Assert.All(expanded, d => Assert.Equal(group.DataType, d.DataType));
        }
    }
}
