/*
 * Event data carrying a state machine number, its LineCommandTask and a new header string. Each
 * property gets and sets a private field without checks, so a handler reads 0 or null for anything
 * the raiser left unset.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Derives from EventArgs so it fits the standard EventHandler&lt;T&gt; pattern.
    /// </summary>
    public class LineSelectedAndStatusSMChangedArgs : EventArgs
    {
        private ushort _stateMachineNumber;

        public ushort StateMachineNumber
        {
            get
            {
                return this._stateMachineNumber;
            }

            set
            {
                this._stateMachineNumber = value;
            }
        }

        private LineCommandTask _smTask;

        public LineCommandTask SMTask
        {
            get
            {
                return this._smTask;
            }

            set
            {
                this._smTask = value;
            }
        }

        private string _newHeaderSM;

        public string NewHeaderSM
        {
            get
            {
                return this._newHeaderSM;
            }

            set
            {
                this._newHeaderSM = value;
            }
        }

    }
}
