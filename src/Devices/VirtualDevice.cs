/*
 * Keeps an in-memory image of a device's values, built from several device descriptions, and moves
 * values between that image and the state-machine helpers. AddRegisterPlan creates the map with
 * one typed cell per value id. The other Add*RegisterPlan methods append to that same map, so
 * AddRegisterPlan has to run first. The state-machine methods copy the current cell values into a
 * snapshot for the helper to load or restore. They also read changed values back from the helper's
 * static collection and pass each one to WriteValueUserSide. Every method here catches exceptions
 * and only logs them, so a failed call can leave a map or description partly updated.
 */
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System.Management;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Base;
using StateMachinesHelp = Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;

namespace Dorderex.InstrumentLink.Devices
{
    public partial class VirtualDevice :  DeviceCommunication.INetworkConnectable, IDeviceValueSupplier, Common.Tasks.ITaskProgressManager
    {
        /// <summary>
        /// The constructor sets m_NetworkDescription, and DeviceDescriptionConn gets and sets
        /// m_DeviceDescriptionConn. Each Add*RegisterPlan method stores its own description here
        /// before filling the virtual memory, so the description is kept even when that fill fails.
        /// </summary>
        private DeviceDescription m_DeviceDescription, m_DeviceDescriptionConn, m_NetworkDescription, m_OnlineValues, m_StateMachine, m_IxrozoTemplates, m_Logs, m_CLinkValues;

        /// <summary>
        /// Read once, when the instance is created, so later changes to
        /// CommunicationGralSettings.DeviceID do not reach an existing device.
        /// </summary>
        public int Slave_ID = CommunicationGralSettings.DeviceID;

        private object m_VMLockObj = new object();
        private CommunicationManager m_CommunicationManager = null;
        private bool m_AllLabelsRead = false;
        private int m_CountersReadLabels = 0;
        public List<string> m_ExpandNode = new List<string>();
        public USBcheckActions USBactionConnID = USBcheckActions.None;

        private List<StateMachinesHelp.LineReadValueSM> m_ReadStateMachine;
        /// <summary>
        /// The main value store, keyed by value id, with one cell per register added by any of the
        /// Add*RegisterPlan methods; it is null until AddRegisterPlan runs.
        /// </summary>
        private Dictionary<DeviceValueId, DeviceValueCell> m_VirtualMemory;
        /// <summary>
        /// Snapshot of the state-machine cell values; it is rebuilt from scratch on each
        /// initialStateMachine (sync) or RestoreStateMachine call before being handed to the
        /// helper.
        /// </summary>
        private Dictionary<DeviceValueId, object> m_VirtualMemorySM;

        private Dictionary<DeviceValueId, DeviceValueCell> m_VirtualMemoryFunction;
        /// <summary>
        /// Starts with a no-op handler, so invoking it with no subscribers does not throw a null
        /// reference; m_ProgressInfoText has no such default.
        /// </summary>
        private System.EventHandler<ProgressInfoAvailableEventArgs> m_ProgressInfoAvailable = new EventHandler<ProgressInfoAvailableEventArgs>((sender, e) => { });
        private System.EventHandler<ProgressInfoTextArgs> m_ProgressInfoText;

        // Backing fields of OnlineDataList, ElementsOnceList, ElementsForOnlineSetupList,
        // IsOnlineValueDone and WriteLiveValueToDevice.
        private DeviceValueDescription[] m_OnlineDataList;
        private DeviceValueDescription[] m_ElementsOnceList;
        private DeviceValueDescription[] m_ElementsForOnlineSetupList;
        private bool m_IsOnlineValueDone;
        private bool m_WriteLiveValueToDevice;

        private Dictionary<ushort, labelConfigurationData> m_LabelConfig;
        private ushort m_ReadingLabelKey;
        public DeviceValueDataItem[] FunctionTemporaryData;

        private List<DeviceValueDataItem> m_DVD = new List<DeviceValueDataItem>();
        private uint m_Cmd2InUse;
        private AutoResetEvent m_AutoResetEvent = null;
        private ProductID productID = new ProductID();

