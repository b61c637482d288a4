namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// Build stage: No runs the developer resource check at start.
    /// </summary>
    public enum ReadyToDeployment
    {
        No,
        Yes
    }
}
