/*
 * Builds the localized label prefix for WGS page 1 registers: the setup, page and
 * position-abbreviation strings joined by " : ", ending with a space.
 */
namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public class IxroZoGSFormat1
    {
        public static string RegName() //takes the reg value and return the reg name
        {
            string x = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup") +
                " : " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page1") +
                " : " + CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " ";

            return x;
        }
 


    }
}
