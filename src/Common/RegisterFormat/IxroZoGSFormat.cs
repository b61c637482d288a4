/*
 * Splits a 32-bit WGS register value into parts for display and joins them back. The low word
 * holds the register address, and the high word holds the data format, which DataFormatValue shows
 * as a raw number and DataFormat as WGSDataFormat UI text. RegName builds the localized label
 * prefix, and WGSValue reverses the two word readers.
 */
using System;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents;

namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public class IxroZoGSFormat
    {
        public static string RegName() //takes the reg value and return the reg name
        {
            string x =
                CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup") +
                " : " + 
                CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS") +
                " : " +
                CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") +
                " ";

            return x;
        }

        public static string RegAddress(object value) //takes the reg value and return an object
        {
            string x = ReadRegisterPos.LowWordUInt32(value).ToString();
            
            return x;
        }

        /// <summary>
        /// Returns the dataformat value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string DataFormatValue(object value)
        {
            return ReadRegisterPos.HigWordUInt32(value).ToString();
        }

        public static string DataFormat(object value) //takes the reg value and return an object
        {
            string x = "";
            // ReadRegisterPos returns the high word as text when value parses as a uint, and
            // otherwise the value's own text, so only numeric words reach Enum.Parse.
            object high = ReadRegisterPos.HigWordUInt32(value);
            ushort result;
            if (ushort.TryParse(high.ToString(), out result))
            {
                Object uiT = Enum.Parse(typeof(WGSDataFormat), high.ToString());
                x = EnumResolver.GetUIText(uiT);
            }
            else
                x = high.ToString();

            return x;
        }

        public static uint WGSValue(object regvalue, object dtvalue)
        {
            ushort value2;
            ushort value1;
            uint value = 0;

            try
            {
                if (ushort.TryParse(dtvalue.ToString(), out value2) &&
                ushort.TryParse(regvalue.ToString(), out value1))
                {
                    // Example: regvalue 100 and dtvalue 2 give 2 << 16 | 100 = 131172; if either
                    // fails to parse as a ushort, 0 is returned.
                    value = value1 | (uint)value2 << 16;
                }

                return value;
            }
            catch
            {
                return 0;
            }



        }
    }
}
