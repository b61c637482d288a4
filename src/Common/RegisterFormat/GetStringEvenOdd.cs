/*
 * Derives paired register names from a name containing "REG_". The number n after it becomes 2n-1
 * in the odd name and 2n in the even name, keeping the text before "REG_" and dropping "REG_"
 * itself.
 */
using System;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public static class GetStringEvenOdd
    {
        public static string GetOddString(string name)
        {
            int i = name.IndexOf("REG_", 0);
            string rep = name.Remove(i);
            string odd = name.Substring(i + 4).Trim();
            int d = 0;
            // Example: "Sig REG_3" gives "Sig 5" as the odd name and "Sig 6" as the even name; a
            // non-numeric suffix leaves d at 0.
            if (int.TryParse(odd, out d))
            {
                d = (d * 2) - 1;
            }

            string ret = rep + d;

            return ret;
        }

        public static string GetEvenString(string name)
        {
            int i = name.IndexOf("REG_", 0);
            string rep = name.Remove(i);
            string odd = name.Substring(i + 4).Trim();
            int d = 0;
            if (int.TryParse(odd, out d))
            {
                d = (d * 2);
            }

            string ret = rep + d;

            return ret;
        }
    }
}
