using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.Devices
{
    /// <summary>
    /// Custom Event Args to pass a set of DeviceValue IDs and Values from the InstrumentScope to the DeviceController.
    /// </summary>
    public class DeviceValuesChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The dictionary is keyed by id, so each id can appear only once.
        /// </summary>
        Dictionary<DeviceValueId, object> m_ChangedValues;

        public DeviceValuesChangedEventArgs() : base()
        {
            m_ChangedValues = new Dictionary<DeviceValueId, object>();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the same id is added twice in one event.
        /// </summary>
        public void AddChangedDeviceValue(DeviceValueId deviceValueId, object deviceValueCurrent)
        {
            m_ChangedValues.Add(deviceValueId, deviceValueCurrent); 
        }

        public Dictionary<DeviceValueId, object> ChangedDeviceValues
        {
            get { return m_ChangedValues; }
        }
    }
}
