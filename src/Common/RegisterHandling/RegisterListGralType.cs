using System.Collections.Generic;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;

namespace Dorderex.InstrumentLink.Common.RegisterHandling
{
    /// <summary>
    /// Gral type for Register List
    /// </summary>
    public class RegisterListGralType
    {
        /// <summary>
        /// Device value description
        /// </summary>
        DeviceValueDescription _RegisterDeviceValueDesc;

        /// <summary>
        /// Register name
        /// </summary>
        string _RegisterNameGral;

        /// <summary>
        /// Get/Set Value
        /// </summary>
        public DeviceValueDescription RegisterDeviceValueDesc
        {
            // The setter keeps whatever reference it is given, including null, and makes no copy,
            // so later changes to that description object show through this property.
            get { return _RegisterDeviceValueDesc; }
            set { _RegisterDeviceValueDesc = value; }
        }

        /// <summary>
        /// Gets or sets the register name.
        /// </summary>
        /// <value>
        /// The register name.
        /// </value>
        public string RegisterNameGral
        {
            // No check is made, so the name may be null or empty; anything comparing or displaying
            // it has to allow for that.
            get { return _RegisterNameGral; }
            set { _RegisterNameGral = value; }
        }

        /// <summary>
        /// Virtual data type of the register
        /// </summary>
        DeviceValueVirtualDataType _RegVirtualType;

        /// <summary>
        /// Get/Set virtual data type
        /// </summary>
        public DeviceValueVirtualDataType RegVirtualType
        {
            // Until set, this holds the default value of DeviceValueVirtualDataType, and nothing
            // here ties it to the device value description.
            get { return _RegVirtualType; }
            set { _RegVirtualType = value; }
        }
    }
}
