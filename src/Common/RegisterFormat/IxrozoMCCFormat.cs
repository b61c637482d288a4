/*
 * Reads and builds 32-bit MCC register values. The low word holds a register address. The high
 * word packs a position in its upper byte and a data format code in its lower byte. Readers split
 * a value with ReadRegisterPos and then shift or mask the high word. PosDataFormat and MCCValue
 * pack the parts back together, and the two GetAllValue methods replace one part while keeping the
 * others.
 */
using System;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public class IxrozoMCCFormat
    {
        public static string RegAddress(object value) //takes the reg value and return an object
        {
            string x = ReadRegisterPos.LowWordUInt32(value).ToString();

            return x;
        }

        public static string Pos(object value) //takes the reg value and return an object
        {
            object hightWord = ReadRegisterPos.HigWordUInt32(value);

            string x = hightWord.ToString();

            ushort result;
            if (ushort.TryParse(hightWord.ToString(), out result))
            {
                // Takes the upper byte of the high word: value 50659428 has high word 773, which
                // gives position 3.
                x = ((ushort)(result >> 8)).ToString();
            }

            return x;
        }

        public static string DataFormat(object value) //takes the reg value and return an object
        {
            object hightWord = ReadRegisterPos.HigWordUInt32(value);

            string x = hightWord.ToString();

            uint result;
            if (uint.TryParse(hightWord.ToString(), out result))
            {
                // Masking keeps the low byte of the high word: 773 & 0xFF = 5.
                result = result & 0x000000FF;
                x = result.ToString();
                // Enum.Parse accepts undefined numbers, so IsDefined decides whether a code is
                // shown as MCCDataFormat UI text or left as its number.
                bool isDefined = System.Enum.IsDefined(typeof(MCCDataFormat), ((int)result));
                if (isDefined)
                {
                    Object uiT = Enum.Parse(typeof(MCCDataFormat), x);

                    x = EnumResolver.GetUIText(uiT);
                }
            }

            return x;
        }

        public static string DataFormatString(object value, Type mccType) //takes the reg value and return an object
        {
            object hightWord = ReadRegisterPos.HigWordUInt32(value);

            string x = hightWord.ToString();

            uint result;
            if (uint.TryParse(hightWord.ToString(), out result))
            {
                result = result & 0x000000FF;
                x = result.ToString();
                // Works like DataFormat, but the caller passes in the enum used for the lookup, so
                // one routine can resolve against different MCC format enums.
                bool isDefined = System.Enum.IsDefined(mccType, ((int)result));
                if (isDefined)
                {
                    Object uiT = Enum.Parse(mccType, x);

                    x = EnumResolver.GetUIText(uiT);
                }
            }

            return x;
        }

        public static string DataFormatValue(object value)
        {
            object hightWord = ReadRegisterPos.HigWordUInt32(value);

            string x = hightWord.ToString();

            uint result;
            if (uint.TryParse(hightWord.ToString(), out result))
            {
                // Gives only the numeric data format byte, with no enum lookup; text that does not
                // parse as a uint is returned unchanged.
                result = result & 0x000000FF;
                x = result.ToString();
            }



            return x;
        }

        public static UInt16 DataFormatVal16(object value) //takes the reg value and return an object
        {
            object hightWord = ReadRegisterPos.HigWordUInt32(value);

            string x = hightWord.ToString();
            UInt16 DataFormatV16 = 0;
            uint result;
            if (uint.TryParse(hightWord.ToString(), out result))
            {
                result = result & 0x000000FF;
                x = result.ToString();
                // The masked byte always fits a UInt16; a high word that does not parse as a uint
                // leaves the result at 0.
                if (UInt16.TryParse(x, out DataFormatV16))
                {
                }
            }

            return DataFormatV16;
        }



        public static string PosDataFormat(object posValue, object dataFormatValue) //takes the reg value and return an object
        {
            string x = "0";

            byte posub;
            // Each part must fit in a byte, so values of 256 or more, negative values and
            // non-numeric input become 0. Example: position 3 and format 5 give 3 << 8 | 5 = 773.
            if (!byte.TryParse(posValue.ToString(), out posub))
            {//no parse go to default value 
                posub = 0;
            }
            byte dfvalue;
            if (!byte.TryParse(dataFormatValue.ToString(), out dfvalue))
            {//no parse go to default value 
                dfvalue = 0;
            }

            x = (((byte)(posub)) << 8 | (byte)(dfvalue)).ToString();

            return x;
        }

        public static string newDataFormatGetAllValue(object newdataFormatValue, object value)
        {
            try
            {
                // Rebuilds the whole value with a new data format. Value 50659428 (address 100,
                // position 3) with format 7 gives (775 << 16) | 100 = 50790500. Any part that
                // fails to parse, including an empty or non-numeric value, makes the method return
                // "0".
                ushort regValue = UInt16.Parse(RegAddress(value).ToString());
                ushort posValue = UInt16.Parse(Pos(value));
                ushort newdfValue = UInt16.Parse(newdataFormatValue.ToString());
                uint posDfValue = UInt32.Parse(((int)(posValue) << 8 | (int)(newdfValue)).ToString());
                string allvalueString;
                UInt32 allValue = ((posDfValue << 16) | regValue);
                allValue = UInt32.Parse(allValue.ToString());
                allvalueString = allValue.ToString();

                return allvalueString;
            }
            catch
            {
                return "0";
            }


        }

        public static string newPosGetAllValue(object newPosValue, object value) //takes the reg value and return an object
        {
            try
            {
                // Keeps the address and format but swaps the position: value 50659428 with
                // position 4 gives (1029 << 16) | 100 = 67436644; parse failures return "0".
                ushort regValue = UInt16.Parse(RegAddress(value).ToString());
                ushort posValue = UInt16.Parse(newPosValue.ToString());
                ushort dfValue = UInt16.Parse(DataFormatValue(value));
                uint posDfValue = UInt32.Parse(((int)(posValue) << 8 | (int)(dfValue)).ToString());
                string allvalueString;
                UInt32 allValue = ((posDfValue << 16) | regValue);
                allValue = UInt32.Parse(allValue.ToString());
                allvalueString = allValue.ToString();

                return allvalueString;
            }
            catch
            {
                return "0";
            }


        }

        public static uint MCCValue(object pos, object dF, object regAddress) //takes the reg value and return an object
        {
            uint value;

            // Packs position and format into the upper word; PosDataFormat has already set any
            // part that does not fit a byte to 0.
            string p = PosDataFormat(pos, dF);

            ushort posDF;
            if (!ushort.TryParse(p, out posDF))
            {//no parse go to default value 
                posDF = 0;
            }

            ushort regAddr;
            // An address that does not parse as a ushort makes the whole result 0. Example:
            // position 3, format 5 and address 100 give (773 << 16) | 100 = 50659428.
            if (ushort.TryParse(regAddress.ToString(), out regAddr))
            {
                value = regAddr | (uint)posDF << 16;
            }
            else
            {
                value = 0;
            }

            return value;
        }


    }
}