        public bool HasDeviceStatemachine
        {
            get
            {
                return hasDeviceStatemachine;
            }

            set
            {
                hasDeviceStatemachine = value;
            }
        }

        public SyncOneFunctionType CurrentFunctionType
        {
            get
            {
                return currentFunctionType;
            }

            set
            {
                currentFunctionType = value;
            }
        }

        public int AmountOneFunction
        {
            get
            {
                return amountOneFunction;
            }

            set
            {
                amountOneFunction = value;
            }
        }

        public int AmountProccessedOneFunction
        {
            get
            {
                return amountProccessedOneFunction;
            }

            set
            {
                amountProccessedOneFunction = value;
            }
        }

        public int SetLindyWait
        {
            get
            {
                return setLindyWait;
            }

            set
            {
                setLindyWait = value;
            }
        }

        public bool RunningInOnlineMode = false;
        public bool TryDisconnect = false;
        public bool RebuildTree
        {
            get
            {
                return rebuildTree;
            }

            set
            {
                rebuildTree = value;
            }
        }

        public bool RunFirstTimeOnlineValues = false;

        public TreeNodeIdentifier SelectedNodetoRebuild
        {
            get
            {
                return _selectedNodetoRebuild;
            }

            set
            {
                _selectedNodetoRebuild = value;
            }
        }

        public DeviceDescription DeviceDescriptionConn
        {
            get
            {
                return m_DeviceDescriptionConn;
            }

            set
            {
                m_DeviceDescriptionConn = value;
            }
        }

        private bool ID = false;
        private bool Rev = false;
        private DeviceValueDescription[] scanningOn;
        private DeviceValueDescription[] scanningOff;
        private DeviceValueDescription[] scanningAll;
        private bool hasDeviceStatemachine;
        private SyncOneFunctionType currentFunctionType;
        private int amountOneFunction;
        private int amountProccessedOneFunction;
        private int setLindyWait;
        private bool rebuildTree;
        private TreeNodeIdentifier _selectedNodetoRebuild;
        private bool functionChange;
        private bool foundCLink;

        /// <summary>
        /// Like the events below, this starts with an empty handler, so it can be raised without
        /// first checking for subscribers.
        /// </summary>
        public event System.EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = new EventHandler<DeviceValuesChangedEventArgs>((sender, e) => { });

        public event System.EventHandler ConnectedStateChanged = new EventHandler((sender, e) => { });

        public event EventHandler ProductFirmware = new EventHandler((sender, e) => { });

        public event System.EventHandler<USBFirmwareArgs> CheckConnFirmware = new EventHandler<USBFirmwareArgs>((sender, e) => { });

        public event System.EventHandler ProductFirmwareLiveView = new EventHandler((sender, e) => { });

        public event System.EventHandler ProductBaudrate = new EventHandler((sender, e) => { });

        public event EventHandler<ReadOneFunctioArgs> ReadOneFunction = new EventHandler<ReadOneFunctioArgs>((sender, e) => { });

        public event EventHandler<ReadOneFunctioArgs> ReadScanning = new EventHandler<ReadOneFunctioArgs>((sender, e) => { });

        public event System.EventHandler notifyMainWindow = new EventHandler((sender, e) => { });

        public event System.EventHandler<RebuildTreeNeededArgs> RebuildTreeNeeded = new EventHandler<RebuildTreeNeededArgs>((sender, e) => { });

        /// <summary>
        /// Only stores the network description. The value map stays null until AddRegisterPlan is
        /// called.
        /// </summary>
        public VirtualDevice(DeviceDescription description)
        {
            m_NetworkDescription = description;
            IsOnlineValueDone = true;
            
        }

        /// <summary>
        /// Replaces any earlier map with a new one, so cells added before by the other plan methods
        /// are dropped. A duplicate id in the description makes Dictionary.Add throw. The ids
        /// before it stay in the map, the rest are skipped, and the error is only logged.
        /// </summary>
        public void AddRegisterPlan(DeviceDescription description)
        {
            try
            {
                m_DeviceDescription = description;
                m_VirtualMemory = new Dictionary<DeviceValueId, DeviceValueCell>();
                foreach (DeviceValueDescription vd in m_DeviceDescription.DeviceValueDescriptions)
                    m_VirtualMemory.Add(vd.Id, new DeviceValueCell(vd.DataType));
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. AddRegisterPlan()", e.Message);
            }
        }

