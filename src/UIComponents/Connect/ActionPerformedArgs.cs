using System;
namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Event arguments for the ActionPerformed event.
    /// </summary>
    public class ActionPerformedArgs : EventArgs
    {
        private ActionType actionRequired;

        /// <summary>
        /// Gets or sets the action required based on the user actions.
        /// </summary>
        public ActionType ActionRequired
        {
            get { return this.actionRequired; }
            set { this.actionRequired = value; }
        }
    }
}
