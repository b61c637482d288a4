using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceCommunication
{
    public class DeviceValueDataItem
    {
        private DeviceValueDescription _description;
        /// <summary>
        /// Stored as object with no check against Description, so callers cast it themselves; both
        /// fields are null until set.
        /// </summary>
        private object _value;

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public DeviceValueDescription Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
