/*
 * Builds the page 2 counterpart of the WGS label: three OEM language strings, the middle one for
 * page 2, separated by " : " and followed by a trailing space.
 */
namespace Dorderex.InstrumentLink.Common.RegisterFormat
{
    public class IxroZoGSFormat2
    {
        public static string RegName() //takes the reg value and return the reg name
        {
            string x = 
                CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup") +
                " : " +
                CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page2") +
                " : " +
                CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") +
                " ";

            return x;
        }

    }
}
