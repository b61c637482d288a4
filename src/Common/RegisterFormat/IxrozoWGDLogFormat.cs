/*
 * Splits one 32-bit log register into two channel settings. The low word is channel 1, paired with
 * the odd name from GetStringEvenOdd, and the high word is channel 2, paired with the even name.
 * getEnumString shows a channel number as LogChannelType UI text when it is a defined member, and
 * otherwise as the raw text.
 */
using System;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public class IxrozoWGDLogFormat
    {
        public static string LogChannel1(object value) 
        {
            object data = ReadRegisterPos.LowWordUInt32(value);
            return getEnumString(data);
        }

        public static string LogChannel1Name(string orgName)
        {
            return GetStringEvenOdd.GetOddString(orgName);
        }

        public static string LogChannel2(object value)
        {
            object data = ReadRegisterPos.HigWordUInt32(value);
            return getEnumString(data);
        }

        public static string LogChannel2Name(string orgName)
        {
            return GetStringEvenOdd.GetEvenString(orgName);
        }

        public static string getEnumString(object regAddrValue)
        {
            string val = regAddrValue.ToString();

            int eval;

            if (int.TryParse(regAddrValue.ToString(), out eval))
            {
                // Enum.Parse accepts undefined numbers, so IsDefined keeps unknown codes numeric
                // instead of passing them to EnumResolver.
                bool isValueExists = System.Enum.IsDefined(typeof(LogChannelType), eval);
                if (isValueExists)
                {
                    Object uiT = Enum.Parse(typeof(LogChannelType), regAddrValue.ToString());

                    val = EnumResolver.GetUIText(uiT);
                }
            }
            return val;
        }

    }
}
