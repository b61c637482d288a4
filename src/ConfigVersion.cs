/*
 * Holds process-wide static state for two firmware identities: one set through ConfigFirmware and
 * ConfigFirmwareRev, the other through ConfigFirmwareConn and ConfigFirmwareRevConn. It also holds
 * device types, baud rates and save, change and restart flags. Callers assign the IDs, and every
 * gate, name and capacity getter recomputes from them on each read, so results follow the latest
 * assignment with no refresh call. The gates compare the IDs with numeric thresholds in three
 * bands: below 844114, 844114 to 844199, and 844200 and up. Many gates also switch on when
 * UnKnownFirmwareID is set or when DeviceTypeConnected is nConnect.
 */
using System;
using System.Windows;

using Dorderex.InstrumentLink.DeviceCommunication.Usb;
using Dorderex.InstrumentLink.Common;

namespace Dorderex.InstrumentLink
{
    public class ConfigVersion
    {
        /// <summary>
        /// Configured firmware ID and revision, read by the EnableParams gates, DeviceTypeName,
        /// FirmwareName and the capacity getters. Both start at 0, so until ConfigFirmware is set
        /// every threshold test on them is false. Only UnKnownFirmwareID or an nConnect connected
        /// type can switch a gate on before then.
        /// </summary>
        private static uint m_Firmware = 0;
        private static ushort m_FirmwareRev = 0;
        private static bool _isConfigSaved = false;
        private static bool _isConfigChanged = false;
        private static bool _isRestartRequested = false;
        /// <summary>
        /// Both device types start as Connect. DeviceTypeConnected is read by the plain lower-bound
        /// gates below, where nConnect switches them on whatever the firmware ID is.
        /// DeviceTypeConfiguration is stored and returned but no check in this class reads it.
        /// </summary>
        private static DeviceType _deviceTypeConnected = DeviceType.Connect;
        private static DeviceType _deviceTypeConfig = DeviceType.Connect;

        /// <summary>
        /// Plain stored values: the class applies no scaling and does not relate the four baud
        /// fields to one another.
        /// </summary>
        private static ushort _baudRateMinConnected = 6;
        private static ushort _baudRateMaxConnected = 1152;
        private static ushort _baudRateConnected = 0;
        private static ushort _baudRateConfig = 0;

        /// <summary>
        /// Second firmware ID and revision. Only the ConnData checks read them, and only
        /// is844017Rev2ConnData reads the revision.
        /// </summary>
        private static uint m_FirmwareConn = 0;
        private static ushort m_FirmwareRevConn = 0;


        /// <summary>
        /// Result fields for the gate getters. Each getter recomputes its flag from the current IDs
        /// and writes it here just before returning it, so a stored value is only as current as the
        /// last read of its getter.
        /// </summary>
        private static bool _is844118 = false;
        private static bool _is844117 = false;
        private static bool _is844115 = false;
        private static bool _is844114Rev3 = false;
        private static bool _is844114 = false;
        private static bool _is844052Rev2 = false;
        private static bool _is844052Rev991 = false;
        private static bool _is844018 = false;
        private static bool _is844017 = false;
        private static bool _is844015 = false;
        private static bool _is844014Rev3 = false;
        private static bool _is844014 = false;
        private static bool _is844013 = false;
        private static bool _is844012Rev2 = false;
        private static bool _is844012 = false;
        private static bool _is844011 = false;
        private static bool _is844008 = false;
        private static bool _is844007 = false;
        private static bool _is844007Rev4 = false;
        private static bool _is844218 = false;
        private static bool _is844217 = false;
        private static bool _is844215 = false;
        private static bool _is844214 = false;
        private static bool _is844200 = false;

        /// <summary>
        /// Fixed values exposed through the read-only properties below. LatestRegisterPlan and
        /// LatestRegisternConnPlan hold 844018 and 844218 as text; the second lies in the 8442xx
        /// band.
        /// </summary>
        private static uint m_LowestFirmwareID = 844003;
        private static uint m_LatestFirmwareID = 844018;
        private static uint m_LatestFirmwareRev = 0;
        private static string m_LatestRegisterPlan = "844018";
        private static string m_LatestRegisternConnPlan = "844218";
        private static bool m_UnKnownFirmwareID = false;
        private static int m_FirmwareCompileTimeConn = 0;
        private static string[] m_LatestUri = { "connect.844017.xml" };

        #region Connected Firmware

