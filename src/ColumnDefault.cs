using System;

namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// class saves in memory the value of variable DirectorySettings
    /// </summary>
    public static class DirectorySettings
    {
        static bool m_refreshDirectory = true;

        public static bool RefreshDirectory
        {
            get
            {
                return m_refreshDirectory;
            }
            set
            {
                m_refreshDirectory = value;
            }
        }
    }

    public class DecimalSeparatorCurrentRegion
    {
        static string _DecimalSeparatorCurrent = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        static string _DecimalSeparatorDefault = ".";
        /// <summary>
        /// Returns whichever of "." or "," the current culture does not use as its decimal
        /// separator; under a culture that uses ",", it returns ".".
        /// </summary>
        public static string DecimalSeparatorNotUsed
        {
            get
            {
                if (_DecimalSeparatorCurrent == _DecimalSeparatorDefault)
                {
                    // Changes the stored default on first access, so the value stays "," for the
                    // rest of the session.
                    _DecimalSeparatorDefault = ",";
                }
                return _DecimalSeparatorDefault;
            }
        }

        public static string DecimalSeparatorUsed
        {
            get { return _DecimalSeparatorCurrent; }
        }
    }


    /// <summary>
    /// Class CommunicationSchemeTime saves the values of CommunicationScheme and his timeouts, this communication schemes can be:
    /// - DorderexUsb
    /// - DorderexModbusOverRS232
    /// - DorderexChatterModbus, not supported
    /// - ModbusTcp
    /// - ModbusTcpWifi
    /// - ModbusOverModem
    /// </summary>
    public class CommunicationSchemeTime
    {
        /// <summary>
        /// These statics are shared by all instances; constructing one for a scheme overwrites the
        /// values for the whole process, and schemes without a case keep whatever was set last.
        /// </summary>
        public static int _SocketSendTime = 5000;
        public static int _MaxDuration = 5;//5 sec.
        public static int _RetrayDelay = 10;

        public CommunicationSchemeTime(DeviceInfo.CommunicationScheme scheme)
        {
            switch (scheme)
            {
                case DeviceInfo.CommunicationScheme.DorderexUsb:
                    break;
                case DeviceInfo.CommunicationScheme.DorderexModbusOverRS232:
                    break;
                case DeviceInfo.CommunicationScheme.DorderexChatterModbus:
                    // Constructing this class with the Chatter scheme always throws.
                    throw new Exception("Chatter is not supported");
                case DeviceInfo.CommunicationScheme.ModbusTcp:
                    // ModbusTcp uses 23000 ms for the socket send time and 23 s for the maximum
                    // duration, which keeps the two values in step as 23 × 1000 ms.
                    _SocketSendTime = 23000;
                    _MaxDuration = 23;
                    _RetrayDelay = 10;
                    break;
                case DeviceInfo.CommunicationScheme.ModbusTcpWifi:
                    _SocketSendTime = 5000;
                    _MaxDuration = 5;
                    _RetrayDelay = 10;
                    break;
                case DeviceInfo.CommunicationScheme.ModbusOverModem:
                    break;
                default:
                    break;
            }

        }
    }

    /// <summary>
    /// Class ModbusReadWrite provides an interface to CommunicationGralSettings class to save in memory ModbusFunction code,
    /// could by:
    /// - Read_HoldingRegister
    /// - Read_InputRegister
    /// </summary>
    public static class ModbusReadWrite
    {
        /// <summary>
        /// Defaults to holding registers until a caller switches to input registers.
        /// </summary>
        static DeviceCommunication.ModbusFunctionCode _ReadRegister = DeviceCommunication.ModbusFunctionCode.Read_HoldingRegister;
        public static DeviceCommunication.ModbusFunctionCode ReadRegister
        {
            get
            {
                return _ReadRegister;
            }
            set
            {
                _ReadRegister = value;
            }
        }
    }

    /// <summary>
    /// save in RAM media data communication and DeviceId used to establish a connection between Connect and the Instrument.
    /// </summary>
    public class CommunicationGralSettings
    {
        /// <summary>
        /// 247 is the largest address allowed for a Modbus slave device.
        /// </summary>
        static int _DeviceID = 247;
        static CommunicationTypes _CommunicationType = CommunicationTypes.USB;

        /// <summary>
        /// modbus id used to works in serial and ip connection
        /// The defaul value is 247
        /// </summary>
        public static int DeviceID
        {
            get
            {
                return _DeviceID;
            }
            set
            {
                _DeviceID = value;
            }
        }
        /// <summary>
        /// media type used to communcation with the instrument
        /// The default is USB
        /// </summary>
        public static CommunicationTypes CommunicationType
        {
            get
            {
                return _CommunicationType;
            }
            set
            {
                _CommunicationType = value;
            }
        }
    }

    /// <summary>
    /// class CommunicationIPAddressPort saves in ram all the different media communication data in Connect App. 
    /// </summary>
    public class CommunicationIPAddressPort
    {
        public static System.IO.Ports.SerialPort ModemPort { get; set; }
        static string _IPAddressRoute = "192.168.1.1";
        static int _PortNumberForWifi = 4660;
        static int _PortNumberForTCP = 1025;

        static bool _IsTCPConn = false;

        /// <summary>
        /// Starts as Unknown until a connection sets it; the parsing of replies depends on this
        /// value.
        /// </summary>
        static UIComponents.Connect.DeviceValueEnums.TCPServiceMode _OperMode = UIComponents.Connect.DeviceValueEnums.TCPServiceMode.Unknown;
        public static bool TraceON = false;

        /// <summary>
        /// at the moment, _IPAddressRoute is used in a proxy communication. 
        /// For example, proxy connection for TcpIp-Serial-TcpIp o Usb-Serial-TcpIp
        /// </summary>
        public static string IPAddressRoute
        {
            get { return _IPAddressRoute; }
        }
        /// <summary>
        /// udp connection used to communicate with the instrument
        /// </summary>
        public static int PortNumberForWifi
        {
            get { return _PortNumberForWifi; }
        }
        /// <summary>
        /// tcp connection used to communicate with the instrument
        /// </summary>
        public static int PortNumberForTCP
        {
            get { return _PortNumberForTCP; }
            set { _PortNumberForTCP = value; }
        }

        /// <summary>
        /// dirty boolean used to know if last instrument fetched was a wifi or connected via a proxy cable. 
        /// </summary>
        public static bool IsTCPConn
        {
            get { return _IsTCPConn; }
            set { _IsTCPConn = value; }
        }

        /// <summary>
        ///  MaverickModbusProxy string is parsing in a different way if the connection is direct to instrument or if connection is a proxy service. 
        /// </summary>
        public static UIComponents.Connect.DeviceValueEnums.TCPServiceMode OperationMode
        {
            get { return _OperMode; }
            set { _OperMode = value; }
        }

    }
}
