namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public class IxroZoGSAmoutFormat
    {
        /// <summary>
        /// Returns the low 16 bits of the register value as text; non-numeric input comes back
        /// unchanged.
        /// </summary>
        public static string ReadWGSAmount(object value) //takes the reg value and return an object
        {
            return ReadRegisterPos.LowWordUInt32(value).ToString();
        }


    }
}
