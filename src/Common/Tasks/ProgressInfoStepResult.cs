namespace Dorderex.InstrumentLink.Common.Tasks
{
    /// <summary>
    /// Result of one step of a long task, or of the whole task.
    /// </summary>
    public enum ProgressInfoStepResult
    {
        TaskStepSuccessful,
        TaskStepFailed,
        TaskSuccessful,
        TaskFailed,
        TaskCanceled
    }
}
