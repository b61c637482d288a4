/*
 * Maps a register value to display text: any value that parses as an integer becomes an OEM
 * language string, 6 selecting the Smartrun VFD text and every other integer the pump control
 * text.
 */
namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public class EnergyOptTypeFormat
    {
        public static string GetEOTypevalue(object value)
        {
            string x = "";

            // Null yields an empty string, and non-integer values are shown as their own ToString
            // text.
            if (value != null)
            {
                x = value.ToString();

                int val;
                if (int.TryParse(value.ToString(), out val))
                {
                    if (val == 6)
                    {
                        x = CompanyNameOEM.OEMLanguageString("Global_Smartrun_VFD");
                    }
                    else
                    {
                        x = CompanyNameOEM.OEMLanguageString("Global_Energy_Optimizing_Pump_Control");

                    }
                }
            }




            return x;

        }





    }
}