        /// <summary>
        /// Appends one cell per online value to the existing map. If AddRegisterPlan has not run,
        /// the map is null: nothing is added and only a log entry results. An id already present
        /// stops the loop at that point.
        /// </summary>
        public void AddOnlineValueRegisterPlan(DeviceDescription description)
        {
            try
            {
                m_OnlineValues = description;

                foreach (DeviceValueDescription vd in m_OnlineValues.DeviceValueDescriptions)
                    m_VirtualMemory.Add(vd.Id, new DeviceValueCell(vd.DataType));
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. AddOnlineValueRegisterPlan()", e.Message);
            }
        }

        /// <summary>
        /// Needs AddOnlineValueRegisterPlan to have set m_OnlineValues first. The extra registers
        /// are added to the description before the map. If the map add then fails on a duplicate
        /// id, the description still lists registers that have no cell.
        /// </summary>
        public void AddOnlineFreeRegisterPlan(DeviceValueDescription[] addReg)
        {
            try
            {
                m_OnlineValues.AddExtraRegisters(addReg);

                foreach (DeviceValueDescription dvd in addReg)
                    m_VirtualMemory.Add(dvd.Id, new DeviceValueCell(dvd.DataType));
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. AddOnlineRegisterPlan()", e.Message);
            }
        }

        /// <summary>
        /// Dictionary.Remove returns false for an id that is not present rather than throwing, so
        /// ids with no cell are skipped quietly once the description update succeeds.
        /// </summary>
        public void RemoveOnlineFreeRegisterPlan(DeviceValueId[] addReg)
        {
            try
            {
                m_OnlineValues.RemoveExtraRegisters(addReg);

                foreach (DeviceValueId dvd in addReg)
                    m_VirtualMemory.Remove(dvd);
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. RemoveOnlineRegisterPlan()", e.Message);
            }
        }

        /// <summary>
        /// The description stored here is what initialStateMachine and RestoreStateMachine later
        /// iterate to build their snapshots.
        /// </summary>
        public void AddStateMachineRegisterPlan(DeviceDescription description)
        {
            try
            {
                m_StateMachine = description;

                foreach (DeviceValueDescription vd in m_StateMachine.DeviceValueDescriptions)
                    m_VirtualMemory.Add(vd.Id, new DeviceValueCell(vd.DataType));
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. AddStateMachineRegisterPlan()", e.Message);
            }
        }

        /// <summary>
        /// Same pattern as the other plan methods: the description is kept and its cells are
        /// appended to the shared map.
        /// </summary>
        public void AddIxroZoTemplatesRegisterPlan(DeviceDescription description)
        {
            try
            {
                m_IxrozoTemplates = description;

                foreach (DeviceValueDescription vd in m_IxrozoTemplates.DeviceValueDescriptions)
                    m_VirtualMemory.Add(vd.Id, new DeviceValueCell(vd.DataType));
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. AddIxroZoTemplatesRegisterPlan()", e.Message);
            }
        }

        public void AddLogsRegisterPlan(DeviceDescription description)
        {
            try
            {
                m_Logs = description;

                foreach (DeviceValueDescription vd in m_Logs.DeviceValueDescriptions)
                    m_VirtualMemory.Add(vd.Id, new DeviceValueCell(vd.DataType));
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. AddLogsRegisterPlan()", e.Message);
            }
        }

        /// <summary>
        /// Any id that is already in the map stops the loop at that description entry. Cells for
        /// the entries before it remain, and the error is only logged.
        /// </summary>
        public void AddCLinkVirtualRegisterPlan(DeviceDescription description)
        {
            try
            {
                m_CLinkValues = description;

                foreach (DeviceValueDescription vd in m_CLinkValues.DeviceValueDescriptions)
                    m_VirtualMemory.Add(vd.Id, new DeviceValueCell(vd.DataType));
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. AddCLinkVirtualRegisterPlan()", e.Message);
            }
        }

