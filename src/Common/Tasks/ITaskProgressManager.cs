using System;

namespace Dorderex.InstrumentLink.Common.Tasks
{
    /// <summary>
    /// A long task whose progress the task progress window shows and which it can cancel.
    /// </summary>
    public interface ITaskProgressManager
    {
        event EventHandler<ProgressInfoAvailableEventArgs> ProgressInfoAvailable;

        event EventHandler<ProgressInfoTextArgs> ProgressInfoText;

        void CancelRunningTask();
    }
}
