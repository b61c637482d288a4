using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.Common.RegisterHandling
{
    /// <summary>
    /// Begining device Value and number of Device
    /// </summary>
    public class RegisterRangeNumber
    {
        /// <summary>
        /// Start device value
        /// </summary>
        DeviceValueId _Dev;

        /// <summary>
        /// Number of range Value Id
        /// </summary>
        int _NumberDev;

        /// <summary>
        /// Start device value
        /// </summary>
        public DeviceValueId Dev
        {
            get { return _Dev; }
            set { _Dev = value; }
        }

        /// <summary>
        /// Number of range Value Id
        /// </summary>
        public int NumberDev
        {
            get { return _NumberDev; }
            set { _NumberDev = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterRangeNumber"/> class.
        /// </summary>
        /// <param name="dev">The dev.</param>
        /// <param name="nb">The nb.</param>
        public RegisterRangeNumber(DeviceValueId dev, int nb)
        {
            // Neither argument is checked, so a zero or negative count is stored as given and any
            // range limits must be enforced by the code that builds or reads the range.
            this.Dev = dev;
            // The count is taken as is, with no relation to Dev enforced here.
            this.NumberDev = nb;
        }
    }
}
