/*
 * Connects to a device through the transport that its device description supplies for a
 * communication scheme, and forwards that transport's connection-state changes as this object's
 * own ConnectedStateChanged event. Register reads, register writes and log reads are handed to
 * private processor objects, and each processor runs its work on a new background thread. Each
 * processor groups its requests into register blocks, sends each request up to three times until
 * the protocol can unpack the reply, and reports progress and the final outcome through the
 * caller's callback. The caller cancels through an AutoResetEvent, which is polled between
 * attempts and between messages. RequestConnectToNetwork must run first, because every other
 * member uses the scheme it stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Threading;
using System.Windows;
using Dorderex.InstrumentLink.DeviceCommunication.ValueEncoders;
using Dorderex.InstrumentLink.DeviceCommunication.Modbus;
using Dorderex.InstrumentLink.DeviceCommunication.Modem;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.DeviceCommunication
{
    /// <summary>
    /// Most members reach the device through m_DeviceDescription.GetTransport or
    /// GetRegisterProtocol for the stored scheme, so they work on whatever transport that lookup
    /// returns at the time of each call.
    /// </summary>
    public class CommunicationManager : INetworkConnectable
    {
        /// <summary>
        /// One Modbus-style register carries two bytes, so a register count is multiplied by this
        /// to get byte counts and offsets.
        /// </summary>
        private static int BytesPerRegister = 2;

        /// <summary>
        /// Assigned only in RequestConnectToNetwork; before that it holds the enum's default value,
        /// and the transport lookups in the other members use that default.
        /// </summary>
        private CommunicationScheme m_CommunicationScheme;
        private DeviceDescription m_DeviceDescription;

        /// <summary>
        /// Static, so each new CommunicationManager overwrites the value for every instance in the
        /// process.
        /// </summary>
        private static int LindyWait;

        public CommunicationManager(DeviceDescription deviceDescription,int _LindyWait)
        {
            this.m_DeviceDescription = deviceDescription;
            LindyWait = _LindyWait;
        }

        /// <summary>
        /// Stores the scheme, subscribes to the transport's state changes, and starts the
        /// transport's connect; the returned controller is the caller's handle on the asynchronous
        /// connect.
        /// </summary>
        IAsyncTaskController INetworkConnectable.RequestConnectToNetwork(CommunicationScheme communicationScheme, Dictionary<string, Object> networkDetails)
        {
            this.m_CommunicationScheme = communicationScheme;
            ITransport transport = this.m_DeviceDescription.GetTransport(m_CommunicationScheme);
            // hook events 
            {
                // The subscription is made before connecting so that state changes raised during
                // the connect itself are already forwarded.
                transport.ConnectedStateChanged += new EventHandler(ForwardConnectionStateChanged);
            }
            IAsyncTaskController controller = transport.RequestConnectToNetwork(networkDetails);
            // The transport may return no controller; in that case no progress handler is
            // attached, and a failure during connect never removes the state-change subscription
            // made above.
            if (controller != null)
                controller.ProgressInfoAvailable += new EventHandler<TaskProgressEventArgs>(ConnectTask_ProgressAvailable);
            return controller;
        }
        /// <summary>
        /// Returns the size of a data type in registers, not bytes; callers multiply by
        /// BytesPerRegister when they need bytes.
        /// </summary>
        private static int GetDataTypeSize(DeviceValueDataType dataType)
        {

            return DeviceValueEncoder.GetDataTypeRegisterLenght(dataType);
        }
        /// <summary>
        /// Runs for every progress report of the connect task, but only a TaskFailed step removes
        /// the forwarding handler, so a failed connect stops passing state changes on.
        /// </summary>
        private void ConnectTask_ProgressAvailable(object sender, TaskProgressEventArgs ea)
        {
            if (ea.StepResult == StepResult.TaskFailed)
            {
                ITransport transport = this.m_DeviceDescription.GetTransport(m_CommunicationScheme);
                // dehook connection events
                {
                    // Removing a newly created delegate works because delegates compare equal when
                    // they have the same target and method; it reaches the earlier subscription
                    // only if GetTransport returns the same transport object for the scheme.
                    transport.ConnectedStateChanged -= new EventHandler(ForwardConnectionStateChanged);
                }
            }
        }
        /// <summary>
        /// Disconnects the transport and then removes the forwarding handler, so the state change
        /// raised by the disconnect itself can still be forwarded if the transport raises it
        /// synchronously.
        /// </summary>
        void INetworkConnectable.DisconnectFromNetwork()
        {
            ITransport transport = this.m_DeviceDescription.GetTransport(m_CommunicationScheme);
            transport.DisconnectFromNetwork();
            // dehook connection events
            {
                transport.ConnectedStateChanged -= new EventHandler(ForwardConnectionStateChanged);
            }
        }

        /// <summary>
        /// Same steps as DisconnectFromNetwork; an in-progress connect is stopped by disconnecting
        /// the transport.
        /// </summary>
        void INetworkConnectable.AbortConnect()
        {
            ITransport transport = this.m_DeviceDescription.GetTransport(m_CommunicationScheme);
            transport.DisconnectFromNetwork();
            // dehook connection events
            {
                transport.ConnectedStateChanged -= new EventHandler(ForwardConnectionStateChanged);
            }
        }

        bool INetworkConnectable.IsConnectedToNetwork
        {
            get { return this.m_DeviceDescription.GetTransport(m_CommunicationScheme).IsConnected; }
        }

        CommunicationScheme INetworkConnectable.CommunicationType
        {
            get { return this.m_CommunicationScheme; }
        }

        /// <summary>
        /// Uses the scheme passed in, not the stored one, so it can be asked before any connect has
        /// been requested.
        /// </summary>
        ConnectMethodType INetworkConnectable.ResolveConnectMethod(CommunicationScheme communicationScheme)
        {
            return this.m_DeviceDescription.GetTransport(communicationScheme).ConnectMethodType;
        }

        /// <summary>
        /// Returns at once; the write runs on its own thread and every result, including the final
        /// one, reaches callBack on that thread.
        /// </summary>
        public void ScheduleWriteTask(
            int slaveId,
            DeviceValueDataItem[] data,
            CommunicationTaskItemResultHandler callBack, AutoResetEvent cancelEvent)
        {
            new WriteTaskProcessor(slaveId, data, m_CommunicationScheme, m_DeviceDescription, callBack, cancelEvent).StartProcessing();
        }

        /// <summary>
        /// Returns at once; read values arrive in TaskItemSuccess callbacks, one per register
        /// block, on the worker thread.
        /// </summary>
        public void ScheduleReadTask(
            int slaveId,
            ModbusFunctionCode readFunctionCode,
            DeviceValueDescription[] valueDescriptions,
            CommunicationTaskItemResultHandler callBack, AutoResetEvent cancelEvent)
        {
            new ReadTaskProcessor(slaveId, readFunctionCode, valueDescriptions, m_CommunicationScheme, m_DeviceDescription, callBack, cancelEvent).StartProcessing();
        }

        /// <summary>
        /// numberOfLogs is the number of six-register log reads to make; a value of zero or less
        /// sends nothing and the task is reported as a success with an empty list.
        /// </summary>
        public void ScheduleReadLog(int slaveId, ChatterResultHandler callBack, AutoResetEvent cancelEvent, int numberOfLogs)
        {
            new ReadLogProcessor(slaveId, m_CommunicationScheme, m_DeviceDescription, callBack, cancelEvent, numberOfLogs).StartProcessing();
        }

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check even when nobody
        /// has subscribed.
        /// </summary>
        public event EventHandler ConnectedStateChanged = delegate { };

        private void ForwardConnectionStateChanged(object sender, EventArgs ea)
        {
            ConnectedStateChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes two zero bytes to register 64423 of the device with the global DeviceID, trying
        /// up to three times; the outcome is neither returned nor reported, and any exception is
        /// swallowed by the catch.
        /// </summary>
        public void SetRightProtocolValue()
        {
            IRegisterProtocol registerProtocol = m_DeviceDescription.GetRegisterProtocol(m_CommunicationScheme);
            byte[] data = new byte[2];
            data[0] = 0; data[1] = 0;
            try
            {
                // The target is CommunicationGralSettings.DeviceID, not a slave id passed in by
                // the caller.
                RegisterRequestMessage message = registerProtocol.CreateWriteMessage(CommunicationGralSettings.DeviceID, 64423, data);
                ITransport transport = m_DeviceDescription.GetTransport(m_CommunicationScheme);
                byte[] dat = transport.SendRequest(message.Data);
                RegisterReplyMessage replyMessage = new RegisterReplyMessage() { Data = dat };
                int BytesCount = 0;
                // count starts at 1 for the first send, and the loop runs while count is below 3,
                // so there are at most two resends (three sends in total) with one second of sleep
                // before each resend.
                int count = 1;
                byte[] responseObject;
                bool conversionOk = registerProtocol.TryUnPack(replyMessage, message, out responseObject);
                while (!conversionOk && count < 3)
                {
                    // Counts replies shorter than two bytes; only the replies checked before a
                    // resend are counted, so the third reply is never counted.
                    if (dat.Length < 2)
                    {
                        BytesCount++;
                    }
                    count++;
                    Thread.Sleep(1000);
                    dat = transport.SendRequest(message.Data);
                    replyMessage = new RegisterReplyMessage() { Data = dat };
                    conversionOk = registerProtocol.TryUnPack(replyMessage, message, out responseObject);
                }
                // Failing with at least two short replies leaves the method at the same point as
                // any other failure, since nothing follows the try block.
                if (!conversionOk && BytesCount > 1)
                {
                    return;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Same three-attempt write as SetRightProtocolValue, but it writes the bytes 1, 0 to
        /// register 5120 of the device with the global DeviceID; failures and exceptions are
        /// likewise silent.
        /// </summary>
        public void SendSigleRegister()
        {
            IRegisterProtocol registerProtocol = m_DeviceDescription.GetRegisterProtocol(m_CommunicationScheme);
            byte[] data = new byte[2];
            data[0] = 1; data[1] = 0;
            try
            {
                RegisterRequestMessage message = registerProtocol.CreateWriteMessage(CommunicationGralSettings.DeviceID,5120, data);
                    ITransport transport = m_DeviceDescription.GetTransport(m_CommunicationScheme);
                    byte[] dat = transport.SendRequest(message.Data);

                    RegisterReplyMessage replyMessage = new RegisterReplyMessage() { Data = dat };
                    int BytesCount = 0;
                    int count = 1;
                    byte[] responseObject;
                    bool conversionOk = registerProtocol.TryUnPack(replyMessage, message, out responseObject);
                    while (!conversionOk && count < 3)
                    {
                        if (dat.Length < 2)
                        {
                            BytesCount++;
                        }
                        count++;
                        Thread.Sleep(1000);
                        dat = transport.SendRequest(message.Data);
                        replyMessage = new RegisterReplyMessage() { Data = dat };
                        conversionOk = registerProtocol.TryUnPack(replyMessage, message, out responseObject);
                    }
                    if (!conversionOk && BytesCount > 1)
                    {
                        return;
                    }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only looks up the register protocol for the current scheme; nothing is sent.
        /// </summary>
        public void SingleRead()
        {
            IRegisterProtocol registerProtocol = m_DeviceDescription.GetRegisterProtocol(m_CommunicationScheme);
        }

        #region ReadTaskProcessor

        /// <summary>
        /// Reads m_NumberOfLogs consecutive log records of six registers each on a background
        /// thread and returns the records that are not blank in a single final callback.
        /// </summary>
        private class ReadLogProcessor
        {
            private int m_slaveID;
            private DeviceDescription m_DeviceDescription;
            private CommunicationScheme m_CommunicationScheme;
            private ChatterResultHandler m_CallBack;
            private AutoResetEvent m_CancelEvent;
            /// <summary>
            /// Set by the worker thread when the cancel event is seen; read again by
            /// _StartProcessing after ProcessReadLog returns, on the same thread.
            /// </summary>
            private bool m_CancelRequested = false;
            private int m_NumberOfLogs = 0;

            public ReadLogProcessor(int slaveId, CommunicationScheme communicationScheme, DeviceDescription deviceDescription, ChatterResultHandler callBack, 
                AutoResetEvent cancelEvent, int numberOfLogs)
            {
                this.m_slaveID = slaveId;
                this.m_DeviceDescription = deviceDescription;
                this.m_CommunicationScheme = communicationScheme;
                this.m_CallBack = callBack;
                this.m_CancelEvent = cancelEvent;
                this.m_NumberOfLogs = numberOfLogs;
            }

            /// <summary>
            /// Each call starts a new foreground thread, so an unfinished read keeps the process
            /// alive until it ends.
            /// </summary>
            public void StartProcessing()
            {
                (new Thread(new ThreadStart(_StartProcessing))).Start();
            }

            /// <summary>
            /// Turns the outcome of ProcessReadLog into exactly one final callback: Canceled,
            /// TaskFailure when fewer logs than requested were read, otherwise TaskSuccess carrying
            /// the collected records.
            /// </summary>
            private void _StartProcessing()
            {
                StringBuilder messageLogger = null;
                List<byte[]> LogList;
                // The logger is null here, so nothing is traced.
                int successfullyWrittenMessages = ProcessReadLog(messageLogger, out LogList);
                int count = LogList != null ? LogList.Count() : 0;
                // Cancel is checked first because ProcessReadLog returns 0 on cancel, which would
                // otherwise be reported as a failure.
                if (m_CancelRequested)
                {
                    m_CallBack(new ChatterResult()
                    {
                        Data = null,
                        Direction = CommunicationTaskItemDirection.Read,
                        TaskItemsSuccessfull = successfullyWrittenMessages,
                        TaskSize = m_NumberOfLogs,
                        Type = CommunicationResultType.Canceled
                    });
                }
                else if (successfullyWrittenMessages != m_NumberOfLogs)
                {
                    m_CallBack(new ChatterResult()
                    {
                        Data = null,
                        Direction = CommunicationTaskItemDirection.Read,
                        TaskItemsSuccessfull = successfullyWrittenMessages,
                        TaskSize = m_NumberOfLogs,
                        Type = CommunicationResultType.TaskFailure
                    });
                }
                else
                {
                    // Success depends on every read succeeding, not on the number of records
                    // returned; blank records are dropped, so LogList can hold fewer than
                    // m_NumberOfLogs entries.
                    m_CallBack(new ChatterResult()
                    {
                        Data = LogList,
                        Direction = CommunicationTaskItemDirection.Read,
                        TaskItemsSuccessfull = successfullyWrittenMessages,
                        TaskSize = m_NumberOfLogs,
                        Type = CommunicationResultType.TaskSuccess
                    });
                }
            }

            /// <summary>
            /// Sends one read-log request per log, checks for cancel after each one, and returns
            /// the number of replies that unpacked, or 0 on cancel or after two short replies.
            /// LogList is set only when the loop runs to its end, so every early return leaves it
            /// null.
            /// </summary>
            private int ProcessReadLog(StringBuilder messageLogger, out List<byte[]> LogList)
            {
                // Register addresses start at 1 and advance by 6 per log; three logs read from
                // registers 1, 7 and 13.
                int ReadingRegister = 1;
                int unitsProcessed = 0;
                LogList = null;

                List<byte[]> tmpLogList = new List<byte[]>();
                int MessagesToSend=m_NumberOfLogs;
                for(int mes=0;mes< MessagesToSend;mes++)
                {
                    try
                    {
                        // A new protocol object of a fixed type is built for each log instead of
                        // using the device description's protocol, and requests go to
                        // CommunicationGralSettings.DeviceID rather than m_slaveID.
                        DorderexModbusProtocol registerProtocol = new DorderexModbusProtocol();
                        // The 6 here matches the step applied to ReadingRegister at the bottom of
                        // the loop; changing one without the other makes the reads overlap or skip
                        // registers.
                        RegisterRequestMessage message = registerProtocol.CreateReadLog(CommunicationGralSettings.DeviceID, ReadingRegister, 6);
                        ITransport transport = m_DeviceDescription.GetTransport(m_CommunicationScheme);
                        byte[] dat = transport.SendRequest(message.Data);

                        RegisterReplyMessage replyMessage = new RegisterReplyMessage() { Data = dat };
                        
                        int BytesCount = 0;
                        int count = 1;
                        byte[] responseObject;
                        bool conversionOk = registerProtocol.TryUnPack(replyMessage, message, out responseObject);
                        while (!conversionOk && count < 3)
                        {
                            // Waits at most 1 ms; a signalled AutoResetEvent is reset by this
                            // wait, so the cancel is consumed here.
                            if (m_CancelEvent.WaitOne(1))
                            {
                                m_CancelRequested = true;
                                return 0;
                            }
                            // Counts a reply that had fewer than two bytes before resending; if
                            // the first two replies are both that short and the third does not
                            // unpack, the whole task ends with 0.
                            if (dat.Length < 2)
                            {
                                BytesCount++;
                            }
                            count++;
                            Thread.Sleep(1000);
                            dat = transport.SendRequest(message.Data);
                            replyMessage = new RegisterReplyMessage() { Data = dat };
                            conversionOk = registerProtocol.TryUnPack(replyMessage, message, out responseObject);
                        }
                        // A failed read that is not caught by this check is skipped: it is neither
                        // stored nor counted, so the final count falls short and the task is
                        // reported as failed.
                        if (!conversionOk && BytesCount > 1)
                        {
                            return 0;
                        }

                        if (conversionOk)
                        {
                            // A record whose first four bytes are zero is treated as blank and not
                            // stored, but it still counts as a successful read; a reply shorter
                            // than four bytes throws and ends the loop through the catch.
                            if (responseObject[0] == 0 && responseObject[1] == 0 && responseObject[2] == 0 && responseObject[3] == 0)
                            {
                                //nothing here
                            }
                            else
                            {
                                tmpLogList.Add(responseObject);
                            }   
                            // Each good read raises a TaskItemSuccess progress callback with the
                            // running count out of m_NumberOfLogs.
                            unitsProcessed++;
                            m_CallBack(new ChatterResult() { Data = null,
                                TaskItemsSuccessfull = unitsProcessed,
                                TaskSize = m_NumberOfLogs,
                                Type = CommunicationResultType.TaskItemSuccess,
                                Direction = CommunicationTaskItemDirection.Read });
                        }
                        
                    }
                    catch
                    {
                        // Any exception ends the reading and returns the count so far; LogList
                        // stays null, so the caller reports TaskFailure with no data.
                        return unitsProcessed;
                    }
                    // Cancel is also polled once after every log, so a cancel raised between reads
                    // is seen within about 1 ms of the next check.
                    if (m_CancelEvent.WaitOne(1))
                    {
                        m_CancelRequested = true;
                        return 0;
                    }
                    ReadingRegister += 6;
                }
                // Assigned only after all logs were attempted, so partial results never reach the
                // caller.
                LogList = tmpLogList;
                return unitsProcessed;
            }

        }

        /// <summary>
        /// Reads a set of value descriptions by grouping them into register blocks, sending one
        /// read per block, decoding each value from its block, and reporting decoded values per
        /// block.
        /// </summary>
        private class ReadTaskProcessor
        {
            /// <summary>
            /// One read request: a start register, a length in registers, and the values whose
            /// registers the request covers.
            /// </summary>
            private class ReadDefinition
            {
                public int StartAddress { get; set; }
                public int DataSize { get; set; }
                public List<DeviceValueDescription> RequestedValues { get; set; }
            }

            private DeviceValueDescription[] m_TaskItems;
            private int m_slaveID;
            private ModbusFunctionCode m_ReadFunctionCode;
            private CommunicationScheme m_CommunicationScheme;
            private DeviceDescription m_DeviceDescription;
            private CommunicationTaskItemResultHandler m_CallBack;
            private AutoResetEvent m_CancelEvent;
            private bool m_CancelRequested = false;

            public ReadTaskProcessor(int slaveId,
                ModbusFunctionCode readFunctionCode,
                DeviceValueDescription[] valueDescriptions,
                CommunicationScheme communicationScheme,
                DeviceDescription deviceDescription,
                CommunicationTaskItemResultHandler callBack, AutoResetEvent cancelEvent)
            {
                this.m_TaskItems = valueDescriptions;
                this.m_slaveID = slaveId;
                this.m_ReadFunctionCode = readFunctionCode;
                this.m_CommunicationScheme = communicationScheme;
                this.m_DeviceDescription = deviceDescription;
                this.m_CallBack = callBack;
                this.m_CancelEvent = cancelEvent;
            }

            public void StartProcessing()
            {
                (new Thread(new ThreadStart(_StartProcessing))).Start();
            }

            /// <summary>
            /// Groups values sorted by start register into as few blocks as possible: a value joins
            /// the current block while the span from the block start to the value's end stays below
            /// MaxDataSize, even across unrequested registers. With MaxDataSize 125 and values at
            /// 10 (2 registers), 12 (1) and 200 (2): spans 2 and 3 keep 10 and 12 together, and
            /// span 192 starts a new block, giving {10, 3} and {200, 2}.
            /// </summary>
            private static ReadDefinition[] CreateOptimizedReadDefinitions(
                IEnumerable<DeviceValueDescription> valueDescriptions,
                IRegisterProtocol registerProtocol)
            {
                List<ReadDefinition> readDefinitions = new List<ReadDefinition>();
                // The input must not be empty: First on an empty sequence throws
                // InvalidOperationException.
                IOrderedEnumerable<DeviceValueDescription> orderedValues = valueDescriptions.OrderBy(x => x.StartRegister);

                // The first block starts at the lowest register and has size 0 until the first
                // value in the loop sets its span.
                ReadDefinition currentDefinition = new ReadDefinition()
                {
                    StartAddress = orderedValues.First().StartRegister,
                    DataSize = 0,
                    RequestedValues = new List<DeviceValueDescription>()
                };

                foreach (DeviceValueDescription currentDescription in orderedValues)
                {
                    int currentDataTypeSize = GetDataTypeSize(currentDescription.DataType);
                    int sizeOfDefinition = (currentDescription.StartRegister + currentDataTypeSize) - currentDefinition.StartAddress;

                    // The comparison is strict, so a block whose span would equal MaxDataSize is
                    // split instead.
                    if (sizeOfDefinition < registerProtocol.MaxDataSize)
                    {
                        currentDefinition.DataSize = sizeOfDefinition;

                        currentDefinition.RequestedValues.Add(currentDescription);
                    }
                    else
                    {
                        // The finished block is stored and the current value starts a new block at
                        // its own start register and size.
                        readDefinitions.Add(currentDefinition);

                        currentDefinition = new ReadDefinition()
                        {
                            StartAddress = currentDescription.StartRegister,
                            DataSize = currentDataTypeSize,
                            RequestedValues = new List<DeviceValueDescription>() { currentDescription }
                        };
                    }
                }

                // The block still open after the loop is added here, so the result always has at
                // least one block.
                readDefinitions.Add(currentDefinition);

                return readDefinitions.ToArray();
            }

            /// <summary>
            /// Like CreateOptimizedReadDefinitions, but a value joins the current block only if it
            /// starts exactly where the previous value ended, so no unrequested register is read.
            /// Values at 10 (2 registers), 12 (1) and 14 (2) give {10, 3} and {14, 2}, because 14
            /// does not equal the end register 13.
            /// </summary>
            private static ReadDefinition[] CreateOptimizedReadDefinitionsNotReadingOverNull(
                IEnumerable<DeviceValueDescription> valueDescriptions,
                IRegisterProtocol registerProtocol)
            {
                List<ReadDefinition> readDefinitions = new List<ReadDefinition>();
                IOrderedEnumerable<DeviceValueDescription> orderedValues = valueDescriptions.OrderBy(x => x.StartRegister);
                int currStartRegister = 0;
                bool isConsequent = false;
                ReadDefinition currentDefinition = new ReadDefinition()
                {
                    StartAddress = orderedValues.First().StartRegister,
                    DataSize = 0,
                    RequestedValues = new List<DeviceValueDescription>()
                };
                // Seeding the expected register with the first start makes the first value count
                // as contiguous.
                currStartRegister = orderedValues.First().StartRegister;

                foreach (DeviceValueDescription currentDescription in orderedValues)
                {
                    int currentDataTypeSize = GetDataTypeSize(currentDescription.DataType);
                    int sizeOfDefinition = (currentDescription.StartRegister + currentDataTypeSize) - currentDefinition.StartAddress;
                    // Compares with the end of the previous value, not the end of the block;
                    // overlapping or duplicate start registers therefore break contiguity.
                    if (currentDescription.StartRegister == currStartRegister)
                        isConsequent = true;
                    else
                        isConsequent = false;

                    // Records where the next contiguous value would have to start.
                    currStartRegister = currentDescription.StartRegister + currentDataTypeSize;

                    // Either a gap or a span reaching MaxDataSize closes the current block.
                    if (sizeOfDefinition < registerProtocol.MaxDataSize && isConsequent == true)
                    {
                        currentDefinition.DataSize = sizeOfDefinition;
                        currentDefinition.RequestedValues.Add(currentDescription);
                    }
                    else
                    {
                        readDefinitions.Add(currentDefinition);

                        currentDefinition = new ReadDefinition()
                        {
                            StartAddress = currentDescription.StartRegister,
                            DataSize = currentDataTypeSize,
                            RequestedValues = new List<DeviceValueDescription>() { currentDescription }
                        };
                    }
                }

                readDefinitions.Add(currentDefinition);

                return readDefinitions.ToArray();
            }

            /// <summary>
            /// Builds one block per value, sized to its data type, in register order; nothing is
            /// merged.
            /// </summary>
            private static ReadDefinition[] CreatedNonOptimizedReadDefinitions(IEnumerable<DeviceValueDescription> valueDescriptions,
                IRegisterProtocol registerProtocol)
            {
                IOrderedEnumerable<DeviceValueDescription> orderedValues = valueDescriptions.OrderBy(x => x.StartRegister);

                return orderedValues
                    .Select(x => new ReadDefinition()
                    {
                        StartAddress = x.StartRegister,
                        DataSize = GetDataTypeSize(x.DataType),
                        RequestedValues = new List<DeviceValueDescription>() { x }
                    })
                    .ToArray();
            }

            /// <summary>
            /// Decodes each requested value from a block reply: the byte offset is twice the
            /// value's register distance from the block's first requested register. For a block
            /// starting at 10, a two-register value at 12 is read from bytes 4 to 7.
            /// </summary>
            private static DeviceValueDataItem[] ReadValuesInOptimzedMessage(byte[] data, ReadDefinition optimizedReadDefinition,
                DeviceDescription deviceDescription, CommunicationScheme communicationScheme)
            {
                // Offsets are measured from the first requested value, which matches the block
                // start address for blocks built by the methods above.
                int startAddress = optimizedReadDefinition.RequestedValues.First().StartRegister;
                List<DeviceValueDataItem> actualValues = new List<DeviceValueDataItem>();
                IRegisterProtocol registerProtocol = deviceDescription.GetRegisterProtocol(communicationScheme);
                foreach (DeviceValueDescription requestedValue in optimizedReadDefinition.RequestedValues)
                {
                    // The slice length is the data type's register count times two bytes.
                    int sizeInBytes = BytesPerRegister * GetDataTypeSize(requestedValue.DataType);
                    var decoded = DecodeByteArray(
                        Slice(data, BytesPerRegister * (requestedValue.StartRegister - startAddress), sizeInBytes),
                        requestedValue, deviceDescription, communicationScheme);

                    actualValues.Add(new DeviceValueDataItem()
                    {
                        Description = requestedValue,
                        Value = decoded
                    });


                }

                return actualValues.ToArray();
            }

            /// <summary>
            /// Copies length bytes from startIndex; Array.Copy throws ArgumentException if the
            /// range runs past the end of data, which here means a reply shorter than the block.
            /// </summary>
            private static byte[] Slice(byte[] data, int startIndex, int length)
            {
                byte[] slice = new byte[length];
                Array.Copy(data, startIndex, slice, 0, length);
                return slice;
            }

            /// <summary>
            /// Builds optimized blocks, processes them, and raises one final callback whose Data is
            /// always empty; the decoded values were already delivered through the per-block
            /// callbacks.
            /// </summary>
            private void _StartProcessing()
            {
                StringBuilder messageLogger = null;
                IRegisterProtocol registerProtocol = m_DeviceDescription.GetRegisterProtocol(m_CommunicationScheme);

                // Each block is wrapped with an IsProcessed flag so progress can be counted across
                // the retry passes.
                Processable<ReadDefinition>[] processableMessages = CreateOptimizedReadDefinitions(m_TaskItems, registerProtocol)
                    .Select(x => new Processable<ReadDefinition>() { Item = x })
                    .ToArray();

                // Starts with zero units already completed, so progress counts cover only these
                // blocks.
                int successfullyWrittenMessages = ProcessReadDefinitions(processableMessages, 0, messageLogger);
                if (m_CancelRequested)
                {
                    m_CallBack(new CommunicationResult()
                    {
                        Data = new DeviceValueDataItem[] { },
                        Direction = CommunicationTaskItemDirection.Read,
                        TaskItemsSuccessfull = processableMessages.Where(x => x.IsProcessed).Count(),
                        TaskSize = processableMessages.Count(),
                        Type = CommunicationResultType.Canceled
                    });
                }
                else if (successfullyWrittenMessages != processableMessages.Count())
                {
                    // Reached when any block failed or threw, because ProcessReadDefinitions then
                    // returns 0.
                    m_CallBack(new CommunicationResult()
                    {
                        Data = new DeviceValueDataItem[] { },
                        Direction = CommunicationTaskItemDirection.Read,
                        TaskItemsSuccessfull = processableMessages.Where(x => x.IsProcessed).Count(),
                        TaskSize = processableMessages.Count(),
                        Type = CommunicationResultType.TaskFailure
                    });
                }
                else
                {
                    m_CallBack(new CommunicationResult()
                    {
                        Data = new DeviceValueDataItem[] { },
                        Direction = CommunicationTaskItemDirection.Read,
                        TaskItemsSuccessfull = processableMessages.Where(x => x.IsProcessed).Count(),
                        TaskSize = processableMessages.Count(),
                        Type = CommunicationResultType.TaskSuccess
                    });
                }
            }

            /// <summary>
            /// Sends a read for each unprocessed block, decodes successful replies, and marks those
            /// blocks processed. Returns the success count, or 0 as soon as a block fails to
            /// unpack, throws, or a cancel is seen.
            /// </summary>
            private int ProcessReadDefinitions(Processable<ReadDefinition>[] readDefinitions, int unitsCompleted, StringBuilder messageLogger)
            {
                IRegisterProtocol registerProtocol = m_DeviceDescription.GetRegisterProtocol(m_CommunicationScheme);

                // Starting at int.MaxValue guarantees that the first pass runs.
                int lastSuccessfullyWritten = int.MaxValue;
                int successCount = 0;

                // Another pass starts only while blocks remain unprocessed and the previous pass
                // reduced their number; a pass that makes no progress ends the loop.
                while (readDefinitions.Where(x => !x.IsProcessed).Count() > 0
                    && lastSuccessfullyWritten > readDefinitions.Where(x => !x.IsProcessed).Count())
                {
                    // toprocess is a deferred query over the array, so Count and foreach each
                    // evaluate it again; marking the current block processed does not disturb the
                    // enumeration because the array itself is not changed.
                    IEnumerable<Processable<ReadDefinition>> toprocess = readDefinitions.Where(x => !x.IsProcessed);

                    lastSuccessfullyWritten = toprocess.Count();

                    foreach (var currentMessage in toprocess)
                    {
                        try
                        {
                            // The same slave id and read function code are used for every block.
                            RegisterRequestMessage message = registerProtocol
                                .CreateReadMessage(m_slaveID, m_ReadFunctionCode, currentMessage.Item.StartAddress, currentMessage.Item.DataSize);
                            {
                                ITransport transport = m_DeviceDescription.GetTransport(m_CommunicationScheme);
                                byte[] dat = transport.SendRequest(message.Data);
                                
                                RegisterReplyMessage replyMessage = new RegisterReplyMessage() { Data = dat };
        
                                int BytesCount = 0;
                                int count = 1;
                                byte[] responseObject;
                                bool conversionOk = registerProtocol.TryUnPack(replyMessage, message, out responseObject);
                                // Up to three sends per block with one-second sleeps between them,
                                // polling cancel before each resend.
                                while (!conversionOk && count < 3)
                                {
                                    if (m_CancelEvent.WaitOne(1))
                                    {
                                        m_CancelRequested = true;
                                        return 0;
                                    }
                                    if (dat.Length < 2)
                                    {
                                        BytesCount++;
                                    }
                                    count++;
                                    Thread.Sleep(1000);
                                    dat = transport.SendRequest(message.Data);
                                    replyMessage = new RegisterReplyMessage() { Data = dat };
                                    conversionOk = registerProtocol.TryUnPack(replyMessage, message, out responseObject);
                                }
                                // Any block that cannot be unpacked after three sends aborts the
                                // whole read with 0, so later blocks are not read.
                                if (!conversionOk)
                                {
                                    return 0;
                                }

                                if (conversionOk)
                                {
                                    {
                                        successCount++;
                                        // The logger is null when called from _StartProcessing, so
                                        // the hex trace of request and reply is skipped.
                                        if (messageLogger != null)
                                        {
                                            messageLogger.AppendFormat("{0} :{3} - readRequest : {1}{3} - readResponse : {2}{3}{3}{3}",
                                            DateTime.Now, message.ToHexRepresentation(), replyMessage.ToHexRepresentation(), Environment.NewLine);
                                        }
                                        DeviceValueDataItem[] result =
                                            ReadValuesInOptimzedMessage(responseObject, currentMessage.Item, m_DeviceDescription, m_CommunicationScheme);

                                        // Marked processed only after decoding succeeds; a decode
                                        // or slice exception lands in the catch and the block
                                        // stays unprocessed.
                                        currentMessage.IsProcessed = true;

                                        // Progress counts are in blocks plus unitsCompleted, not
                                        // in values.
                                        m_CallBack(new CommunicationResult()
                                        {
                                            Data = result,
                                            TaskItemsSuccessfull = readDefinitions.Where(x => x.IsProcessed).Count() + unitsCompleted,
                                            TaskSize = readDefinitions.Count() + unitsCompleted,
                                            Type = CommunicationResultType.TaskItemSuccess,
                                            Direction = CommunicationTaskItemDirection.Read
                                        });
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception, including a decode or slice failure, ends processing
                            // with 0; the exception object is not used.
                            return 0;
                        }

                        // Cancel is checked after each block even when it succeeded.
                        if (m_CancelEvent.WaitOne(1))
                        {
                            m_CancelRequested = true;
                            return 0;
                        }
                    }
                }

                return successCount;
            }

            /// <summary>
            /// Decodes a value's bytes according to the communication scheme: the USB scheme
            /// decodes the bytes as they are, and the Modbus-based schemes pass them through
            /// SwapPairWise first.
            /// </summary>
            private static object DecodeByteArray(byte[] data, DeviceValueDescription deviceValueDescription, DeviceDescription deviceDescription,
                CommunicationScheme communicationScheme)
            {

                switch (communicationScheme)
                {
                    case CommunicationScheme.DorderexUsb:
                        return DeviceValueEncoder.Decode(data, deviceValueDescription.DataType);
                    case CommunicationScheme.DorderexChatterModbus:
                    case CommunicationScheme.DorderexModbusOverRS232:
                    case CommunicationScheme.ModbusOverModem:
                    case CommunicationScheme.ModbusTcpWifi:
                    case CommunicationScheme.ModbusTcp:
                        return DeviceValueEncoder.Decode(data.SwapPairWise(), deviceValueDescription.DataType);
                    default:
                        // Any scheme not listed throws NotImplementedException, which the calling
                        // try block turns into a return of 0.
                        throw new NotImplementedException("DataType '" + deviceValueDescription.DataType + "' not recognized.");
                }
            }
        }

        #endregion

        #region WriteTaskProcessor

        /// <summary>
        /// Writes a set of values by encoding them into blocks of contiguous registers and sending
        /// one write per block, with a fire-and-forget path first on the modem scheme; results are
        /// reported per block and once at the end.
        /// </summary>
        private class WriteTaskProcessor
        {
            private DeviceValueDataItem[] m_TaskItems;
            private int m_SlaveId;
            private CommunicationScheme m_CommunicationScheme;
            private DeviceDescription m_DeviceDescription;
            private CommunicationTaskItemResultHandler m_CallBack;
            private AutoResetEvent m_CancelEvent;
            private bool m_CancelRequested = false;
            public WriteTaskProcessor(int slaveId,
                DeviceValueDataItem[] data,
                CommunicationScheme communicationScheme,
                DeviceDescription deviceDescription,
                CommunicationTaskItemResultHandler callBack,
                AutoResetEvent cancelEvent)
            {
                this.m_TaskItems = data;
                this.m_SlaveId = slaveId;
                this.m_CommunicationScheme = communicationScheme;
                this.m_DeviceDescription = deviceDescription;
                this.m_CallBack = callBack;
                this.m_CancelEvent = cancelEvent;
            }

            public void StartProcessing()
            {
                (new Thread(new ThreadStart(_StartProcessing))).Start();
            }
 
            /// <summary>
            /// One write request: a start register, the encoded bytes, and the values those bytes
            /// came from.
            /// </summary>
            class WriteDefinition
            {
                public DeviceValueDataType dataType { get; set; }
                public int StartAddress { get; set; }
                public byte[] DataToWrite { get; set; }
                /// <summary>
                /// Value and dataType are filled only by CreateNonOptimizedWriteDefinitions; blocks
                /// from the optimized builder leave them unset, so the failure line logged in
                /// ProcessWriteDefinitions shows no value for them.
                /// </summary>
                public string Value { get; set; }
                public DeviceValueDataItem[] WriteValues { get; set; }
            }

            /// <summary>
            /// Drops read-only and view-only values, sorts by start register, and appends each
            /// encoded value to the current block when it starts right after the block's last
            /// register and the block stays within MaxDataSize registers. Returns null after any
            /// exception.
            /// </summary>
            private static WriteDefinition[] CreateOptimizedWriteDefinitions(
                IEnumerable<DeviceValueDataItem> valueDataItems,
                IRegisterProtocol registerProtocol, DeviceDescription deviceDescription, CommunicationScheme communicationScheme)
            {
                // Holds the Id of the item being handled so the catch can log which value caused
                // an exception.
                string bugLogger = "";
                List<WriteDefinition> optimizedMessages = new List<WriteDefinition>();
                try
                {
                    // The filter reads x.Description, so a null item or a null Description throws
                    // here and is handled by the catch, not by the null checks below.
                    IOrderedEnumerable<DeviceValueDataItem> orderedValues =
                        valueDataItems
                        .Where(x => x.Description.AllowedAccessDirection != DeviceValueAllowedAccessDirection.ReadOnly && x.Description.AllowedAccessDirection != DeviceValueAllowedAccessDirection.ViewOnly)
                        .OrderBy(x => x.Description.StartRegister);

                    int lastStartRegister = -1; // note! -1 works before step 0 ...
                    List<byte> currentDataToSend = new List<byte>();
                    List<DeviceValueDataItem> currentValueSet = new List<DeviceValueDataItem>();

                    foreach (DeviceValueDataItem item in orderedValues)
                    {
                        bugLogger = item.Description.Id.ToString();
                        // Items without a value are logged and skipped rather than written.
                        if (item != null && item.Description != null && item.Value != null && item.Description.StartRegister != null)
                        {
                            if (lastStartRegister == -1)
                            {
                                lastStartRegister = item.Description.StartRegister;
                                currentDataToSend.AddRange(
                                    EncodeObject(item.Description.ValueVirtualizer.ToPhysicalRepresentation(item.Value), item.Description, deviceDescription, communicationScheme));
                                currentValueSet.Add(item);
                            }
                            else
                            {
                                // store
                                DeviceValueDataType dataType = item.Description.DataType;

                                // The accumulated bytes divided by BytesPerRegister give the
                                // registers already in the block. With the block at 100 holding 4
                                // bytes, a two-register value at 102 is appended when 2 + 2 stays
                                // within MaxDataSize, while a value at 110 starts a new block.
                                int currentValueSizePerRegisters = GetDataTypeSize(item.Description.DataType);
                                // if next register then handle otherwise create new
                                if ((lastStartRegister + (currentDataToSend.Count / BytesPerRegister)) == item.Description.StartRegister
                                    && ((currentDataToSend.Count / BytesPerRegister) + currentValueSizePerRegisters) <= registerProtocol.MaxDataSize)
                                {
                                    currentDataToSend.AddRange(
                                        EncodeObject(item.Description.ValueVirtualizer.ToPhysicalRepresentation(item.Value), item.Description, deviceDescription, communicationScheme));
                                    currentValueSet.Add(item);
                                }
                                else
                                {
                                    // Before the new value starts its own block, the open block is
                                    // stored with copies of its bytes and values, because the
                                    // lists are cleared next.
                                    optimizedMessages.Add(new WriteDefinition()
                                    {
                                        StartAddress = lastStartRegister,
                                        DataToWrite = currentDataToSend.ToArray(),
                                        WriteValues = currentValueSet.ToArray()
                                    });
                                    lastStartRegister = item.Description.StartRegister;
                                    currentDataToSend.Clear();
                                    currentDataToSend.AddRange(
                                        EncodeObject(item.Description.ValueVirtualizer.ToPhysicalRepresentation(item.Value), item.Description, deviceDescription, communicationScheme));
                                    currentValueSet.Clear();
                                    currentValueSet.Add(item);
                                }
                            }
                        }
                        else
                        {
                            // Logs the register of the skipped item; this reads item.Description,
                            // so a null Description throws and ends in the catch.
                            ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommunicationManager Data could be corrupted is not found at Register", item.Description.StartRegister.ToString());
                        }
                    }

                    // add last definition
                    if (currentValueSet.Count() > 0)
                    {
                        optimizedMessages.Add(new WriteDefinition()
                        {
                            StartAddress = lastStartRegister,
                            DataToWrite = currentDataToSend.ToArray(),
                            WriteValues = currentValueSet.ToArray()
                        });
                    }
                    return optimizedMessages.ToArray();
                }
                catch
                {
                    // After logging, a message box is shown on the worker thread and null is
                    // returned; the caller reports that as a TaskFailure of size 0.
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "CommunicationManager", bugLogger);
                    System.Windows.MessageBox.Show(CompanyNameOEM.OEMLanguageString("Global_Error_Data_Corrupted"), CompanyNameOEM.OEMProductName);
                    return null;
                }
            }

            /// <summary>
            /// Builds one write per value in register order, without merging. Only ReadOnly values
            /// are excluded here, so ViewOnly values are kept, and a null Value throws at ToString.
            /// </summary>
            private static WriteDefinition[] CreateNonOptimizedWriteDefinitions(IEnumerable<DeviceValueDataItem> toProcessNonOptimized, IRegisterProtocol iRegisterProtocol,
                DeviceDescription m_DeviceDescription, CommunicationScheme m_CommunicationScheme)
            {
                return toProcessNonOptimized
                    .Where(x => x.Description.AllowedAccessDirection != DeviceValueAllowedAccessDirection.ReadOnly)
                    .OrderBy(x => x.Description.StartRegister)
                    .Select(x => new WriteDefinition()
                    {
                        dataType = x.Description.DataType,
                        StartAddress = x.Description.StartRegister,
                        DataToWrite = EncodeObject(x.Description.ValueVirtualizer.ToPhysicalRepresentation(x.Value),
                            x.Description, m_DeviceDescription, m_CommunicationScheme),
                        WriteValues = new DeviceValueDataItem[] { x },
                        Value = x.Value.ToString()

                    })
                    .ToArray();

            }

            /// <summary>
            /// Builds the write blocks, sends them (first with FastWriteToGSM on the modem scheme,
            /// then with the confirmed path for whatever is still unprocessed), and raises exactly
            /// one final callback.
            /// </summary>
            private void _StartProcessing()
            {
                StringBuilder messageLogger = new StringBuilder();
                WriteDefinition[] optimizedWriteDefinitions = CreateOptimizedWriteDefinitions(
                    m_TaskItems, m_DeviceDescription.GetRegisterProtocol(m_CommunicationScheme), m_DeviceDescription, m_CommunicationScheme);

                // The first build only serves as a validity check; a null result means the
                // encoding failed.
                if (optimizedWriteDefinitions != null)
                {
                    // A second, separate set of blocks is built from the same items, and this set
                    // is the one that gets sent and marked.
                    Processable<WriteDefinition>[] processableMessages = CreateOptimizedWriteDefinitions(
                        m_TaskItems, m_DeviceDescription.GetRegisterProtocol(m_CommunicationScheme), m_DeviceDescription, m_CommunicationScheme)
                        .Select(x => new Processable<WriteDefinition>() { Item = x, IsProcessed = false })
                        .ToArray();

                    // On the modem scheme the fast path runs first; only blocks it matches to
                    // notifications are marked processed, so the rest go through
                    // ProcessWriteDefinitions next.
                    if(m_CommunicationScheme == CommunicationScheme.ModbusOverModem)
                    {
                        FastWriteToGSM(processableMessages, 0, messageLogger);
                    }
                    // A cancel accepted by the fast path skips the confirmed writes.
                    if (!m_CancelRequested)
                    {
                        ProcessWriteDefinitions(processableMessages, 0, messageLogger);
                    }

                    // processedValueCount counts the individual values inside the processed definitions, not the
                    // definitions themselves.
                    int processedValueCount = processableMessages.Where(x => x.IsProcessed).Select(x => x.Item.WriteValues.Count()).Sum();

                    // A cancel reports counts in blocks only, without the value total added below.
                    if (m_CancelRequested)
                    {
                        m_CallBack(new CommunicationResult()
                        {
                            Data = new DeviceValueDataItem[] { },
                            Direction = CommunicationTaskItemDirection.Write,
                            TaskItemsSuccessfull = processableMessages.Where(x => x.IsProcessed).Count(),
                            TaskSize = processableMessages.Count(),
                            Type = CommunicationResultType.Canceled
                        });
                    }
                    else if (processableMessages.Any(x => !x.IsProcessed))
                    {
                        // Counts add the number of processed values to the block counts. With
                        // three blocks of which two, holding four values, were written, this
                        // reports 2 + 4 = 6 of 3 + 4 = 7.
                        m_CallBack(new CommunicationResult()
                        {
                            Data = new DeviceValueDataItem[] { },
                            TaskItemsSuccessfull = processableMessages.Where(x => x.IsProcessed).Count() + processedValueCount,
                            TaskSize = processableMessages.Count() + processedValueCount,
                            Type = CommunicationResultType.TaskFailure,
                            Direction = CommunicationTaskItemDirection.Write
                        });
                    }
                    else
                    {
                        m_CallBack(new CommunicationResult()
                        {
                            Data = new DeviceValueDataItem[] { },
                            TaskItemsSuccessfull = processableMessages.Where(x => x.IsProcessed).Count() + processedValueCount,
                            TaskSize = processableMessages.Count() + processedValueCount,
                            Type = CommunicationResultType.TaskSuccess,
                            Direction = CommunicationTaskItemDirection.Write
                        });
                    }
                }
                else
                {
                    // Encoding failed before anything was sent, so the failure is reported with
                    // zero sizes.
                    m_CallBack(new CommunicationResult()
                    {
                        Data = new DeviceValueDataItem[] { },
                        TaskItemsSuccessfull = 0,
                        TaskSize = 0,
                        Type = CommunicationResultType.TaskFailure,
                        Direction = CommunicationTaskItemDirection.Write
                    });
                }
            }

            /// <summary>
            /// Sends each unprocessed block with up to three attempts and marks the ones whose
            /// reply unpacks. Unlike the read path, a failed block does not stop the others; passes
            /// repeat while each pass reduces the unprocessed count. Cancel may be refused while
            /// blocks in the 40000 to 43998 range are still unwritten.
            /// </summary>
            private void ProcessWriteDefinitions(Processable<WriteDefinition>[] processableMessages, int unitsProcessed, StringBuilder messageLogger)
            {
                IRegisterProtocol registerProtocol = m_DeviceDescription.GetRegisterProtocol(m_CommunicationScheme);

                int lastSuccessfullyWritten = int.MaxValue;
                // TaskSize in the progress callbacks is the number of blocks that were unprocessed
                // on entry, so after a fast modem pass it counts only the blocks left over.
                int taskItemsCompleted = processableMessages.Where(x => !x.IsProcessed).Count(); ;
                int successCount = 0;

                // With five blocks, a pass that writes three leaves two, so a second pass runs; if
                // that pass writes none, two is not below two and the loop stops with two blocks
                // unprocessed.
                while (processableMessages.Where(x => !x.IsProcessed).Count() > 0
                    && lastSuccessfullyWritten > processableMessages.Where(x => !x.IsProcessed).Count())
                {
                    IEnumerable<Processable<WriteDefinition>> toprocess =
                        processableMessages.Where(x => !x.IsProcessed);

                    lastSuccessfullyWritten = toprocess.Count();

                    // Iterates the deferred query; blocks marked processed during this pass are
                    // not reached again, and the array itself is unchanged.
                    foreach (var currentMessage in toprocess)
                    {
                        try
                        {
                            RegisterRequestMessage message = registerProtocol.CreateWriteMessage(
                                m_SlaveId, currentMessage.Item.StartAddress, currentMessage.Item.DataToWrite);
                            {
                                ITransport transport = m_DeviceDescription.GetTransport(m_CommunicationScheme);
                                byte[] dat = transport.SendRequest(message.Data);

                                RegisterReplyMessage replyMessage = new RegisterReplyMessage() { Data = dat };
                                int BytesCount = 0;
                                int count = 1;
                                byte[] responseObject;
                                bool conversionOk = false;

                                conversionOk  = registerProtocol.TryUnPack(replyMessage, message, out responseObject);

                                // Same retry pattern as the read path: at most three sends, one
                                // second apart, with a cancel poll before each resend; here a
                                // cancel returns with m_CancelRequested set.
                                while (!conversionOk && count < 3)
                                {
                                    if (m_CancelEvent.WaitOne(1))
                                    {
                                        m_CancelRequested = true;
                                        return;
                                    }
                                    if(dat.Length < 2)
                                    {
                                        BytesCount++;
                                    }
                                    count++;
                                    Thread.Sleep(1000);
                                    dat = transport.SendRequest(message.Data);
                                    replyMessage = new RegisterReplyMessage() { Data = dat };
                                    conversionOk = registerProtocol.TryUnPack(replyMessage, message, out responseObject);
                                }
                                // A block that still fails is only logged; it stays unprocessed
                                // and is retried in the next pass if that pass happens.
                                if (!conversionOk)
                                {
                                    if (messageLogger != null)
                                    {
                                        messageLogger.AppendFormat("Reg: {0} value: {1}",
                                            currentMessage.Item.StartAddress,
                                            currentMessage.Item.Value);
                                        messageLogger.AppendLine();
                                    }
                                }
                                // successCount runs across all passes, so progress compares it
                                // with the block count from entry.
                                if(conversionOk)
                                {
                                    currentMessage.IsProcessed = true;
                                    successCount++;

                                    m_CallBack(new CommunicationResult()
                                    {
                                        Data = currentMessage.Item.WriteValues.ToArray(),
                                        TaskItemsSuccessfull = successCount,
                                        TaskSize = taskItemsCompleted,
                                        Type = CommunicationResultType.TaskItemSuccess,
                                        Direction = CommunicationTaskItemDirection.Write
                                    });
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception is reported as a TaskFailure for this block without a
                            // Direction, and processing goes on with the next block.
                            m_CallBack(new CommunicationResult()
                            {
                                Data = currentMessage.Item.WriteValues.ToArray(),
                                TaskItemsSuccessfull =successCount,
                                TaskSize = taskItemsCompleted,
                                Type = CommunicationResultType.TaskFailure
                            });
                            // in case of an error we need to retry...
                        }

                        // After each block, a signalled cancel is examined before it is accepted;
                        // the wait also resets the event.
                        if (m_CancelEvent.WaitOne(1))
                        {
                            try
                            {
                                // These defaults apply when no block starts between 40000 and
                                // 43998; they are then replaced by the lowest and highest such
                                // start addresses.
                                ushort minStateMachineStartAdress = 40000;
                                ushort maxStateMachineStartAdress = 43998;
                                int CountOfStateMachineMessages = processableMessages.Where(x => x.Item.StartAddress >= 40000 && x.Item.StartAddress <= 43998).ToArray().Count();

                                if (CountOfStateMachineMessages > 0)
                                {
                                    Processable<WriteDefinition>[] stateMachineMessages = processableMessages.Where(x => x.Item.StartAddress >= 40000 && x.Item.StartAddress <= 43998).ToArray();
                                    // The casts to ushort fit because the filter keeps only
                                    // addresses from 40000 to 43998.
                                    minStateMachineStartAdress = (ushort)stateMachineMessages.Min(x => x.Item.StartAddress);
                                    maxStateMachineStartAdress = (ushort)stateMachineMessages.Max(x => x.Item.StartAddress);
                                }
                                int CountOfStateMachineSendedCommands = processableMessages
                                        .ToArray()
                                        .Where(x => x.Item.StartAddress == minStateMachineStartAdress && x.IsProcessed == true)
                                        .Count();
                                int sumOfStateMachineSendedCommands = processableMessages
                                        .ToArray()
                                        .Where(x => x.Item.StartAddress == maxStateMachineStartAdress && x.IsProcessed == true)
                                        .Count();
                                // If blocks exist in that range and the one with the highest
                                // address has not yet been written, the cancel is refused: the
                                // flag is cleared, a message is shown, and writing continues.
                                if (CountOfStateMachineMessages > 0 && sumOfStateMachineSendedCommands == 0)
                                {
                                    m_CancelRequested = false;
                                    MessageBox.Show(CompanyNameOEM.OEMLanguageString("Global_StateMachine_Cancel_Message_Failed"),
                                        CompanyNameOEM.OEMProductName);

                                }
                                else
                                {
                                    // Otherwise, either no blocks fall in the range or the highest
                                    // one is written, and the cancel is accepted and the method
                                    // returns.
                                    m_CancelRequested = true;
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception while deciding turns into an accepted cancel after
                                // logging.
                                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommunicationManager and func. ProcessWriteDefinitions()", ex.Message);
                                m_CancelRequested = true;
                                return;
                            }                                                          
                        }
                    }
                }
            }

            /// <summary>
            /// On the modem transport, sends every unprocessed block once with SendFASTRequest
            /// without checking a reply, then waits four seconds and marks processed only the
            /// blocks whose start address appears in the modem transport's notification frames.
            /// </summary>
            private void FastWriteToGSM(Processable<WriteDefinition>[] processableMessages, int unitsProcessed, StringBuilder messageLogger)
            {
                IRegisterProtocol registerProtocol = m_DeviceDescription.GetRegisterProtocol(m_CommunicationScheme);

                int lastSuccessfullyWritten = int.MaxValue;
                ITransport transport = m_DeviceDescription.GetTransport(m_CommunicationScheme);

                // The number of unprocessed blocks on entry, used as TaskSize in the progress
                // callbacks.
                int taskItemsCompleted = processableMessages.Where(x => !x.IsProcessed).Count();
                List<byte[]> messageList = new List<byte[]>();
                IEnumerable<Processable<WriteDefinition>> toprocess =
                    processableMessages.Where(x => !x.IsProcessed);

                lastSuccessfullyWritten = toprocess.Count();
                int successCount = 0;

                foreach (var currentMessage in toprocess)
                {
                    try
                    {
                        RegisterRequestMessage message = registerProtocol.CreateWriteMessage(
                            m_SlaveId, currentMessage.Item.StartAddress, currentMessage.Item.DataToWrite);
                        messageList.Add(message.Data);
                        // The returned reply is not examined; a send counts as a success unless it
                        // throws.
                        object reply = transport.SendFASTRequest(message.Data);
                        successCount++;
                        
                        m_CallBack(new CommunicationResult()
                        {
                            Data = currentMessage.Item.WriteValues.ToArray(),
                            TaskItemsSuccessfull = successCount,
                            TaskSize = taskItemsCompleted,
                            Type = CommunicationResultType.TaskItemSuccess,
                            Direction = CommunicationTaskItemDirection.Write
                        });
                        // Pauses one millisecond per request byte plus 200 ms; a 13-byte request
                        // waits 213 ms.
                        Thread.Sleep(message.Data.Length + 200);
                    }
                    catch (Exception ex)
                    {
                        m_CallBack(new CommunicationResult()
                        {
                            Data = currentMessage.Item.WriteValues.ToArray(),
                            TaskItemsSuccessfull = successCount,
                            TaskSize = taskItemsCompleted,
                            Type = CommunicationResultType.TaskFailure
                        });
                    }

                    // A cancel here is accepted at once unless blocks start between 40000 and
                    // 43998, in which case the user is asked whether to stop.
                    if (m_CancelEvent.WaitOne(1))
                    {
                        try
                        {
                            int CountOfStateMachineMessages = processableMessages.Where(x => x.Item.StartAddress >= 40000 && x.Item.StartAddress <= 43998).ToArray().Count();
                            if (CountOfStateMachineMessages > 0)
                            {
                                if (MessageBox.Show("State Machines will not be started, \n " +
                                    "Do you want to Cancel the Sending?", " State Machine is being sent ", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                                {
                                    // Answering Yes stores this constant in
                                    // StateMachineSettings.StateMachineClosingStatus before
                                    // cancelling.
                                    StateMachineSettings.StateMachineClosingStatus = 45560656;
                                    m_CancelRequested = true;
                                    return;
                                }
                                else
                                {
                                    // Answering No clears the flag and the remaining blocks are
                                    // still sent.
                                    m_CancelRequested = false;
                                }
                            }
                            else
                            {
                                // Without blocks in that range the cancel is accepted and the
                                // notification matching below is skipped, so no block is marked
                                // processed.
                                m_CancelRequested = true;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommunicationManager and func. FastWriteToGSM()", ex.Message);
                            m_CancelRequested = true;
                            return;
                        }
                    }
                }
                // Gives the device four seconds to send its notifications before they are read.
                System.Threading.Thread.Sleep(4000);
                try
                {
                    // If the transport is not a ModemTransport, the cast yields null and the next
                    // line throws; the catch logs it and every block stays unprocessed for the
                    // confirmed path.
                    ModemTransport notifications = transport as ModemTransport;
                    int notificationCount = notifications.NotificationFrames.Count;
                    int matchedCount = 0;
                    foreach (byte[] notification in notifications.NotificationFrames)
                    {

                        byte[] addressBytes = new byte[4];
                        addressBytes[0] = notification[3];
                        addressBytes[1] = notification[2];
                        // Only bytes 2 and 3 of each notification are used, and they are swapped
                        // into a little-endian int, so notifiedAddress = notification[2] * 256 + notification[3]. For example,
                        // notification[2] = 0x13 and notification[3] = 0x88 give 0x1388 = 5000, which is then
                        // compared with each definition's start register.
                        int notifiedAddress = BitConverter.ToInt32(addressBytes, 0);

                        // Every block whose start address equals the notified address is marked,
                        // so blocks sharing a start address are all marked by one notification.
                        foreach (var item in processableMessages)
                        {
                            if (item.Item.StartAddress == notifiedAddress)
                            { 
                                item.IsProcessed = true; matchedCount++; 
                            }
                        }
                    }
                    int counter = processableMessages.Where(x => !x.IsProcessed).Count();
                    // Runs only when the matching completed without an exception; a frame shorter
                    // than four bytes throws before it, keeping the marks made so far.
                    notifications.RemoveEvent();
                }
                catch (Exception ex)
                {
                    // Matching errors are logged only; unmatched blocks remain for
                    // ProcessWriteDefinitions.
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommunicationManager and func FastWriteToGSM()", ex.Message); 
                }

            }

            /// <summary>
            /// Encodes a physical value for the communication scheme: the USB scheme uses the
            /// encoder's byte order as is, and the Modbus-based schemes pass the result through
            /// SwapPairWise, mirroring DecodeByteArray.
            /// </summary>
            private static byte[] EncodeObject(object value, DeviceValueDescription deviceValueDescription, DeviceDescription deviceDescription, CommunicationScheme communicationScheme)
            {
                switch (communicationScheme)
                {
                    case CommunicationScheme.DorderexUsb:
                        return DeviceValueEncoder.Encode(value, deviceValueDescription.DataType);
                    case CommunicationScheme.DorderexChatterModbus:
                    case CommunicationScheme.DorderexModbusOverRS232:
                    case CommunicationScheme.ModbusOverModem:
                    case CommunicationScheme.ModbusTcpWifi:
                    case CommunicationScheme.ModbusTcp:
                        return DeviceValueEncoder.Encode(value, deviceValueDescription.DataType).SwapPairWise();
                    default:
                        // Any other scheme throws; in CreateOptimizedWriteDefinitions that becomes
                        // a null result and a TaskFailure.
                        throw new NotImplementedException("DataType '" + deviceValueDescription.DataType + "' not recognized.");
                }
            }
        }

        #endregion

        /// <summary>
        /// Pairs a block with a flag the processors set once it has been handled, so the retry
        /// passes and the final counts can tell done blocks from pending ones.
        /// </summary>
        private class Processable<T>
        {
            public bool IsProcessed { get; set; }
            public T Item { get; set; }
        }
    }
}
