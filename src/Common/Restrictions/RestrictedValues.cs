/*
 * A single restriction rule with parallel lists of registers, forbidden values and defaults;
 * RestrictionIDStatus reads only index 0 of the value lists.
 */
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;
namespace Dorderex.InstrumentLink.Common.Restrictions {
    public class RestrictedValues {

        public DeviceValueId Id { get; set; }
        public DeviceValueDataType Dtype { get; set; }
        public List<ushort> Registers = new List<ushort>();
        public List<Object> RestrictedValue = new List<Object>();
        public List<Object> DefaultValue = new List<Object>();
        public string Rmessage { get; set; }
    }
}
