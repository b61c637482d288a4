/*
 * Internal contract taking a batch of values keyed by DeviceValueId and raising
 * DeviceValuesChanged; IULiveHolder declares these same two members publicly.
 */
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents
{
	interface IUIDeviceValuesContainer
	{
		event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged;

		void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values);
	}
}
