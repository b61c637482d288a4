/*
 * Carries task progress inside an event argument: the latest step result, the total step count and
 * how many steps have succeeded.
 */
using System;

namespace Dorderex.InstrumentLink.Common.Tasks
{
    public class ProgressInfo
    {
        public ProgressInfoStepResult StepResult { get; set; }
        public int TaskTotalStepCount { get; set; }
        public int TaskStepsExecutedSuccessfullyCount { get; set; }
    }

    public class ProgressInfoAvailableEventArgs : EventArgs
    {
        public ProgressInfo ProgressInfo { get; set; }
    }
}
