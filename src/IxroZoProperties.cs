/*
 * Exposes the fixed folder name "AQVStrings" through a read-only static property.
 */
namespace Dorderex.InstrumentLink
{
    public class IxrozoProperties
    {
        private static string m_AqFolder = "AQVStrings";

        public static string AQVFolder
        {
            get
            {
                return m_AqFolder;
            }
        }
    }
}
