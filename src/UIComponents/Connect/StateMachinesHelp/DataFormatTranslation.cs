using System;
using Dorderex.InstrumentLink.Common.RegisterFormat;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    /// <summary>
    /// Shows a state-machine data word in its data type's form.
    /// </summary>
    public static class DataFormatTranslation
    {
        /// <summary>
        /// The 32 data bits read as an IEEE single, e.g. 0x3FC00000 gives 1.5.
        /// </summary>
        public static float GetFloatingFromUint32(uint value)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(value), 0);
        }

        /// <summary>
        /// Seconds since midnight as "hh:mm:ss", e.g. 3723 gives "01:02:03".
        /// </summary>
        public static string GetHHMMSS(uint seconds)
        {
            return TimeFormatHHMMSS.GetHHMMSS(seconds);
        }
    }
}
