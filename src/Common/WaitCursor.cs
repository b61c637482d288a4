using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Dorderex.InstrumentLink.Common
{
    /// <summary>
    /// It displays the cursor as a spinning wheel, similar to the hourglass spinning while working on a windows app.
    /// </summary>
    public class WaitCursor
    {
        readonly DispatcherTimer animationTimer;

        #region Constructor

        /// <summary>
        /// ContextIdle priority lets the timer tick only when the dispatcher has no more urgent
        /// work; 75 ms is the tick interval.
        /// </summary>
        public WaitCursor()
        {
            animationTimer = new DispatcherTimer(DispatcherPriority.ContextIdle);
            animationTimer.Interval = new System.TimeSpan(0, 0, 0, 0, 75);

        }
        #endregion //Constructor

        #region Public Methods

        /// <summary>
        /// Start spinning wheel as a cursor.
        /// This method is public and useful when processes use a long time to be executed.
        /// </summary>
        public void Start()
        {

            // OverrideCursor applies to the whole application until Stop resets it, so each Start
            // needs a matching Stop.
            Mouse.OverrideCursor = Cursors.Wait;
            animationTimer.Start();

        }

        /// <summary>
        /// It returns the pointer to standard pointer arrow, the runner is removed.
        /// </summary>
        public void Stop()
        {
            animationTimer.Stop();
            // Resets to the arrow explicitly instead of clearing the override, so any cursor set
            // on individual elements stays hidden until the override is cleared.
            Mouse.OverrideCursor = Cursors.Arrow;

        }
        #endregion //Public Methods

    }
}
