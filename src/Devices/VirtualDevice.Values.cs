/*
 * Keeps the virtual device's in-memory value table (m_VirtualMemory) in step with a connected
 * instrument and with user edits. It also hands the network connection to a CommunicationManager
 * and forwards that manager's connect and disconnect notifications. Writes from the user side or
 * the device side update the table under m_VMLockObj. If an entry reports a change,
 * DeviceValuesChanged is raised after the lock is released. The read and sync methods only queue a
 * read task on the manager and return this object as the progress handle; the named callback
 * receives the results later. Every scheduled task gets a fresh m_AutoResetEvent, and
 * CancelRunningTask signals that event.
 */
using System;
using System.Threading;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;


using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common.Tasks;

using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.Devices
{
    public partial class VirtualDevice : INetworkConnectable, IDeviceValueSupplier, ITaskProgressManager
    {
        #region Write/Read/Update Values
        /// <summary>
        /// Pushes every entry of MCCList.MCC_ValuesList into the table as a forced user-side write,
        /// so change events fire even for unchanged values. The target id is built from the entry's
        /// ConnectIdPos: a ConnectIdPos of 3 gives the enum name "MCCDataSetUp3". If any name fails
        /// to parse or any write throws, the exception ends the loop and is logged, so the entries
        /// after it are not written.
        /// </summary>
        public void IxrozoMCCAllDeviceValues()
        {
            try
            {


                foreach (MCCDataAqvValues aqv_value in MCCList.MCC_ValuesList)
                {
                    // The name must exactly match a DeviceValueId member for EnumHelper.Parse to
                    // succeed.
                    WriteValueUserSide(EnumHelper.Parse<DeviceValueId>(String.Format("MCCDataSetUp{0}", aqv_value.ConnectIdPos)), aqv_value.MCCDataValue, true);

                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. StateMachineAllDeviceValues()", ex.Message);

            }
        }


        /// <summary>
        /// Records a live value together with its description in m_DVD. The description is taken
        /// from the first source that knows the id, in this order: device description, online
        /// values, state machine.
        /// </summary>
        public void SendLiveDVD(DeviceValueId m_Id, object m_Value)
        {
            try
            {
                // Clearing this flag makes UpdateOnlineValue, UpdateElementsOnce and
                // UpdateElementsForSetup skip their work until the flag is true again.
                IsOnlineValueDone = false;
                DeviceValueDataItem valueItem = new DeviceValueDataItem();
                valueItem.Value = m_Value;
                valueItem.Description = m_DeviceDescription.GetSingleDVD(m_Id);

                if (valueItem.Description == null)
                {
                    valueItem.Description = m_OnlineValues.GetSingleDVD(m_Id);
                }

                if (valueItem.Description == null)
                {
                    valueItem.Description = m_StateMachine.GetSingleDVD(m_Id);
                }

                // Entries whose Description compares equal (==) to the new one are removed before
                // the new value is appended, so older values for the same description are dropped.
                for (int i = 0; i < m_DVD.Count; i++)
                    if (m_DVD[i].Description == valueItem.Description)
                        m_DVD.RemoveAt(i);

                // If no source knows the id, the value is discarded and m_DVD is left with only
                // the removals.
                if (valueItem.Description != null)
                    m_DVD.Add(valueItem);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. SendLiveDVD()", ex.Message);
            }

        }

        /// <summary>
        /// Has the same effect as the explicit INetworkConnectable.DisconnectFromNetwork. When no
        /// manager exists, nothing happens.
        /// </summary>
        public void DisconnectIfUserDontLoadNewGui()
        {
            INetworkConnectable networkConnectable = m_CommunicationManager;
            networkConnectable?.DisconnectFromNetwork();
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// A lock-free add/remove pattern. The handler is combined with a snapshot of the delegate,
        /// and the result is stored only if the field still holds that snapshot. If another thread
        /// changed the field in between, CompareExchange returns the newer delegate and the loop
        /// retries with it, so no concurrent subscription is lost.
        /// </summary>
        public event EventHandler<ProgressInfoAvailableEventArgs> ProgressInfoAvailable
        {
            add
            {
                EventHandler<ProgressInfoAvailableEventArgs> current = m_ProgressInfoAvailable;
                EventHandler<ProgressInfoAvailableEventArgs> previous;
                do
                {
                    previous = current;
                    EventHandler<ProgressInfoAvailableEventArgs> combined = (EventHandler<ProgressInfoAvailableEventArgs>)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref m_ProgressInfoAvailable, combined, previous);
                } while (current != previous);
            }
            // Mirrors add: Delegate.Remove is applied to the latest snapshot until the swap
            // succeeds. Removing a handler that was never added leaves the delegate unchanged.
            remove
            {
                EventHandler<ProgressInfoAvailableEventArgs> current = m_ProgressInfoAvailable;
                EventHandler<ProgressInfoAvailableEventArgs> previous;
                do
                {
                    previous = current;
                    EventHandler<ProgressInfoAvailableEventArgs> reduced = (EventHandler<ProgressInfoAvailableEventArgs>)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref m_ProgressInfoAvailable, reduced, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap subscription loop as ProgressInfoAvailable, but on
        /// m_ProgressInfoText.
        /// </summary>
        public event EventHandler<ProgressInfoTextArgs> ProgressInfoText
        {
            add
            {
                EventHandler<ProgressInfoTextArgs> current = m_ProgressInfoText;
                EventHandler<ProgressInfoTextArgs> previous;
                do
                {
                    previous = current;
                    EventHandler<ProgressInfoTextArgs> combined = (EventHandler<ProgressInfoTextArgs>)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref m_ProgressInfoText, combined, previous);
                } while (current != previous);
            }
            remove
            {
                EventHandler<ProgressInfoTextArgs> current = m_ProgressInfoText;
                EventHandler<ProgressInfoTextArgs> previous;
                do
                {
                    previous = current;
                    EventHandler<ProgressInfoTextArgs> reduced = (EventHandler<ProgressInfoTextArgs>)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref m_ProgressInfoText, reduced, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Signals the wait handle that was passed to the most recently scheduled read or log task.
        /// Each scheduling method replaces m_AutoResetEvent, so tasks queued earlier no longer hold
        /// this handle. Before any task has been scheduled, the call does nothing.
        /// </summary>
        public void CancelRunningTask()
        {
            if (m_AutoResetEvent != null) m_AutoResetEvent.Set();
        }
        #endregion

        #region Network Connect

        /// <summary>
        /// Refuses a second connection while one is active. Each accepted call builds a new
        /// CommunicationManager from m_NetworkDescription and subscribes to its state changes
        /// before the connect request starts, so the first transition is not missed. The returned
        /// controller is the manager's own.
        /// </summary>
        IAsyncTaskController INetworkConnectable.RequestConnectToNetwork(CommunicationScheme communicationScheme, Dictionary<string, object> networkDetails)
        {
            if (((INetworkConnectable)this).IsConnectedToNetwork)
                throw new InvalidOperationException("Already connected!");

            m_CommunicationManager = new CommunicationManager(m_NetworkDescription, SetLindyWait);
            m_CommunicationManager.ConnectedStateChanged += ForwardConnectedStateChanged;
            return ((INetworkConnectable)m_CommunicationManager).RequestConnectToNetwork(communicationScheme, networkDetails);
        }

        void INetworkConnectable.DisconnectFromNetwork()
        {
            INetworkConnectable manager = m_CommunicationManager;
            manager?.DisconnectFromNetwork();
        }

        /// <summary>
        /// Re-raises the manager's connection change as this device's ConnectedStateChanged. When
        /// the manager then reports it is disconnected, the handler unsubscribes and drops the
        /// manager. After that, IsConnectedToNetwork reads false and RequestConnectToNetwork is
        /// allowed again.
        /// </summary>
        private void ForwardConnectedStateChanged(object sender, EventArgs ea)
        {
            try
            {
                if (m_CommunicationManager != null)
                {
                    ConnectedStateChanged(this, EventArgs.Empty);
                    if (!((INetworkConnectable)m_CommunicationManager).IsConnectedToNetwork)
                    {
                        m_CommunicationManager.ConnectedStateChanged -= ForwardConnectedStateChanged;
                        m_CommunicationManager = null;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including one thrown by a ConnectedStateChanged subscriber, is
                // replaced by this exception, and the original message is not carried along.
                throw new InvalidOperationException("Error in Forward");
            }
        }

        /// <summary>
        /// False whenever no manager exists. Otherwise the manager's own connection state is
        /// reported.
        /// </summary>
        bool INetworkConnectable.IsConnectedToNetwork
        {
            get
            {
                INetworkConnectable devVD = m_CommunicationManager;
                return devVD != null && ((INetworkConnectable)m_CommunicationManager).IsConnectedToNetwork;
            }
        }

        /// <summary>
        /// Looks up the transport configured for the scheme in the network description and returns
        /// its connect method. No live connection is needed.
        /// </summary>
        ConnectMethodType INetworkConnectable.ResolveConnectMethod(CommunicationScheme communicationScheme)
        {
            return m_NetworkDescription.GetTransport(communicationScheme).ConnectMethodType;
        }


        #endregion

        #region DeviceValueSupplier

        /// <summary>
        /// With forceToBeChanged true, the change event fires and the configuration is marked
        /// changed even when the stored value equals newValue. IxrozoMCCAllDeviceValues relies on
        /// this to push every value.
        /// </summary>
        public void WriteValueUserSide(DeviceValueId deviceValueId, object newValue, bool forceToBeChanged)
        {
            // The table update happens under m_VMLockObj, but the events below are raised after
            // the lock is released, so handlers can read or write values without blocking on it.
            bool deviceValueChanged = false;
            DeviceValuesChangedEventArgs deviceValuesChangedEventArgs;
            RebuildTreeNeededArgs rebuildNodeTree;

            bool lockTaken = false; 
            try
            {
                System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                // UpdateValueFromUserSide runs first, even when forceToBeChanged is true, so the
                // stored value is always updated. The flag only decides whether the change is
                // reported. An id missing from the table throws here and propagates to the caller.
                deviceValueChanged = m_VirtualMemory[deviceValueId].UpdateValueFromUserSide(newValue) || forceToBeChanged;
            }
            finally
            { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }

            if (deviceValueChanged)
            {
                deviceValuesChangedEventArgs = new DeviceValuesChangedEventArgs();
                deviceValuesChangedEventArgs.AddChangedDeviceValue(deviceValueId, newValue);
                DeviceValuesChanged(this, deviceValuesChangedEventArgs);
                // Any reported user-side change, forced or not, marks the configuration as
                // changed.
                ConfigVersion.IsConfigChanged = true;
                // A tree rebuild is a one-shot request. After RebuildTreeNeeded is raised, the
                // flag is cleared and the target node returns to DeviceOverView. If a handler
                // throws, the exception is swallowed before those two resets run, so RebuildTree
                // stays true and the rebuild is tried again on the next change.
                if (RebuildTree == true)
                {
                    try
                    {
                        rebuildNodeTree = new RebuildTreeNeededArgs();
                        rebuildNodeTree.RebuildTreeNode = SelectedNodetoRebuild;
                        RebuildTreeNeeded(this, rebuildNodeTree);
                        RebuildTree = false;
                        SelectedNodetoRebuild = TreeNodeIdentifier.DeviceOverView;
                    }
                    catch
                    { } //Trying to Rebuild the Tree
                }

            }
            else
                return;

        }

        /// <summary>
        /// Unlike the user-side write, the value is first passed through VerifyDataIsWithInLimits.
        /// The event reports the clamped value, not the raw one, and there is no force option, so
        /// the event fires only when the table entry says the value changed. The configuration is
        /// not marked changed.
        /// </summary>
        public void WriteValueDeviceSide(DeviceValueId deviceValueId, object newValue)
        {
            bool deviceValueChanged = false;
            object concategorizedNewValue = VerifyDataIsWithInLimits(deviceValueId, newValue);
            DeviceValuesChangedEventArgs deviceValuesChangedEventArgs;

            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                deviceValueChanged = m_VirtualMemory[deviceValueId].UpdateValueFromDeviceSide(concategorizedNewValue);
            }
            finally
            { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }


            if (deviceValueChanged)
            {
                deviceValuesChangedEventArgs = new DeviceValuesChangedEventArgs();
                deviceValuesChangedEventArgs.AddChangedDeviceValue(deviceValueId, concategorizedNewValue);
                DeviceValuesChanged(this, deviceValuesChangedEventArgs);
                return;
            }
            else
                return;

        }

        /// <summary>
        /// Clamps only the upper end of the four IO board channel counts. The limit is 16 for AI
        /// and AO, and 32 for DI and DO. For example, an AmountAI of "20" becomes the boxed int 16.
        /// A value of "12" is returned as the original object, which here is still the string.
        /// Other ids pass through untouched. For these four ids, text that Int32.Parse cannot read
        /// throws FormatException to the caller before the lock is taken.
        /// </summary>
        private object VerifyDataIsWithInLimits(DeviceValueId deviceValueId, object newValue)
        {
            int valueToCheckObject;


            switch (deviceValueId)
            {

                case DeviceValueId.IOBoardConfigurationAmountAI:
                    valueToCheckObject = Int32.Parse(newValue.ToString());
                    if (valueToCheckObject > 16) newValue = 16;
                    break;
                case DeviceValueId.IOBoardConfigurationAmountAO:
                    valueToCheckObject = Int32.Parse(newValue.ToString());
                    if (valueToCheckObject > 16) newValue = 16;
                    break;
                case DeviceValueId.IOBoardConfigurationAmountDI:
                    valueToCheckObject = Int32.Parse(newValue.ToString());
                    if (valueToCheckObject > 32) newValue = 32;
                    break;
                case DeviceValueId.IOBoardConfigurationAmountDO:
                    valueToCheckObject = Int32.Parse(newValue.ToString());
                    if (valueToCheckObject > 32) newValue = 32;
                    break;
            }

            return newValue;
        }

        /// <summary>
        /// Any exception while reading the entry, such as an id that is not in the table, yields
        /// null instead. The lock is still released by the outer finally.
        /// </summary>
        public object GetCurrentValue(DeviceValueId deviceValueId)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                try
                {
                    return m_VirtualMemory[deviceValueId].GetCurrentValue();
                }
                catch
                { return null; }
            }
            finally
            { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }

        }

        /// <summary>
        /// Reports only whether the id has an entry in the table. The entry's value is not checked.
        /// </summary>
        public bool IsDevicePresent(DeviceValueId deviceValueId)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                return m_VirtualMemory.ContainsKey(deviceValueId);
            }
            finally
            { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }

        }



        #endregion

        #region MemorySync
        /// <summary>
        /// Sets the entry's IsForced flag, then writes the default, using isForced as the force
        /// argument. When isForced is true, change events fire even if the default equals the
        /// stored value. WriteValueUserSide takes m_VMLockObj again on the same thread; Monitor is
        /// re-entrant, so this does not deadlock, and the lock is fully released only when both
        /// exits have run.
        /// </summary>
        public void IsDefaultForced(DeviceValueId deviceValueId, object defaultValue, bool isForced)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                m_VirtualMemory[deviceValueId].IsForced = isForced;
                WriteValueUserSide(deviceValueId, defaultValue, isForced);
            }
            finally
            { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }

        }

        /// <summary>
        /// Builds a fresh snapshot list from every state machine description, in description order,
        /// and keeps it in m_ReadStateMachine. This method reads m_VirtualMemory without taking
        /// m_VMLockObj.
        /// </summary>
        public List<LineReadValueSM> GetStateMachineCurrentValues()
        {
            m_ReadStateMachine = new List<LineReadValueSM>();

            foreach (DeviceValueDescription _DeviceValueDescription in m_StateMachine.DeviceValueDescriptions)
            {
                LineReadValueSM _ReadSM = new LineReadValueSM();
                _ReadSM.Id = _DeviceValueDescription.Id;
                _ReadSM.StartRegister = _DeviceValueDescription.StartRegister;
                // The unboxing cast requires the stored object to be a boxed uint. Any other type,
                // or null, throws, and the exception leaves this method.
                _ReadSM.Value = (uint)m_VirtualMemory[_ReadSM.Id].GetCurrentValue();
                m_ReadStateMachine.Add(_ReadSM);
            }
            return m_ReadStateMachine;
        }

        /// <summary>
        /// Requires a connection. The per-function counters are reset before the read is queued
        /// because GetOneFunctionResultProgressbar fills FunctionTemporaryData, which is sized to
        /// exactly the number of requested descriptions. For example, 5 descriptions give 5 slots
        /// and AmountProccessedOneFunction starts at 0. The register read uses the caller's readFC
        /// rather than the fixed ReadRegister code.
        /// </summary>
        public ITaskProgressManager SyncOneFunctionFromConnectedDevice(DeviceValueDescription[] m_DeviceValueFunction, SyncOneFunctionType functionType, ModbusFunctionCode readFC)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                if (!((INetworkConnectable)this).IsConnectedToNetwork)
                    throw new InvalidOperationException("Not connected!");



                CurrentFunctionType = functionType;
                AmountOneFunction = m_DeviceValueFunction.Count();
                FunctionTemporaryData = new DeviceValueDataItem[AmountOneFunction];
                AmountProccessedOneFunction = 0;
                m_AutoResetEvent = new AutoResetEvent(false);
                m_CommunicationManager.ScheduleReadTask(CommunicationGralSettings.DeviceID, readFC, m_DeviceValueFunction, GetOneFunctionResultProgressbar, m_AutoResetEvent);
                return this;
            }
            finally
            { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }

        }

        /// <summary>
        /// Requires a connection. The read list holds the device description values, followed by
        /// the state machine values when _SyncStateMachine is true; otherwise only the device
        /// values are read. ResetVirtualDevice runs before the read is queued, so results arriving
        /// through CommunicationTaskItemResultAvailable land on a freshly reset device.
        /// </summary>
        public ITaskProgressManager SyncFromConnectedDevice(bool _SyncStateMachine)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                if (!((INetworkConnectable)this).IsConnectedToNetwork)
                    throw new InvalidOperationException("Not connected!");

                List<DeviceValueDescription> AllDeviceValues = new List<DeviceValueDescription>();
                DeviceValueDescription[] _DeviceValues;
                if (_SyncStateMachine)
                {
                    //Reading all Values from Ixrozo itself
                    foreach (DeviceValueDescription _BHD in m_DeviceDescription.DeviceValueDescriptions)
                    {
                        AllDeviceValues.Add(_BHD);
                    }
                    //Reading all Values from Statemachine since we want to sync
                    foreach (DeviceValueDescription _IOP in m_StateMachine.DeviceValueDescriptions)
                    {
                        AllDeviceValues.Add(_IOP);
                    }
                    _DeviceValues = AllDeviceValues.ToArray();
                }
                else
                {
                    _DeviceValues = m_DeviceDescription.DeviceValueDescriptions;
                }
                m_AutoResetEvent = new AutoResetEvent(false);
                ResetVirtualDevice();
                m_CommunicationManager.ScheduleReadTask(CommunicationGralSettings.DeviceID, ModbusReadWrite.ReadRegister, _DeviceValues, CommunicationTaskItemResultAvailable, m_AutoResetEvent);
                return this;
            }
            finally
            { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }

        }


        /// <summary>
        /// Requires a connection. It queues a read of numberOfLogs log entries, and LogProgress
        /// receives the progress and results.
        /// </summary>
        public ITaskProgressManager GetChatterLog(int numberOfLogs)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                if (!((INetworkConnectable)this).IsConnectedToNetwork)
                    throw new InvalidOperationException("Not connected!");

                m_AutoResetEvent = new AutoResetEvent(false);
                m_CommunicationManager.ScheduleReadLog(CommunicationGralSettings.DeviceID, LogProgress, m_AutoResetEvent, numberOfLogs);
                return this;
            }
            finally
            { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }

        }

        #endregion




        #region Request Green Line
        /// <summary>
        /// When not connected, nothing is queued and this object is still returned, so the caller
        /// cannot tell from the return value whether a read was scheduled. Errors raised while
        /// scheduling are logged, not thrown. Results go to AddToDeviceSide.
        /// </summary>
        public ITaskProgressManager GetValuesFromDeviceAndAddToVD(DeviceValueDescription[] ListOfOnlineElements)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                if (((INetworkConnectable)this).IsConnectedToNetwork)
                {
                    try
                    {
                        m_AutoResetEvent = new AutoResetEvent(false);
                        m_CommunicationManager.ScheduleReadTask(CommunicationGralSettings.DeviceID, ModbusReadWrite.ReadRegister, ListOfOnlineElements, AddToDeviceSide, m_AutoResetEvent);
                    }
                    catch (Exception ex)
                    {
                        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. GetValuesFromDeviceAndAddToVD", ex.Message);

                    }
                }
                return this;
            }
            finally
            { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }

        }

        #region Green Line Methods
        /// <summary>
        /// The set of descriptions that UpdateOnlineValue reads repeatedly. LiveElements fills it.
        /// </summary>
        public DeviceValueDescription[] OnlineDataList
        {
            get
            {
                return m_OnlineDataList;
            }
            set
            {
                m_OnlineDataList = value;
            }
        }

        /// <summary>
        /// Keeps the online value descriptions whose id appears in listOfLiveElements, in the order
        /// of m_OnlineValues, not the caller's order. For example, ids {C, A} against descriptions
        /// A, B, C give [A, C]. Ids with no description are silently ignored. An empty list gives
        /// an empty array. A null list throws inside the try, which logs the error and sets
        /// OnlineDataList to null.
        /// </summary>
        public void LiveElements(DeviceValueId[] listOfLiveElements)
        {
            try
            {
                List<DeviceValueDescription> MyList = new List<DeviceValueDescription>();
                if (listOfLiveElements.Count() > 0)
                {
                    foreach (DeviceValueDescription _ListWithValues in m_OnlineValues.DeviceValueDescriptions)
                    {
                        if (listOfLiveElements.Contains(_ListWithValues.Id))
                        {
                            MyList.Add(_ListWithValues);
                        }
                    }
                }
                OnlineDataList = MyList.ToArray();
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. LiveElements", exp.Message);
                OnlineDataList = null;
            }
        }

        /// <summary>
        /// Queues a read of OnlineDataList only when IsOnlineValueDone is true and the list is
        /// non-empty. Otherwise the call does nothing.
        /// </summary>
        public void UpdateOnlineValue()
        {
            try
            {
                //read OnlineValues from device
                if (IsOnlineValueDone)
                {
                    if (OnlineDataList != null)
                    {
                        if (OnlineDataList.Count() > 0)
                        {
                            UpdateValuesFromDevice(OnlineDataList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. UpdateOnlineValue", ex.Message);

            }
        }

        /// <summary>
        /// A non-empty ElementsOnceList takes priority. Otherwise the call falls back to
        /// UpdateOnlineValue, which checks IsOnlineValueDone again.
        /// </summary>
        public void UpdateElementsOnce()
        {
            try
            {
                if (IsOnlineValueDone)
                {
                    if (ElementsOnceList != null && ElementsOnceList.Count() > 0)
                    {
                        UpdateValuesFromDevice(ElementsOnceList);
                    }
                    else
                    {
                        UpdateOnlineValue();
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. UpdateElementsOnce", ex.Message);

            }
        }

        /// <summary>
        /// Reads ElementsForOnlineSetupList through UpdateValuesFromDeviceOnce. That path checks
        /// the connection and sends results to CommunicationTaskItemResultAvailable instead of the
        /// online-value callback.
        /// </summary>
        public void UpdateElementsForSetup()
        {

            try
            {
                if (IsOnlineValueDone)
                {
                    if (ElementsForOnlineSetupList != null)
                    {
                        if (ElementsForOnlineSetupList.Count() > 0)
                        {
                            UpdateValuesFromDeviceOnce(ElementsForOnlineSetupList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. UpdateElementsForSetup", ex.Message);

            }
        }



        /// <summary>
        /// Clears IsOnlineValueDone before anything else. Nothing in this method sets it back to
        /// true, so the public update methods stay idle until it is set again elsewhere. The
        /// connection state is not checked here: if scheduling throws, for example because no
        /// manager exists, the error is logged and this is still returned. Results go to
        /// OnlineValueTaskItemResultAvailable.
        /// </summary>
        private ITaskProgressManager UpdateValuesFromDevice(DeviceValueDescription[] ListOfOnlineElements)
        {
            IsOnlineValueDone = false;

            // A pending TryDisconnect request skips this read. The request is consumed (reset to
            // false) and null is returned instead of a progress handle.
            if ((ListOfOnlineElements != null) && (TryDisconnect == false))
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                    try
                    {
                        m_AutoResetEvent = new AutoResetEvent(false);
                        m_CommunicationManager.ScheduleReadTask(CommunicationGralSettings.DeviceID, ModbusReadWrite.ReadRegister, ListOfOnlineElements, OnlineValueTaskItemResultAvailable, m_AutoResetEvent);
                    }
                    catch (Exception ex)
                    {
                        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. UpdateValuesFromDevice", ex.Message);

                    }
                    return this;
                }
                finally
                { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }
            }
            else
            {
                IsOnlineValueDone = false;
                TryDisconnect = false;
                return null;
            }

        }

        /// <summary>
        /// Connected path only. Results go to CommunicationTaskItemResultAvailableSilent.
        /// Scheduling errors are logged, and this object is returned whether or not a read was
        /// queued.
        /// </summary>
        public ITaskProgressManager GetSingleValue(DeviceValueDescription[] myDeviceValue)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                if (((INetworkConnectable)this).IsConnectedToNetwork)
                {
                    try
                    {
                        m_AutoResetEvent = new AutoResetEvent(false);
                        m_CommunicationManager.ScheduleReadTask(CommunicationGralSettings.DeviceID, ModbusReadWrite.ReadRegister, myDeviceValue, CommunicationTaskItemResultAvailableSilent, m_AutoResetEvent);
                    }
                    catch (Exception ex)
                    {
                        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. GetSingleValue", ex.Message);

                    }
                }
                return this;
            }
            finally
            { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }


        }

        /// <summary>
        /// Used by UpdateElementsForSetup. It differs from UpdateValuesFromDevice by checking the
        /// connection instead of TryDisconnect, by leaving IsOnlineValueDone untouched and by using
        /// the general result callback.
        /// </summary>
        private ITaskProgressManager UpdateValuesFromDeviceOnce(DeviceValueDescription[] ListOfOnlineElements)
        {

            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(m_VMLockObj, ref lockTaken);
                if (((INetworkConnectable)this).IsConnectedToNetwork)
                {
                    try
                    {
                        m_AutoResetEvent = new AutoResetEvent(false);
                        m_CommunicationManager.ScheduleReadTask(CommunicationGralSettings.DeviceID, ModbusReadWrite.ReadRegister, ListOfOnlineElements, CommunicationTaskItemResultAvailable, m_AutoResetEvent);
                    }
                    catch (Exception ex)
                    {
                        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. UpdateValuesFromDeviceOnce", ex.Message);

                    }
                }

                return this;
            }
            finally
            { if (lockTaken) System.Threading.Monitor.Exit(m_VMLockObj); }

        }
        #endregion

        #region Green Line Methods2
        /// <summary>
        /// The descriptions read by UpdateElementsOnce in preference to OnlineDataList.
        /// ElementsOnce fills it.
        /// </summary>
        public DeviceValueDescription[] ElementsOnceList
        {
            get
            {
                return m_ElementsOnceList;
            }
            set
            {
                m_ElementsOnceList = value;
            }
        }

        /// <summary>
        /// Selects from the device description values, not from the online values used by
        /// LiveElements, in description order. A null input is logged and leaves ElementsOnceList
        /// null, which makes UpdateElementsOnce fall back to the online list.
        /// </summary>
        public void ElementsOnce(DeviceValueId[] listOfElementsOnce)
        {
            try
            {
                List<DeviceValueDescription> MyList = new List<DeviceValueDescription>();
                if (listOfElementsOnce.Count() > 0)
                {
                    foreach (DeviceValueDescription _ListWithValues in m_DeviceDescription.DeviceValueDescriptions)
                    {
                        if (listOfElementsOnce.Contains(_ListWithValues.Id))
                        {
                            MyList.Add(_ListWithValues);
                        }
                    }
                }
                ElementsOnceList = MyList.ToArray();
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. ElementsOnceList", exp.Message);

                ElementsOnceList = null;
            }
        }

        /// <summary>
        /// The descriptions read by UpdateElementsForSetup. ElementsForOnlineSetup fills it.
        /// </summary>
        public DeviceValueDescription[] ElementsForOnlineSetupList
        {
            get
            {
                return m_ElementsForOnlineSetupList;
            }
            set
            {
                m_ElementsForOnlineSetupList = value;
            }
        }

        /// <summary>
        /// Selects device description values by id, like ElementsOnce, but there is no try/catch
        /// and no empty-list shortcut. A null listOfElementsOnce throws to the caller and leaves
        /// the previous list in place.
        /// </summary>
        public void ElementsForOnlineSetup(DeviceValueId[] listOfElementsOnce)
        {
            List<DeviceValueDescription> MyList = new List<DeviceValueDescription>();

            foreach (DeviceValueDescription _ListWithValues in m_DeviceDescription.DeviceValueDescriptions)
            {
                if (listOfElementsOnce.Contains(_ListWithValues.Id))
                {
                    MyList.Add(_ListWithValues);
                }
            }
            ElementsForOnlineSetupList = MyList.ToArray();
        }
        #endregion
        #endregion
    }
}
