/*
 * Formats a uint count of seconds as total hours, minutes and seconds for display; the reverse
 * conversion is not supported and always throws.
 */
using System;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.Devices.ValueVirtualizers
{
    /// <summary>
    /// Displays a number of seconds as hours : minutes : seconds
    /// </summary>
    class SecondsToTimeOnlineVirtualizer : IValueVirtualizer
    {
        #region IValueVirtualizer Members

        object IValueVirtualizer.ToVirtualRepresentation(object value)
        {
            if (!(value is uint))
            {
                // Any input other than uint, including a boxed int, throws here instead of
                // returning null.
                throw new InvalidOperationException("SecondsToTimeOnlineVirtualizer can not handle type: " + value.GetType());
            }

            TimeSpan timeOnline = TimeSpan.FromSeconds((uint)value);
            // Days are folded into the hour count so hours never wrap at 24: 90061 seconds gives
            // "25 : 01: 01".
            string text = string.Format("{0:D2} : {1:D2}: {2:D2}", timeOnline.Days * 24 + timeOnline.Hours, timeOnline.Minutes, timeOnline.Seconds);
            return text;
        }

        public object ToPhysicalRepresentation(object value)
        {
            throw new NotSupportedException("SecondsToTimeOnlineVirtualizer can not convert back to the physical representation.");
        }

        #endregion
    }
}
