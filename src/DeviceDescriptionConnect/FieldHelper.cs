using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    /// <summary>
    /// Pads the groups of the combined setup list in ConnectDescription to a fixed number of fields.
    /// </summary>
    public static class FieldHelper
    {
        /// <summary>
        /// Returns the descriptions followed by empty fields (id _Empty, no register, view only) until
        /// there are fieldCount of them. A group that already has fieldCount descriptions or more is
        /// returned unchanged.
        /// </summary>
        public static IEnumerable<DeviceValueDescription> Fill(DeviceValueDescription[] values, int fieldCount)
        {
            foreach (DeviceValueDescription value in values)
            {
                yield return value;
            }
            for (int i = values.Length; i < fieldCount; i++)
            {
                yield return DVDInit.Single(-1, DeviceValueId._Empty, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ViewOnly);
            }
        }
    }
}
