using System;
using System.Collections.Generic;
using System.IO.Ports;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.ListenerHelp;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceCommunication.RS232
{
    /// <summary>
    /// Modbus RTU over a serial port. networkDetails holds "portName", "BaudRate", "StopBits", "DataBits",
    /// "Parity" and "Handshake" as strings (enum names for the SerialPort enums). The connect is synchronous:
    /// a port that can't be opened is logged and leaves IsConnected false instead of throwing. SendRequest
    /// takes the reply length from the request's function code (8 bytes for FC 16, 5 + 2·N for FC 3/4),
    /// waits up to 5 s for the first byte and 0.5 s for each further one, and returns what has arrived.
    /// </summary>
    public class RS232Transport : ITransport
    {
        private SerialPort m_SerialPort;
        private readonly object m_LockWrite = new object();

        public static event EventHandler<ModemRxTxArgs> Listener = delegate { };
        public event EventHandler ConnectedStateChanged = delegate { };

        public bool IsConnected
        {
            get
            {
                SerialPort port = m_SerialPort;
                return port != null && port.IsOpen;
            }
        }

        public ConnectMethodType ConnectMethodType
        {
            get { return ConnectMethodType.Synchronous; }
        }

        public IAsyncTaskController RequestConnectToNetwork(Dictionary<string, object> networkDetails)
        {
            ClosePort();
            SerialPort port = new SerialPort();
            try
            {
                port.PortName = (string)networkDetails["portName"];
                port.BaudRate = int.Parse((string)networkDetails["BaudRate"]);
                port.Parity = (Parity)Enum.Parse(typeof(Parity), (string)networkDetails["Parity"]);
                port.DataBits = int.Parse((string)networkDetails["DataBits"]);
                port.StopBits = (StopBits)Enum.Parse(typeof(StopBits), (string)networkDetails["StopBits"]);
                port.Handshake = (Handshake)Enum.Parse(typeof(Handshake), (string)networkDetails["Handshake"]);
                port.Open();
            }
            catch (Exception ex)
            {
                port.Dispose();
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in RS232Transport and func. RequestConnectToNetwork()", ex.Message);
                return null;
            }
            m_SerialPort = port;
            ConnectedStateChanged(this, EventArgs.Empty);
            // Synchronous: nothing to wait for.
            return null;
        }

        public void DisconnectFromNetwork()
        {
            ClosePort();
            ConnectedStateChanged(this, EventArgs.Empty);
        }

        public byte[] SendRequest(byte[] data)
        {
            lock (m_LockWrite)
            {
                SerialPort port = m_SerialPort;
                if (port == null || !port.IsOpen)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(false, "Connection is lost", "DeviceCommunication");
                    throw new DeviceCommunicationException();
                }

                int responseLength = 0;
                if (data[1] == 0x10)
                    responseLength = 8;
                if (data[1] == 0x03 || data[1] == 0x04)
                    responseLength = 5 + 2 * ((data[4] << 8) | data[5]);

                List<byte> reply = new List<byte>();
                try
                {
                    port.DiscardInBuffer();
                    port.DiscardOutBuffer();
                    port.Write(data, 0, data.Length);
                    port.ReadTimeout = 5000;
                    while (reply.Count < responseLength)
                    {
                        reply.Add((byte)port.ReadByte());
                        port.ReadTimeout = 500;
                    }
                }
                catch (TimeoutException)
                {
                }

                if (CommunicationIPAddressPort.TraceON)
                {
                    Listener(null, new ModemRxTxArgs(BitConverter.ToString(data).Replace("-", " "),
                        BitConverter.ToString(reply.ToArray()).Replace("-", " ")));
                }
                return reply.ToArray();
            }
        }

        /// <summary>
        /// Only the modem path sends fast requests; here it is a plain request.
        /// </summary>
        public object SendFASTRequest(byte[] p)
        {
            return SendRequest(p);
        }

        private void ClosePort()
        {
            SerialPort port = m_SerialPort;
            m_SerialPort = null;
            if (port != null)
                port.Close();
        }
    }
}
