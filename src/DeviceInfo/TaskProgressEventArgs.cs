namespace Dorderex.InstrumentLink.DeviceInfo
{
    using System;

    /// <summary>
    ///  Defines the data for the task action progress event.
    /// </summary>
    public class TaskProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Number of completed steps of the task action.
        /// </summary>
        public int AmountStepsCompleted { get; set; }

        /// <summary>
        /// Total number of steps of the task action.
        /// </summary>
        public int TotalStepCount { get; set; }

        /// <summary>
        /// Resource key for the current processing step.
        /// </summary>
        public string StepResourceKey { get; set; }

        /// <summary>
        /// Result of the last step.
        /// </summary>
        public StepResult StepResult { get; set; }
    }
}