        public static ushort BaudRateMinConnected
        {
            get { return _baudRateMinConnected; }
            set
            {
                _baudRateMinConnected = value;
            }
        }
            
        public static ushort BaudRateMaxConnected
        {
            get { return _baudRateMaxConnected; }
            set
            {
                _baudRateMaxConnected = value;
            }
        }
            
        public static ushort BaudRateConnected
        {
            get { return _baudRateConnected; }
            set
            {
                _baudRateConnected = value;
            }
        }

        public static ushort BaudRateConfig
        {
            get { return _baudRateConfig; }
            set
            {
                _baudRateConfig = value;
            }
        }


        public static DeviceType DeviceTypeConnected
        {
            get { return _deviceTypeConnected; }
            set
            {
                _deviceTypeConnected = value;
            }
        }
        public static DeviceType DeviceTypeConfiguration
        {
            get { return _deviceTypeConfig; }
            set
            {
                _deviceTypeConfig = value;
            }
        }
        /// <summary>
        /// Splits only at 844200. Any lower argument, including 0 and negatives, maps to Connect.
        /// Anything from 844200 up, even past 844299, maps to nConnect. Unlike DeviceTypeName, it
        /// gives no separate result for 844006 to 844113.
        /// </summary>
        public static DeviceType DeviceTypeConfigurationfromFW(int fw)
        {
            if (fw < 844200)
            {
                return DeviceType.Connect;
            }
            else
            {
                return DeviceType.nConnect;
            }
        }

        //defined by firmware...
        public static string DeviceTypeName
        {
            // 844052 is named Connect even though it lies inside the 844006 to 844113 range; the
            // range test leaves it out so the explicit test wins. IDs outside every band,
            // including 0, give an empty string.
            get
            {
                string strUnit = "";
                if ((m_Firmware >= 844006) && (m_Firmware < 844114) && (m_Firmware != 844052))
                {
                    strUnit = CompanyNameOEM.OEMLanguageString("Global_MyConnect");
                }
                else if ((m_Firmware == 844003) || 
                    (m_Firmware == 844052) || 
                    ((m_Firmware >= 844114) && (m_Firmware < 844200)))
                {
                    strUnit = CompanyNameOEM.OEMLanguageString("Global_Connect");
                }
                else if ((m_Firmware >= 844200) && (m_Firmware < 844300))
                {
                    strUnit = CompanyNameOEM.OEMLanguageString("Global_nConnect");
                }
                return strUnit;
            }
        }

        //defined by firmware...
        public static string OneDeviceTypeName(int fw)
        {
            // Applies the same bands as DeviceTypeName to the argument instead of m_Firmware. For
            // example, 844117 gives the Connect string, 844250 the nConnect string, and 844300 an
            // empty string.
            string strUnit = "";
            if ((fw >= 844006) && (fw < 844114) && (fw != 844052))
            {
                strUnit = CompanyNameOEM.OEMLanguageString("Global_MyConnect");
            }
            else if ((fw == 844003) ||
                (fw == 844052) ||
                ((fw >= 844114) && (fw < 844200)))
            {
                strUnit = CompanyNameOEM.OEMLanguageString("Global_Connect");
            }
            else if ((fw >= 844200) && (fw < 844300))
            {
                strUnit = CompanyNameOEM.OEMLanguageString("Global_nConnect");
            }
            return strUnit;
        }
        #endregion Connected Firmware

        /// <summary>
        /// Plain flags: nothing in this class reads or clears them, so resetting them is left to
        /// callers.
        /// </summary>
        public static bool IsConfigSaved
        {
            get { return _isConfigSaved; }
            set
            {
                _isConfigSaved = value;
            }
        }
        public static bool IsConfigChanged
        {
            get { return _isConfigChanged; }
            set
            {
                _isConfigChanged = value;
            }
        }
        public static bool IsRestartRequested
        {
            get { return _isRestartRequested; }
            set
            {
                _isRestartRequested = value;
            }
        }

        /// <summary>
        /// When true, every ConnData check and every EnableParams gate up to Is844115EnableParams
        /// reports enabled. The band-style ones still return false for exactly 844052, because that
        /// exclusion is ANDed outside the OR. Is844215, Is844214, Is844200, the device names and
        /// the capacity getters ignore this flag.
        /// </summary>
        public static bool UnKnownFirmwareID
        {
            get { return m_UnKnownFirmwareID; }
            set
            {
                m_UnKnownFirmwareID = value;
            }
        }

