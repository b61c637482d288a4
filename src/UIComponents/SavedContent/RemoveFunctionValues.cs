using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.SavedContent
{
    /// <summary>
    /// Picks from a saved configuration the settings that decide which registers the compare
    /// leaves out, as VirtualDevice.ValueRemoveSettimgs does for the current configuration.
    /// </summary>
    public static class RemoveFunctionValues
    {
        /// <summary>
        /// The same four keys as ValueRemoveSettimgs; a setting missing from the file is null.
        /// </summary>
        public static Dictionary<DeviceValueId, object> ValueRemoveSettingsXML(Dictionary<DeviceValueId, object> data)
        {
            Dictionary<DeviceValueId, object> settings = new Dictionary<DeviceValueId, object>();
            foreach (DeviceValueId id in new[] { DeviceValueId.SRO, DeviceValueId.CustomizedRegisterlisteYesNo, DeviceValueId.SmartRunVFDInUse, DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType })
            {
                object value;
                data.TryGetValue(id, out value);
                settings.Add(id, value);
            }
            return settings;
        }
    }
}
