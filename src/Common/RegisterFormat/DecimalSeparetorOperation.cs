/*
 * Parses text as a float under the current culture after replacing every DecimalSeparatorNotUsed
 * separator with DecimalSeparatorUsed; text that still fails to parse yields 0 rather than an
 * error.
 */
using System;
using System.Linq;


namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public static class DecimalSeparetorOperation
    {
        public static float GetNumberCurrentDecimalSeparator(string value)
        {
            if (value.Contains(DecimalSeparatorCurrentRegion.DecimalSeparatorNotUsed))
            {
                value = value.Replace(DecimalSeparatorCurrentRegion.DecimalSeparatorNotUsed, DecimalSeparatorCurrentRegion.DecimalSeparatorUsed);
            }

            float val;
            if (!float.TryParse(value, out val))
            {
                val = 0;
            }

            return val;
        }


    }
}
