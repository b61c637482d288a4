/*
 * Exchanges request and response frames with a device through one shared file: a request is
 * written over the file, then the file is re-read until a reply echoing the request's codes
 * appears. Connecting only records the file path and checks that it exists, and IsConnected
 * re-checks existence on every call. SendRequest and SendCommand take the same lock, so one
 * exchange finishes before another write starts. Writes go through WriteThrough, which briefly
 * clears the file's hidden attribute, and reads go through ReadUnbuffered so each poll sees the
 * device's latest bytes.
 */
using Dorderex.InstrumentLink.Common.ListenerHelp;
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Dorderex.InstrumentLink.DeviceCommunication.Usb.DorderexUsbHelpFile;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.DeviceCommunication.Usb
{
    public class DorderexUsbTransport : ITransport
    {
        /// <summary>
        /// Set by RequestConnectToNetwork and cleared by DisconnectFromNetwork; null means not
        /// connected.
        /// </summary>
        private FileInfo m_CommunicationFile;
        /// <summary>
        /// Held by SendRequest and SendCommand for a whole write-and-wait cycle, so their writes
        /// never interleave.
        /// </summary>
        private readonly object m_LockWrite = new object();

        /// <summary>
        /// Static, so one subscription sees traffic from every instance; it is raised with a null
        /// sender and only while CommunicationIPAddressPort.TraceON is set.
        /// </summary>
        public static event EventHandler<ModemRxTxArgs> Listener = delegate { };
        public event EventHandler ConnectedStateChanged = delegate { };

        bool ITransport.IsConnected
        {
            get
            {
                if (m_CommunicationFile == null) return false;

                // A fresh FileInfo is needed because FileInfo caches Exists after its first read,
                // so reusing m_CommunicationFile would report a stale answer.
                var fileInfo = new FileInfo(m_CommunicationFile.FullName);
                return fileInfo.Exists;
            }
        }

        ConnectMethodType ITransport.ConnectMethodType
        {
            get { return ConnectMethodType.Synchronous; }
        }

        IAsyncTaskController ITransport.RequestConnectToNetwork(Dictionary<string, object> networkDetails)
        {
            // A missing key throws KeyNotFoundException and a non-string value throws
            // InvalidCastException. The field is assigned before the existence check, so after a
            // failure it still holds the path, while IsConnected stays false as long as the file
            // is absent.
            m_CommunicationFile = new FileInfo((string)networkDetails["CommunicationFilePath"]);

            if (!m_CommunicationFile.Exists)
            {
                throw new InvalidOperationException("Connection failed: CommunicationFilePath not found.");
            }

            ConnectedStateChanged(this, EventArgs.Empty);

            // return null means this transport does it synchronously
            // and there is nothing to wait for or stop
            return null;
        }

        void ITransport.DisconnectFromNetwork()
        {
            m_CommunicationFile = null;
            ConnectedStateChanged(this, EventArgs.Empty);
        }


        byte[] ITransport.SendRequest(byte[] data)
        {
            bool lockTaken = false;

            try
            {
                Monitor.Enter(m_LockWrite, ref lockTaken);

                // Re-tests the file's existence on every request.
                if (!((ITransport)this).IsConnected)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(false, "Connection is lost", "DeviceCommunication");                    
                    throw new DeviceCommunicationException();
                }

                string responseBuffer = "";
                // Kept only for tracing; for example, {0x01, 0x03} becomes "01 03".
                string requestBuffer = BitConverter.ToString(data).Replace("-", " ");

                // Write and read
                WriteThrough(m_CommunicationFile.FullName, data);

                // define number uniq request and response
                var requestCode = data[2];
                // data[2] and data[3] must reappear at reply offsets 130 and 131; a request
                // shorter than 4 bytes throws IndexOutOfRangeException on these reads.
                var subrequestCode = data[3];

                // wait for response error count
                int errorCount = 0;
                // Up to 10 polls. The Sleep in the increment clause runs after every failed poll,
                // including the tenth, so a missing reply costs about 100 ms plus read time.
                // Example: with request bytes 2 and 3 equal to 0x03 and 0x01, a 192-byte file with
                // 0x03 at 130, 0x01 at 131 and neither 128 nor 191 holding 0xFF is accepted.
                for (; errorCount < 10; errorCount++, Thread.Sleep(10))
                {
                    byte[] response = ReadUnbuffered(m_CommunicationFile.FullName);

                    // A file shorter than 192 bytes holds no complete reply yet. A 0xFF at 128 or 191
                    // means the device has not yet written a complete reply.
                    if (response.Length >= 192 &&
                        response[128] != 0xFF &&
                        response[191] != 0xFF &&
                        response[130] == requestCode &&
                        response[131] == subrequestCode)
                    {
                        // check TraceAction -if true invoke handle
                        if (CommunicationIPAddressPort.TraceON)
                        {
                            responseBuffer = BitConverter.ToString(response).Replace("-", " ");
                            ModemRxTxArgs modemRxTxArgs = new ModemRxTxArgs(requestBuffer, responseBuffer);
                            Listener(null, modemRxTxArgs);
                        }
                        // The whole file is returned, not only the bytes from offset 128 on.
                        return response;
                    }
                }

                // check TraceAction
                if (CommunicationIPAddressPort.TraceON)
                {
                    // On timeout responseBuffer is still empty, so the trace shows the request
                    // with a blank reply.
                    ModemRxTxArgs modemRxTxArgs = new ModemRxTxArgs(requestBuffer, responseBuffer);
                    Listener(null, modemRxTxArgs);
                }

                // errorCount is always 10 when this line is reached.
                ProgramLogCSVFileClass.AddToProgramLogFile(false, "ReadBuffer", "errorCount" + errorCount.ToString());
                throw new DeviceCommunicationException();
            }
            finally
            {
                // lockTaken prevents exiting a lock that Monitor.Enter never acquired.
                if (lockTaken)
                    Monitor.Exit(m_LockWrite);
            }
        }

        /// <summary>
        /// Only the modem path sends fast requests; here it is a plain request.
        /// </summary>
        object ITransport.SendFASTRequest(byte[] p)
        {
            return ((ITransport)this).SendRequest(p);
        }

        public void SendCommand(byte[] data)
        {
            bool lockTaken = false;

            try
            {
                Monitor.Enter(m_LockWrite, ref lockTaken);

                // Unlike SendRequest, this checks and writes the path held by CheckUsbDrive rather
                // than m_CommunicationFile, and it waits for no reply.
                if (!CheckUsbDrive.UsbConnected)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(false, "Connection is lost", "DeviceCommunication");                    
                    throw new DeviceCommunicationException();
                }
                WriteThrough(CheckUsbDrive.connectProtocolFile.ToString(), data);
                // The pause runs while the lock is held, so the next write on this transport
                // starts at least 40 ms later.
                Thread.Sleep(40);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(m_LockWrite);
            }
        }

        /////////////////////////////////
        //  File Functions
        /////////////////////////////////

        [Flags]
        private enum ExtraFileOptions : uint
        {
            /// <summary>
            /// The Windows no-buffering file flag, which FileOptions has no named member for; it is
            /// cast into FileOptions and passed through when the file is opened.
            /// </summary>
            NoBuffering = 0x20000000,
        }

        private static byte[] ReadUnbuffered(string path)
        {
            // FileShare.ReadWrite lets the file open while the other side still holds it open for
            // writing.
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 8, (FileOptions)ExtraFileOptions.NoBuffering | FileOptions.WriteThrough))
            {
                // The buffer is sized from the file's length at open time, so each poll sees
                // however much has been written so far.
                byte[] data = new byte[file.Length];
                file.Read(data, 0, data.Length);
                return data;
            }
        }

        private static void WriteThrough(string path, byte[] data)
        {
            try
            {
                // Setting only Archive removes Hidden, because opening a hidden file with
                // FileMode.Create fails with UnauthorizedAccessException.
                File.SetAttributes(path, FileAttributes.Archive);

                // FileMode.Create truncates the file, so the previous reply is gone before the new
                // request lands.
                using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite, 8, (FileOptions)ExtraFileOptions.NoBuffering | FileOptions.WriteThrough))
                {
                    file.Write(data, 0, data.Length);
                }
            }
            finally
            {
                // Runs even if the write throws, so the file is left hidden either way.
                File.SetAttributes(path, FileAttributes.Hidden | FileAttributes.Archive);
            }
        }
    }
}
