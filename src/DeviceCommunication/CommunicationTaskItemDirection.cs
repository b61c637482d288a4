namespace Dorderex.InstrumentLink.DeviceCommunication
{
    /// <summary>
    /// Whether a task item reads from or writes to the device.
    /// </summary>
    public enum CommunicationTaskItemDirection
    {
        Read,
        Write
    }
}
