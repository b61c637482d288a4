using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// Issue 4: connecting to the controller stand-in and reading from it. Not run here (see the report):
    /// writing (CommunicationManager's write task names System.Windows.MessageBox) and a failed connect
    /// (the transports log it, and logging loads AppConst, which needs WindowsBase).
    /// </summary>
    [Collection("Program")]
    public class ConnectionTests
    {
        /// <summary>
        /// After connecting, the program checks the controller is the one it knows: device type (register 0),
        /// firmware number (2) and revision (40) against ConfigVersion's connected values.
        /// </summary>
        [Theory]
        [InlineData(CommunicationScheme.ModbusTcp, 1, false)]
        [InlineData(CommunicationScheme.DorderexUsb, 1, false)]
        [InlineData(CommunicationScheme.DorderexModbusOverRS232, 1, false)]
        [InlineData(CommunicationScheme.ModbusTcp, 2, true)]
        public void ConnectsAndChecksTheControllersFirmware(CommunicationScheme scheme, ushort revisionOnDevice, bool needToDisconnect)
        {
            ConfigVersion.DeviceTypeConnected = DeviceType.Connect;
            ConfigVersion.ConfigFirmwareConn = 844018;
            ConfigVersion.ConfigFirmwareRevConn = 1;
            using (Bench bench = new Bench(scheme))
            {
                Assert.True(bench.IsConnected);
                Assert.Equal(scheme, ((INetworkConnectable)bench.Device).CommunicationType);
                bench.Controller[0] = (ushort)DeviceType.Connect;
                bench.Controller[2] = 0xE0F2; // 844018, low word first
                bench.Controller[3] = 0x000C;
                bench.Controller[40] = revisionOnDevice;

                USBFirmwareArgs check = Bench.Await<USBFirmwareArgs>(
                    report => bench.Device.CheckConnFirmware += (sender, e) => report(e),
                    () => bench.Device.GetConnectedFirmware(USBcheckActions.GetFromDevice));

                Assert.Equal(needToDisconnect, check.NeedtoDisconnect);
                Assert.Equal(USBcheckActions.GetFromDevice, check.mainAction);
            }
        }

        /// <summary>
        /// Reading the configuration fills the VirtualDevice with the controller's values, across the whole plan.
        /// Over TCP only: the read spans the gaps between values, about 100 KB, which System.IO.Ports moves byte by
        /// byte in some 25 s over the pty (RS232 reads are covered above and by the chatter log).
        /// </summary>
        [Fact]
        public void ReadsTheConfigurationIntoTheVirtualDevice()
        {
            using (Bench bench = new Bench(CommunicationScheme.ModbusTcp))
            {
                Plans.Load(bench.Device, 844018, 1);
                bench.Controller[2] = 0xE0F2;
                bench.Controller[3] = 0x000C;
                bench.Controller[4003] = 4711; // low word of a UInt32
                bench.Controller[9122] = 30;

                Assert.Equal(ProgressInfoStepResult.TaskSuccessful, bench.Run(() => bench.Device.SyncFromConnectedDevice(false)));

                Assert.Equal(844018u, bench.Device.GetCurrentValue(DeviceValueId.FirmwareDetailsNumber));
                Assert.Equal(4711u, bench.Device.GetCurrentValue(DeviceValueId.DeviceChipSerial));
                Assert.Equal((ushort)30, bench.Device.GetCurrentValue(DeviceValueId.DigitalInput3Delay));
                Assert.Equal((ushort)0, bench.Device.GetCurrentValue(DeviceValueId.DigitalInput4Delay));
            }
        }
    }
}