        #region AccessLevel

        #endregion  AccessLevel


        public static uint LatestFirmwareID
        {
            get { return m_LatestFirmwareID; }
        }
        public static uint LowestFirmwareID
        {
            get { return m_LowestFirmwareID; }
        }
        public static uint LatestFirmwareRev
        {
            get { return m_LatestFirmwareRev; }
        }
        public static string LatestRegisterPlan
        {
            get { return m_LatestRegisterPlan; }
        }
        public static string LatestRegisternConnPlan
        {
            get { return m_LatestRegisternConnPlan; }
        }

        #region Enable RegisterPlan
        public static bool Is844011
        {
            set
            {
                _is844011 = value;
            }
        }
        #endregion Enable RegisterPlan


        #region UpdateConfig
        /// <summary>
        /// Assigning this changes the result of every getter that reads m_Firmware from the next
        /// access on, because none of them cache across reads.
        /// </summary>
        public static uint ConfigFirmware
        {
            get { return m_Firmware; }
            set
            {
                m_Firmware = value;
            }
        }
        public static uint ConfigFirmwareConn
        {
            get { return m_FirmwareConn; }
            set
            {
                m_FirmwareConn = value;
            }
        }
        public static int ConfigFirmwareCompileTimeConn
        {
            get { return m_FirmwareCompileTimeConn; }
            set
            {
                m_FirmwareCompileTimeConn = value;
            }
        }

        public static ushort ConfigFirmwareRev
        {
            get { return m_FirmwareRev; }
            set
            {
                m_FirmwareRev = value;
            }
        }
        public static ushort ConfigFirmwareRevConn
        {
            get { return m_FirmwareRevConn; }
            set
            {
                m_FirmwareRevConn = value;
            }
        }
        #endregion UpdateConfig

