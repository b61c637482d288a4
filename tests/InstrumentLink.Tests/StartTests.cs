using System;
using System.Linq;
using System.Reflection;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.DeviceCommunication.Modbus;
using Dorderex.InstrumentLink.DeviceCommunication.ModbusTCP;
using Dorderex.InstrumentLink.DeviceCommunication.Modem;
using Dorderex.InstrumentLink.DeviceCommunication.RS232;
using Dorderex.InstrumentLink.DeviceCommunication.Usb;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// Issue 11: the start steps that name no WPF type (App, MainWindow and CompanyNameOEM's constructor do).
    /// </summary>
    [Collection("Program")]
    public class StartTests
    {
        /// <summary>
        /// MainWindow loads Comms.xml into the VirtualDevice: every scheme the program offers (all but the
        /// refused chatter scheme) with its protocol and transport.
        /// </summary>
        [Theory]
        [InlineData(CommunicationScheme.DorderexUsb, typeof(DorderexUsbProtocol), typeof(DorderexUsbTransport))]
        [InlineData(CommunicationScheme.DorderexModbusOverRS232, typeof(DorderexModbusProtocol), typeof(RS232Transport))]
        [InlineData(CommunicationScheme.ModbusOverModem, typeof(DorderexModbusProtocol), typeof(ModemTransport))]
        [InlineData(CommunicationScheme.ModbusTcp, typeof(TCPModbusProtocol), typeof(TCPTransport))]
        [InlineData(CommunicationScheme.ModbusTcpWifi, typeof(TCPModbusProtocol), typeof(TCPTransport))]
        public void CommsDescriptionLoadsEachScheme(CommunicationScheme scheme, Type protocol, Type transport)
        {
            DeviceDescription comms = DeviceDescription.LoadFrom("Comms.xml", KindOfDeviceDescription.CommunicationType);

            Assert.Equal(Enum.GetValues<CommunicationScheme>().Except(new[] { CommunicationScheme.DorderexChatterModbus }).Order(),
                new VirtualDevice(comms).AvailableCommunicationSchemes.Order());
            Assert.IsType(protocol, comms.GetRegisterProtocol(scheme));
            Assert.IsType(transport, comms.GetTransport(scheme));
        }

        /// <summary>
        /// The brand (CompanyNameOEM's static brand field) decides the configuration files' extension and which
        /// resources the strings come from; the folders hang off the company folder.
        /// </summary>
        [Theory]
        [InlineData(OEMCiaName.Dorderex, "mjkxml", "AI-signal")]
        [InlineData(OEMCiaName.Veldelor, "flygtxml", "AI Signal")]
        public void BrandGivesItsValuesAndFolders(OEMCiaName brand, string extension, string signalLabel)
        {
            FieldInfo brandField = typeof(CompanyNameOEM).GetField("xylemcompanyName", BindingFlags.NonPublic | BindingFlags.Static);
            object original = brandField.GetValue(null);
            brandField.SetValue(null, brand);
            try
            {
                Assert.Equal(brand, CompanyNameOEM.OEMCompany);
                Assert.Equal(extension, CompanyNameOEM.OEMXmlExtension);
                Assert.Equal(signalLabel, CompanyNameOEM.OEMLanguageString("AI_Signal_Label"));
                Assert.Equal(CompanyNameOEM.OEMCompanyDir + "\\Manuals and Diagrams\\", CompanyNameOEM.OEMManualsDir);
            }
            finally
            {
                brandField.SetValue(null, original);
            }
        }

        [Fact]
        public void RegisterNamesBuild()
        {
            RegisterName names = new RegisterName();

            Assert.Contains(DeviceValueId.FirmwareDetailsNumber, names.AllRegisterName.Keys);
        }
    }
}
