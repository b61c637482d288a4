namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public class IxroZoGSAmoutProductFormat
    {
        /// <summary>
        /// The amount is in the low word, for example 131082 (0x0002000A) gives "10".
        /// </summary>
        public static string ReadWGSAmount(object value) //takes the reg value and return an object
        {
            return ReadRegisterPos.LowWordUInt32(value).ToString();
        }

        /// <summary>
        /// The product ID is in the high word, so 131082 (0x0002000A) gives "2".
        /// </summary>
        public static string ReadProductID(object value) //takes the reg value and return an object
        {
            return ReadRegisterPos.HigWordUInt32(value).ToString();
        }

    }
}
