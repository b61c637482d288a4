/*
 * Carries one transmitted and one received text pair for a transport Listener event.
 */
using System;

namespace Dorderex.InstrumentLink.Common.ListenerHelp
{
    public class ModemRxTxArgs : EventArgs
    {
        public string Tx;
        public string Rx;

        public ModemRxTxArgs(string tx, string rx)
        {
            Tx = tx;
            Rx = rx;
        }
    }
}
