/*
 * Pushes values held in the virtual device's memory to a connected device and turns the results of
 * those writes back into progress reports. ValueRemoveSettimgs takes a snapshot of four cells from
 * m_VirtualMemory. RemoveCompareDevicesSetting reads that snapshot together with the firmware
 * number, revision and device type to build a list of value ids to leave out. The sync methods
 * choose which cells to write, optionally send the state-machine write-protection value and wait
 * on IsOnlineValueDone, then schedule one write task through m_CommunicationManager with a fresh
 * m_AutoResetEvent and CommunicationTaskItemResultAvailable as the callback.
 * OnlineValueTaskItemResultAvailable is what sets IsOnlineValueDone, the flag those wait loops
 * poll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.Devices
{
    public partial class VirtualDevice : Dorderex.InstrumentLink.DeviceCommunication.INetworkConnectable, IDeviceValueSupplier, Dorderex.InstrumentLink.Common.Tasks.ITaskProgressManager
    {
        /// <summary>
        /// Returns a dictionary that has all four keys whenever no exception occurs, with null for
        /// any cell missing from m_VirtualMemory. If an exception occurs, it is logged and the
        /// method returns null. RemoveCompareDevicesSetting indexes these four keys directly, so it
        /// expects this exact shape.
        /// </summary>
        public System.Collections.Generic.Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> ValueRemoveSettimgs()
        {
            try
            {
                object sroValue = null;
                object customizedRegisterList = null;
                object smartRunVfdInUse = null;
                object frequencyConverterType = null;

                // The ContainsKey checks keep an absent cell from throwing KeyNotFoundException,
                // so an absent cell becomes null instead.
                if (m_VirtualMemory.ContainsKey(DeviceValueId.SRO))
                {
                    sroValue = m_VirtualMemory[DeviceValueId.SRO].GetCurrentValue();
                }
                if (m_VirtualMemory.ContainsKey(DeviceValueId.CustomizedRegisterlisteYesNo))
                {
                    customizedRegisterList = m_VirtualMemory[DeviceValueId.CustomizedRegisterlisteYesNo].GetCurrentValue();
                }
                if (m_VirtualMemory.ContainsKey(DeviceValueId.SmartRunVFDInUse))
                {
                    smartRunVfdInUse = m_VirtualMemory[DeviceValueId.SmartRunVFDInUse].GetCurrentValue();
                }
                if (m_VirtualMemory.ContainsKey(DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType))
                {
                    frequencyConverterType = m_VirtualMemory[DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType].GetCurrentValue();
                }

                return new Dictionary<DeviceValueId, object>
                {
                    { DeviceValueId.SRO, sroValue },
                    { DeviceValueId.CustomizedRegisterlisteYesNo, customizedRegisterList },
                    { DeviceValueId.SmartRunVFDInUse, smartRunVfdInUse },
                    { DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType, frequencyConverterType }
                };
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. ValueRemoveSettimgs()", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds the list of ids to exclude. The list always begins with _Empty, and later groups
        /// are appended with AddRange, so the same id can appear more than once. Any exception (a
        /// missing key, a non-numeric value, or a null converter type) is logged, and the method
        /// then returns a list holding only _Empty.
        /// </summary>
        public System.Collections.Generic.List<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId> RemoveCompareDevicesSetting(System.Collections.Generic.Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> valueSettings, uint fw, ushort fwRev, DeviceType devType)
        {
            try
            {
                List<DeviceValueId> excluded = new List<DeviceValueId>();
                excluded.Add(DeviceValueId._Empty);

                object sroValue = valueSettings[DeviceValueId.SRO];
                object customizedRegisterList = valueSettings[DeviceValueId.CustomizedRegisterlisteYesNo];

                // Because && binds tighter than ||, this reads as (fw 844011 with revision 6 or
                // higher) or any fw above 844011 or an nConnect device. For example, fw 844011
                // with revision 5 on a Connect device is false, while fw 844012 with any revision
                // is true.
                if (fw == 844011u && fwRev >= 6 || fw > 844011u || devType == DeviceType.nConnect)
                {
                    // The value is parsed from its string form, so a non-numeric value throws
                    // FormatException into the catch below. A value of 7 excludes only the
                    // nConnect SCADA group.
                    if (sroValue != null && int.Parse(sroValue.ToString()) == 7)
                    {
                        excluded.AddRange(DVDGroup.ToDeviceValueIdGroup(ConnectDescription.GetDataSCADAnConnect_ME()));
                    }
                    else
                    {
                        excluded.AddRange(DVDGroup.ToDeviceValueIdGroup(ConnectDescription.GetDataSCADA_AqV2_ME()));
                        // A null customized-register value leaves only the AqV2 group excluded. A
                        // value of 0 also adds the nConnect group.
                        if (customizedRegisterList != null && int.Parse(customizedRegisterList.ToString()) == 0)
                        {
                            excluded.AddRange(DVDGroup.ToDeviceValueIdGroup(ConnectDescription.GetDataSCADAnConnect_ME()));
                        }
                    }
                }

                // This is a separate check, not an else branch. Because 844008 is below 844011,
                // the block above runs for it only when devType is nConnect. A null SRO value adds
                // nothing here.
                if (fw == 844008u)
                {
                    if (sroValue != null && int.Parse(sroValue.ToString()) != 7)
                    {
                        excluded.AddRange(DVDGroup.ToDeviceValueIdGroup(ConnectDescription.GetDataSCADA_AqV1_ME()));
                    }
                }

                // The firmware range is 844011 revision 6 and above up to, but not including,
                // 844200, or any Connect device. For example, fw 844100 qualifies, while fw 844200
                // qualifies only when devType is Connect.
                if (fw == 844011u && fwRev >= 6 || fw > 844011u && fw < 844200u || devType == DeviceType.Connect)
                {
                    // These two keys are read only inside this branch, so a dictionary without
                    // them fails only when this branch runs.
                    object smartRunVfdInUse = valueSettings[DeviceValueId.SmartRunVFDInUse];
                    object frequencyConverterType = valueSettings[DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType];
                    ushort converterMarker = 6;

                    // When the value is null, nothing is added. When it is not 6, the SmartRun
                    // group is always excluded, and the SmartRunVFDInUse id itself is excluded
                    // only if the converter type is also not 6. When it is 6, the EnergyPC group
                    // is excluded instead. For example, in use 0 with converter 6 excludes only
                    // the SmartRun group. A null converter type at this point throws
                    // NullReferenceException and ends in the catch.
                    if (smartRunVfdInUse != null)
                    {
                        if (ushort.Parse(smartRunVfdInUse.ToString()) != converterMarker)
                        {
                            if (ushort.Parse(frequencyConverterType.ToString()) != converterMarker)
                            {
                                excluded.Add(DeviceValueId.SmartRunVFDInUse);
                            }
                            excluded.AddRange(DVDGroup.ToDeviceValueIdGroup(ConnectDescription.GetDataSmartRun_ME()));
                        }
                        else
                        {
                            excluded.AddRange(DVDGroup.ToDeviceValueIdGroup(ConnectDescription.GetDataEnergyPC_ME()));
                        }
                    }
                }

                return excluded;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. RemoveCompareDevicesSetting() ()", ex.Message);
                return new List<DeviceValueId> { DeviceValueId._Empty };
            }
        }

        /// <summary>
        /// Writes the array the caller supplies as it is, without the cell selection or the
        /// m_VMLockObj lock that the other sync methods use. It returns this, so callers can
        /// subscribe to progress either way; when the device is not connected, no task is
        /// scheduled.
        /// </summary>
        public Dorderex.InstrumentLink.Common.Tasks.ITaskProgressManager SyncOneFileDevice(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.SyncPCToDeviceType sendingSettings, Dorderex.InstrumentLink.DeviceCommunication.DeviceValueDataItem[] deviceValueListToWrite)
        {
            if (((INetworkConnectable)this).IsConnectedToNetwork)
            {
                // A new event is created for each task, and the field keeps only the latest one.
                m_AutoResetEvent = new AutoResetEvent(false);
                m_CommunicationManager.ScheduleWriteTask(CommunicationGralSettings.DeviceID, deviceValueListToWrite, new CommunicationTaskItemResultHandler(CommunicationTaskItemResultAvailable), m_AutoResetEvent);
            }
            return this;
        }

        /// <summary>
        /// While holding m_VMLockObj, chooses the cells to write from sendingSettings, optionally
        /// prepares the state machine, then schedules a single write task.
        /// </summary>
        public Dorderex.InstrumentLink.Common.Tasks.ITaskProgressManager SyncToConnectedDevice(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.SyncPCToDeviceType sendingSettings, bool resetAlarms, bool IsSMSync)
        {
            if (((INetworkConnectable)this).IsConnectedToNetwork)
            {
                lock (m_VMLockObj)
                {
                    bool includesStateMachine = false;
                    DeviceValueDataItem[] itemsToWrite;

                    // Any value other than the two named cases falls to default and writes
                    // configuration cells only.
                    switch (sendingSettings)
                    {
                        case DeviceValueEnums.SyncPCToDeviceType.StatemachineOnly:
                            itemsToWrite = deviceValueCellsToWriteStateMachine(IsSMSync);
                            includesStateMachine = true;
                            break;
                        case DeviceValueEnums.SyncPCToDeviceType.ConfigurationAndStateMachine:
                            // Union removes items that are equal under DeviceValueDataItem's
                            // default equality, so an item present in both sets is written once.
                            itemsToWrite = deviceValueCellsToWriteConfiguration()
                                .Union(deviceValueCellsToWriteStateMachine(IsSMSync))
                                .ToArray();
                            includesStateMachine = true;
                            break;
                        default:
                            itemsToWrite = deviceValueCellsToWriteConfiguration();
                            break;
                    }

                    if (includesStateMachine)
                    {
                        // RestartStateMachine sends this field back to the device as the
                        // write-protection value, so it is cleared to 0 at the start of each
                        // state-machine sync.
                        StateMachineSettings.StateMachineClosingStatus = 0u;
                        // The fixed write-protection value and a live command go out first. The
                        // write task is scheduled only after the wait below ends.
                        SendLiveDVD(DeviceValueId.StateMachineWriteProtection, 45560656u);
                        SendCommandToDeviceLive();

                        DateTime waitStart = DateTime.Now;
                        bool waiting = true;
                        // The default wait is 10 seconds, raised to 30 for the three Modbus
                        // schemes.
                        int timeoutSeconds = 10;
                        switch (CommunicationType)
                        {
                            case CommunicationScheme.ModbusOverModem:
                            case CommunicationScheme.ModbusTcpWifi:
                            case CommunicationScheme.ModbusTcp:
                                timeoutSeconds = 30;
                                break;
                        }

                        // Spins on the calling thread while still holding m_VMLockObj. If
                        // IsOnlineValueDone is already true from an earlier result, the loop body
                        // never runs.
                        while (waiting && !IsOnlineValueDone)
                        {
                            // This compares the Seconds component of the elapsed time. With a
                            // 10-second timeout, the prompt appears once 11 seconds have passed.
                            if ((DateTime.Now - waitStart).Seconds > timeoutSeconds)
                            {
                                // Yes resends the write-protection value and restarts the timer.
                                // No ends the wait, and the write below is still scheduled even
                                // though the device never confirmed.
                                MessageBoxResult answer = MessageBox.Show(
                                    CompanyNameOEM.OEMLanguageString("Global_Popup_StatemachineStartFailedRetry_BodyText"),
                                    CompanyNameOEM.OEMLanguageString("StateMachine"),
                                    MessageBoxButton.YesNo);
                                if (answer == MessageBoxResult.Yes)
                                {
                                    SendLiveDVD(DeviceValueId.StateMachineWriteProtection, 45560656u);
                                    SendCommandToDeviceLive();
                                    waitStart = DateTime.Now;
                                }
                                else
                                {
                                    waiting = false;
                                }
                            }
                        }
                    }

                    // Replaces the event held in m_AutoResetEvent and schedules the chosen items
                    // for this device id. Results arrive in CommunicationTaskItemResultAvailable.
                    m_AutoResetEvent = new AutoResetEvent(false);
                    m_CommunicationManager.ScheduleWriteTask(CommunicationGralSettings.DeviceID, itemsToWrite, new CommunicationTaskItemResultHandler(CommunicationTaskItemResultAvailable), m_AutoResetEvent);
                }
            }
            return this;
        }

        /// <summary>
        /// Follows the same state-machine steps as SyncToConnectedDevice, but takes its cells from
        /// deviceValueCellsToWriteOneStateMachine and writes no configuration cells.
        /// </summary>
        public Dorderex.InstrumentLink.Common.Tasks.ITaskProgressManager SyncStatemachineToConnectedDevice(bool IsSMSync)
        {
            if (((INetworkConnectable)this).IsConnectedToNetwork)
            {
                lock (m_VMLockObj)
                {
                    DeviceValueDataItem[] itemsToWrite = deviceValueCellsToWriteOneStateMachine(IsSMSync);
                    StateMachineSettings.StateMachineClosingStatus = 0u;
                    SendLiveDVD(DeviceValueId.StateMachineWriteProtection, 45560656u);
                    SendCommandToDeviceLive();

                    DateTime waitStart = DateTime.Now;
                    bool waiting = true;
                    int timeoutSeconds = 10;
                    switch (CommunicationType)
                    {
                        case CommunicationScheme.ModbusOverModem:
                        case CommunicationScheme.ModbusTcpWifi:
                        case CommunicationScheme.ModbusTcp:
                            timeoutSeconds = 30;
                            break;
                    }

                    while (waiting && !IsOnlineValueDone)
                    {
                        if ((DateTime.Now - waitStart).Seconds > timeoutSeconds)
                        {
                            MessageBoxResult answer = MessageBox.Show(
                                CompanyNameOEM.OEMLanguageString("Global_Popup_StatemachineStartFailedRetry_BodyText"),
                                CompanyNameOEM.OEMLanguageString("StateMachine"),
                                MessageBoxButton.YesNo);
                            if (answer == MessageBoxResult.Yes)
                            {
                                SendLiveDVD(DeviceValueId.StateMachineWriteProtection, 45560656u);
                                SendCommandToDeviceLive();
                                waitStart = DateTime.Now;
                            }
                            else
                            {
                                waiting = false;
                            }
                        }
                    }

                    m_AutoResetEvent = new AutoResetEvent(false);
                    m_CommunicationManager.ScheduleWriteTask(CommunicationGralSettings.DeviceID, itemsToWrite, new CommunicationTaskItemResultHandler(CommunicationTaskItemResultAvailable), m_AutoResetEvent);
                }
            }
            return this;
        }

        /// <summary>
        /// Sends StateMachineClosingStatus as the write-protection value, and does so only when
        /// uploadStateMachine is true and the device is connected. If nothing has changed the field
        /// since a sync, the value sent is 0.
        /// </summary>
        public void RestartStateMachine(bool uploadStateMachine)
        {
            if (uploadStateMachine && ((INetworkConnectable)this).IsConnectedToNetwork)
            {
                lock (m_VMLockObj)
                {
                    SendLiveDVD(DeviceValueId.StateMachineWriteProtection, StateMachineSettings.StateMachineClosingStatus);
                    SendCommandToDeviceLive();
                }
            }
        }

        /// <summary>
        /// Set to true by OnlineValueTaskItemResultAvailable and read by the state-machine wait
        /// loops and by startAll. Any reset to false has to go through the public setter.
        /// </summary>
        public bool IsOnlineValueDone
        {
            get { return m_IsOnlineValueDone; }
            set { m_IsOnlineValueDone = value; }
        }

        /// <summary>
        /// While true, the next successful or canceled online result sends the live command instead
        /// of calling UpdateOnlineValue, and then clears this flag.
        /// </summary>
        public bool WriteLiveValueToDevice
        {
            get { return m_WriteLiveValueToDevice; }
            set { m_WriteLiveValueToDevice = value; }
        }

        /// <summary>
        /// Sets IsOnlineValueDone before anything else, even when not running in online mode or
        /// when the result failed. In online mode, each returned item is converted with its
        /// ValueVirtualizer and stored on the device side of its cell. Exceptions are logged and
        /// not rethrown.
        /// </summary>
        private void OnlineValueTaskItemResultAvailable(Dorderex.InstrumentLink.DeviceCommunication.CommunicationResult result)
        {
            try
            {
                IsOnlineValueDone = true;
                if (RunningInOnlineMode)
                {
                    foreach (DeviceValueDataItem item in result.Data)
                    {
                        WriteValueDeviceSide(item.Description.Id, item.Description.ValueVirtualizer.ToVirtualRepresentation(item.Value));
                    }

                    // Every other result type skips both the one-time element update and the
                    // follow-up live command or online update.
                    if (result.Type == CommunicationResultType.TaskSuccess || result.Type == CommunicationResultType.Canceled)
                    {
                        // The one-time element update runs on the first successful or canceled
                        // result only, because the flag is cleared before UpdateElementsOnce is
                        // called.
                        if (RunFirstTimeOnlineValues)
                        {
                            RunFirstTimeOnlineValues = false;
                            UpdateElementsOnce();
                        }

                        if (WriteLiveValueToDevice)
                        {
                            SendCommandToDeviceLive();
                            WriteLiveValueToDevice = false;
                        }
                        else
                        {
                            UpdateOnlineValue();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. OnlineValueTaskItemResultAvailable", ex.Message);
            }
        }

        /// <summary>
        /// Runs the one-time element update only after online values have arrived. It clears
        /// RunFirstTimeOnlineValues, so OnlineValueTaskItemResultAvailable will not repeat that
        /// update.
        /// </summary>
        public void startAll()
        {
            if (IsOnlineValueDone)
            {
                RunFirstTimeOnlineValues = false;
                UpdateElementsOnce();
            }
        }

        /// <summary>
        /// Passes the raw result on to notifyMainWindow with a null second argument, without
        /// touching virtual memory or progress.
        /// </summary>
        private void CommunicationTaskItemResultAvailableSilent(Dorderex.InstrumentLink.DeviceCommunication.CommunicationResult result)
        {
            // Throws NullReferenceException if notifyMainWindow has no handler.
            notifyMainWindow.Invoke(result, null);
        }

        /// <summary>
        /// Copies read results into the device side of the cells, in the same way the progress
        /// callback does, but reports no progress. Results from write tasks are ignored.
        /// </summary>
        public void AddToDeviceSide(Dorderex.InstrumentLink.DeviceCommunication.CommunicationResult result)
        {
            if (result.Direction == CommunicationTaskItemDirection.Read)
            {
                foreach (DeviceValueDataItem item in result.Data)
                {
                    WriteValueDeviceSide(item.Description.Id, item.Description.ValueVirtualizer.ToVirtualRepresentation(item.Value));
                }
            }
        }

        /// <summary>
        /// Callback for every write task scheduled here. Read data is stored first, and then the
        /// result is reported as progress.
        /// </summary>
        private void CommunicationTaskItemResultAvailable(Dorderex.InstrumentLink.DeviceCommunication.CommunicationResult result)
        {
            if (result.Direction == CommunicationTaskItemDirection.Read)
            {
                foreach (DeviceValueDataItem item in result.Data)
                {
                    WriteValueDeviceSide(item.Description.Id, item.Description.ValueVirtualizer.ToVirtualRepresentation(item.Value));
                }
            }

            // The handler is copied to a local variable, so an unsubscribe between the null check
            // and Invoke cannot produce a null call.
            EventHandler<ProgressInfoAvailableEventArgs> progressHandler = m_ProgressInfoAvailable;
            if (progressHandler != null)
            {
                // The step counts come straight from the result: TaskSize as the total and
                // TaskItemsSuccessfull as the number completed.
                ProgressInfo progress = new ProgressInfo();
                progress.TaskTotalStepCount = result.TaskSize;
                progress.TaskStepsExecutedSuccessfullyCount = result.TaskItemsSuccessfull;

                switch (result.Type)
                {
                    case CommunicationResultType.TaskFailure:
                    case CommunicationResultType.ConnectionLost:
                        progress.StepResult = ProgressInfoStepResult.TaskFailed;
                        // The manager is cast to INetworkConnectable. When it is present, it
                        // handles the disconnect; when it is absent, the ConnectedStateChanged handler is raised
                        // directly. ConnectedStateChanged.Invoke throws if no handler is attached.
                        INetworkConnectable connection = m_CommunicationManager;
                        if (connection != null)
                        {
                            connection.DisconnectFromNetwork();
                        }
                        else
                        {
                            ConnectedStateChanged.Invoke(this, EventArgs.Empty);
                        }
                        break;
                    case CommunicationResultType.TaskItemFailure:
                        progress.StepResult = ProgressInfoStepResult.TaskStepFailed;
                        break;
                    case CommunicationResultType.TaskItemSuccess:
                        progress.StepResult = ProgressInfoStepResult.TaskStepSuccessful;
                        break;
                    // The whole task succeeded, so every cell is marked as synced. This happens
                    // only when a progress handler is attached, because it sits inside the null
                    // check above.
                    case CommunicationResultType.TaskSuccess:
                        progress.StepResult = ProgressInfoStepResult.TaskSuccessful;
                        ClearAllData();
                        break;
                    case CommunicationResultType.Canceled:
                        progress.StepResult = ProgressInfoStepResult.TaskCanceled;
                        break;
                    default:
                        // A result type not listed here throws out of the callback before any
                        // progress is reported.
                        throw new NotImplementedException("missing case: " + result.Type);
                }

                progressHandler.Invoke(this, new ProgressInfoAvailableEventArgs { ProgressInfo = progress });
            }
        }

        /// <summary>
        /// Marks every cell in m_VirtualMemory as synced to the device. Cells in
        /// m_VirtualMemoryFunction are not touched.
        /// </summary>
        private void ClearAllData()
        {
            foreach (KeyValuePair<DeviceValueId, DeviceValueCell> entry in m_VirtualMemory)
            {
                entry.Value.MarkSuccessfullySyncedToDevice();
            }
        }

        /// <summary>
        /// Resets each cell in m_VirtualMemory. Any exception is swallowed without logging, so
        /// cells after the one that failed stay as they were.
        /// </summary>
        public void ResetVirtualDevice()
        {
            try
            {
                if (m_VirtualMemory != null)
                {
                    foreach (DeviceValueId id in m_VirtualMemory.Keys)
                    {
                        m_VirtualMemory[id].Reset();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does the same as ResetVirtualDevice for m_VirtualMemoryFunction, with the same silent
        /// catch that leaves later cells unreset after a failure.
        /// </summary>
        public void ResetFunctionVirtualDevice()
        {
            try
            {
                if (m_VirtualMemoryFunction != null)
                {
                    foreach (DeviceValueId id in m_VirtualMemoryFunction.Keys)
                    {
                        m_VirtualMemoryFunction[id].Reset();
                    }
                }
            }
            catch
            {
            }
        }
    }
}
