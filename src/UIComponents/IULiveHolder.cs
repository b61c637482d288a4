using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents
{
	/// <summary>
	/// The sequence number selects which set of elements is asked for. GetLiveElements lists the
	/// values polled on a timer, while GetElementsOnce lists values read a single time.
	/// </summary>
	public interface IULiveHolder
	{
		/// <summary>
		/// In the Sensor Workbench, this further delineates which tabcontrol is live.
		/// </summary>
		DeviceValueId[] GetLiveElements(int sequenceNumber);
		/// <summary>
		/// Try it once (not automatically on a timer).
		/// </summary>
		DeviceValueId[] GetElementsOnce(int sequenceNumber);

		/// <summary>
		/// Fires when any value(s) in the control were updated.
		/// </summary>
		event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged;
		/// <param name="values">dictionary</param>
		void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values);
	}
}
