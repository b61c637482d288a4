using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.ListenerHelp;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceCommunication.ModbusTCP
{
    /// <summary>
    /// Modbus TCP over one TcpClient (networkDetails "IPAddress" string, "PortNumber" int). The connect is
    /// synchronous: a failed connect is logged and leaves IsConnected false instead of throwing. SendRequest
    /// sends one MBAP frame and reads one whole MBAP frame back (the 7-byte header, then the length it
    /// announces); on a timeout or a closed link it returns what has arrived, possibly nothing. Timeouts
    /// come from CommunicationSchemeTime: connect _MaxDuration seconds, send and receive _SocketSendTime ms.
    /// </summary>
    public class TCPTransport : ITransport
    {
        private const int HeaderSize = 7;

        private TcpClient m_Client;
        private readonly object m_LockWrite = new object();

        public static event EventHandler<ModemRxTxArgs> Listener = delegate { };
        public event EventHandler ConnectedStateChanged = delegate { };

        public bool IsConnected
        {
            get
            {
                TcpClient client = m_Client;
                return client != null && client.Connected;
            }
        }

        public ConnectMethodType ConnectMethodType
        {
            get { return ConnectMethodType.Synchronous; }
        }

        public IAsyncTaskController RequestConnectToNetwork(Dictionary<string, object> networkDetails)
        {
            CloseClient();
            TcpClient client = new TcpClient();
            try
            {
                string ipAddress = (string)networkDetails["IPAddress"];
                int portNumber = (int)networkDetails["PortNumber"];
                if (!client.ConnectAsync(ipAddress, portNumber).Wait(CommunicationSchemeTime._MaxDuration * 1000))
                    throw new TimeoutException("No connection to " + ipAddress + ":" + portNumber);
                client.NoDelay = true;
            }
            catch (Exception ex)
            {
                client.Close();
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in TCPTransport and func. RequestConnectToNetwork()", ex.GetBaseException().Message);
                return null;
            }
            m_Client = client;
            ConnectedStateChanged(this, EventArgs.Empty);
            // Synchronous: nothing to wait for.
            return null;
        }

        public void DisconnectFromNetwork()
        {
            CloseClient();
            ConnectedStateChanged(this, EventArgs.Empty);
        }

        public byte[] SendRequest(byte[] data)
        {
            lock (m_LockWrite)
            {
                TcpClient client = m_Client;
                if (client == null || !client.Connected)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(false, "Connection is lost", "DeviceCommunication");
                    throw new DeviceCommunicationException();
                }

                List<byte> reply = new List<byte>();
                try
                {
                    client.SendTimeout = CommunicationSchemeTime._SocketSendTime;
                    client.ReceiveTimeout = CommunicationSchemeTime._SocketSendTime;
                    NetworkStream stream = client.GetStream();
                    // A late reply to an earlier request must not be taken for this one's.
                    while (client.Available > 0)
                    {
                        byte[] stale = new byte[client.Available];
                        stream.ReadExactly(stale, 0, stale.Length);
                    }

                    stream.Write(data, 0, data.Length);
                    ReadUpTo(stream, reply, HeaderSize);
                    ReadUpTo(stream, reply, 6 + ((reply[4] << 8) | reply[5]));
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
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

        /// <summary>
        /// Reads until reply holds total bytes; throws IOException on a timeout or when the device closes.
        /// </summary>
        private static void ReadUpTo(NetworkStream stream, List<byte> reply, int total)
        {
            byte[] buffer = new byte[Math.Max(total - reply.Count, 0)];
            while (reply.Count < total)
            {
                int count = stream.Read(buffer, 0, total - reply.Count);
                if (count == 0)
                    throw new IOException("Connection closed by the device.");
                for (int i = 0; i < count; i++)
                    reply.Add(buffer[i]);
            }
        }

        private void CloseClient()
        {
            TcpClient client = m_Client;
            m_Client = null;
            if (client != null)
                client.Close();
        }
    }
}
