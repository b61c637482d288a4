namespace Dorderex.InstrumentLink.Common
{
    /// <summary>
    /// Pump of a pump control; the value is the pump's number.
    /// </summary>
    public enum PumpNumber
    {
        pump1 = 1,
        pump2,
        pump3,
        pump4,
        pump5,
        pump6,
        pump7,
        pump8
    }

    public static class PumpNumberExtensions
    {
        public static int ToInt32(this PumpNumber pump)
        {
            return (int)pump;
        }
    }
}
