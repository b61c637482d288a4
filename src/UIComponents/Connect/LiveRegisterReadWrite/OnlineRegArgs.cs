/*
 * Event arguments that carry register descriptions to add, register IDs to remove and an
 * OnlineAction value to event handlers. Each property is a plain get/set over its own field, and
 * nothing here checks the arrays, so either one can be null or empty.
 */
using System;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite
{
    public class OnlineRegArgs : EventArgs
    {
        DeviceValueDescription[] m_onlineRegisterToAdd;
        DeviceValueId[] m_onlineRegisterToRemove;
        OnlineAction m_actionOnline;

        public DeviceValueDescription[] OnlineRegisterToAdd
        {
            get { return this.m_onlineRegisterToAdd; }
            set { this.m_onlineRegisterToAdd = value; }
        }
        public DeviceValueId[] OnlineRegisterToRemove
        {
            get { return this.m_onlineRegisterToRemove; }
            set { this.m_onlineRegisterToRemove = value; }
        }
        public OnlineAction ActionOnline
        {
            get { return this.m_actionOnline; }
            set { this.m_actionOnline = value; }
        }
    }
}
