namespace Dorderex.InstrumentLink.DeviceCommunication
{
    /// <summary>
    /// Called for every batch of a read or write task, and once when the task ends.
    /// </summary>
    public delegate void CommunicationTaskItemResultHandler(CommunicationResult result);
}
