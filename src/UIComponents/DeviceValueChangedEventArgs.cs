/*
 * Carries one edited device value, its id and its new value, from an input control to listeners.
 */
using System;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class DeviceValueChangedEventArgs : EventArgs
    {
        public DeviceValueId DeviceValueId { get; set; }

        public object NewValue { get; set; }
    }
}