        /// <summary>
        /// Joins ID and revision with a hyphen. For example, 844117 with revision 2 gives
        /// "844117-2", and before anything is set it reads "0-0".
        /// </summary>
        public static string FirmwareName
        {
            get { return m_Firmware + "-" + m_FirmwareRev; }
        }
        #region FirmwareName
        /// <summary>
        /// Band scheme on the second ID with feature number 18: true for 844018 to 844113, 844118
        /// to 844199, or 844218 and up, and never for 844052. For example, 844117 is false and
        /// 844118 is true. UnKnownFirmwareID makes it true for any ID except 844052.
        /// </summary>
        public static bool is844018ConnData
        {
            get
            {
                if ((((m_FirmwareConn >= 844018) && (m_FirmwareConn < 844114))||
                    ((m_FirmwareConn >= 844118) && (m_FirmwareConn < 844200)) ||
                    ((m_FirmwareConn >= 844218) || m_UnKnownFirmwareID)) &&
                    m_FirmwareConn != 844052)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same scheme with every lower bound moved to 17. The bounds are inclusive, so 844017,
        /// 844117 and 844217 themselves pass.
        /// </summary>
        public static bool is844017ConnData
        {
            get
            {
                if ((((m_FirmwareConn >= 844017) && (m_FirmwareConn < 844114)) ||
                    ((m_FirmwareConn >= 844117) && (m_FirmwareConn < 844200)) ||
                    ((m_FirmwareConn >= 844217) || m_UnKnownFirmwareID)) &&
                    m_FirmwareConn != 844052)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public static bool is844017Rev2ConnData
        {
            get
            {
                if ((((m_FirmwareConn == 844117) && (m_FirmwareRevConn >= 2)) ||
                    ((m_FirmwareConn >= 844017) && (m_FirmwareConn < 844114)) ||
                    ((m_FirmwareConn >= 844117) && (m_FirmwareConn < 844200)) ||
                    ((m_FirmwareConn >= 844217) || m_UnKnownFirmwareID)) &&
                    m_FirmwareConn != 844052)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public static bool is844015ConnData
        {
            get
            {
                if ((((m_FirmwareConn >= 844015) && (m_FirmwareConn < 844114)) ||
                    ((m_FirmwareConn >= 844115) && (m_FirmwareConn < 844200)) ||
                    ((m_FirmwareConn >= 844215) || m_UnKnownFirmwareID)) &&
                    m_FirmwareConn != 844052)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public static bool is844014ConnData
        {
            get
            {
                if ((((m_FirmwareConn >= 844014) && (m_FirmwareConn < 844113)) ||
                    ((m_FirmwareConn >= 844114) && (m_FirmwareConn < 844200)) ||
                    ((m_FirmwareConn >= 844214) || m_UnKnownFirmwareID)) &&
                    m_FirmwareConn != 844052)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion FirmwareName

        #region Function Enable
        /// <summary>
        /// Reads the configured ID, not the second one. It is true for 844011 to 844112, 844115 to
        /// 844199, or 844214 and up, excluding 844052. IDs 844113 and 844114 fall between the first
        /// two bands, so they give false unless UnKnownFirmwareID is set.
        /// </summary>
        public static bool Is844InitStringEnableParams
        {
            get
            {
                if ((((m_Firmware >= 844011) && (m_Firmware < 844113)) ||
                    ((m_Firmware >= 844115) && (m_Firmware < 844200)) ||
                    ((m_Firmware >= 844214) || m_UnKnownFirmwareID)) &&
                    m_Firmware != 844052)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// A plain lower bound rather than bands, so every 8442xx ID also passes. An nConnect value
        /// in DeviceTypeConnected enables it even while the configured ID is still 0.
        /// </summary>
        public static bool Is844115EnableParams
        {
            get
            {
                if (((m_Firmware >= 844115) || m_UnKnownFirmwareID) ||
                    _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844115 = true;
                }
                else
                {
                    _is844115 = false;
                }
                return _is844115;
            }
        }
        /// <summary>
        /// Revision 3 is required only on 844114 itself: 844114 at revision 2 is false and at
        /// revision 3 true. Any higher ID passes with any revision.
        /// </summary>
        public static bool Is844114Rev3EnableParams
        {
            get
            {
                if (((m_Firmware == 844114) && (m_FirmwareRev >= 3)) ||
                    ((m_Firmware > 844114) || m_UnKnownFirmwareID) ||
                    _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844114Rev3 = true;
                }
                else
                {
                    _is844114Rev3 = false;
                }
                return _is844114Rev3;
            }
        }

        public static bool Is844114EnableParams
        {
            get
            {
                if (((m_Firmware >= 844114) || m_UnKnownFirmwareID) ||
                    _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844114 = true;
                }
                else
                {
                    _is844114 = false;
                }
                return _is844114;
            }
        }

        /// <summary>
        /// Besides every ID from 844052 up, it accepts exactly 844012. Without the unknown flag or
        /// an nConnect type, 844011 and 844013 give false while 844012 gives true.
        /// </summary>
        public static bool Is844052Rev02EnableParams
        {
            get
            {
                if (((m_Firmware >= 844052) || (m_Firmware == 844012) || m_UnKnownFirmwareID) ||
                    _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844052Rev2 = true;
                }
                else
                {
                    _is844052Rev2 = false;
                }
                return _is844052Rev2;
            }
        }
        public static bool Is844052Rev991EnableParams
        {
            get
            {
                if (((m_Firmware >= 844052) || ((m_Firmware == 844052) && (m_FirmwareRev >= 991))) || m_UnKnownFirmwareID ||
                   _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844052Rev991 = true;
                }
                else
                {
                    _is844052Rev991 = false;
                }
                return _is844052Rev991;
            }
        }

        /// <summary>
        /// Same bands as is844018ConnData but on the configured ID. It does not consult
        /// DeviceTypeConnected, so an nConnect type alone does not enable it; an 8442xx ID must
        /// reach 844218.
        /// </summary>
        public static bool Is844018EnableParams
        {
            get
            {
                if ((((m_Firmware >= 844018) && (m_Firmware < 844114)) ||
                    ((m_Firmware >= 844118) && (m_Firmware < 844200)) ||
                    (m_UnKnownFirmwareID || (m_Firmware >= 844218))) &&
                    m_Firmware != 844052)
                {
                    _is844018 = true;
                }
                else
                {
                    _is844018 = false;
                }
                return _is844018;
            }
        }

        /// <summary>
        /// Bands start at 17 here: 844017 to 844113, 844117 to 844199, or 844217 and up. 844052 is
        /// still excluded even with the unknown flag set.
        /// </summary>
        public static bool Is844017EnableParams
        {
            get
            {
                if ((((m_Firmware >= 844017) && (m_Firmware < 844114)) ||
                    ((m_Firmware >= 844117) && (m_Firmware < 844200)) ||
                    (m_UnKnownFirmwareID || (m_Firmware >= 844217))) &&
                    m_Firmware != 844052)
                {
                    _is844017 = true;
                }
                else
                {
                    _is844017 = false;
                }
                return _is844017;
            }
        }

        public static bool Is844016EnableParams
        {
            get
            {
                if ((((m_Firmware >= 844016) && (m_Firmware < 844114)) ||
                    ((m_Firmware >= 844116) && (m_Firmware < 844200)) ||
                    (m_UnKnownFirmwareID || (m_Firmware >= 844216))) &&
                    m_Firmware != 844052)
                {
                    _is844015 = true;
                }
                else
                {
                    _is844015 = false;
                }
                return _is844015;
            }
        }
        public static bool Is844015EnableParams
        {
            get
            {
                if ((((m_Firmware >= 844015) && (m_Firmware < 844114)) ||
                    ((m_Firmware >= 844115) && (m_Firmware < 844200)) ||
                    (m_UnKnownFirmwareID || (m_Firmware >= 844215))) &&
                    m_Firmware != 844052)
                {
                    _is844015 = true;
                }
                else
                {
                    _is844015 = false;
                }
                return _is844015;

            }
        }

        /// <summary>
        /// The middle band runs from 844015 straight to 844199, so every 8441xx ID passes, apart
        /// from 844052, which is still excluded. Revision 3 is required only on 844014 itself, and
        /// the 8442xx band opens at 844214 with any revision.
        /// </summary>
        public static bool Is844014Rev3EnableParams
        {
            get
            {
                if ((((m_Firmware == 844014) && (m_FirmwareRev >= 3)) ||
                    ((m_Firmware > 844014) && (m_Firmware < 844200)) ||
                    (m_UnKnownFirmwareID || (m_Firmware >= 844214))) &&
                    m_Firmware != 844052)
                {
                    _is844014Rev3 = true;
                }
                else
                {
                    _is844014Rev3 = false;
                }
                return _is844014Rev3;
            }
        }

        /// <summary>
        /// Differs from Is844014Rev3EnableParams only at 844214, which here also needs revision 3.
        /// For example, 844214 at revision 2 gives true there and false here.
        /// </summary>
        public static bool Is844014Rev3844214Rev3EnableParams
        {
            get
            {
                if ((((m_Firmware == 844014) && (m_FirmwareRev >= 3)) ||
                    ((m_Firmware > 844014) && (m_Firmware < 844200)) ||
                    (m_UnKnownFirmwareID || (((m_Firmware == 844214) && (m_FirmwareRev >= 3)) || (m_Firmware >= 844215)))) &&
                    m_Firmware != 844052)
                {
                    _is844014Rev3 = true;
                }
                else
                {
                    _is844014Rev3 = false;
                }
                return _is844014Rev3;
            }
        }

        /// <summary>
        /// The test is strictly above 844013, so 844014 itself passes. Unlike the band-style gates,
        /// this one does not exclude 844052.
        /// </summary>
        public static bool Is844014EnableParams
        {
            get
            {
                if ((m_Firmware > 844013) || m_UnKnownFirmwareID ||
                   _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844014 = true;
                }
                else
                {
                    _is844014 = false;
                }
                return _is844014;
            }
        }

        public static bool Is844013EnableParams
        {
            get
            {
                if ((m_Firmware > 844012) || m_UnKnownFirmwareID ||
                   _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844013 = true;
                }
                else
                {
                    _is844013 = false;
                }
                return _is844013;
            }
        }

        public static bool Is844012Rev02EnableParams
        {
            get
            {
                if ((m_Firmware > 844011) || (m_Firmware == 844012) || m_UnKnownFirmwareID ||
                   _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844012Rev2 = true;
                }
                else
                {
                    _is844012Rev2 = false;
                }
                return _is844012Rev2;
            }
        }
        public static bool Is844012EnableParams
        {
            get
            {
                if ((m_Firmware > 844011) || m_UnKnownFirmwareID ||
                   _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844012 = true;
                }
                else
                {
                    _is844012 = false;
                }
                return _is844012;
            }
        }

        /// <summary>
        /// 844011 needs revision 6 or more, while any later ID passes with any revision. For
        /// example, 844011 at revision 5 is false and 844012 at revision 0 is true.
        /// </summary>
        public static bool Is844011Rev06EnableParams
        {
            get
            {
                if ((m_Firmware > 844011) || ((m_Firmware == 844011) && (m_FirmwareRev >= 6)) || m_UnKnownFirmwareID ||
                   _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844011 = true;
                }
                else
                {
                    _is844011 = false;
                }
                return _is844011;
            }
        }

        public static bool Is844011EnableParams
        {
            get
            {
                if ((m_Firmware >= 844011) || m_UnKnownFirmwareID ||
                   _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844011 = true;
                }
                else
                {
                    _is844011 = false;
                }
                return _is844011;
            }
        }

        public static bool Is844008EnableParams
        {
            get
            {
                if ((m_Firmware >= 844008) || m_UnKnownFirmwareID ||
                   _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844008 = true;
                }
                else
                {
                    _is844008 = false;
                }
                return _is844008;
            }
        }

        public static bool Is844007Rev4EnableParams
        {
            get
            {
                if ((m_Firmware > 844007) || ((m_Firmware == 844007) && (m_FirmwareRev >= 4)) || m_UnKnownFirmwareID ||
                   _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844007Rev4 = true;
                }
                else
                {
                    _is844007Rev4 = false;
                }
                return _is844007Rev4;
            }
        }
        /// <summary>
        /// Inclusive bound, so 844007 passes at any revision, whereas Is844007Rev4EnableParams
        /// needs revision 4 on that same ID.
        /// </summary>
        public static bool Is844007EnableParams
        {
            get
            {
                if ((m_Firmware >= 844007) || m_UnKnownFirmwareID ||
                   _deviceTypeConnected == DeviceType.nConnect)
                {
                    _is844007 = true;
                }
                else
                {
                    _is844007 = false;
                }
                return _is844007;
            }
        }

        /// <summary>
        /// These 8442xx gates test only the configured ID and ignore UnKnownFirmwareID and
        /// DeviceTypeConnected. With an unknown ID or an nConnect type, they stay false until the
        /// ID itself reaches the bound.
        /// </summary>
        public static bool Is844215EnableParams
        {
            get
            {
                if (m_Firmware >= 844215)
                {
                    _is844215 = true;
                }
                else
                {
                    _is844215 = false;
                }
                return _is844215;
            }
        }

        public static bool Is844214EnableParams
        {
            get
            {
                if (m_Firmware >= 844214)
                {
                    _is844214 = true;
                }
                else
                {
                    _is844214 = false;
                }
                return _is844214;
            }
        }

        public static bool Is844200EnableParams
        {
            get
            {
                if (m_Firmware >= 844200)
                {
                    _is844200 = true;
                }
                else
                {
                    _is844200 = false;
                }
                return _is844200;
            }
        }
        #endregion Function Enable

        #region Function Version Info
        /// <summary>
        /// The limit steps up at 844011, and every later ID, including all 8441xx and 8442xx
        /// values, gets 250. An unset ID of 0 gives 108, and UnKnownFirmwareID is not consulted.
        /// </summary>
        public static ushort MCCAmountMax
        {
            get
            {
                if (m_Firmware >= 844011)
                {
                    return 250;
                }
                else
                {
                    return 108;
                }
            }
        }

        public static ushort MCCGroupsAmountMax
        {
            get { return 16; }
        }

        public static ushort WGDAmountMax
        {
            get
            {
                if (m_Firmware >= 844011)
                {
                    return 64;
                }
                else
                {
                    return 30;
                }
            }
        }

        public static ushort WGHAmountMax
        {
            get
            {
                if (m_Firmware >= 844011)
                {
                    return 29;
                }
                else
                {
                    return 20;
                }

            }
        }

        public static ushort WIFIChannels
        {
            get { return 11; }
        }

        public static ushort DefaultWIFIChannel
        {
            get { return 9; }
        }

        public static ushort nConnectAmountMax
        {
            get { return 100; }
        }

        /// <summary>
        /// Only the 8442xx IDs from 844200 up get 8. Anything lower, including an unset 0, gets 16.
        /// </summary>
        public static ushort ActiveIF
        {
            get
            {
                if (m_Firmware >= 844200)
                {
                    return 8;
                }
                else
                {
                    return 16;
                }
            }
        }
        /// <summary>
        /// Same split at 844200 as ActiveIF.
        /// </summary>
        public static ushort ActiveVAI
        {
            get
            {
                if (m_Firmware >= 844200)
                {
                    return 8;
                }
                else
                {
                    return 16;
                }
            }
        }
        #endregion Function Version Info



    }
}
