/*
 * Plain holder pairing an IO signal name with a 16-bit amount; both properties only read and write
 * their backing fields, with no checks.
 */
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using System;

using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.IOScanning
{
    public class IoSignalData
    {
        private UInt16 signalAmount;
        private string signalName;
        public UInt16 IoSignalAmount
        {
            get { return signalAmount; }
            set { signalAmount = value; }
        }

        public string IoSignalName
        {
            get { return signalName; }
            set { signalName = value; }
        }
    }
}
