/*
 * Sorts a firmware version number into a device family by fixed ranges. IsConnect returns the enum
 * value and GetKindOfConnect returns the localized family name, both using the same tests in the
 * same order.
 */
namespace Dorderex.InstrumentLink.FirmwareFlash
{
    public static class GetFirmwareType
    {
        private const int m_ConnectVersion = 844003;
        private const int m_ConnectNewVersion = 844052;
        private const int m_ConnectStdVersion = 844114;
        private const int m_MyConnectVersion = 844006;
        private const int m_nConnectVersion = 844200;

        /// <summary>
        /// Checked in order: 844003, 844052 and 844114 to 844199 are Connect; 844006 to 844113,
        /// except 844052, are MyConnect; 844200 and above are nConnect. Anything else, such as
        /// 844004 or 844000, is None.
        /// </summary>
        public static FirmwareType IsConnect(int deviceVersion)
        {
            if (deviceVersion == m_ConnectVersion ||
                deviceVersion == m_ConnectNewVersion ||
                (deviceVersion >= m_ConnectStdVersion && deviceVersion < m_nConnectVersion))
            {
                return FirmwareType.Connect;
            }
            else if (deviceVersion >= m_MyConnectVersion && deviceVersion < m_ConnectStdVersion && deviceVersion != m_ConnectNewVersion)
            {
                return FirmwareType.MyConnect;
            }
            else if (deviceVersion >= m_nConnectVersion)
            {
                return FirmwareType.nConnect;
            }
    
            return FirmwareType.None;
        }

        public static string GetKindOfConnect(int deviceVersion)
        {
            // && binds tighter than ||, so this condition groups the same way as the one in
            // IsConnect. A version with no family gives an empty string.
            if (deviceVersion == m_ConnectVersion ||
                deviceVersion == m_ConnectNewVersion ||
                deviceVersion >= m_ConnectStdVersion && deviceVersion < m_nConnectVersion)
            {
                return CompanyNameOEM.OEMLanguageString("Global_Connect");
            }
            else if (deviceVersion >= m_MyConnectVersion && deviceVersion < m_ConnectStdVersion && deviceVersion != m_ConnectNewVersion)
            {
                return CompanyNameOEM.OEMLanguageString("Global_MyConnect");
            }
            else if (deviceVersion >= m_nConnectVersion)
            {
                return CompanyNameOEM.OEMLanguageString("Global_nConnect");
            }

            return "";
        }
    }
}
