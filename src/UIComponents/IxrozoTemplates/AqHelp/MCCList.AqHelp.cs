/*
 * Keeps one ordered list, shared by every instance, whose entries are either group markers or
 * device records, and mirrors it into numbered MCCData slots on an IDeviceValueSupplier. The list
 * is built either from a device's setup values on connect or from a saved list in the
 * configuration, and is then edited by inserting, removing or resizing. After each edit,
 * SetConnectLastIDPos renumbers positions and group numbers, SetAmountDevices writes the two
 * counts, and ChangeDeviceIDValues writes entries back from the first changed index, so the entry
 * at index n goes to slot n + 1. GetStateFromVirtualDevice takes the reverse path, reading a slot
 * back into its entry. Each method catches and logs its own exceptions instead of passing them on,
 * so a failure leaves the list as far as it got.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.RegisterFormat;
using System.Linq;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    /// <summary>
    /// Holds no instance state: every member works on the static fields, so all instances edit one
    /// and the same list.
    /// </summary>
    public class MCCList
    {
        /// <summary>
        /// Index 0 is expected to be a group; SetConnectLastIDPos never renumbers it and takes its
        /// LastIdPos as the base for all later positions.
        /// </summary>
        public static List<MCCDataAqvValues> MCC_ValuesList = new List<MCCDataAqvValues>();
        /// <summary>
        /// Set only by SetConnectLastIDPos, which counts the entry at index 0 as group 1.
        /// InsertGroup and AddMCCAqvRange read it as the count from the last renumbering, so it is
        /// stale until that method has run after an edit.
        /// </summary>
        public static int GroupCount = 0;
        /// <summary>
        /// List indexes that broke a limit during the last SetConnectLastIDPos. They are recorded
        /// in ascending order and cleared at the start of each renumbering; only AddMCCAqvRange
        /// acts on them.
        /// </summary>
        public static List<int> errorInDevices = new List<int>();

        /// <summary>
        /// Empties the list only; GroupCount and errorInDevices keep their last values until the
        /// next renumbering.
        /// </summary>
        public void InitializeMCCValuesList()
        {
            try
            {
                MCC_ValuesList.Clear();
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCC_ValuesList and func. InitializeMCCValuesList()", exception.Message);
            }
        }

        /// <summary>
        /// Builds the list from the connected device's setup values: a leading group followed by
        /// one record per device reported in MCCAmount. Each record is also written to its MCCData
        /// slot.
        /// </summary>
        public void InitializeListFromConnect(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                MCC_ValuesList.Clear();
                // The first group always gets group number 1; later groups are numbered by
                // SetConnectLastIDPos.
                MCCDataAqvValues dataAqvValues = GroupState();
                dataAqvValues.GroupNumber = 1;
                MCC_ValuesList.Add(dataAqvValues);

                // Slot MCCData1 receives the group's packed value, because the group occupies
                // index 0.
                deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{1}"), MCC_ValuesList.ElementAt(0).MCCDataAqValue, true);
                // Only one group exists at this point, so the group count is forced to 1 before
                // any device is read.
                deviceValueSupplier.IsDefaultForced(DeviceValueId.MCCAmountGroups, 1, true);
                object currentMCCAmount = deviceValueSupplier.GetCurrentValue(DeviceValueId.MCCAmount);

                // If MCCAmount is missing or does not parse as a ushort, the list keeps only the
                // group and MCCAmountAqT is not written.
                if (currentMCCAmount != null && ushort.TryParse(currentMCCAmount.ToString(), out ushort deviceAmount))
                {
                    for (int i = 1; i <= deviceAmount; i++)
                    {
                        MCCDataAqvValues mccAqvValues = new MCCDataAqvValues();
                        // Both the working value and the device value start from the same setup
                        // value. The cast unboxes, so the supplier must hold a boxed uint;
                        // anything else throws, and the catch ends the build part-way.
                        mccAqvValues.MCCDataAqValue = mccAqvValues.MCCDataValue = (uint)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCDataSetUp{i}"));
                        // Device i sits at list index i because the group is at index 0, so its
                        // position is index + 1. For example, the second device is at index 2 and
                        // gets position 3.
                        mccAqvValues.LastIdPos = mccAqvValues.ConnectIdPos = i + 1;
                        MCC_ValuesList.Add(mccAqvValues);
                        mccAqvValues.DataType = GetDataType(mccAqvValues.MCCDataAqValue);
                        // The slot is numbered i + 1 for the same reason, which keeps each slot in
                        // step with the entry's index + 1.
                        deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}"), mccAqvValues.MCCDataAqValue, true);
                    }

                    // This count includes the leading group, so three devices give an MCCAmountAqT
                    // of 4.
                    int groupAmount = MCC_ValuesList.Count;
                    if (ushort.TryParse(groupAmount.ToString(), out ushort devAmountAqT))
                    {
                        deviceValueSupplier.IsDefaultForced(DeviceValueId.MCCAmountAqT, devAmountAqT, true);
                    }
                }
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. InitializeListFromConnect()", exception.Message);
            }
        }

        /// <summary>
        /// Rebuilds the list from configuration values. MCCAmountAqT is the saved list length,
        /// groups included, and MCCAmount is the device count. Nothing is built unless both parse
        /// as a ushort.
        /// </summary>
        public void InitializeListFromConfiguration(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                MCC_ValuesList.Clear();

                object currentMCCAmountAqT = deviceValueSupplier.GetCurrentValue(DeviceValueId.MCCAmountAqT);
                object currentMCCAmount = deviceValueSupplier.GetCurrentValue(DeviceValueId.MCCAmount);

                if (currentMCCAmountAqT != null && ushort.TryParse(currentMCCAmountAqT.ToString(), out ushort amount))
                {
                    if (currentMCCAmount != null && ushort.TryParse(currentMCCAmount.ToString(), out ushort numberOfDevices))
                    {
                        // A saved list length of 0 means no list was stored, so a group and one
                        // bare record per device are built from the setup values. Those records
                        // carry only the packed value and its type.
                        if (amount == 0)
                        {
                            MCC_ValuesList.Add(GroupState());
                            deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{1}"), MCC_ValuesList.ElementAt(0).MCCDataAqValue, true);
                            deviceValueSupplier.IsDefaultForced(DeviceValueId.MCCAmountGroups, 1, true);

                            for (int i = 1; i <= numberOfDevices; i++)
                            {
                                MCCDataAqvValues mCCDataAqvValues = new MCCDataAqvValues();
                                mCCDataAqvValues.MCCDataAqValue = (uint)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCDataSetUp{i}"));
                                mCCDataAqvValues.DataType = GetDataType(mCCDataAqvValues.MCCDataAqValue);
                                MCC_ValuesList.Add(mCCDataAqvValues);
                            }
                        }
                        else
                        {
                            // Otherwise the full saved records are read back from slots MCCData1
                            // through MCCData{amount}, including the limits, menu settings, texts
                            // and the 16 menu strings.
                            for (int i = 1; i <= amount; i++)
                            {
                                MCCDataAqvValues mCCDataAqvValues = new MCCDataAqvValues();
                                mCCDataAqvValues.MCCDataAqValue = (uint)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}"));
                                // These casts unbox, so each slot must hold exactly the type named
                                // here (float, ushort or string). A mismatch throws, and the catch
                                // leaves the list holding only the records read so far.
                                mCCDataAqvValues.MinValue = (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}MinValue"));
                                mCCDataAqvValues.DefaultValue = (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}DefaultValue"));
                                mCCDataAqvValues.MaxValue = (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}MaxValue"));
                                mCCDataAqvValues.MenuMinValue = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}MenuMinValue"));
                                mCCDataAqvValues.MenuDefaultValue = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}MenuDefaultValue"));
                                mCCDataAqvValues.MenuMaxValue = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}MenuMaxValue"));
                                mCCDataAqvValues.AmountBits = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}AmoutBits"));
                                mCCDataAqvValues.DefaultNumeric = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}DefaultNumeric"));
                                mCCDataAqvValues.CentralSystem = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}CentralSystemAlarm"));
                                mCCDataAqvValues.Description = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Description"));
                                mCCDataAqvValues.DataType = GetDataType(mCCDataAqvValues.MCCDataAqValue);
                                mCCDataAqvValues.NumberOfMenus = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}NumberOfMenu"));
                                mCCDataAqvValues.Menu1 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{1}"));
                                mCCDataAqvValues.Menu2 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{2}"));
                                mCCDataAqvValues.Menu3 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{3}"));
                                mCCDataAqvValues.Menu4 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{4}"));
                                mCCDataAqvValues.Menu5 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{5}"));
                                mCCDataAqvValues.Menu6 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{6}"));
                                mCCDataAqvValues.Menu7 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{7}"));
                                mCCDataAqvValues.Menu8 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{8}"));
                                mCCDataAqvValues.Menu9 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{9}"));
                                mCCDataAqvValues.Menu10 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{10}"));
                                mCCDataAqvValues.Menu11 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{11}"));
                                mCCDataAqvValues.Menu12 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{12}"));
                                mCCDataAqvValues.Menu13 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{13}"));
                                mCCDataAqvValues.Menu14 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{14}"));
                                mCCDataAqvValues.Menu15 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{15}"));
                                mCCDataAqvValues.Menu16 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i}Menu{16}"));
                                MCC_ValuesList.Add(mCCDataAqvValues);
                            }
                        }
                    }

                    // This overwrites index 0 rather than inserting before it, so a saved list
                    // that does not start with a group loses its first record.
                    if (MCC_ValuesList.ElementAt(0).DataType != IxrozoMCCDataType.Group)
                    {
                        MCC_ValuesList[0] = GroupState();
                    }

                    MCC_ValuesList.ElementAt(0).GroupNumber = 1;
                    // The order matters here. Positions must be recomputed before
                    // ChangeDeviceIDValues writes each PosDev slot, and before
                    // InitializeFromConfigMCCDataValue reads setup values by ConnectIdPos.
                    SetConnectLastIDPos(deviceValueSupplier);
                    ChangeDeviceIDValues(0, deviceValueSupplier);
                    InitializeFromConfigMCCDataValue(deviceValueSupplier);
                    SetAmountDevices(deviceValueSupplier);
                }
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. InitializeListFromConfiguration()", exception.Message);
            }
        }

        /// <summary>
        /// Reloads every entry from its slot. GetStateFromVirtualDevice catches its own errors, so
        /// a failing index is logged and the loop moves on to the next one.
        /// </summary>
        public void MCCListRefresh(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                for (int i = 0; i < MCC_ValuesList.Count(); i++)
                {
                    GetStateFromVirtualDevice(i, deviceValueSupplier);
                }
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. MCCListRefresh()", exception.Message);
            }
        }

        /// <summary>
        /// Pushes the current list to the supplier: it renumbers, writes both counts, then rewrites
        /// every slot starting at index 0.
        /// </summary>
        public void VirtualDeviceRefreshFromList(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                SetConnectLastIDPos(deviceValueSupplier);
                SetAmountDevices(deviceValueSupplier);
                ChangeDeviceIDValues(0, deviceValueSupplier);
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. VirtualDeviceRefreshFromList()", exception.Message);
            }
        }

        /// <summary>
        /// Inserts an empty device record at the given index, provided the list is within its
        /// combined size limit and the last entry's LastIdPos is still below MCCAmountMax. When the
        /// last position already equals MCCAmountMax, nothing is inserted.
        /// </summary>
        public void InsertState(int line, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                if (MCC_ValuesList.Count() <= ConfigVersion.MCCAmountMax + ConfigVersion.MCCGroupsAmountMax && MCC_ValuesList.ElementAt(MCC_ValuesList.Count() - 1).LastIdPos < ConfigVersion.MCCAmountMax)
                {
                    // List.Insert throws when the index is beyond Count; the catch then logs the
                    // error and skips the renumbering.
                    MCC_ValuesList.Insert(line, NewState());
                    SetConnectLastIDPos(deviceValueSupplier);
                    SetAmountDevices(deviceValueSupplier);
                    // Entries before the insertion point keep their slots, so only slots from that
                    // index onward are rewritten.
                    ChangeDeviceIDValues(line, deviceValueSupplier);
                }
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. InsertState()", exception.Message);
            }
        }

        /// <summary>
        /// The argument is the wanted list length, groups included. A smaller value cuts entries
        /// off the end, a larger one appends entries, and an equal one changes nothing.
        /// </summary>
        public void ChangeNumberOfRegister(int line, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                int mccAmount = MCC_ValuesList.Count();
                if (line < mccAmount)
                {
                    // For example, with 5 entries and a wanted length of 3, the 2 entries at
                    // indexes 3 and 4 are removed.
                    int mccRemoveCount = mccAmount - line;
                    RemoveMCCAqvRange(line, mccRemoveCount, deviceValueSupplier);
                }
                else if (line > mccAmount)
                {
                    AddMCCAqvRange(line, mccAmount, deviceValueSupplier);
                }
                else
                {
                }
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. ChangeNumberOfRegister()", exception.Message);
            }
        }


        /// <summary>
        /// Only the tail is removed, so the remaining entries keep their indexes and slots, and
        /// their slot contents are not rewritten. Slots past the new length keep their old values;
        /// only the counts written by SetAmountDevices change.
        /// </summary>
        private void RemoveMCCAqvRange(int line, int mccRemoveCount, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                MCC_ValuesList.RemoveRange(line, mccRemoveCount);
                SetConnectLastIDPos(deviceValueSupplier);
                SetAmountDevices(deviceValueSupplier);
            }
            catch(Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. RemoveMCCRange()", exception.Message);
            }
        }

        /// <summary>
        /// Grows the list to the wanted length. The length is capped at MCCAmountMax plus the group
        /// count from the last renumbering.
        /// </summary>
        private void AddMCCAqvRange(int line, int mccCount, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                int maxDevices = ConfigVersion.MCCAmountMax + GroupCount;
                if (line > maxDevices)
                {
                    line = maxDevices;
                }

                // Each appended entry is immediately loaded from its own slot, so growing the list
                // brings back whatever the supplier still holds in those slots, rather than
                // leaving blank records.
                for (int deviceCount = mccCount; deviceCount < line; deviceCount++)
                {
                    MCC_ValuesList.Add(NewState());
                    GetStateFromVirtualDevice(deviceCount, deviceValueSupplier);
                }
                
                // Renumbering fills errorInDevices with the new entries that exceed the group or
                // device limits, and the block below removes them.
                SetConnectLastIDPos(deviceValueSupplier);

                if (errorInDevices.Count() > 0)
                {
                    // Removed from the last index down, so each index still names the entry it
                    // was recorded for; the first one is kept, as the recount clears the list.
                    int firstDropped = errorInDevices.ElementAt(0);
                    foreach (int value in errorInDevices.OrderByDescending(x => x))
                    {
                        MCC_ValuesList.RemoveAt(value);
                    }

                    SetConnectLastIDPos(deviceValueSupplier);
                    // Every entry after the lowest removed index has moved down, so rewriting from
                    // that index onward covers every slot whose entry changed. For example,
                    // recorded indexes 4 and 6 are removed in the order 6, then 4, and the slots
                    // are rewritten from index 4.
                    ChangeDeviceIDValues(firstDropped, deviceValueSupplier);
                }
                
                SetAmountDevices(deviceValueSupplier);
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. AddMCCAqvRange()", exception.Message);
            }
        }

        /// <summary>
        /// Inserts a group marker, provided the list is within its size limit and the group count
        /// from the last renumbering is below MCCGroupsAmountMax. Renumbering then gives the new
        /// group its GroupNumber.
        /// </summary>
        public void InsertGroup(int line, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                if (MCC_ValuesList.Count() <= ConfigVersion.MCCAmountMax + ConfigVersion.MCCGroupsAmountMax && GroupCount < ConfigVersion.MCCGroupsAmountMax)
                {
                    MCC_ValuesList.Insert(line, GroupState());
                    SetConnectLastIDPos(deviceValueSupplier);
                    SetAmountDevices(deviceValueSupplier);
                    ChangeDeviceIDValues(line, deviceValueSupplier);
                }
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. InsertGroup()", exception.Message);
            }
        }

        /// <summary>
        /// The argument is one-based: 3 removes index 2, and 0 does nothing. Slots from the removed
        /// index onward are rewritten because later entries have moved down.
        /// </summary>
        public void RemoveState(int line, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                if (line > 0)
                {
                    int iteratorLine = line - 1;
                    MCC_ValuesList.RemoveAt(iteratorLine);
                    SetConnectLastIDPos(deviceValueSupplier);
                    SetAmountDevices(deviceValueSupplier);
                    ChangeDeviceIDValues(iteratorLine, deviceValueSupplier);
                }
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. RemoveState()", exception.Message);
            }
        }

        /// <summary>
        /// Builds a group marker. ConnectIdPos 0 means the group takes no device position;
        /// SetConnectLastIDPos copies the previous LastIdPos into it.
        /// </summary>
        private MCCDataAqvValues GroupState()
        {
            return new MCCDataAqvValues()
            {
                MCCDataAqValue = 0x00550000,
                MCCDataValue = 0x00550000,
                ConnectIdPos = 0,
                DataType = IxrozoMCCDataType.Group
            };
        }

        /// <summary>
        /// Builds a blank device record with a zero packed value and no type. SetConnectLastIDPos
        /// assigns its positions.
        /// </summary>
        private MCCDataAqvValues NewState()
        {
            return new MCCDataAqvValues()
            {
                MCCDataAqValue = 0x00000000,
                MCCDataValue = 0x00000000,
                DataType = IxrozoMCCDataType.TypeNone
            };
        }

        /// <summary>
        /// Sets each entry's device value from the setup slot at its ConnectIdPos, while the
        /// working value stays as read from the list. Positions must already be current, so this
        /// runs after SetConnectLastIDPos.
        /// </summary>
        public void InitializeFromConfigMCCDataValue(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                foreach (MCCDataAqvValues mccValuesAqv in MCC_ValuesList)
                {
                    mccValuesAqv.MCCDataValue = (uint)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCDataSetUp{mccValuesAqv.ConnectIdPos}"));
                }
            }
            catch(Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. InitializeFromConfigMCCDataValue()", exception.Message);
            }
        }

        /// <summary>
        /// Writes every field of the entries from idxList to the end into slots MCCData{index + 1},
        /// so slots below idxList are left untouched.
        /// </summary>
        public void ChangeDeviceIDValues(int idxList, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                int amountOfDevice = MCC_ValuesList.Count;

                for (int index = idxList; index < amountOfDevice; index++)
                {
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}"), MCC_ValuesList.ElementAt(index).MCCDataAqValue, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}MinValue"), MCC_ValuesList.ElementAt(index).MinValue, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}DefaultValue"), MCC_ValuesList.ElementAt(index).DefaultValue, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}MaxValue"), MCC_ValuesList.ElementAt(index).MaxValue, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}MenuMinValue"), MCC_ValuesList.ElementAt(index).MenuMinValue, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}MenuDefaultValue"), MCC_ValuesList.ElementAt(index).MenuDefaultValue, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}MenuMaxValue"), MCC_ValuesList.ElementAt(index).MenuMaxValue, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}AmoutBits"), MCC_ValuesList.ElementAt(index).AmountBits, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}CentralSystemAlarm"), MCC_ValuesList.ElementAt(index).CentralSystem, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Description"), MCC_ValuesList.ElementAt(index).Description, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}DefaultNumeric"), MCC_ValuesList.ElementAt(index).DefaultNumeric, true);

                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}NumberOfMenu"), MCC_ValuesList.ElementAt(index).NumberOfMenus, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{1}"), MCC_ValuesList.ElementAt(index).Menu1, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{2}"), MCC_ValuesList.ElementAt(index).Menu2, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{3}"), MCC_ValuesList.ElementAt(index).Menu3, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{4}"), MCC_ValuesList.ElementAt(index).Menu4, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{5}"), MCC_ValuesList.ElementAt(index).Menu5, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{6}"), MCC_ValuesList.ElementAt(index).Menu6, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{7}"), MCC_ValuesList.ElementAt(index).Menu7, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{8}"), MCC_ValuesList.ElementAt(index).Menu8, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{9}"), MCC_ValuesList.ElementAt(index).Menu9, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{10}"), MCC_ValuesList.ElementAt(index).Menu10, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{11}"), MCC_ValuesList.ElementAt(index).Menu11, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{12}"), MCC_ValuesList.ElementAt(index).Menu12, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{13}"), MCC_ValuesList.ElementAt(index).Menu13, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{14}"), MCC_ValuesList.ElementAt(index).Menu14, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{15}"), MCC_ValuesList.ElementAt(index).Menu15, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}Menu{16}"), MCC_ValuesList.ElementAt(index).Menu16, true);

                    // PosDev is written only when ConnectIdPos fits in a ushort; a negative value
                    // or one above 65535 is skipped without an error.
                    if (ushort.TryParse(MCC_ValuesList.ElementAt(index).ConnectIdPos.ToString(), out ushort devIDX))
                    {
                        deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{index + 1}PosDev"), devIDX, true);
                    }
                }
            }
            catch(Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. ChangeDeviceIDValues()", exception.Message);
            }
        }

        /// <summary>
        /// Copies slot i + 1 back into the entry at index i. The entry must already exist, or
        /// ElementAt throws and the call is logged. Positions are not read back here;
        /// SetConnectLastIDPos recomputes them.
        /// </summary>
        public void GetStateFromVirtualDevice(int i, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                // Both the working value and the device value come from the same slot, so after a
                // reload they are equal.
                MCC_ValuesList.ElementAt(i).MCCDataAqValue = (uint)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}"));
                MCC_ValuesList.ElementAt(i).MCCDataValue = (uint)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}"));
                MCC_ValuesList.ElementAt(i).MinValue = (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}MinValue"));
                MCC_ValuesList.ElementAt(i).DefaultValue = (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}DefaultValue"));
                MCC_ValuesList.ElementAt(i).MaxValue = (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}MaxValue"));
                MCC_ValuesList.ElementAt(i).MenuMinValue = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}MenuMinValue"));
                MCC_ValuesList.ElementAt(i).MenuDefaultValue = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}MenuDefaultValue"));
                MCC_ValuesList.ElementAt(i).MenuMaxValue = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}MenuMaxValue"));
                MCC_ValuesList.ElementAt(i).AmountBits = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}AmoutBits"));
                MCC_ValuesList.ElementAt(i).DefaultNumeric = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}DefaultNumeric"));
                MCC_ValuesList.ElementAt(i).CentralSystem = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}CentralSystemAlarm"));
                MCC_ValuesList.ElementAt(i).Description = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Description"));
                // The type is derived from the packed value just read, so this must follow the
                // read of MCCDataAqValue.
                MCC_ValuesList.ElementAt(i).DataType = GetDataType(MCC_ValuesList.ElementAt(i).MCCDataAqValue);
                MCC_ValuesList.ElementAt(i).NumberOfMenus = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}NumberOfMenu"));
                MCC_ValuesList.ElementAt(i).Menu1 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{1}"));
                MCC_ValuesList.ElementAt(i).Menu2 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{2}"));
                MCC_ValuesList.ElementAt(i).Menu3 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{3}"));
                MCC_ValuesList.ElementAt(i).Menu4 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{4}"));
                MCC_ValuesList.ElementAt(i).Menu5 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{5}"));
                MCC_ValuesList.ElementAt(i).Menu6 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{6}"));
                MCC_ValuesList.ElementAt(i).Menu7 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{7}"));
                MCC_ValuesList.ElementAt(i).Menu8 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{8}"));
                MCC_ValuesList.ElementAt(i).Menu9 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{9}"));
                MCC_ValuesList.ElementAt(i).Menu10 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{10}"));
                MCC_ValuesList.ElementAt(i).Menu11 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{11}"));
                MCC_ValuesList.ElementAt(i).Menu12 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{12}"));
                MCC_ValuesList.ElementAt(i).Menu13 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{13}"));
                MCC_ValuesList.ElementAt(i).Menu14 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{14}"));
                MCC_ValuesList.ElementAt(i).Menu15 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{15}"));
                MCC_ValuesList.ElementAt(i).Menu16 = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}Menu{16}"));
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. GetStateFromVirtualDevice()", exception.Message);
            }
        }

        /// <summary>
        /// Maps a packed data value to its type through IxrozoMCCFormat. A text that does not
        /// parse gives type 0.
        /// </summary>
        public IxrozoMCCDataType GetDataType(uint MCCDataValue)
        {
            string valueDataType = IxrozoMCCFormat.DataFormatValue(MCCDataValue);
            // A number that parses but is not a defined member is still cast to the enum without
            // error.
            if (!ushort.TryParse(valueDataType.ToString(), out ushort intType))
                intType = 0;
            return (IxrozoMCCDataType)intType;
        }

        /// <summary>
        /// Walks the list from index 1, carrying LastIdPos forward. A group copies the previous
        /// LastIdPos and gets position 0 and the next group number, while a device gets the
        /// previous LastIdPos + 1. Any index that exceeds a limit is recorded, and each entry's
        /// PosDev slot is written.
        /// </summary>
        public void SetConnectLastIDPos(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                int amountOfMCC = MCC_ValuesList.Count();
                // Starts at 1 because the entry at index 0 is counted as the first group without
                // being checked.
                GroupCount = 1;
                errorInDevices.Clear();

                for (int i = 1; i < amountOfMCC; i++)
                {
                    if (MCC_ValuesList.ElementAt(i).DataType == IxrozoMCCDataType.Group)
                    {
                        MCC_ValuesList.ElementAt(i).ConnectIdPos = 0;
                        // A group takes no position, so the device after it continues the
                        // numbering. For example, with index 0's LastIdPos at 0, the list group,
                        // device, device, group, device gives the positions 1, 2, 0 and 3, and a
                        // GroupCount of 2.
                        MCC_ValuesList.ElementAt(i).LastIdPos = MCC_ValuesList.ElementAt(i - 1).LastIdPos;
                        GroupCount++;
                        MCC_ValuesList.ElementAt(i).GroupNumber = GroupCount;
                        if (GroupCount > ConfigVersion.MCCGroupsAmountMax)
                        {
                            // The entry stays in the list; only AddMCCAqvRange removes recorded
                            // indexes.
                            errorInDevices.Add(i);
                        }
                    }
                    else
                    {
                        MCC_ValuesList.ElementAt(i).ConnectIdPos = MCC_ValuesList.ElementAt(i).LastIdPos = MCC_ValuesList.ElementAt(i - 1).LastIdPos + 1;
                        if (MCC_ValuesList.ElementAt(i).ConnectIdPos > ConfigVersion.MCCAmountMax)
                        {
                            errorInDevices.Add(i);
                        }
                    }

                    // The PosDev slot for index 0 is not written here, because the loop starts at
                    // 1.
                    if (ushort.TryParse(MCC_ValuesList.ElementAt(i).ConnectIdPos.ToString(), out ushort devIDX))
                    {
                        deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"MCCData{i + 1}PosDev"), devIDX, true);
                    }
                }

                if (ushort.TryParse(GroupCount.ToString(), out ushort groupAmount))
                {
                    deviceValueSupplier.IsDefaultForced(DeviceValueId.MCCAmountGroups, groupAmount, true);
                }

            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. SetConnectLastIDPos()", exception.Message);
            }
        }

        /// <summary>
        /// Writes the list length, groups included, as MCCAmountAqT, and the last entry's
        /// LastIdPos, which is the device count, as MCCAmount. For group, device, device, group,
        /// device that gives 5 and 3.
        /// </summary>
        public void SetAmountDevices(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                int amountOfMCC = MCC_ValuesList.Count();
                if (ushort.TryParse(amountOfMCC.ToString(), out ushort devicesMCCAmount))
                {
                    deviceValueSupplier.IsDefaultForced(DeviceValueId.MCCAmountAqT, devicesMCCAmount, true);
                    // On an empty list, 0 is written first, then reading index -1 throws and is
                    // logged, so MCCAmount keeps its previous value.
                    if (ushort.TryParse(MCC_ValuesList.ElementAt(amountOfMCC - 1).LastIdPos.ToString(), out ushort lastIDPos))
                    {
                        deviceValueSupplier.IsDefaultForced(DeviceValueId.MCCAmount, lastIDPos, true);
                    }
                }
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCList and func. SetAmountDevices()", exception.Message);
            }
        }
    }
}
