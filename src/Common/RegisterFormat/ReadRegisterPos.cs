/*
 * Extracts the 16-bit halves of a 32-bit register value held in any object and returns them as
 * text boxed as object, which callers convert with ToString or parse again. Null gives an empty
 * string. A value that does not parse as a uint passes through as its own text. Exceptions are
 * logged and give an empty string.
 */
using System;


namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public static class ReadRegisterPos
    {
        public static object LowWordUInt32(object value)
        {
            try
            {
                string x = "";

                if (value != null)
                {
                    x = value.ToString();
                    uint r;
                    // Example: 131172 masks to 100 for the low word, and shifting it right by 16
                    // gives 2 for the high word.
                    if (uint.TryParse(value.ToString(), out r))
                        x = ((ushort)(r & 0x0000FFFF)).ToString();
                }

                return x;
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ReadRegisterPos and func. LowWordUInt32()", ex.Message);
                return "";
            }
        }

        public static object HigWordUInt32(object value)
        {
            try
            {
                string x = "";

                if (value != null)
                {
                    x = value.ToString();
                    uint r;
                    if (uint.TryParse(value.ToString(), out r))
                        x = ushort.Parse(((ushort)(r >> 16)).ToString()).ToString();
                }

                return x;
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ReadRegisterPos and func. LowWordUInt32()", ex.Message);
                return "";
            }
        }


    }
}
