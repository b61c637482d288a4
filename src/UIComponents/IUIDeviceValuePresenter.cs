/*
 * Internal contract taking one value for a DeviceValueId and raising DeviceValueChanged events.
 */
using System;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents
{
	interface IUIDeviceValuePresenter
	{
		void UpdateWithValue(DeviceValueId deviceValueId, object value);
		event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged;
	}
}
