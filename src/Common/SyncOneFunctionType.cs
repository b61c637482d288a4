namespace Dorderex.InstrumentLink.Common
{
    /// <summary>
    /// The single function read from the device by SyncOneFunctionFromConnectedDevice.
    /// </summary>
    public enum SyncOneFunctionType
    {
        None,
        IOScan,
        INETScan,
        CountersOnline,
        LogsInfo,
        LogsTimestamp,
        Logs,
        ReadScannig
    }
}