        /// <summary>
        /// With _SyncStateMachine true, the helper is loaded from the values currently held in
        /// memory. With false, it is initialised without reading memory at all. Sync with no
        /// state-machine plan loaded does nothing.
        /// </summary>
        public void initialStateMachine(bool _SyncStateMachine)
        {
            try
            {
                StateMachinesHelp.StateMachineList stateMachineList = new StateMachinesHelp.StateMachineList();

                if (_SyncStateMachine)
                {
                    if (m_StateMachine != null)
                    {
                        m_VirtualMemorySM = new Dictionary<DeviceValueId, object>();

                        foreach (DeviceValueDescription vd in m_StateMachine.DeviceValueDescriptions)
                        {
                            // Needs a cell for every state-machine id. A missing one throws
                            // KeyNotFoundException, which skips LoadStateMachine entirely and is
                            // only logged.
                            object value = m_VirtualMemory[vd.Id].GetCurrentValue();
                            m_VirtualMemorySM.Add(vd.Id, value);
                        }

                        stateMachineList.LoadStateMachine(m_VirtualMemorySM);
                    }
                }
                else
                {
                    stateMachineList.InitializeStateMachine();
                }
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. initialStateMachine()", e.Message);
            }
        }

        /// <summary>
        /// Builds the same snapshot as the sync branch of initialStateMachine, then passes it to
        /// the helper with the number of the state machine to restore. Nothing happens when no
        /// state-machine plan has been added.
        /// </summary>
        public void RestoreStateMachine(ushort smNbRestore)
        {
            try
            {
                StateMachinesHelp.StateMachineList stateMachineList = new StateMachinesHelp.StateMachineList();

                if (m_StateMachine != null)
                {
                    m_VirtualMemorySM = new Dictionary<DeviceValueId, object>();

                    foreach (DeviceValueDescription vd in m_StateMachine.DeviceValueDescriptions)
                    {
                        object value = m_VirtualMemory[vd.Id].GetCurrentValue();
                        m_VirtualMemorySM.Add(vd.Id, value);
                    }

                    stateMachineList.RestoreStateMachineList(m_VirtualMemorySM, smNbRestore);
                }
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. RestoreStateMachine()", e.Message);
            }
        }

        /// <summary>
        /// The helper call has to come first: it fills the static m_VirtualMemorySMChanged
        /// collection that the loop then reads. Each changed value is written with the
        /// online-changed flag set to the opposite of IsSMSync, so true gives false.
        /// </summary>
        public void StateMachineDeviceValues(ushort smNb, bool IsSMSync)
        {
            try
            {
                bool isOnlineValueChanged = !IsSMSync;

                StateMachinesHelp.StateMachineList stateMachineList = new StateMachinesHelp.StateMachineList();
                stateMachineList.GetStateMachineVirtualMemory(smNb);

                // The collection is static, so it holds whatever the latest
                // GetStateMachineVirtualMemory call left in it, not data tied to this helper
                // instance.
                foreach (var item in StateMachinesHelp.StateMachineList.m_VirtualMemorySMChanged)
                {
                    WriteValueUserSide(item.Key, item.Value, isOnlineValueChanged);
                }
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. StateMachineDeviceValues()", e.Message);
            }
        }

        /// <summary>
        /// Covers state machine numbers 1 through 10. The changed values for each number are
        /// written before the next number is fetched, because every fetch refills the same static
        /// collection.
        /// </summary>
        public void StateMachineAllDeviceValues(bool IsSMSync)
        {
            try
            {
                bool isOnlineValueChanged = !IsSMSync;
                StateMachinesHelp.StateMachineList stateMachineList = new StateMachinesHelp.StateMachineList();

                // i runs 1, 2, ... 10 and stops when it reaches 11. An exception in any round ends
                // the remaining rounds, and the values already written stay written.
                for (ushort i = 1; i < 11; i++)
                {
                    stateMachineList.GetStateMachineVirtualMemory(i);

                    foreach (var item in StateMachinesHelp.StateMachineList.m_VirtualMemorySMChanged)
                    {
                        WriteValueUserSide(item.Key, item.Value, isOnlineValueChanged);
                    }
                }
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. StateMachineAllDeviceValues()", e.Message);
            }
        }
    }
}
