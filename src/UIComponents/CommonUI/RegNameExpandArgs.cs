using System;

namespace Dorderex.InstrumentLink.UIComponents.CommonUI
{
    /// <summary>
    /// Delegate of the lines header expand event actions. Used into LineEventActions.cs events
    /// </summary>
    public class RegNameExpandArgs
    {
        private bool _isExpanded;

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; }
        }
    }
}
