using System;

namespace Dorderex.InstrumentLink.UIComponents.CommonUI
{
    /// <summary>
    /// Delegate of the lines event actions. Used into LineEventActions.cs events
    /// </summary>
    public class LineEventActionsArgs : EventArgs
    {
        private OperationTypeGral _operation;
        private int _lineNumber;

        public OperationTypeGral OperationRequired
        {
            get { return _operation; }
            set { _operation = value; }
        }

        public int LineNumber
        {
            get { return _lineNumber; }
            set { _lineNumber = value; }
        }
    }
}
