/*
 * Contract for a pump view: it returns two sets of device value ids for a pump control and pump
 * number, one from GetLiveElements and one from GetElementsOnce, which also takes an analog input
 * number. It accepts updated values as an id-to-object dictionary and exposes the
 * DeviceValuesChanged event.
 */
using System;
using System.Collections.Generic;

using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.PumpUI;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    public interface IULivPumpHolder
    {
        DeviceValueId[] GetLiveElements(int pumpControlNumber, int pumpNumber);
        DeviceValueId[] GetElementsOnce(int pumpControlNumber, int pumpNumber,int pumpControl1AnalogInputNumber);
        event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged;
        void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values);
    }
}
