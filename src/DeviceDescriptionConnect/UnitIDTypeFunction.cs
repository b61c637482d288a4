/*
 * Word-spaced unit id names, such as MassFlow to Mass Flow, and unit text obtained via
 * UnitClass.UnitIDData.
 */
using System.Text.RegularExpressions;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    public static class UnitIDTypeFunction
    {
        public static string ToTxt(this UnitIDType type) =>
                        Regex.Replace(type.ToString(), "(?<=[a-z])([A-Z])", " $1");

        public static string ToUnitText(this UnitIDType type) =>
                         UnitClass.UnitIDData(type).UnitTxt;
    }
}
