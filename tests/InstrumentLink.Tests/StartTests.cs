using System;
using System.Linq;
using Dorderex.InstrumentLink.DeviceCommunication.ModbusTCP;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// The start steps that name no WPF type (App, MainWindow and CompanyNameOEM's constructor do).
    /// </summary>
    [Collection("Program")]
    public class StartTests
    {
        /// <summary>
        /// MainWindow loads Comms.xml into the VirtualDevice: every scheme the program offers (all but the
        /// refused chatter scheme), each with its protocol and transport (WiFi's here; the connection tests
        /// reach the others').
        /// </summary>
        [Fact]
        public void CommsDescriptionLoadsEachScheme()
        {
            DeviceDescription comms = DeviceDescription.LoadFrom("Comms.xml", KindOfDeviceDescription.CommunicationType);

            Assert.Equal(Enum.GetValues<CommunicationScheme>().Except(new[] { CommunicationScheme.DorderexChatterModbus }).Order(),
                new VirtualDevice(comms).AvailableCommunicationSchemes.Order());
            Assert.IsType<TCPModbusProtocol>(comms.GetRegisterProtocol(CommunicationScheme.ModbusTcpWifi));
            Assert.IsType<TCPTransport>(comms.GetTransport(CommunicationScheme.ModbusTcpWifi));
        }
    }
}
