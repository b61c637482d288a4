/*
 * Builds arrays of DeviceValueDataItem for writing to a device, each pairing a value description
 * with the current value of a cell in m_VirtualMemory. The two state-machine builders pick cells
 * by id: either only ids in the changed-state-machine list, or every state-machine description.
 * They take every matching cell or only dirty ones, and drop items whose StartRegister is 44020.
 * The configuration builder takes dirty cells described by m_DeviceDescriptionConn, minus the
 * exclusion list from RemoveNotAllowedDevicesSetting, which derives that list from firmware
 * version, device type and pump and option values in virtual memory. A file reader turns XML
 * id/value pairs into data items, optionally after asking the user through a yes/no dialog.
 */
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents;
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Windows;
using System.Linq;
using System.ComponentModel;
using System.Xml.Linq;
using System.IO;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.Common;
using System.Collections.Concurrent;
using Dorderex.InstrumentLink.Base;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.Devices
{
    public partial class VirtualDevice : INetworkConnectable, IDeviceValueSupplier, ITaskProgressManager
    {
        /// <summary>
        /// Candidate ids are the keys of StateMachineList.m_VirtualMemorySMChanged. Descriptions
        /// are looked up in m_StateMachine, so every selected id needs exactly one matching
        /// description there or Single throws.
        /// </summary>
        private DeviceValueDataItem[] deviceValueCellsToWriteOneStateMachine(bool IsSMSync)
        {
            // The flag is inverted: IsSMSync false forces every matching cell to be written
            // regardless of IsDirty, while true keeps only dirty cells.
            bool forceDeviceValueId = !IsSMSync;

            var deviceValueCellsToWrite = from x in m_VirtualMemory where (from y in UIComponents.Connect.StateMachinesHelp.StateMachineList.m_VirtualMemorySMChanged select y.Key).Contains(x.Key) select x;

            deviceValueCellsToWrite = deviceValueCellsToWrite.Where(x => forceDeviceValueId || x.Value.IsDirty);

            var dataitem = deviceValueCellsToWrite
                .Select(x => new DeviceValueDataItem()
                {
                    Description = m_StateMachine.DeviceValueDescriptions.Where(y => y.Id == x.Key).Single(),
                    Value = x.Value.GetCurrentValue()
                }).ToArray();
            // This filter runs after the array is built, so the description lookup still happens
            // for items that are then dropped. A dirty cell whose description has StartRegister
            // 44020 is never returned.
            dataitem = dataitem.Where(x => 44020 != x.Description.StartRegister).ToArray();
            return dataitem;
        }
        /// <summary>
        /// Same pipeline as the previous method, but the candidate ids are all of
        /// m_StateMachine.DeviceValueDescriptions rather than only the changed list.
        /// </summary>
        private DeviceValueDataItem[] deviceValueCellsToWriteStateMachine(bool IsSMSync)
        {
            bool forceDeviceValueId = !IsSMSync;

            var deviceValueCellsToWrite = from x in m_VirtualMemory where (from y in m_StateMachine.DeviceValueDescriptions select y.Id).Contains(x.Key) select x;

            deviceValueCellsToWrite = deviceValueCellsToWrite.Where(x => forceDeviceValueId || x.Value.IsDirty);

            var dataitem = deviceValueCellsToWrite
                .Select(x => new DeviceValueDataItem()
                {
                    Description = m_StateMachine.DeviceValueDescriptions.Where(y => y.Id == x.Key).Single(),
                    Value = x.Value.GetCurrentValue()
                }).ToArray();
            dataitem = dataitem.Where(x => 44020 != x.Description.StartRegister).ToArray();

            return dataitem;
        }
        //Delete PumpsConfig
        private DeviceValueDataItem[] deviceValueCellsToWriteConfiguration()
        {
            // The exclusion list always holds DeviceValueId._Empty, and it holds only that entry
            // when its computation fails.
            var removeDevices = RemoveNotAllowedDevicesSetting();

            // The fallback is stored in the field, so later calls keep using m_DeviceDescription
            // until something else assigns m_DeviceDescriptionConn.
            if (m_DeviceDescriptionConn == null)
            {
                m_DeviceDescriptionConn = m_DeviceDescription;
            }
            //getting datavalue from virtual memory
            var deviceValueCellsToWrite = (from x in m_VirtualMemory
                                           where (from y in m_DeviceDescriptionConn.DeviceValueDescriptions select y.Id).Contains(x.Key)
                                           where x.Value.IsDirty
                                           where !removeDevices.Contains(x.Key)
                                           select x);

            var save1PumpCount = from x in m_VirtualMemory
                                 where x.Key == DeviceValueId.EnergyOptimizingPumpControl1PumpsCount
                                 where x.Value.IsDirty
                                 select x;

            KeyValuePair<DeviceValueId, DeviceValueCell>[] save1PumpCountArray = save1PumpCount.ToArray();

            // Only dirty cells that are described by m_DeviceDescriptionConn and absent from
            // removeDevices become items. The query is enumerated here, and each id must match
            // exactly one description or Single throws.
            var dataItemsToWrite = deviceValueCellsToWrite.ToArray().
                Select(x => new DeviceValueDataItem()
                {
                    Description = m_DeviceDescriptionConn.DeviceValueDescriptions.Where(y => y.Id == x.Key).Single(),
                    Value = x.Value.GetCurrentValue()
                }).ToArray();

            return dataItemsToWrite;
        }

        /// <summary>
        /// A missing file gives an empty array. The root must have deviceName and time children, or
        /// reading their Value throws. Every id kept from the file must match exactly one entry of
        /// deviceDescriptionOneFunction.
        /// </summary>
        public DeviceValueDataItem[] deviceValueCellsFromOneFile(DeviceValueDescription[] deviceDescriptionOneFunction, string path, bool checkDate)
        {
            List<DeviceValueDataItem> dataItemsToWrite = new List<DeviceValueDataItem>();

            if (System.IO.File.Exists(path))
            {
                bool makeItYesWrite = true;
                Dictionary<DeviceValueId, object> _tempdic = new Dictionary<DeviceValueId, object>();
                var context = XDocument.Load(path);
                XElement root = context.Root;
                string dateandtime;
                string deviceName;
                deviceName = root.Element("deviceName").Value;
                dateandtime = root.Element("time").Value;


                // The modal dialog shows the unit name and time read from the file. Answering No
                // leaves _tempdic empty, so the method returns an empty array even though the file
                // exists.
                if (checkDate && dateandtime != null)
                {
                    MessageBoxYesNoWindowNoEvent checkFromUser = new MessageBoxYesNoWindowNoEvent(CompanyNameOEM.OEMLanguageString("Global_Unit") + ": " + deviceName + "\n" + CompanyNameOEM.OEMLanguageString("Global_Date_Time") + ": " + dateandtime + "\n" + CompanyNameOEM.OEMLanguageString("Global_Counters_Question"), CompanyNameOEM.OEMLanguageString("Global_Counters"), DeviceValueEnums.ErrorType.None);
                    checkFromUser.BringIntoView();
                    checkFromUser.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    checkFromUser.ShowDialog();
                    if (checkFromUser.Result == DeviceValueEnums.YesNo.No)
                    {
                        makeItYesWrite = false;
                    }
                }

                if (makeItYesWrite)
                {
                    // Cells are read from contentData/deviceValueCells/deviceValueCell, each with
                    // id and value attributes.
                    foreach (var item in context.Root.Elements("contentData").Elements("deviceValueCells").Elements("deviceValueCell"))
                    {
                        var id = DeviceValueIdFunction.ToID(item.Attribute("id").Value);
                        var valueOb = item.Attribute("value").Value;
                        // The first occurrence of an id wins. If two cells for the same id carry
                        // "3" then "5", the item is built from "3".
                        if (!_tempdic.ContainsKey(id))
                        {
                            _tempdic.Add(id, valueOb);
                        }
                    }
                }

                foreach (KeyValuePair<DeviceValueId, object> item in _tempdic)
                {
                    DeviceValueDescription one = deviceDescriptionOneFunction.Where(x => x.Id == item.Key).Single();

                    object valueObject = item.Value;
                    var dataItem = new DeviceValueDataItem();
                    dataItem.Description = one;
                    var dataType = dataItem.Description.DataType;
                    var virtualizer = dataItem.Description.ValueVirtualizer;
                    // The stored string is parsed by ParseValue according to the description's
                    // DataType, and the result is converted by that description's ValueVirtualizer
                    // before being stored.
                    dataItem.Value = virtualizer.ToVirtualRepresentation(ParseValue(dataType, valueObject.ToString()));

                    dataItemsToWrite.Add(dataItem);
                }


            }
            return dataItemsToWrite.ToArray();
        }

        //Delete PumpsConfig
        public List<DeviceValueId> RemoveNotAllowedDevicesSetting()
        {
            try
            {
                List<DeviceValueId> devicesToRemove = new List<DeviceValueId>();

                // The list is seeded with _Empty, so it is never empty.
                devicesToRemove.Add(DeviceValueId._Empty);

                #region 6. February - Max. 8 Pumpen
                if ((ConfigVersion.ConfigFirmwareConn >= 844011 && ConfigVersion.DeviceTypeConnected == DeviceType.Connect))
                {
                    ushort pump8 = 8;

                    object pump1 = m_VirtualMemory[DeviceValueId.PumpControl1PumpsCount].GetCurrentValue();
                    object pump2 = m_VirtualMemory[DeviceValueId.PumpControl2PumpsCount].GetCurrentValue();

                    ushort pump1Config;
                    ushort pump2Config;

                    // A null pump count is treated as zero, so every numbered pump of that control
                    // is then excluded.
                    if (pump1 == null) { pump1Config = 0; }
                    else { pump1Config = ushort.Parse(pump1.ToString()); }

                    if (pump2 == null) { pump2Config = 0; }
                    else { pump2Config = ushort.Parse(pump2.ToString()); }

                    #region remove pump 1
                    // Entries of PumpControl1Pumps are matched by their value's ToInt32 against
                    // the pump number. For pump1Config 3, pumps 4 through 8 are excluded, and for
                    // 8 or more the loop does not run.
                    for (int i = pump1Config + 1; i <= pump8; i++)
                    {
                        var devices = PumpControlPumpsDevices.PumpControl1Pumps.Where(x => x.Value.ToInt32() == i);

                        foreach (var dev in devices.ToArray())
                        {
                            devicesToRemove.Add(dev.Key);
                        }
                    }
                    #endregion

                    #region remove pump 2
                    int count;
                    // This caps both controls together at eight pumps. For counts 5 and 4 the sum
                    // is 9, so count is 8-5+1 = 4, and pumps 4 to 8 of control 2 are removed,
                    // leaving 3 for 8 in total. For counts 3 and 2, count is 3, and pumps 3 to 8
                    // are removed.
                    if (pump1Config + pump2Config > pump8)
                    {
                        count = pump8 - pump1Config + 1;

                    }
                    else
                        count = pump2Config + 1;

                    for (int i = count; i <= pump8; i++)
                    {
                        var devices = PumpControlPumpsDevices.PumpControl2Pumps.Where(x => x.Value.ToInt32() == i);

                        foreach (var dev in devices.ToArray())
                        {
                            devicesToRemove.Add(dev.Key);
                        }
                    }
                    #endregion
                }
                #endregion

                #region SRO Config / customized registerlist
                // This section runs for the stated firmware number and revision combination or for
                // an nConnect device type, independent of the pump section above.
                if ((ConfigVersion.ConfigFirmwareConn == 844011 && ConfigVersion.ConfigFirmwareRevConn >= 6) || ConfigVersion.ConfigFirmwareConn > 844011 || ConfigVersion.DeviceTypeConnected == DeviceType.nConnect)
                {
                    object sro = m_VirtualMemory[DeviceValueId.SRO].GetCurrentValue();
                    object customized = m_VirtualMemory[DeviceValueId.CustomizedRegisterlisteYesNo].GetCurrentValue();

                    // When SRO equals Ixrozo, only the nConnect SCADA group is removed. Otherwise,
                    // including when SRO is null, the AqV2 SCADA group is removed, and the
                    // nConnect group is removed as well when the customized register list value is
                    // 0.
                    if ((sro != null && int.Parse(sro.ToString()) == (int)DeviceValueEnums.SROType.Ixrozo))
                    {
                        foreach (var item in DVDGroup.ToDeviceValueIdGroup(ConnectDescription.GetDataSCADAnConnect_ME()))
                        {
                            devicesToRemove.Add(item);
                        }
                    }
                    else
                    {
                        foreach (var item in DVDGroup.ToDeviceValueIdGroup(ConnectDescription.GetDataSCADA_AqV2_ME()))
                        {
                            devicesToRemove.Add(item);
                        }

                        if (customized != null && int.Parse(customized.ToString()) == 0)
                        {
                            foreach (var item in DVDGroup.ToDeviceValueIdGroup(ConnectDescription.GetDataSCADAnConnect_ME()))
                            {
                                devicesToRemove.Add(item);
                            }
                        }
                    }
                }
                #endregion

                #region Remove Parameters / EnergyPC
                // This firmware window differs from the previous section: it does not include the
                // nConnect device-type case, and it stops below 844200.
                if ((ConfigVersion.ConfigFirmwareConn == 844011 && ConfigVersion.ConfigFirmwareRevConn >= 6) || (ConfigVersion.ConfigFirmwareConn > 844011 && ConfigVersion.ConfigFirmwareConn < 844200))
                {
                    object sroconfig = m_VirtualMemory[DeviceValueId.SmartRunVFDInUse].GetCurrentValue();
                    object VFD_Config = m_VirtualMemory[DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType].GetCurrentValue();
                    object energyConfig = m_VirtualMemory[DeviceValueId.EnergyOptimizingPumpControl1InUse].GetCurrentValue();
                    ushort no = 6; //smartrun not used

                    // The whole SmartRun and EnergyPC section is skipped when SmartRunVFDInUse has
                    // no value.
                    if (sroconfig != null)
                    {
                        // When SmartRunVFDInUse is not 6, the SmartRun group is excluded, and
                        // SmartRunVFDInUse itself is excluded too unless the converter type also
                        // equals 6.
                        if (!(ushort.Parse(sroconfig.ToString()) == no))
                        {
                            if (!(ushort.Parse(VFD_Config.ToString()) == no))
                            {
                                devicesToRemove.Add(DeviceValueId.SmartRunVFDInUse);
                            }

                            foreach (var item in DVDGroup.ToDeviceValueIdGroup(ConnectDescription.GetDataSmartRun_ME()))
                            {
                                devicesToRemove.Add(item);
                            }
                        }

                        // The EnergyPC group is excluded when SmartRunVFDInUse equals 6 or when
                        // energy-optimizing control 1 is set to No.
                        if (ushort.Parse(sroconfig.ToString()) == no || (energyConfig != null && int.Parse(energyConfig.ToString()) == (int)DeviceValueEnums.YesNo.No))
                        {
                            foreach (var item in DVDGroup.ToDeviceValueIdGroup(ConnectDescription.GetDataEnergyPC_ME()))
                            {
                                devicesToRemove.Add(item);
                            }
                        }
                    }
                }
                #endregion

                return devicesToRemove;
            }

            catch (Exception ex)
            {
                // The fallback list contains only _Empty, so the configuration write then excludes
                // nothing beyond that placeholder id.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. RemoveNotAllowedDevicesSetting() ()", ex.Message);
                return new List<DeviceValueId> { DeviceValueId._Empty };
            }
        }
    }
}
