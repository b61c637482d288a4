/*
 * Implicit numbering by order gives AInLog the value n − 1 (AI1Log 0, AI16Log 15) and VAInLog the
 * value 15 + n (VAI1Log 16, VAI6Log 21).
 */
namespace Dorderex.InstrumentLink.UIComponents.HistoricalLogs
{
    public enum IOLogs
    {
        AI1Log,
        AI2Log,
        AI3Log,
        AI4Log,
        AI5Log,
        AI6Log,
        AI7Log,
        AI8Log,
        AI9Log,
        AI10Log,
        AI11Log,
        AI12Log,
        AI13Log,
        AI14Log,
        AI15Log,
        AI16Log,
        VAI1Log,
        VAI2Log,
        VAI3Log,
        VAI4Log,
        VAI5Log,
        VAI6Log
    }
}
