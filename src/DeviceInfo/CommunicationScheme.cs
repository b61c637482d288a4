namespace Dorderex.InstrumentLink.DeviceInfo
{
    /// <summary>
    /// The ways the program talks to a controller; Comms.xml describes each one.
    /// </summary>
    public enum CommunicationScheme
    {
        DorderexUsb,
        DorderexModbusOverRS232,
        ModbusOverModem,
        ModbusTcp,
        ModbusTcpWifi,
        DorderexChatterModbus
    }
}
