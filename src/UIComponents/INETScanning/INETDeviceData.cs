/*
 * Holds one device found by the INET scanning code: its id and type, plus a name, value and unit
 * for both a primary and a secondary reading.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents.INETScanning
{
    public class INETDeviceData
    {
        public UInt16 DeviceID { get; set; }
        public UInt16 DeviceType { get; set; }
        public string PrimaryDeviceName { get; set; }
        public float PrimaryValue { get; set; }
        public UInt16 PrimaryUnit { get; set; }
        public string SecondaryDeviceName { get; set; }
        public float SecondaryValue { get; set; }
        public UInt16 SecondaryUnit { get; set; }
    }
}
