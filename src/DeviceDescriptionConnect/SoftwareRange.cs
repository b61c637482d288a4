/*
 * Software version ranges with inclusive bounds. The array extension reports whether a version
 * falls in any of the ranges, and an empty array gives false. Comparisons rely on SoftwareClass
 * operators.
 */
namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    public static class SoftwareRangeFunctions
    {
        public static bool IsInRange(this SoftwareRange[] supportRange, SoftwareClass version)
        {
            foreach (var item in supportRange)
            {
                if (item.IsInRange(version)) return true;
            }

            return false;
        }
    }

    public class SoftwareRange
    {
        SoftwareClass From { get; set; }
        SoftwareClass To { get; set; }

        public SoftwareRange(SoftwareClass from, SoftwareClass to)
        {
            From = from;
            To = to;
        }

        /// <summary>
        /// Covers whole main versions, from sub version 0 of the first up to sub version 999 of the
        /// last.
        /// </summary>
        public SoftwareRange(int fromMainVersion, int toMainVersion)
        {
            From = new SoftwareClass(fromMainVersion, 0);
            To = new SoftwareClass(toMainVersion, 999);
        }

        public SoftwareRange(int fromMainVersion, short fromSubVersion, int toMainVersion)
        {

            From = new SoftwareClass(fromMainVersion, fromSubVersion);
            To = new SoftwareClass(toMainVersion, 999);
        }

        public SoftwareRange(int fromMainVersion, short fromSubVersion, int toMainVersion, short toSubVersion)
        {
            From = new SoftwareClass(fromMainVersion, fromSubVersion);
            To = new SoftwareClass(toMainVersion, toSubVersion);
        }

        /// <summary>
        /// Both ends are inclusive.
        /// </summary>
        public bool IsInRange(SoftwareClass version) => version >= From && version <= To;

    }
}
