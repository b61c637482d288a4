using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.ListenerHelp;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceCommunication.Modem;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// Connecting to the controller stand-in over each scheme and reading from it.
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
                bench.Controller[0] = (ushort)DeviceType.Connect;
                bench.Controller[2] = 0xE0F2; // 844018, low word first
                bench.Controller[3] = 0x000C;
                bench.Controller[40] = revisionOnDevice;

                USBFirmwareArgs check = Bench.Await<USBFirmwareArgs>(
                    report => bench.Device.CheckConnFirmware += (sender, e) => report(e),
                    () => bench.Device.GetConnectedFirmware(USBcheckActions.GetFromDevice));

                Assert.Equal(needToDisconnect, check.NeedtoDisconnect);
            }
        }

        /// <summary>
        /// A firmware check the controller no longer answers (here: it has gone away) still reports back, asking
        /// to disconnect, with the action that was waiting for it.
        /// </summary>
        [Fact]
        public void AFirmwareCheckWithoutAnAnswerAsksToDisconnect()
        {
            using (Bench bench = new Bench(CommunicationScheme.ModbusTcp))
            {
                bench.Controller.Stop();

                USBFirmwareArgs check = Bench.Await<USBFirmwareArgs>(
                    report => bench.Device.CheckConnFirmware += (sender, e) => report(e),
                    () => bench.Device.GetConnectedFirmware(USBcheckActions.SendTotheDevice));

                Assert.True(check.NeedtoDisconnect);
                Assert.Equal(USBcheckActions.SendTotheDevice, check.mainAction);
            }
        }

        /// <summary>
        /// Disconnecting once more after the link is already down (as after a restart or a firmware flash) does
        /// nothing.
        /// </summary>
        [Fact]
        public void DisconnectingAgainAfterTheLinkIsDownDoesNothing()
        {
            using (Bench bench = new Bench(CommunicationScheme.ModbusTcp))
            {
                ((INetworkConnectable)bench.Device).DisconnectFromNetwork();

                ((INetworkConnectable)bench.Device).DisconnectFromNetwork();

                Assert.False(bench.IsConnected);
            }
        }

        /// <summary>
        /// Over the modem: the connector dials the stand-in's modem (the AT dialogue, seen through ModemTransport's
        /// Listener), the firmware check reads through the call as in the RS232 row, and disconnecting hangs up
        /// (+++, then ath). The transport's own pauses make this take some 6 s.
        /// </summary>
        [Fact]
        public void DialsReadsAndHangsUpOverTheModem()
        {
            ConfigVersion.DeviceTypeConnected = DeviceType.Connect;
            ConfigVersion.ConfigFirmwareConn = 844018;
            ConfigVersion.ConfigFirmwareRevConn = 1;
            List<string> dialogue = new List<string>();
            EventHandler<ModemRxTxArgs> listener = (sender, e) => dialogue.Add(e.Tx.Trim() + " -> " + e.Rx.Trim());
            ModemTransport.Listener += listener;
            try
            {
                using (Bench bench = new Bench(CommunicationScheme.ModbusOverModem))
                {
                    TaskProgressEventArgs end = Bench.Await<TaskProgressEventArgs>(
                        report => bench.Connector.ProgressInfoAvailable += (sender, e) => report(e),
                        () => bench.Connector.StartTask());
                    Assert.True(end.StepResult == StepResult.TaskSucceeded, end.StepResult + ": " + end.StepResourceKey);
                    Assert.True(bench.IsConnected);
                    bench.Controller[0] = (ushort)DeviceType.Connect;
                    bench.Controller[2] = 0xE0F2;
                    bench.Controller[3] = 0x000C;
                    bench.Controller[40] = 1;

                    USBFirmwareArgs check = Bench.Await<USBFirmwareArgs>(
                        report => bench.Device.CheckConnFirmware += (sender, e) => report(e),
                        () => bench.Device.GetConnectedFirmware(USBcheckActions.GetFromDevice));

                    Assert.False(check.NeedtoDisconnect);
                    ((INetworkConnectable)bench.Device).DisconnectFromNetwork();
                    Assert.False(bench.IsConnected);
                }
            }
            finally
            {
                ModemTransport.Listener -= listener;
            }
            Assert.Equal(new[] { "at -> OK", "atz -> OK", "AT+MS=V32 -> OK", "atd5551234 -> CONN", "ath -> OK" }, dialogue);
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

        /// <summary>
        /// The pages' current-value checks read what was read from the controller.
        /// </summary>
        [Fact]
        public void CurrentValuesComeFromTheConnectedDevice()
        {
            using (Bench bench = new Bench(CommunicationScheme.ModbusTcp))
            {
                DeviceDescription plan = Plans.Load(bench.Device, 844018, 1)[0];
                Func<DeviceValueId, int> register = id => plan.DeviceValueDescriptions.Single(d => d.Id == id).StartRegister;
                bench.Controller[register(DeviceValueId.PumpControl1PumpsCount)] = 2;
                bench.Controller[register(DeviceValueId.PumpControl1InUseYesNo)] = 1;
                bench.Controller[register(DeviceValueId.PumpControl2PumpsCount)] = 2;
                bench.Controller[register(DeviceValueId.SmartRunVFDInUse)] = 6;

                Assert.Equal(ProgressInfoStepResult.TaskSuccessful, bench.Run(() => bench.Device.SyncFromConnectedDevice(false)));

                Assert.True(CurrentValues.IsPumpControlEnable(bench.Device, PumpControlNumber.PumpControl1));
                Assert.False(CurrentValues.IsPumpControlEnable(bench.Device, PumpControlNumber.PumpControl2));
                Assert.True(CurrentValues.IsSmartRun(bench.Device));
                Assert.False(CurrentValues.IsTransmitterInUse(bench.Device));
            }
        }
    }
}
