namespace Dorderex.InstrumentLink.DeviceInfo
{
    /// <summary>
    /// Synchronous transports are connected when RequestConnectToNetwork returns; asynchronous ones report through an IAsyncTaskController.
    /// </summary>
    public enum ConnectMethodType
    {
        Synchronous,
        Asynchronous
    }
}
