namespace Dorderex.InstrumentLink.DeviceCommunication
{
    /// <summary>
    /// Outcome reported for one task item or for the whole task.
    /// </summary>
    public enum CommunicationResultType
    {
        TaskItemSuccess,
        TaskItemFailure,
        TaskSuccess,
        TaskFailure,
        Canceled,
        ConnectionLost
    }
}
