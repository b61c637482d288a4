/*
 * Converts between a DateTime and a uint count of whole seconds since 1970-01-01, as used for
 * date-time values stored on the device. Any input of the wrong type, or any failed conversion,
 * returns null rather than throwing.
 */
using System;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.Devices.ValueVirtualizers
{
    /// <summary>
    /// For example used to display the datetime values of the chatter
    /// </summary>
    class SecondsFrom1970Virtualizer : IValueVirtualizer
    {
        /// <summary>
        /// The reference has Kind Unspecified, and subtracting DateTimes ignores Kind, so no
        /// time-zone shift is applied in either direction.
        /// </summary>
        static readonly DateTime RefDateTime = new DateTime(1970, 1, 1);

        #region IValueVirtualizer Members

        object IValueVirtualizer.ToPhysicalRepresentation(object value)
        {
            try
            {
                if (!(value is DateTime) || value == null)
                {
                    return null;
                }

                DateTime dateTime = (DateTime)value;
                // Fractions of a second are dropped by the cast; a DateTime one day and half a
                // second after the reference gives 86400.
                return (uint)(dateTime - RefDateTime).TotalSeconds;
            }
            catch
            {
                return null;
            }
        }

        object IValueVirtualizer.ToVirtualRepresentation(object value)
        {
            try
            {
                // A null value passes this test, but the cast below then throws, so the catch
                // block still returns null.
                if ((!(value is uint) && value != null))
                {
                    return null;
                }

                uint seconds = (uint)value;
                return RefDateTime + TimeSpan.FromSeconds(seconds);
            }
            catch
            {
                return null;
            }
        }

        #endregion
    }
}
