using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Threading;
using System.IO.Ports;
using System.Linq;

namespace Dorderex.InstrumentLink.DeviceCommunication.ChatterUSB
{
    /// <summary>
    /// This transport works over one serial port. SendRequest holds a lock so that only one request
    /// and response exchange is on the wire at a time.
    /// </summary>
    internal class ChatterTransport : ITransport
    {
        /// <summary>
        /// Starting with an empty handler means the field is never null, so it can be raised
        /// without a null check.
        /// </summary>
        private EventHandler m_ConnectedStateChanged = (object sender, System.EventArgs e) =>
        {
        } ;

        SerialPort m_SerialPort;
        object m_LockWrite = new object();

        /// <summary>
        /// Ereignis, das zu jeder Verbindungszeitänderung geschickt wird.
        /// </summary>
        /// <remarks></remarks>
        public event EventHandler ConnectedStateChanged
        {
            // Combine the handler and retry until no other thread changed it in between.
            add
            {
                EventHandler lsOriginal;
                EventHandler lsCurrent = m_ConnectedStateChanged;
                do
                {
                    // snapshot our handler for this loop in
                    lsOriginal = lsCurrent;
                    // Delegates cannot be changed in place, so a new combined delegate is built.
                    // CompareExchange only stores it if no other thread has swapped the field
                    // since the snapshot; otherwise the loop retries with the current value.
                    EventHandler lsTemp = (EventHandler)Delegate.Combine(lsOriginal, value);
                    // try to set our handler & make sure we succeeded
                    lsCurrent = Interlocked.CompareExchange(ref m_ConnectedStateChanged, lsTemp, lsOriginal);
                } while (!ReferenceEquals(lsCurrent, lsOriginal));
            }
            // Remove the handler the same way, retrying until the swap succeeds.
            remove
            {
                EventHandler lsOriginal;
                EventHandler lsCurrent = m_ConnectedStateChanged;
                do
                {
                    // snapshot our handler for this loop In
                    lsOriginal = lsCurrent;
                    EventHandler lsTemp = (EventHandler)Delegate.Remove(lsOriginal, value);
                    // try to set our handler & make sure we succeeded
                    lsCurrent = Interlocked.CompareExchange(ref m_ConnectedStateChanged, lsTemp, lsOriginal);
                } while (!ReferenceEquals(lsCurrent, lsOriginal));
            }
        }


        /// <summary>
        /// Ist synchron gibt es keine Verbindung
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IsConnected
        {
            get
            {
                // Returns false when the port is null, for example before connecting or after a
                // disconnect, because the access throws and the exception is caught.
                try { return m_SerialPort.IsOpen; } catch (Exception) { return false; }
            }
        }

        /// <summary>
        /// Geräte, die manuell verbunden werden müssen durch den Anwender.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public ConnectMethodType ConnectMethodType
        {
            get { return ConnectMethodType.Synchronous; }
        }

        /// <summary>
        /// Verbindet zu den Geräten.
        /// </summary>
        /// <param name="networkDetails"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public IAsyncTaskController RequestConnectToNetwork(Dictionary<string, object> networkDetails)
        {
            // Closes any port that is already open before reopening, so a repeat connect does not
            // leave the old handle open.
            if (m_SerialPort != null) { m_SerialPort.Close(); m_SerialPort = null; }
            // networkDetails must contain the "ComPortName" key holding a string. Otherwise the
            // indexer or the cast throws.
            m_SerialPort = new SerialPort((string)(networkDetails["ComPortName"]));
            m_SerialPort.BaudRate = 115200;
            m_SerialPort.Handshake = Handshake.None;
            m_SerialPort.RtsEnable = false;
            m_SerialPort.Open();
            // This transport is Synchronous, so no async controller is returned; the port is
            // already open when this returns.
            return null;
        }

        /// <summary>
        /// Trennt die Verbindung zu den Geräten.
        /// </summary>
        /// <remarks></remarks>
        public void DisconnectFromNetwork()
        {
            // Throws if called when the port is already null, for example on a second disconnect.
            m_SerialPort.Close();
            m_SerialPort = null;
        }

        /// <summary>
        /// Sendet einen Befehl, der synchron bearbeitet wird.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public byte[] SendRequest(byte[] data)
        {
            lock (m_LockWrite)
            {
                List<byte> ResonseData = new List<byte>();
                // Clears stale bytes from both buffers so that a reply left over from an earlier
                // request is not read as this one's.
                m_SerialPort.DiscardInBuffer();
                m_SerialPort.DiscardOutBuffer();
                byte[] LengthWord = new byte[2];
                // Bytes 4 and 5 of the request hold the register count high byte first. Swapping
                // them gives BitConverter's little-endian layout on the platform. For example, 00
                // 0A gives 10 registers.
                LengthWord[0] = data[5];
                LengthWord[1] = data[4];
                try
                {
                    
					m_SerialPort.Write(data, 0, data.Length);
                    m_SerialPort.ReadTimeout = 5000;
                    int ResponseLength = 0;
					// Function 16 (write) expects an 8-byte reply. Functions 3 and 4 (read) expect
					// 5 plus 2 per register, so 10 registers give 25 bytes. Any other function
					// gives length 0 and reads nothing.
					if (data[1]==16) ResponseLength = 8;
					if (data[1]==3 || data[1]== 4)
					{
						Int16 register_count = BitConverter.ToInt16(LengthWord,0);
						ResponseLength = 5+ 2*register_count;
					}
					try{
						while (ResonseData.Count() < ResponseLength)
						{
							ResonseData.Add((byte)m_SerialPort.ReadByte());
							// The first byte may take up to 5 s to arrive; after that, each gap
							// between bytes may be at most 0.5 s.
							m_SerialPort.ReadTimeout = 500;
						}
					}catch{
					}

                    // A timeout or other read error ends the loop quietly, so the caller may get
                    // fewer bytes than expected, or none, and must check the length itself.
                    return ResonseData.ToArray();
                }
                catch (TimeoutException)
                {
                    return ResonseData.ToArray();
                }
            }
		}

        /// <summary>
        /// Only the modem path sends fast requests; here it is a plain request.
        /// </summary>
        public object SendFASTRequest(byte[] p)
        {
            return SendRequest(p);
        }
    }
}
