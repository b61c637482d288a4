/*
 * Converts register values between hexadecimal text in text boxes and the decimal form used for
 * the device, for UInt16, UInt32 and F32. Results come back through shared static properties, not
 * return values. checkDataNumeralSystem writes the hex bounds to MinValue and MaxValue, and the
 * parsed value to TextValue, or sets ErrorFound on a parse failure. None of these are reset here,
 * so ErrorFound stays true until a caller clears it, and TextValue keeps the previous result after
 * a failure. showDataNumeralSystem returns hex text for unsigned integer types.
 */
using System;
using System.Globalization;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite
{
    public static class NumeralSystemConversions
    {
        /// <summary>
        /// Static state shared by every caller; each call overwrites whatever the last one left.
        /// </summary>
        private static string textValue;
        private static string minValue;
        private static string maxValue;
        private static bool errorFound;

        public static string TextValue { get { return textValue; } set { textValue = value; } }
        public static string MinValue { get { return minValue; } set { minValue = value; } }
        public static string MaxValue { get { return maxValue; } set { maxValue = value; } }
        public static bool ErrorFound { get { return errorFound; } set { errorFound = value; } }


        //***************************************************************************
        //* Is called, when the textbox has lost the focus to set the new 
        //* formatted value.
        //***************************************************************************
        public static void checkDataNumeralSystem(NumeralSystem ns, DeviceValueVirtualDataType dt, string txt, object min, object max)
        {
            ushort u_uint16res;
            uint u_uint32res;
            uint u_uint32resF32;
            switch (ns)
            {
                case NumeralSystem.NS_hexadecimal:
                    switch (dt)
                    {
                        case DeviceValueVirtualDataType.UInt16:
                            if (ns == NumeralSystem.NS_hexadecimal)
                            {
                                // The bounds are formatted as uppercase hex without a prefix; for
                                // example, a max of 65535 becomes "FFFF".
                                MinValue = String.Format("{0:X}", min);
                                MaxValue = String.Format("{0:X}", max);
                                // HexNumber accepts hex digits, with optional surrounding
                                // whitespace but no "0x" prefix. "1A" gives TextValue "26", while
                                // "10000" overflows ushort and sets ErrorFound.
                                if (ushort.TryParse(txt, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out u_uint16res))
                                    TextValue = u_uint16res.ToString();
                                else
                                    ErrorFound = true;
                            }
                            break;

                        case DeviceValueVirtualDataType.UInt32:
                            if (ns == NumeralSystem.NS_hexadecimal)
                            {
                                MinValue = String.Format("{0:X}", min);
                                MaxValue = String.Format("{0:X}", max);

                                if (uint.TryParse(txt, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out u_uint32res))
                                    TextValue = u_uint32res.ToString();
                                else
                                    ErrorFound = true;
                            }
                            break;

                        case DeviceValueVirtualDataType.F32:
                            if (ns == NumeralSystem.NS_hexadecimal)
                            {
                                // A float bound is shown as the hex of its IEEE-754 bit pattern,
                                // so 1.0f becomes "3F800000". A bound of any other type is
                                // formatted as it is.
                                MinValue = String.Format("{0:X}", min is float minF32 ? BitConverter.ToUInt32(BitConverter.GetBytes(minF32), 0) : min);
                                MaxValue = String.Format("{0:X}", max is float maxF32 ? BitConverter.ToUInt32(BitConverter.GetBytes(maxF32), 0) : max);

                                if (uint.TryParse(txt, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out u_uint32resF32))
                                {
                                    // The parsed integer is reinterpreted as the float with the
                                    // same bits, so "3F800000" yields TextValue "1" in
                                    // current-culture formatting.
                                    byte[] f = BitConverter.GetBytes(u_uint32resF32);
                                    float float32Value = BitConverter.ToSingle(f, 0);

                                    TextValue = float32Value.ToString();
                                }
                                else
                                    ErrorFound = true;
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }
        }


        //***************************************************************************
        //* Is called, when the textbox gets the focus to set to 0 cause of raw data
        //***************************************************************************
        public static string showDataNumeralSystem(NumeralSystem ns, DeviceValueVirtualDataType dt, object txt)
        {
            // The result stays empty for non-hex numeral systems, unlisted data types and the F32
            // branch.
            var strRet = "";

            switch (ns)
            {
                case NumeralSystem.NS_hexadecimal:
                    switch (dt)
                    {
                        case DeviceValueVirtualDataType.UInt16:
                        case DeviceValueVirtualDataType.UInt32:
                        case DeviceValueVirtualDataType.UInt64:
                            // Integer values become uppercase hex, so 255 gives "FF". Unlike the
                            // check method, this also covers UInt64.
                            strRet = String.Format("{0:X}", txt);
                            break;

                        case DeviceValueVirtualDataType.F32:
                            if (ns == NumeralSystem.NS_hexadecimal)
                            {
                                // The cast unboxes txt, so it must hold a float. The byte round
                                // trip yields the same value, which goes to TextValue as decimal
                                // text while the method returns an empty string.
                                byte[] f = BitConverter.GetBytes((float)txt);
                                float float32Value = BitConverter.ToSingle(f, 0);

                                TextValue = float32Value.ToString();
                            }
                            else
                                ErrorFound = true;
                            break;

                        default:
                            break;
                    }

                    break;


                default:
                    break;

            }

            return strRet;
        }

    }
}
