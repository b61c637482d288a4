/*
 * Contract to read a current value by DeviceValueId and to pass a default value with a forced
 * flag.
 */
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.Devices
{
	public interface IDeviceValueSupplier
	{
		object GetCurrentValue(DeviceValueId deviceValueId);
		void IsDefaultForced(DeviceValueId deviceValueId, object defaultValue, bool isForced);
	}
}
