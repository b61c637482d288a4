namespace Dorderex.InstrumentLink.DeviceCommunication
{
    /// <summary>
    /// Modbus read function codes.
    /// </summary>
    public enum ModbusFunctionCode
    {
        Read_HoldingRegister = 3,
        Read_InputRegister = 4
    }
}
