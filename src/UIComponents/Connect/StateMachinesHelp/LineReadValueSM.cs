/*
 * Pairs a device value identifier with a start register number and the raw unsigned 32-bit value
 * for it, as a plain copyable record of one register read.
 */
using System;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public struct LineReadValueSM
    {
        private int startRegister;
        private DeviceValueId id;
        private UInt32 value;

        public int StartRegister { get => startRegister; set => startRegister = value; }
        public DeviceValueId Id { get => id; set => id = value; }
        public uint Value { get => value; set => this.value = value; }
    }

}
