/*
 * Builds register descriptions with a DefaultValueVirtualizer and hands them to
 * m_CommunicationManager as Modbus read or write tasks for the device in
 * CommunicationGralSettings.DeviceID. Before each task is scheduled, the shared m_AutoResetEvent
 * is replaced with a new one. Results come back asynchronously to the handlers further down. Those
 * handlers parse values into ConfigVersion and productID, gather partial reads into
 * FunctionTemporaryData, and raise events such as ReadScanning, ReadOneFunction, ProductFirmware,
 * CheckConnFirmware, ProductBaudrate and progress updates. The counters, USBactionConnID and the
 * ID/Rev flags are fields, so they must be set before a task is scheduled, and they persist
 * between callbacks.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Management;
using System.Windows.Threading;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.Devices.ValueVirtualizers;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common;


namespace Dorderex.InstrumentLink.Devices
{
    public partial class VirtualDevice : INetworkConnectable, IDeviceValueSupplier, ITaskProgressManager
    {
        #region Methods


        #region UIRelated

        /// <summary>
        /// Create a description for read commands to the connected device.
        /// </summary>
        private DeviceValueDescription RegisterDeviceValueDescriptionl(int ModuleStrReg, DeviceValueId id, DeviceValueDataType dt)
        {
            // Only builds and returns the description; nothing is scheduled here, so the caller
            // must pass it on to a read or write task. The shared m_AutoResetEvent is still
            // replaced with a new, unsignaled event.
            DeviceValueDescription[] tasks = new DeviceValueDescription[1];
            var virtualizer = new DefaultValueVirtualizer();
            var des = new DeviceValueDescription();
            m_AutoResetEvent = new AutoResetEvent(false);

            des.Id = id;
            des.StartRegister = ModuleStrReg;
            des.DataType = dt;
            // The id and data type come from the caller, but the access direction is always
            // ReadWrite.
            des.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite;
            des.ValueVirtualizer = virtualizer;

            return des;

        }

        /// <summary>
        /// Create a description for write commands to the connected device.
        /// </summary>
        public void WriteOneRegister(int ModuleStrReg, object scanValue, DeviceValueDataType dt)
        {
           
            // scanValue is stored in the item exactly as given, with no conversion to dt. The
            // LiveCommando id means the register is addressed only by ModuleStrReg and the data
            // type.
            List<DeviceValueDataItem> liveModeData = new List<DeviceValueDataItem>();
            var virtualizer = new DefaultValueVirtualizer();
            var des = new DeviceValueDescription();
            m_AutoResetEvent = new AutoResetEvent(false);

            des.Id = DeviceValueId.LiveCommando;
            des.StartRegister = ModuleStrReg;
            des.DataType = dt;
            des.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite;
            des.ValueVirtualizer = virtualizer;

            var item1 = new DeviceValueDataItem();
            item1.Description = des;
            item1.Value = scanValue;
            liveModeData.Add(item1);

            var tasksAr = liveModeData.ToArray<DeviceValueDataItem>();

            // The result goes to nullSolution, so the caller is never told whether this write
            // succeeded or failed. The method returns as soon as the task is scheduled.
            m_CommunicationManager.ScheduleWriteTask(CommunicationGralSettings.DeviceID, tasksAr, nullSolution, m_AutoResetEvent);
        }

        /// <summary>
        /// Create a description for Read commands to a selected value.
        /// </summary>
        public void ReadOneRegister(int ModuleStrReg, DeviceValueDataType dt, SyncOneFunctionType fType)
        {
            // Resets the shared one-function state to one expected item, a one-slot buffer and
            // zero processed. GetReadScanningResult uses these values to place incoming data and
            // to decide when the read is complete. A second call before the first result arrives
            // overwrites this state.
            CurrentFunctionType = fType;
            AmountOneFunction = 1;
            FunctionTemporaryData = new DeviceValueDataItem[AmountOneFunction];
            AmountProccessedOneFunction = 0;

            DeviceValueDescription[] tasks = new DeviceValueDescription[1];
            var virtualizer = new DefaultValueVirtualizer();
            var des = new DeviceValueDescription();
            m_AutoResetEvent = new AutoResetEvent(false);

            des.Id = DeviceValueId.LiveCommando;
            des.StartRegister = ModuleStrReg;
            des.DataType = dt;
            des.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite;
            des.ValueVirtualizer = virtualizer;
            tasks[0] = des;

            // The result arrives through GetReadScanningResult, which raises ReadScanning with the collected
            // data or with null on failure.
            m_CommunicationManager.ScheduleReadTask(CommunicationGralSettings.DeviceID, ModbusReadWrite.ReadRegister, tasks.ToArray(), GetReadScanningResult, m_AutoResetEvent);
        }

        /// <summary>
        /// Describes a query of the connected device's firmware ID.
        /// </summary>
        public void GetConnectedFirmware(USBcheckActions _mainAction)
        {
            Thread.Sleep(300); //Delayedtime between disconnect and data-grtrieval. Not necessary, but safier
            // Kept so GetUSBFirmwareFromResult can pass the action back in USBFirmwareArgs, after
            // which that handler resets it to None.
            USBactionConnID = _mainAction; //Save Actionnumber 
            DeviceValueDescription[] tasks;
            List<DeviceValueDescription> planstruct = new List<DeviceValueDescription>();
            var virtualizer = new DefaultValueVirtualizer();
            var firmwareDeviceType = new DeviceValueDescription();
            var firmwareNumber = new DeviceValueDescription();
            var firmwareRevision = new DeviceValueDescription();
            m_AutoResetEvent = new AutoResetEvent(false);

            
                // Three read-only registers are read: the device type as UInt16 at 0, the firmware
                // number as UInt32 at 2 and the revision as UInt16 at 40. The handler matches
                // results by Id, not by their position.
                firmwareDeviceType.Id = DeviceValueId.FirmwareDeviceType;
                firmwareDeviceType.StartRegister = 0;
                firmwareDeviceType.DataType = DeviceValueDataType.UInt16;
                firmwareDeviceType.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadOnly;
                firmwareDeviceType.ValueVirtualizer = virtualizer;

                firmwareNumber.Id = DeviceValueId.FirmwareDetailsNumber;
                firmwareNumber.StartRegister = 2;
                firmwareNumber.DataType = DeviceValueDataType.UInt32;
                firmwareNumber.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadOnly;
                firmwareNumber.ValueVirtualizer = virtualizer;

                firmwareRevision.Id = DeviceValueId.FirmwareDetailsRevision;
                firmwareRevision.StartRegister = 40;
                firmwareRevision.DataType = DeviceValueDataType.UInt16;
                firmwareRevision.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadOnly;
                firmwareRevision.ValueVirtualizer = virtualizer;

                planstruct.Add(firmwareDeviceType);
                planstruct.Add(firmwareNumber);
                planstruct.Add(firmwareRevision);

                tasks = planstruct.ToArray();


                // GetUSBFirmwareFromResult compares these values with the ones
                // GetFirmwareFromResult stored in ConfigVersion earlier. If no earlier read stored
                // them, the comparison runs against whatever ConfigVersion currently holds.
                m_CommunicationManager.ScheduleReadTask(CommunicationGralSettings.DeviceID, ModbusReadWrite.ReadRegister, tasks, GetUSBFirmwareFromResult, m_AutoResetEvent);
            
        }

        /// <summary>
        /// Describes the restarting of the connected device.
        /// </summary>
        public void RestartDevice()
        {
            var liveModeData = new List<DeviceValueDataItem>();
            var virtualizer = new DefaultValueVirtualizer();
            var des = new DeviceValueDescription();

            m_AutoResetEvent = new AutoResetEvent(false);

            // The restart is requested by writing the value 1, cast to ushort to match the UInt16
            // data type, into register 10350. The outcome is discarded by nullSolution.
            des.Id = DeviceValueId.LiveCommando;
            des.StartRegister = 10350;
            des.DataType = DeviceValueDataType.UInt16;
            des.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite;
            des.ValueVirtualizer = virtualizer;

            var item1 = new DeviceValueDataItem();
            item1.Description = des;
            item1.Value = (ushort)1;
            liveModeData.Add(item1);

            var tasksAr = liveModeData.ToArray<DeviceValueDataItem>();

            m_CommunicationManager.ScheduleWriteTask(CommunicationGralSettings.DeviceID, tasksAr, nullSolution, m_AutoResetEvent);

        }

        /// <summary>
        /// Describe the setting of the current time.
        /// </summary>
        public void SetDeviceTime(DateTime newDate, SetDateAndTime dateOrigin)
        {
            var liveModeData = new List<DeviceValueDataItem>();
            var virtualizer = new DefaultValueVirtualizer();
            var des = new DeviceValueDescription();

            m_AutoResetEvent = new AutoResetEvent(false);


            des.Id = DeviceValueId.LiveCommando;
            // The time is written to register 51 as one UInt32 count of seconds.
            des.StartRegister = 51;
            des.DataType = DeviceValueDataType.UInt32;
            des.AllowedAccessDirection = DeviceValueAllowedAccessDirection.ReadWrite;
            des.ValueVirtualizer = virtualizer;

            // The epoch is midnight of 1970-01-01 in local time, not UTC, so the count is taken
            // from the local clock reading.
            var d1970 = new DateTime(1970, 1, 1, 0, 0, 0, 0, DateTimeKind.Local);
            DateTime setT;

            // With PCTime, newDate is ignored and the current local time is used instead.
            if (dateOrigin == SetDateAndTime.PCTime)
            {
                setT = DateTime.Now;
            }
            else
            {
                setT = newDate;
            }
            TimeSpan diff = setT - d1970;
            // Example: 1970-01-02 00:00:00.5 local gives TotalSeconds 86400.5, which
            // Convert.ToUInt32 rounds to the even value 86400. Dates before the epoch, or past the
            // uint range, make Convert throw OverflowException before anything is scheduled.
            uint secfrom1970 = Convert.ToUInt32(diff.TotalSeconds);


            var item1 = new DeviceValueDataItem();
            item1.Description = des;
            item1.Value = secfrom1970;
            liveModeData.Add(item1);


            var tasksAr = liveModeData.ToArray<DeviceValueDataItem>();

            m_CommunicationManager.ScheduleWriteTask(CommunicationGralSettings.DeviceID, tasksAr, nullSolution, m_AutoResetEvent);



        }

        public void SendCommandWithNullSolution(DeviceValueDataItem[] data)
        {
            // The caller supplies complete data items. Only a new wait event is created here, and
            // the results are discarded by nullSolution.
            m_AutoResetEvent = new AutoResetEvent(false);

            m_CommunicationManager.ScheduleWriteTask(CommunicationGralSettings.DeviceID, data, nullSolution, m_AutoResetEvent);
        }

        /// <summary>
        /// Describes the ProgressBar while connecting to the device. This is a private method.
        /// </summary>
        private void LogProgress(ChatterResult result)
        {

            // Progress is reported only when m_ProgressInfoAvailable has subscribers. The disconnect handling below is
            // skipped as well when none are attached.
            if (m_ProgressInfoAvailable != null)
            {
                // The step counts are copied straight from the result, so the progress shown
                // reflects the communication manager's own counting.
                var info = new ProgressInfo();
                info.TaskTotalStepCount = result.TaskSize;
                info.TaskStepsExecutedSuccessfullyCount = result.TaskItemsSuccessfull;
                switch (result.Type)
                {
                    // Task failure and connection loss both tear down the network connection when
                    // the manager supports it. Otherwise ConnectedStateChanged is raised so a listener can handle the
                    // disconnect.
                    case CommunicationResultType.TaskFailure:
                    case CommunicationResultType.ConnectionLost:
                        info.StepResult = ProgressInfoStepResult.TaskFailed;
                        var networkConnectableVariable = m_CommunicationManager as INetworkConnectable;
                        if (networkConnectableVariable != null)
                        {
                            networkConnectableVariable.DisconnectFromNetwork();
                        }
                        else
                        {
                            ConnectedStateChanged(this, EventArgs.Empty);
                        }
                        break;
                    case CommunicationResultType.TaskItemFailure:
                        info.StepResult = ProgressInfoStepResult.TaskStepFailed;
                        break;
                    case CommunicationResultType.TaskItemSuccess:
                        info.StepResult = ProgressInfoStepResult.TaskStepSuccessful;
                        break;
                    case CommunicationResultType.TaskSuccess:
                        info.StepResult = ProgressInfoStepResult.TaskSuccessful;
                        // Only a fully successful task writes a chatter log, built from the
                        // returned data and the current DeviceChipSerial value.
                        ChatterLogHandel.MakeChatterLog(result.Data, GetCurrentValue(DeviceValueId.DeviceChipSerial));
                        break;
                    case CommunicationResultType.Canceled:
                        info.StepResult = ProgressInfoStepResult.TaskCanceled;
                        break;
                    default:
                        // Any result type not listed throws, so no progress event is raised for it
                        // and the exception reaches whatever invoked this callback.
                        throw new NotImplementedException("missing case: " + result.Type);
                }
                m_ProgressInfoAvailable(this, new ProgressInfoAvailableEventArgs { ProgressInfo = info });
            }
        }

        /// <summary>
        /// A dummy handler for write commands. This is a private method.
        /// </summary>
        private void nullSolution(CommunicationResult result)
        {

        }
        /// <summary>
        /// A read handler for read commands. This is a private method.
        /// </summary>
        private void GetReadScanningResult(CommunicationResult result)
        {
            // The counter advances before the type is checked, so a failed result that carries
            // data still counts toward the total.
            if (result.Data != null)
            {
                AmountProccessedOneFunction += result.Data.Count();
            }

            // Failure, item failure, connection loss and cancel all end the read with null data.
            // CurrentFunctionType is left unchanged here.
            if (result.Type == CommunicationResultType.TaskFailure || result.Type == CommunicationResultType.TaskItemFailure || result.Type == CommunicationResultType.ConnectionLost || result.Type == CommunicationResultType.Canceled) //if one item dont answer connection also aborted
            {

                ReadScanning(this, new ReadOneFunctioArgs { FunctionType = CurrentFunctionType, FunctionData = null });
            }
            else
            {
                try
                {
                    int _count = 0;

                    // A null Data on a non-failure result throws here and is handled by the catch
                    // below.
                    if (result.Data.Count() > 0)
                    {
                        // Each batch fills the slots just behind the new total. Example with
                        // AmountOneFunction 3: a first batch of 2 raises the total to 2 and fills
                        // slots 0 and 1; a second batch of 1 raises it to 3 and puts its item in
                        // slot 2.
                        for (int i = (AmountProccessedOneFunction - result.Data.Count()); i < AmountProccessedOneFunction; i++)
                        {
                            FunctionTemporaryData[i] = result.Data[_count];
                            _count += 1;
                        }
                    }

                    // ReadScanning is raised only when the totals match exactly. If more items
                    // arrive than the buffer holds, writing past its end throws and is handled by
                    // the catch below.
                    if (AmountProccessedOneFunction == AmountOneFunction)
                    {
                        ReadScanning(this, new ReadOneFunctioArgs { FunctionType = CurrentFunctionType, FunctionData = FunctionTemporaryData });
                    }

                }
                catch (Exception ex)
                {
                    // On an error, no ReadScanning event is raised; the function type is cleared
                    // and the message is logged instead.
                    CurrentFunctionType = SyncOneFunctionType.None;
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. GetReadScanningResult()", ex.Message);
                }

            }
        }

        /// <summary>
        /// A read handler for read commands. This is a private method.
        /// </summary>
        private void GetOneFunctionResultProgressbar(CommunicationResult result)
        {
            // Uses the same counting as GetReadScanningResult, so AmountOneFunction and
            // FunctionTemporaryData must be set before this task is scheduled.
            if (result.Data != null)
            {
                AmountProccessedOneFunction += result.Data.Count();
            }

            // Data is copied only for item success or task success. When the buffer is full,
            // ReadOneFunction is raised and the function type is cleared, so a later failure
            // result reports None.
            if (result.Type == CommunicationResultType.TaskItemSuccess || result.Type == CommunicationResultType.TaskSuccess)
            {

                try
                {
                    int _count = 0;

                    if (result.Data.Count() > 0)
                    {
                        for (int i = (AmountProccessedOneFunction - result.Data.Count()); i < AmountProccessedOneFunction; i++)
                        {
                            FunctionTemporaryData[i] = result.Data[_count];
                            _count += 1;
                        }
                    }

                    if (AmountProccessedOneFunction == AmountOneFunction)
                    {
                        ReadOneFunction(this, new ReadOneFunctioArgs { FunctionType = CurrentFunctionType, FunctionData = FunctionTemporaryData });
                        CurrentFunctionType = SyncOneFunctionType.None;
                    }

                }
                catch (Exception ex)
                {
                    CurrentFunctionType = SyncOneFunctionType.None;
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. GetOneFunctionResult()", ex.Message);
                }

            }
            // The failure and cancel notifications to ReadOneFunction live inside this block. If
            // there are no progress subscribers, a failed read raises no ReadOneFunction event at
            // all.
            if (m_ProgressInfoAvailable != null)
            {
                var info = new ProgressInfo();
                info.TaskTotalStepCount = result.TaskSize;
                info.TaskStepsExecutedSuccessfullyCount = result.TaskItemsSuccessfull;
                switch (result.Type)
                {
                    // Here a single item failure counts as failure of the whole task, unlike
                    // LogProgress, which reports it as one failed step.
                    case CommunicationResultType.TaskItemFailure:
                    case CommunicationResultType.TaskFailure:
                    case CommunicationResultType.ConnectionLost:
                        info.StepResult = ProgressInfoStepResult.TaskFailed;
                        ReadOneFunction(this, new ReadOneFunctioArgs { FunctionType = CurrentFunctionType, FunctionData = null });
                        CurrentFunctionType = SyncOneFunctionType.None;
                        break;
                    case CommunicationResultType.Canceled:
                        info.StepResult = ProgressInfoStepResult.TaskCanceled;
                        ReadOneFunction(this, new ReadOneFunctioArgs { FunctionType = CurrentFunctionType, FunctionData = null });
                        CurrentFunctionType = SyncOneFunctionType.None;
                        break;
                    case CommunicationResultType.TaskItemSuccess:
                        info.StepResult = ProgressInfoStepResult.TaskStepSuccessful;
                        break;
                    case CommunicationResultType.TaskSuccess:
                        info.StepResult = ProgressInfoStepResult.TaskSuccessful;
                        break;
                    default:
                        // Any other result type throws, after any data has already been copied and
                        // possibly reported.
                        throw new NotImplementedException("missing case: " + result.Type);
                }
                m_ProgressInfoAvailable(this, new ProgressInfoAvailableEventArgs { ProgressInfo = info });
            }
        }


        #endregion UIRelated

        #region IMusicAbstractionDevice methods

        /// <summary>
        /// A read handler for device ID and Revision.
        /// </summary>
        private void GetFirmwareFromResult(CommunicationResult result)
        {
            // Only TaskFailure and TaskItemFailure are treated as failure. Every other type,
            // including ConnectionLost and Canceled, goes on to parse result.Data.
            if (result.Type == CommunicationResultType.TaskFailure || result.Type == CommunicationResultType.TaskItemFailure)
            {
                productID.FirmwareID = 0;
                productID.FirmwareRev = 0;
                productID.IsFirmwareConn = false;

                ProductFirmware(productID, null);
            }
            else
            {
                // Items are matched by Id, not by position. Each value is parsed from its ToString
                // text, so the text must fit the target numeric type or Parse throws.
                foreach (DeviceValueDataItem data in result.Data)
                {
                    // Version Device Type
                    if (data.Description.Id == DeviceValueId.FirmwareDeviceType)
                    {
                        ushort configID = ushort.Parse(data.Value.ToString());
                        // The device type is stored both as the configured type and as the
                        // connected type. GetUSBFirmwareFromResult later checks against
                        // DeviceTypeConnected.
                        ConfigVersion.DeviceTypeConfiguration = (DeviceType)configID;
                        ConfigVersion.DeviceTypeConnected = (DeviceType)configID;
                    }

                    //Version Firmware
                    if (data.Description.Id == DeviceValueId.FirmwareDetailsNumber)
                    {
                        productID.FirmwareID = int.Parse(data.Value.ToString());
                        int temp = productID.FirmwareID;
                        // The firmware number is stored both as the connected value and as the
                        // configured value. GetUSBFirmwareFromResult compares against
                        // ConfigFirmwareConn.
                        ConfigVersion.ConfigFirmwareConn = (uint)temp;
                        ConfigVersion.ConfigFirmware = (uint)temp;
                        // ID and Rev are fields, so they persist between callbacks; the number and
                        // the revision may arrive in separate results.
                        ID = true;
                    }

                    //Version Revision
                    if (data.Description.Id == DeviceValueId.FirmwareDetailsRevision)
                    {
                        productID.FirmwareRev = int.Parse(data.Value.ToString());
                        ushort temp = (ushort)productID.FirmwareRev;
                        ConfigVersion.ConfigFirmwareRevConn = temp;
                        ConfigVersion.ConfigFirmwareRev = temp;
                        Rev = true;
                    }

                    //Firmware Compile time
                    if (data.Description.Id == DeviceValueId.FirmwareDetailsCompileTime)
                    {
                        productID.FirmwareCompileTime = int.Parse(data.Value.ToString());
                        ConfigVersion.ConfigFirmwareCompileTimeConn = productID.FirmwareCompileTime;
                    }
                    //Statemachine
                    if (data.Description.Id == DeviceValueId.StateMachine1Command2)
                    {
                        // Each of the ten state machine Command2 registers goes through the same
                        // check, and any nonzero value marks the device as having a state machine.
                        IsStatemachinePresent(data.Value);
                    }

                    if (data.Description.Id == DeviceValueId.StateMachine2Command2)
                    {
                        IsStatemachinePresent(data.Value);
                    }

                    if (data.Description.Id == DeviceValueId.StateMachine3Command2)
                    {
                        IsStatemachinePresent(data.Value);
                    }

                    if (data.Description.Id == DeviceValueId.StateMachine4Command2)
                    {
                        IsStatemachinePresent(data.Value);
                    }

                    if (data.Description.Id == DeviceValueId.StateMachine5Command2)
                    {
                        IsStatemachinePresent(data.Value);
                    }

                    if (data.Description.Id == DeviceValueId.StateMachine6Command2)
                    {
                        IsStatemachinePresent(data.Value);
                    }

                    if (data.Description.Id == DeviceValueId.StateMachine7Command2)
                    {
                        IsStatemachinePresent(data.Value);
                    }

                    if (data.Description.Id == DeviceValueId.StateMachine8Command2)
                    {
                        IsStatemachinePresent(data.Value);
                    }

                    if (data.Description.Id == DeviceValueId.StateMachine9Command2)
                    {
                        IsStatemachinePresent(data.Value);
                    }

                    if (data.Description.Id == DeviceValueId.StateMachine10Command2)
                    {
                        IsStatemachinePresent(data.Value);
                    }

                    if (data.Description.Id == DeviceValueId.ServiceMode)
                    {
                        ushort deviceValue = ushort.Parse(data.Value.ToString());
                        // The service mode is applied only if the value is a defined
                        // TCPServiceMode member; otherwise OperationMode stays unchanged.
                        bool flag = Enum.IsDefined(typeof(TCPServiceMode), (int)deviceValue);
                        if (flag)
                        {
                            CommunicationIPAddressPort.OperationMode = (TCPServiceMode)deviceValue;         // Service/Developer
                        }
                    }
                    
                }

                // ProductFirmware is raised only once both the number and the revision have been
                // seen. The flags are then cleared, so the next report needs both values read
                // again.
                if (ID && Rev)
                {
                    ID = Rev = false;
                    // A firmware ID of 0 skips GetFirmwareRegisterPlan. Both branches still mark
                    // the firmware as connected and raise the event.
                    if (productID.FirmwareID == 0)
                    {
                        productID.IsFirmwareConn = true;        // connection existing
                        ProductFirmware(productID, null);  // Send Event
                    }
                    else
                    {
                        productID.IsFirmwareConn = true;
                        productID.GetFirmwareRegisterPlan();
                        ProductFirmware(productID, null);  // Send Event
                    }
                }
            }
        }

        /// <summary>
        /// A handler for device USB- ID and Revision.
        /// </summary>
        private void GetUSBFirmwareFromResult(CommunicationResult result)
        {
            // Starts false and is only ever set to true, so a single mismatch on any of the three
            // values is enough to request a disconnect.
            bool NeedtoDisconnect = false;

            // A failed read also requests a disconnect and reports it to subscribers with the
            // pending action, which is then cleared.
            if (result.Type == CommunicationResultType.TaskFailure || result.Type == CommunicationResultType.TaskItemFailure)
            {
                NeedtoDisconnect = true; 
                var failArgs = new USBFirmwareArgs { NeedtoDisconnect = NeedtoDisconnect, mainAction = USBactionConnID };
                USBactionConnID = USBcheckActions.None;
                CheckConnFirmware(this, failArgs);

            }
            else
            {
                foreach (DeviceValueDataItem data in result.Data)
                {
                    // Version Device Type

                    if (data.Description.Id == DeviceValueId.FirmwareDeviceType)
                    {
                        // Compares against the device type stored by GetFirmwareFromResult. A
                        // different type, even a valid one, requests a disconnect.
                        DeviceType temp = (DeviceType)ushort.Parse(data.Value.ToString());

                        if (temp != ConfigVersion.DeviceTypeConnected)
                        {
                            NeedtoDisconnect = true;
                        }

                    }


                    //Version Firmware

                    if (data.Description.Id == DeviceValueId.FirmwareDetailsNumber)
                    {
                        // Compared with ConfigFirmwareConn, the value stored from the last full
                        // firmware read.
                        uint temp = uint.Parse(data.Value.ToString());

                        if (temp != ConfigVersion.ConfigFirmwareConn)
                        {
                            NeedtoDisconnect = true;
                        }

                    }
                    //Version Revision
                    if (data.Description.Id == DeviceValueId.FirmwareDetailsRevision)
                    {
                        // Compared with ConfigFirmwareRevConn, the revision stored from the last
                        // full firmware read.
                        ushort temp = ushort.Parse(data.Value.ToString());

                        if (temp != ConfigVersion.ConfigFirmwareRevConn)
                        {
                            NeedtoDisconnect = true;
                        }

                    }
                }

                //RaiseEvent
                var sendto = new USBFirmwareArgs();
                sendto.NeedtoDisconnect = NeedtoDisconnect;
                // The action is captured before it is cleared so subscribers still receive it. The
                // event is raised even when the data was empty, and in that case it reports no
                // disconnect.
                sendto.mainAction = USBactionConnID;
                USBactionConnID = USBcheckActions.None;


                CheckConnFirmware(this, sendto);

            }
        }


        /// <summary>
        ///  read handler for BaudrateMax, BaudrateMin, and Actual Baudrate.
        /// </summary>
        private void GetBaudrateFromResult(CommunicationResult result)
        {
            // A failed read reports false at once. Connection loss and cancel fall through to
            // parsing instead.
            if (result.Type == CommunicationResultType.TaskFailure || result.Type == CommunicationResultType.TaskItemFailure)
            {

                ProductBaudrate(false, null);
                return;
            }
            else
            {

                // Counts matching items rather than distinct ids, and the count resets on every
                // callback. Example: a result holding only the minimum and maximum reaches 2, so
                // no ProductBaudrate event is raised for it.
                int temp = 0;

                foreach (DeviceValueDataItem data in result.Data)
                {

                    if (data.Description.Id == DeviceValueId.BaudRateMin)
                    {


                        ConfigVersion.BaudRateMinConnected = UInt16.Parse(data.Value.ToString());
                        temp += 1;

                    }
                    if (data.Description.Id == DeviceValueId.BaudRateMax)
                    {

                        ConfigVersion.BaudRateMaxConnected = UInt16.Parse(data.Value.ToString());

                        temp += 1;
                    }


                    if (data.Description.Id == DeviceValueId.BaudRate)
                    {

                        // The current baud rate is stored both as the configured value and as the
                        // connected value.
                        UInt16 baudrate = UInt16.Parse(data.Value.ToString());
                        ConfigVersion.BaudRateConfig = baudrate;
                        ConfigVersion.BaudRateConnected = baudrate;

                        temp += 1;
                    }
                }

                // Success is reported only when exactly three matches arrive in this one result;
                // any other count raises no event.
                if (temp == 3)
                {

                    ProductBaudrate(true, null);
                }
            }
        }

        /// <summary>
        /// Checks if we connected to  a music abstraction device which has a state machine
        /// </summary>
        private void IsStatemachinePresent(object cmd2Value)
        {
            try
            {
                // TryParse writes straight into m_Cmd2InUse, so the field keeps the last value
                // parsed. A failed parse leaves it at 0 and does not change the flag.
                string value = cmd2Value.ToString();
                if (uint.TryParse(value, out m_Cmd2InUse))
                {
                    if(m_Cmd2InUse != 0)
                    {
                        // The flag is only ever set to true here and is never cleared by a zero
                        // value. Once any state machine register reads nonzero, the flag stays
                        // true for the remaining registers.
                        HasDeviceStatemachine = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, for example from calling ToString on a null value, clears the flag
                // and logs the message.
                HasDeviceStatemachine = false;
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. IsStatemachinePresent()", ex.Message);
            }
        }
        #endregion 
        #endregion // Methods

    }
}//..namespace
