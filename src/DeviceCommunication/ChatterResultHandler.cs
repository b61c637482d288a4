namespace Dorderex.InstrumentLink.DeviceCommunication
{
    /// <summary>
    /// Called for every chatter log read, and once when the task ends.
    /// </summary>
    public delegate void ChatterResultHandler(ChatterResult result);
}
