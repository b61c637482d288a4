using System;
using System.ComponentModel;

namespace Dorderex.InstrumentLink.DeviceInfo
{
	/// <summary>
	/// This interface was designed based on the .NET Framework BackgroundWorker
	/// </summary>
	public interface IAsyncTaskController
	{
		/// <summary>
		/// Run the task (and catch errors)
		/// </summary>
		void StartTask();
		/// <summary>
		/// Cancel running Task
		/// </summary>
		void CancelRunningTask();
        /// <summary>
        /// Progress is pushed through this event rather than returned, so a listener must subscribe
        /// before StartTask is called to see the first report.
        /// </summary>
        event EventHandler<TaskProgressEventArgs> ProgressInfoAvailable;
	}
}
