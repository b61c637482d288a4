using Dorderex.InstrumentLink.DeviceCommunication;

namespace Dorderex.InstrumentLink.Common.CompareConfig
{
    /// <summary>
    /// One difference between a configuration file and the connected device: the value in the file
    /// and the device's value with its description.
    /// </summary>
    public class CompareData
    {
        public object ConfigurationFileValue { get; set; }

        public DeviceValueDataItem ConfigurationUploaded { get; set; }
    }
}
