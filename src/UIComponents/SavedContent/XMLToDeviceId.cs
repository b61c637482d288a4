using System.Collections.Generic;
using System.Xml.Linq;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.SavedContent
{
    /// <summary>
    /// Reads the deviceValueCells of a saved configuration into id/value pairs for the compare.
    /// </summary>
    public static class XMLToDeviceId
    {
        /// <summary>
        /// One entry per deviceValueCell, the value kept as the saved text. An unknown id becomes
        /// _Empty, and a repeated id keeps its last value.
        /// </summary>
        public static Dictionary<DeviceValueId, object> DeviceIdXML(XElement data)
        {
            Dictionary<DeviceValueId, object> values = new Dictionary<DeviceValueId, object>();
            foreach (XElement cellNode in data.Elements("deviceValueCell"))
            {
                values[DeviceValueIdFunction.ToID(cellNode.Attribute("id").Value)] = cellNode.Attribute("value").Value;
            }
            return values;
        }
    }
}
