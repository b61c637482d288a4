/*
 * Event data naming a state machine by number, the SMItemAction applied to it and replacement text
 * for its tree-view header; all three are plain settable values with no checks.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public class SMSendActionToMainWindowArgs : EventArgs
    {
        private UInt16 stateMachineNumber;
        private SMItemAction stateMachineAction;
        private string newHeaderTreeViewText;

        public UInt16 StateMachineNumber { get => stateMachineNumber; set => stateMachineNumber = value; }
        public SMItemAction StateMachineAction { get => stateMachineAction; set => stateMachineAction = value; }
        public string newHeaderTreeView { get => newHeaderTreeViewText; set => newHeaderTreeViewText = value; }
    }
}
