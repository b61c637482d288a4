/*
 * Connects to a remote device through a dial-up modem on a serial port, then exchanges binary
 * request and reply frames with it. RequestConnectToNetwork builds and configures the SerialPort
 * and returns a ModemConnector. The connector's StartTask opens the port on a worker thread and
 * runs the AT command sequence through the static ModemCommander, and its success or failure event
 * sets or clears the transport's connected flag. After that, SendRequest writes a frame and reads
 * a reply whose length comes from the request, while SendFASTRequest only writes and lets
 * CollectNotificationFrames gather 8-byte replies from the DataReceived event into
 * NotificationFrames. The port is also published in the static
 * CommunicationIPAddressPort.ModemPort, so connect, disconnect and the worker thread close and
 * clear both references together.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.ListenerHelp;
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace Dorderex.InstrumentLink.DeviceCommunication.Modem
{
    /// <summary>
    /// Provides the transport of communication via modem using an analog telephone system.
    /// </summary>
    public class ModemTransport : ITransport
    {
        /// <summary>
        /// For providing thread save communications.
        /// </summary>
        private object m_LockWrite = new object();

        /// <summary>
        /// Is the modem connected?
        /// </summary>
        private bool m_IsConnected = false;

        /// <summary>
        /// Serial port to communicate with the modem.
        /// </summary>
        private SerialPort m_SerialPort;

        /// <summary>
        /// Performs the modem call procedure and progress report.
        /// </summary>
        private ModemConnector m_ModemConnector;

        /// <summary>
        /// Trace sink for each exchange: the AT command and the modem's reply, or the request and
        /// reply bytes as hex pairs when TraceON is set. It is static, so every transport instance
        /// reports here, always with a null sender.
        /// </summary>
        public static event EventHandler<ModemRxTxArgs> Listener = delegate { };

        /// <summary>
        /// Returns the last known state in m_IsConnected, which the connector's progress events and
        /// DisconnectFromNetwork set. Reading it may first clear the flag, when carrier-loss text
        /// is waiting on the port.
        /// </summary>
        bool ITransport.IsConnected
        {
            get
            {
                try
                {
                    bool carrierLost = false;
                    // ReadExisting takes everything waiting in the input buffer, so the check is
                    // skipped while a request holds the lock and waits for its reply. Waiting for
                    // the lock would block the caller (often the UI thread) for the whole request.
                    // A carrier loss is only noticed when this property is read.
                    if (Monitor.TryEnter(m_LockWrite))
                    {
                        try
                        {
                            if (m_SerialPort != null)
                            {
                                if (m_SerialPort.IsOpen == true)
                                {
                                    if (m_SerialPort.ReadExisting().Contains("NO CARRIER"))
                                    {
                                        m_IsConnected = false;
                                        carrierLost = true;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            Monitor.Exit(m_LockWrite);
                        }
                    }
                    // The event is raised after the lock is released, so handlers do not run while
                    // the port lock is held.
                    if (carrierLost)
                    {
                        ConnectedStateChanged(this, EventArgs.Empty);
                    }
                }
                catch (Exception e)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemTransport and func. ITransport.IsConnected", e.Message);
                }
                // If the check throws, the error is logged and the flag is returned unchanged.
                return m_IsConnected;
            }
        }

        ConnectMethodType ITransport.ConnectMethodType
        {
            get
            {
                // Connecting is asynchronous: RequestConnectToNetwork hands back a task controller
                // instead of a connected port.
                return ConnectMethodType.Asynchronous;
            }
        }

        /// <summary>
        /// Prepares the connection but does not open or dial. The caller must call StartTask on the
        /// returned ModemConnector, and the connected flag is set only once its progress event
        /// reports success. networkDetails must hold BaudRate, Parity, DataBits, StopBits,
        /// Handshake, portName, dialString and modemInitString. A missing key throws
        /// KeyNotFoundException, and BaudRate, DataBits and the three name keys must be strings
        /// because they are cast.
        /// </summary>
        IAsyncTaskController ITransport.RequestConnectToNetwork(Dictionary<string, object> networkDetails)
        {
            // Any port left from an earlier attempt is closed before the new one is built, both
            // the local one and the shared static copy.
            if (m_SerialPort != null)
            {
                m_SerialPort.Close();
            }
            if (CommunicationIPAddressPort.ModemPort != null)
            {
                CommunicationIPAddressPort.ModemPort.Close();
            }
            m_SerialPort = null;
            CommunicationIPAddressPort.ModemPort = null;
            // The flag is checked only after the ports are closed, so a transport that still
            // counts as connected loses its ports and then throws.
            if (m_IsConnected == true)
                throw new InvalidOperationException();
            m_SerialPort = new SerialPort();

            // With a threshold of 8, DataReceived fires once 8 bytes are waiting. That matches the
            // fixed 8-byte frames read in CollectNotificationFrames.
            m_SerialPort.ReceivedBytesThreshold = 8;
            m_SerialPort.RtsEnable = true;
            m_SerialPort.DtrEnable = true;


            m_SerialPort.BaudRate = int.Parse((string)networkDetails["BaudRate"]);
            // Parity, StopBits and Handshake are parsed from their ToString text, so either the
            // enum member name or its numeric value is accepted.
            m_SerialPort.Parity = (Parity)Enum.Parse(typeof(Parity), networkDetails["Parity"].ToString());
            m_SerialPort.DataBits = int.Parse((string)networkDetails["DataBits"]);
            m_SerialPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), networkDetails["StopBits"].ToString());
            m_SerialPort.Handshake = (Handshake)Enum.Parse(typeof(Handshake), networkDetails["Handshake"].ToString());

            string portName = (string)networkDetails["portName"];
            string dialString = (string)networkDetails["dialString"];
            string modemInitString = (string)networkDetails["modemInitString"];

            // The connector gets this same SerialPort instance, so the port it opens in RunTask is
            // the one SendRequest and SendFASTRequest later write to.
            m_ModemConnector = new ModemConnector(portName, dialString, modemInitString, m_SerialPort);
            m_ModemConnector.ProgressInfoAvailable += new EventHandler<TaskProgressEventArgs>(ModemConnector_ProgressInfoAvailable);

            return m_ModemConnector;
        }


        /// <summary>
        /// Holds the 8-byte frames received after SendFASTRequest. It is created on the first
        /// DataReceived event and set to null by RemoveEvent, so readers must allow for null.
        /// </summary>
        public List<byte[]> NotificationFrames;

        /// <summary>
        /// Runs on the SerialPort's event thread and does not take m_LockWrite. Reads block for up
        /// to whatever ReadTimeout the last AT command or SendRequest left on the port.
        /// </summary>
        private void CollectNotificationFrames(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (NotificationFrames == null)
                {
                    NotificationFrames = new List<byte[]>();
                }
                SerialPort sp = sender as SerialPort;
                int i = sp.BytesToRead;
                // Every complete 8-byte frame waiting is collected per event. ReadByte blocks
                // until each byte arrives, or until ReadTimeout runs out. Bytes left over after
                // the last complete frame are thrown away by the discard below.
                do
                {
                    // The do-while reads one frame even when fewer than 8 bytes are waiting. If
                    // the rest never arrives, ReadByte times out, the partial frame is dropped,
                    // the error is logged and the discard below is skipped.
                    List<byte> frame = new List<byte>();
                    while (frame.Count() < 8)
                    {
                        frame.Add((byte)m_SerialPort.ReadByte());
                    }
                    NotificationFrames.Add(frame.ToArray());
                } while (sp.BytesToRead >= 8);
                
                sp.DiscardInBuffer();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemTransport and func. CollectNotificationFrames()", ex.Message);
            }
        }


        /// <summary>
        /// Leaves the transport disconnected on every path and raises ConnectedStateChanged each
        /// time, even when it was already disconnected. Only a connected transport with an open
        /// port is sent the hang-up sequence; otherwise the ports are just closed.
        /// </summary>
        void ITransport.DisconnectFromNetwork()
        {
            try
            {
                // Not connected, for example after a failed dial: the port may still be open from
                // RunTask, so it is closed without hanging up.
                if(m_IsConnected == false)
                {
                    if (m_SerialPort != null)
                    {
                        m_SerialPort.Close();
                    }
                    if (CommunicationIPAddressPort.ModemPort != null)
                    {
                        CommunicationIPAddressPort.ModemPort.Close();
                    }
                    m_SerialPort = null;
                    CommunicationIPAddressPort.ModemPort = null;
                    m_IsConnected = false;
                    ConnectedStateChanged(this, EventArgs.Empty);
                    return;
                }
                // Hanging up first can hold this call for about 36 seconds in TryHangUp before the
                // port is closed.
                if(m_SerialPort != null)
                {
                    if (m_SerialPort.IsOpen)
                    {
                        ModemCommander.TryHangUp(m_SerialPort);
                    }
                    if (CommunicationIPAddressPort.ModemPort != null)
                    {
                        CommunicationIPAddressPort.ModemPort.Close();
                    }
                    m_SerialPort.Close();
                    m_SerialPort = null;
                    CommunicationIPAddressPort.ModemPort = null;
                    m_IsConnected = false;
                    ConnectedStateChanged(this, EventArgs.Empty);
                    return;
                }
                else
                {
                    // Flag set but no local port: only the shared static copy is cleaned up.
                    if (CommunicationIPAddressPort.ModemPort != null)
                    {
                        CommunicationIPAddressPort.ModemPort.Close();
                    }
                    CommunicationIPAddressPort.ModemPort = null;
                    m_IsConnected = false;
                    ConnectedStateChanged(this, EventArgs.Empty);
                    return;
                }

            }
            catch (Exception e)
            {
                // If anything above threw, the same cleanup is repeated so the port references and
                // the flag end up cleared, and then the error is logged.
                if (m_SerialPort != null)
                {
                    if (m_SerialPort.IsOpen)
                    {
                        ModemCommander.TryHangUp(m_SerialPort);
                    }
                    if (CommunicationIPAddressPort.ModemPort != null)
                    {
                        CommunicationIPAddressPort.ModemPort.Close();
                    }
                    m_SerialPort.Close();
                    m_SerialPort = null;
                    CommunicationIPAddressPort.ModemPort = null;

                }
                m_IsConnected = false;
                ConnectedStateChanged(this, EventArgs.Empty);
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemTransport and func. ITransport.DisconnectFromNetwork()", e.Message);
            }
        }


        /// <summary>
        /// Undoes the subscription made by the first SendFASTRequest and resets FirstTime, so the
        /// next SendFASTRequest subscribes again and starts with an empty input buffer. Frames
        /// already collected are dropped. Throws NullReferenceException when m_SerialPort is null.
        /// </summary>
        public void RemoveEvent()
        {
            m_SerialPort.DataReceived -= new SerialDataReceivedEventHandler(CollectNotificationFrames);
            FirstTime = true;
            NotificationFrames = null;
        }

        /// <summary>
        /// True until the first SendFASTRequest after construction or after RemoveEvent. Without
        /// it, a second subscription would make each DataReceived event run the collector twice.
        /// </summary>
        private bool FirstTime = true;

        object ITransport.SendFASTRequest(byte[] data)
        {
            if (FirstTime)
            {
                FirstTime = false;
                m_SerialPort.DataReceived += new SerialDataReceivedEventHandler(CollectNotificationFrames);
                // Stale input is dropped once, at subscription, so earlier bytes are not read as
                // frames.
                m_SerialPort.DiscardInBuffer();
            }

            // The lock keeps this write from interleaving with SendRequest or with the carrier
            // check in IsConnected.
            lock (m_LockWrite)
            {
                m_SerialPort.DiscardOutBuffer();
                try
                {
                    m_SerialPort.Write(data, 0, data.Length);
                    // A 2-byte placeholder is returned whether or not the write succeeded. The
                    // replies arrive later in NotificationFrames through CollectNotificationFrames.
                    return new byte[2];
                }
                catch 
                {
                    return new byte[2]; 
                }

            }
        }

        /// <summary>
        /// Writes a request frame and reads back a reply whose length comes from the request,
        /// returning what was read; on a timeout that may be short or empty. Byte 1 of the request
        /// picks the length: 0x10 expects 8 bytes, 0x03 expects 5 plus two per counted item, and
        /// any other value expects nothing, so an empty array comes back right after the write.
        /// </summary>
        byte[] ITransport.SendRequest(byte[] data)
        {
            string x = "";
            string y = "";

            // Holding the lock through both the write and the read keeps the carrier check in
            // IsConnected from taking the reply bytes with ReadExisting.
            lock (m_LockWrite)
            {

                List<byte> data_read = new List<byte>();
                // x keeps the request as hex pairs for tracing; y stays empty unless a full reply
                // is read.
                x = BitConverter.ToString(data).Replace("-", " ");
                // Leftover bytes would otherwise be counted as the start of this reply.
                m_SerialPort.DiscardInBuffer();
                m_SerialPort.DiscardOutBuffer();

                // The count comes from bytes 4 and 5 with their order swapped, so on a
                // little-endian machine byte 4 is the high byte. A request shorter than 6 bytes
                // throws IndexOutOfRangeException here, before anything is sent.
                byte[] Count_buffer = new byte[2];
                Count_buffer[0] = data[5];
                Count_buffer[1] = data[4];


                try
                {
                    m_SerialPort.Write(data, 0, data.Length);
                    // Each ReadByte below waits up to 5 seconds, so a reply that stops arriving
                    // costs 5 seconds before the partial bytes are returned.
                    m_SerialPort.ReadTimeout = 5000;

                    int numBytesToRead = 0;

                    if (data[1] == 0x10)
                    {
                        numBytesToRead = 8;
                    }
                    if (data[1] == 0x03)
                    {
                        // Example: bytes 4 and 5 of 0x00 and 0x0A give Count 10, so 5 + 2 * 10 =
                        // 25 bytes are read.
                        Int16 Count = BitConverter.ToInt16(Count_buffer, 0);
                        numBytesToRead = 5 + (2 * Count);
                    }

                    // Any failure while reading, not only a timeout, ends the read. The bytes
                    // received so far are returned and traced with an empty reply text.
                    try
                    {
                        while (data_read.Count() < numBytesToRead)
                        {
                            int B = m_SerialPort.ReadByte();
                            data_read.Add((byte)B);
                        }

                    }
                    catch
                    {

                        if (CommunicationIPAddressPort.TraceON == true)
                        {
                            ModemRxTxArgs b = new ModemRxTxArgs(x, y);
                            Listener(null, b);
                        }
                        return data_read.ToArray();
                    }
                    


                    if (CommunicationIPAddressPort.TraceON == true)
                    {
                        y = BitConverter.ToString(data_read.ToArray()).Replace("-", " ");
                        ModemRxTxArgs a = new ModemRxTxArgs(x, y);
                        Listener(null, a);
                    }

                    return data_read.ToArray();
                }
                catch (TimeoutException)
                {



                    // Reached only when the write itself times out; other write errors are not
                    // caught here.
                    if (CommunicationIPAddressPort.TraceON == true)
                    {
                        ModemRxTxArgs a = new ModemRxTxArgs(x, y);
                        Listener(null, a);
                    }

                    return data_read.ToArray();
                }
            }
        }

        /// <summary>
        /// Raised whenever the connected state is set or reset. Handlers may run on the connector's
        /// worker thread or on the thread calling IsConnected or DisconnectFromNetwork.
        /// </summary>
        public event EventHandler ConnectedStateChanged = delegate { };

        /// <summary>
        /// Runs on the connector's worker thread. Only the two final results change state, and the
        /// handler unsubscribes on either one, so a connector reports once. The event fires only
        /// when the flag actually flips.
        /// </summary>
        private void ModemConnector_ProgressInfoAvailable(object sender, TaskProgressEventArgs tea)
        {
            switch (tea.StepResult)
            {
                case StepResult.TaskFailed:
                    m_ModemConnector.ProgressInfoAvailable -= new EventHandler<TaskProgressEventArgs>(ModemConnector_ProgressInfoAvailable);
                    if (m_IsConnected == true)
                    {
                        m_IsConnected = false;
                        ConnectedStateChanged(this, EventArgs.Empty);
                    }
                    break;

                case StepResult.TaskSucceeded:
                    m_ModemConnector.ProgressInfoAvailable -= new EventHandler<TaskProgressEventArgs>(ModemConnector_ProgressInfoAvailable);
                    if (m_IsConnected == false)
                    {
                        m_IsConnected = true;
                        ConnectedStateChanged(this, EventArgs.Empty);
                    }
                    break;
            }
        }


        private void ValidateStringContains(string input, string searched)
        {
            if (input.Contains(searched) == false)
                throw new InvalidProgramException();
        }

        /// <summary>
        /// Runs the modem setup and dial on its own thread and reports the result once through
        /// ProgressInfoAvailable. That result is either TaskSucceeded, or TaskFailed keyed by the
        /// modem's reply or the exception message.
        /// </summary>
        public class ModemConnector : IAsyncTaskController
        {
            private string m_PortName;
            private string m_DialString;
            private string m_ModemInitString;
            /// <summary>
            /// The same SerialPort the transport holds; the connector opens it and leaves closing
            /// to the transport.
            /// </summary>
            public SerialPort m_SerialPort;

            public ModemConnector(string portName, string dialString, string modemInitString, SerialPort portToUse)
            {
                m_PortName = portName;
                m_DialString = dialString;
                m_ModemInitString = modemInitString;
                m_SerialPort = portToUse;
            }

            /// <summary>
            /// Returns at once. The new thread is a foreground thread, so a dial in progress keeps
            /// the process alive until it ends. Progress events are raised on that thread, so UI
            /// handlers must marshal back themselves.
            /// </summary>
            public void StartTask()
            {
                // Start a new thread and run the task there...
                System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(RunTask));
                thr.Start();
            }

            public void CancelRunningTask()
            {
                throw new NotImplementedException("Cancel connect is not implemented...");
            }

            // For implementing IAsyncTaskController
            public event EventHandler<TaskProgressEventArgs> ProgressInfoAvailable = delegate { };

            // For executing the main task in the background (in a different thread)
            private void RunTask()
            {
                bool connectedSuccessfully = false;


                try
                {
                    // A SerialPort's PortName can only be changed while it is closed, so a port
                    // left open is closed first, together with the shared copy.
                    if (m_SerialPort.IsOpen)
                    {
                        if (CommunicationIPAddressPort.ModemPort != null)
                        {
                            CommunicationIPAddressPort.ModemPort.Close();
                        }
                        m_SerialPort.Close();
                        CommunicationIPAddressPort.ModemPort = null;
                    }

                    m_SerialPort.PortName = m_PortName;



                    m_SerialPort.Open();

                    // Published before the AT commands run, so other code can reach the port even
                    // if the dial later fails.
                    CommunicationIPAddressPort.ModemPort = m_SerialPort;

                    // Reset the modem and disable echoing
                    // if that fails... hang up and try again
                    if (ModemCommander.TryResetAndDisableEchoing(m_SerialPort) == false)
                    {
                        // After a failed reset the modem may still be online, so after a pause it
                        // is sent the hang-up sequence and the reset is tried once more. A second
                        // failure throws and is reported as TaskFailed.
                        System.Threading.Thread.Sleep(1000);
                        ModemCommander.TryHangUp(m_SerialPort);
                        System.Threading.Thread.Sleep(1000);
                        if (ModemCommander.TryResetAndDisableEchoing(m_SerialPort) == false)
                            throw new InvalidOperationException();
                    }
                    System.Threading.Thread.Sleep(1000);
                    // The init string is optional and its reply is not checked. The one-second
                    // pauses space the commands apart.
                    if (string.IsNullOrEmpty(m_ModemInitString) == false)
                    {
                        ModemCommander.TryInitializeModem(m_SerialPort, m_ModemInitString);
                    }
                    System.Threading.Thread.Sleep(1000);

                    // Try to connect
                    connectedSuccessfully = ModemCommander.TryConnect(m_SerialPort, m_DialString);

                    // Report the result to the parent class
                    if (connectedSuccessfully == false)
                    {
                        // The key is the raw reply text the modem sent before the failure or
                        // timeout, line endings included.
                        ProgressInfoAvailable(this, new TaskProgressEventArgs()
                        {
                            StepResult = StepResult.TaskFailed,
                            StepResourceKey = ModemCommander.ModemAnswer
                        });
                    }
                    else
                    {
                        ProgressInfoAvailable(this, new TaskProgressEventArgs() { StepResult = StepResult.TaskSucceeded });
                    }
                }
                catch (Exception ex)
                {
                    // Failures here include a port that cannot be opened, a second failed reset
                    // and a write timeout.
                    ProgressInfoAvailable(this, new TaskProgressEventArgs()
                    {
                        StepResult = StepResult.TaskFailed,
                        StepResourceKey = ex.Message.ToString()
                    });
                }
            }
            private void ValidateStringContains(string input, string searched)
            {
                if (input.ToUpper().Contains(searched.ToUpper()) == false)
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Sends AT commands over a serial port and waits for a text reply. Each method blocks the
        /// calling thread for every pause and timeout it uses.
        /// </summary>
        private static class ModemCommander
        {
            /// <summary>
            /// Holds the raw reply to the latest command on any port, since it is static; RunTask
            /// reads it right after TryConnect.
            /// </summary>
            static string m_ModemAnswer;

            public static string ModemAnswer
            {
                get { return m_ModemAnswer; }
                set { m_ModemAnswer = value; }
            }

            /// <summary>
            /// Written before the hang-up command, with a one-second pause before it and a
            /// three-second pause after it.
            /// </summary>
            private static readonly byte[] commandModeMessage = { 0x2b, 0x2b, 0x2b };

            #region Public Static Methods
            /// <summary>
            /// Makes up to 4 attempts until the modem answers OK. Each attempt waits 1 s, writes
            /// commandModeMessage, waits 3 s and allows 5 s for a reply, so a silent modem holds
            /// the caller about 36 seconds. Returns false when a write times out.
            /// </summary>
            public static bool TryHangUp(SerialPort port)
            {
                int sum = 0;
                bool result = false;
                try
                {
                    do
                    {
                        sum++;
                        System.Threading.Thread.Sleep(1000);
                        port.Write(commandModeMessage, 0, commandModeMessage.Length);
                        System.Threading.Thread.Sleep(3000);
                        result = SendFastATCommandAndReceiveAnswer(port, "ath" + "\r", "OK" + "\r", timeOut: 5);
                    } while (result == false && sum<4);
                    return result;
                }
                catch (System.TimeoutException ) 
                { return false; }

            }

            /// <summary>
            /// The second command is sent only after the first got OK; both must succeed for true.
            /// </summary>
            public static bool TryResetAndDisableEchoing(SerialPort port)
            {
                bool result = SendFastATCommandAndReceiveAnswer(port, "at" + "\r", "OK" + "\r", timeOut: 5);
                if (result == false)
                {
                    return false;
                }

                return SendFastATCommandAndReceiveAnswer(port, "atz" + "\r", "OK" + "\r", timeOut: 5);
            }


            public static bool TryInitializeModem(SerialPort port, string modemInitString)
            {
                return SendFastATCommandAndReceiveAnswer(port, modemInitString + "\r", "OK" + "\r", timeOut: 5);
            }

            /// <summary>
            /// Succeeds as soon as the reply contains CONN, whatever text follows it. The 50-second
            /// wait applies to each character, leaving time for the remote end to answer.
            /// </summary>
            public static bool TryConnect(SerialPort port, string phoneNumber)
            {
                return SendFastATCommandAndReceiveAnswer(port, "atd" + phoneNumber + "\r", "CONN", timeOut: 50);
            }

            private static bool SendFastATCommandAndReceiveAnswer(SerialPort port, string command, string expectedResponse, int timeOut)
            {
                return SendCommandAndReceiveAnswer(port, command, expectedResponse, timeOut);
            }

            /// <summary>
            /// Writes the command and reads the reply one character at a time until it contains
            /// expectedResponse or equals one of the error replies. Returns true only when the
            /// expected text was seen; an error reply or a timeout gives false. Timeouts are caught
            /// here, but other exceptions, such as a closed port, reach the caller.
            /// </summary>
            private static bool SendCommandAndReceiveAnswer(SerialPort port, string command, string expectedResponse, int timeOut)
            {
                bool foundExpectedResponse = false;
                List<char> readBuffer = new List<char>();

                try
                {
                    port.DiscardInBuffer();
                    port.DiscardOutBuffer();
                    port.WriteTimeout = 5000;
                       port.Write(command);

                    // ReadTimeout applies to each ReadChar call, so the total wait can exceed
                    // timeOut seconds while characters keep arriving.
                    port.ReadTimeout = timeOut * 1000;


                    bool errReceived = false;
                    while (foundExpectedResponse == false && errReceived == false)
                    {
                        readBuffer.Add((char)port.ReadChar());
                        string newAnwser = new string(readBuffer.ToArray());
                        foundExpectedResponse = newAnwser.Contains(expectedResponse);
                        // An echoed copy of the command is cleared from the buffer, so the echo is
                        // neither matched later nor kept in ModemAnswer. The expected-text check
                        // above runs before this clear.
                        if (newAnwser.Contains(command))
                        {
                            readBuffer.Clear();
                        }
                        // Strips two characters from each end so a reply wrapped in line endings
                        // compares exactly. For example, CR LF BUSY CR LF (8 characters) becomes
                        // BUSY.
                        if (newAnwser.Length > 5)
                        {
                            newAnwser = newAnwser.Remove(0, 2);
                            newAnwser = newAnwser.Remove(newAnwser.Length - 2, 2);
                        }

                        // Only an exact match ends the loop. An error word mixed with other text
                        // keeps the loop reading until the timeout.
                        switch (newAnwser)
                        {
                            case "NO DIALTONE":
                            case "NO CARRIER":
                            case "NO ANSWER":
                            case "BUSY":
                            case "ERROR":
                                errReceived = true;
                                break;
                        }
                    }

                    // Traced only when no timeout occurred, whether or not the expected reply
                    // arrived.
                    var arg = new ModemRxTxArgs(command, new string(readBuffer.ToArray()));
                    Listener(null, arg);
                    
                    


                }
                catch (System.TimeoutException )
                {

                    // On timeout the partial reply is still stored in ModemAnswer. RunTask
                    // passes it on as the failure key.
                    ModemAnswer = new string(readBuffer.ToArray());
                    
                    return foundExpectedResponse;
                }
                ModemAnswer = new string(readBuffer.ToArray());
                return foundExpectedResponse;
            }
            #endregion // Public Static Methods

        }
    }

}
