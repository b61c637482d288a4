using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.Common.RegisterHandling
{
    /// <summary>
    /// Begining device Value and number of Device
    /// </summary>
    public class RegisterDoubleRangeNumber
    {
        /// <summary>
        /// Start device value
        /// </summary>
        DeviceValueId _Dev;

        /// <summary>
        /// Number of range Value Id first
        /// </summary>
        int _NumberDev;

        /// <summary>
        /// Number of range Value Id second
        /// </summary>
        int _Number2Dev;

        /// <summary>
        /// Start device value
        /// </summary>
        public DeviceValueId Dev
        {
            // Dev is the shared starting point for both counts; nothing here relates the two
            // counts to each other or to Dev.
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
        /// Number of range Value Id
        /// </summary>
        public int Number2Dev
        {
            get { return _Number2Dev; }
            set { _Number2Dev = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterDoubleRangeNumber"/> class.
        /// </summary>
        /// <param name="dev">The dev.</param>
        /// <param name="nb">The nb.</param>
        /// <param name="nb2">The second nb.</param>
        public RegisterDoubleRangeNumber(DeviceValueId dev, int nb,int nb2)
        {
            // Arguments are stored in order with no validation, so zero, negative or mismatched
            // counts pass through unchanged.
            this.Dev = dev;
            this.NumberDev = nb;
            // Number2Dev is the only field this class adds over RegisterRangeNumber; the two
            // classes share no base type, so code handling both must treat them separately.
            this.Number2Dev = nb2;
        }
    }
}
