namespace Dorderex.InstrumentLink.Common
{
    /// <summary>
    /// Pump of a pump control.
    /// </summary>
    public enum PumpNumber
    {
        pump1,
        pump2,
        pump3,
        pump4,
        pump5,
        pump6,
        pump7,
        pump8
    }
}
