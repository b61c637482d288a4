using System.Collections.Generic;
using System.Linq;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.Common.CompareConfig
{
    /// <summary>
    /// The values that firmware updates added (ConnectDescription.GetDataFwUpdate1..5) and that the
    /// firmware of a saved configuration does not have. Entry 0 stands for the whole list and is an
    /// empty description; the values follow from entry 1.
    /// </summary>
    public static class CompareFwUpdate
    {
        public static List<DeviceValueDescription> FwUpdateDiff(ProductID savedFirmware)
        {
            var saved = GetDeviceDescrptionFWFunction.ReturnFunctionData(GetFirmwareType.GetFirmwareVersion(savedFirmware)).Select(d => d.Id);
            var added = ConnectDescription.GetDataFwUpdate1().Concat(ConnectDescription.GetDataFwUpdate2()).Concat(ConnectDescription.GetDataFwUpdate3())
                .Concat(ConnectDescription.GetDataFwUpdate4()).Concat(ConnectDescription.GetDataFwUpdate5()).ToArray();

            var diff = new List<DeviceValueDescription> { new DeviceValueDescription() };
            diff.AddRange(DVDGroup.ToDeviceValueDescripton(added).Where(d => !saved.Contains(d.Id)).GroupBy(d => d.Id).Select(g => g.First()));
            return diff;
        }
    }
}
