/*
 * Applies a forced default flag, through the device value supplier, to each logged device value.
 */
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.Common
{
    public class ForceDeviceValueId
    {
        public ForceDeviceValueId(IDeviceValueSupplier deviceValueSupplier, DeviceValueDataItem[] logsList)
        {
            try
            {
                // Any exception from the supplier ends the loop and is swallowed, so the remaining
                // items are skipped without notice.
                foreach (DeviceValueDataItem x in logsList)
                {
                    DeviceValueId id = x.Description.Id;
                    DeviceValueDataType dataType = x.Description.DataType;
                    object value = x.Value;

                    deviceValueSupplier.IsDefaultForced(id, value, true);
                }
            }
            catch
            { }
        }
    }
}
