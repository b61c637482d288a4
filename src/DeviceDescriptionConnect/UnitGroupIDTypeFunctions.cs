/*
 * Spaces a unit group name into words, inserting a space before each capital that follows a
 * lowercase letter.
 */
using System.Text.RegularExpressions;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    public static class UnitGroupIDTypeFunctions
    {
        public static string ToTxt(this UnitGroupIDType type) =>
                        Regex.Replace(type.ToString(), "(?<=[a-z])([A-Z])", " $1");
    }
}
