using System.Collections.Generic;
using System.IO;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// Device values held in a dictionary, in place of a VirtualDevice: what the pages read and
    /// what they force back. (An error the program logs can't be written here: the log's path
    /// goes through AppConst, whose System.Windows.Size field needs WindowsBase, so a logged error
    /// shows up as a FileNotFoundException for WindowsBase.)
    /// </summary>
    public class UIDeviceValues : IDeviceValueSupplier
    {
        public readonly Dictionary<DeviceValueId, object> Values = new Dictionary<DeviceValueId, object>();

        public object this[string id]
        {
            get { return GetCurrentValue(Id(id)); }
            set { Values[Id(id)] = value; }
        }

        public static DeviceValueId Id(string name)
        {
            return (DeviceValueId)System.Enum.Parse(typeof(DeviceValueId), name);
        }

        public object GetCurrentValue(DeviceValueId deviceValueId)
        {
            object value;
            return Values.TryGetValue(deviceValueId, out value) ? value : null;
        }

        public void IsDefaultForced(DeviceValueId deviceValueId, object defaultValue, bool isForced)
        {
            Values[deviceValueId] = defaultValue;
        }
    }

    /// <summary>
    /// A new empty folder under the temp folder for each call.
    /// </summary>
    public static class UITempFolders
    {
        public static string New(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "InstrumentLinkTests", name + "-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
