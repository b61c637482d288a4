namespace Dorderex.InstrumentLink.Common.Tasks
{
    /// <summary>
    /// What the task progress window is showing the progress of.
    /// </summary>
    public enum ProgressBarFunction
    {
        None,
        FlashFirmware
    }
}
