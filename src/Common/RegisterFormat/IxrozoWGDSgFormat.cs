/*
 * Splits a 32-bit signal register into two plain numbers: the low word for signal 1, named with
 * the odd number, and the high word for signal 2, named with the even number, both through
 * GetStringEvenOdd.
 */
namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public class IxrozoWGDSgFormat
    {
        public static string Signal1(object value) //odd
        {
            return ReadRegisterPos.LowWordUInt32(value).ToString();
        }

        public static string Signal1Name(string orgName)
        {
            return GetStringEvenOdd.GetOddString(orgName);
        }

        public static string Signal2(object value) //even
        {
            return ReadRegisterPos.HigWordUInt32(value).ToString();
        }

        public static string Signal2Name(string orgName)
        {
            return GetStringEvenOdd.GetEvenString(orgName);
        }

    }
}
