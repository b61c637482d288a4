namespace Dorderex.InstrumentLink.Common.ModemHelp
{
    /// <summary>
    /// The predefined AT command whose answer the modem window is waiting for.
    /// </summary>
    public enum ATCommandSelection
    {
        None,
        SIMReg,
        Operators,
        SignalStrength
    }
}
