/*
 * Carries one connected-or-disconnected flag as event data, exposed through a plain read-write
 * property.
 */
using System;

namespace Dorderex.InstrumentLink.DeviceCommunication
{
    public class ConnectedStateChangedEventArgs : EventArgs
    {
        private bool isConnected;

        public bool IsConnected
        {
            get { return isConnected; }
            set { isConnected = value; }
        }
    }
}
