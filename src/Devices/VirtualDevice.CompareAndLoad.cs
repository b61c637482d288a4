/*
 * Compares a saved configuration with the values held by this virtual instrument, and restores the
 * virtual instrument's values from persisted XML. GetChanges builds the firmware-specific register
 * descriptions for the saved file and for the connected firmware. It zeroes some remove-settings
 * on both sides, then reports each differing or unknown register and each register that is new
 * after a firmware update. FromPersistanceXml resets the device and writes each stored cell into
 * every description set that knows its id, then fills unloaded ids with defaults. Both loaders and
 * the comparison turn stored text into typed values through ParseValue.
 */
namespace Dorderex.InstrumentLink.Devices
{
    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.Common.CompareConfig;
    using Dorderex.InstrumentLink.DeviceCommunication;
    using Dorderex.InstrumentLink.DeviceDescriptionConnect;
    using Dorderex.InstrumentLink.DeviceInfo;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Replaces the actual instrument when no instrument is available
    /// </summary>
    public partial class VirtualDevice : INetworkConnectable, IDeviceValueSupplier, Common.Tasks.ITaskProgressManager
    {
        /// <summary>
        /// To see the differences between saved and send to the device config files
        /// </summary>
        /// <returns></returns>
        public List<CompareData> GetChanges(Dictionary<DeviceValueId, object> data, Dictionary<DeviceValueId, object> removeSettings, ProductID datafw)
        {
            // This list is returned on every path, including each error path, so a failure gives
            // the caller the items collected so far rather than an exception.
            List<CompareData> changes = new List<CompareData>();

            // The outer try catches setup failures, such as non-numeric firmware values or a
            // dictionary that lacks the SRO key, and returns an empty list.
            try
            {
                // Normal Compare with/without SRO and CLink Registers
                var devdesWithSRO = Common.RegisterHandling.GetDeviceDescrptionFWFunction.ReturnFunctionData(Common.RegisterHandling.GetFirmwareType.GetFirmwareVersion(datafw));

                // Current connected FW availble register
                var connectedFw = new ProductID();
                // The connected firmware number and revision come from the current device values
                // as text; a non-numeric value makes int.Parse throw into the outer catch.
                connectedFw.FirmwareID = int.Parse(this.GetCurrentValue(DeviceValueId.FirmwareDetailsNumber).ToString());
                connectedFw.FirmwareRev = int.Parse(this.GetCurrentValue(DeviceValueId.FirmwareDetailsRevision).ToString());
                // These descriptions are for the connected firmware and are checked first in the
                // loop below; devdesWithSRO, for the saved file's firmware, is only the fallback.
                var devdResultFWAvailble = Common.RegisterHandling.GetDeviceDescrptionFWFunction.ReturnFunctionData(Common.RegisterHandling.GetFirmwareType.GetFirmwareVersion(connectedFw));

                //Compare normal with/without SRO and CLink Registers
                var removeSetconnected = this.ValueRemoveSettimgs();

                // SRO Yes/No set removeSetting Setting Register 10 use for Compare
                if (ushort.Parse(removeSetconnected[DeviceValueId.SRO].ToString()) == 7 ^ ushort.Parse(removeSettings[DeviceValueId.SRO].ToString()) == 7) // ^ - XOR
                {
                    // The XOR is true only when exactly one side has SRO equal to 7: connected 7
                    // and file 0 gives true, while 7 on both sides gives false. In the true case,
                    // SRO and the register-list flag are zeroed on both sides. removeSettings is
                    // the caller's dictionary, so the caller sees this change.
                    removeSetconnected[DeviceValueId.SRO] = 0;
                    removeSettings[DeviceValueId.SRO] = 0;
                    removeSetconnected[DeviceValueId.CustomizedRegisterlisteYesNo] = 0;
                    removeSettings[DeviceValueId.CustomizedRegisterlisteYesNo] = 0;
                }

                // CLink Yes/No set removeSetting Setting Register 10 use for Compare
                if (ushort.Parse(removeSetconnected[DeviceValueId.CustomizedRegisterlisteYesNo].ToString()) == 1 ^ ushort.Parse(removeSettings[DeviceValueId.CustomizedRegisterlisteYesNo].ToString()) == 1) // ^ - XOR
                {
                    // Same XOR rule for the register-list flag with value 1. If the SRO block
                    // above has already run, both flags are 0 here, so this test is false.
                    removeSetconnected[DeviceValueId.CustomizedRegisterlisteYesNo] = 0;
                    removeSettings[DeviceValueId.CustomizedRegisterlisteYesNo] = 0;
                }

                // Remove Device Setting from Compare in saved config file
                var fileRemovedKeys = RemoveCompareDevicesSetting(removeSettings, (uint)datafw.FirmwareID, (ushort)datafw.FirmwareRev, DeviceType.Connect);

                // Remove Device Setting from Compare in current connected device
                var deviceRemovedKeys = RemoveCompareDevicesSetting(removeSetconnected, ConfigVersion.ConfigFirmwareConn, ConfigVersion.ConfigFirmwareRevConn, ConfigVersion.DeviceTypeConnected);

                // Each saved entry is checked against the connected firmware's descriptions first
                // and against the saved firmware's descriptions second; an id found in neither
                // adds nothing.
                foreach (var dataItem in data)
                {
                    var key = dataItem.Key;
                    // An _Empty key ends the whole comparison at once, so later entries and the
                    // firmware-update check below are skipped.
                    if (key != DeviceValueId._Empty)
                    {
                        var value = dataItem.Value;

                        try
                        {
                            // The time and date value is never compared. Keys returned by
                            // RemoveCompareDevicesSetting for the file side are also excluded.
                            if (key != DeviceValueId.FirmwareDetailsDeviceTimeandDate && !fileRemovedKeys.Contains(key))
                            {
                                // Register available in the connected firmware
                                if (devdResultFWAvailble.Any(x => x.Id == key))
                                {
                                    // Single throws if the description list holds the id more than
                                    // once; the inner catch then ends the comparison early.
                                    var description = devdResultFWAvailble.Where(x => x.Id == key).Single();
                                    var virtualizer = devdResultFWAvailble.Where(x => x.Id == key).Single().ValueVirtualizer;
                                    var expected = virtualizer.ToVirtualRepresentation(this.ParseValue(description.DataType, value.ToString()));
                                    var actual = this.GetCurrentValue(key);

                                    // Values are compared as trimmed strings, so 5 and "5 " count
                                    // as equal. SRO, WGDAmount and WGHAmount are always reported,
                                    // even when equal.
                                    if (expected.ToString().Trim() != actual.ToString().Trim() || key == DeviceValueId.SRO || key == DeviceValueId.WGDAmount || key == DeviceValueId.WGHAmount)
                                    {
                                        var dataDescription = new DeviceValueDataItem();
                                        dataDescription.Description = description;
                                        dataDescription.Value = actual;
                                        var item = new Common.CompareConfig.CompareData();
                                        item.ConfigurationFileValue = expected;
                                        item.ConfigurationUploaded = dataDescription;
                                        changes.Add(item);
                                    }
                                }
                                // Register only known in the saved config file firmware
                                else if (devdesWithSRO.Any(x => x.Id == key))
                                {
                                    // The register exists only in the saved file's firmware. It is
                                    // reported with the localized Global_Not_Found text as the
                                    // device value, and no comparison is made.
                                    var description = devdesWithSRO.Where(x => x.Id == key).Single();
                                    var virtualizer = devdesWithSRO.Where(x => x.Id == key).Single().ValueVirtualizer;
                                    var expected = virtualizer.ToVirtualRepresentation(this.ParseValue(description.DataType, value.ToString()));
                                    var notFound = CompanyNameOEM.OEMLanguageString("Global_Not_Found");
                                    var dataDescription = new DeviceValueDataItem();
                                    dataDescription.Description = description;
                                    dataDescription.Value = notFound;
                                    var item = new Common.CompareConfig.CompareData();
                                    item.ConfigurationFileValue = expected;
                                    item.ConfigurationUploaded = dataDescription;
                                    changes.Add(item);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // One failing entry stops the whole loop, and the firmware-update
                            // entries below are not added.
                            ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. GetChanges()/Check Configuration Data", ex.Message);
                            return changes;
                        }
                    }
                    else
                    {
                        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. GetChanges()/ Empty Unknown Device", dataItem.ToString());
                        return changes;
                    }
                }

                // This second pass adds the registers reported by FwUpdateDiff for the saved
                // firmware, listing them as new with the device's current value.
                try
                {
                    // FW Update Check against FW number according to data from saved config file
                    var diffList = Common.CompareConfig.CompareFwUpdate.FwUpdateDiff(datafw);

                    // If diffList has zero or one element, this loop adds nothing.
                    for (int i = 1; i < diffList.Count(); i++) // start at 1 cause first value is all
                    {
                        // This filter uses the connected side's removed keys, whereas the loop
                        // above filters with the saved file's removed keys.
                        if (!deviceRemovedKeys.Contains(diffList[i].Id))
                        {
                            var description = diffList[i];
                            // The expected side shows the localized Global_New text instead of a
                            // file value, because the saved file has no value for this register.
                            var expected = CompanyNameOEM.OEMLanguageString("Global_New");
                            var actual = this.GetCurrentValue(diffList[i].Id);
                            var dataDescription = new DeviceValueDataItem();
                            dataDescription.Description = description;
                            dataDescription.Value = actual;
                            var item = new Common.CompareConfig.CompareData();
                            item.ConfigurationFileValue = expected;
                            item.ConfigurationUploaded = dataDescription;
                            changes.Add(item);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. GetChanges()/ Empty Unknown Device", ex.Message);
                    return changes;
                }

                return changes;

            }
            catch(Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. GetChanges()", ex.Message);
                return changes;
            }
        }

        /// <summary>
        /// Updates the current devicestate according to old presaved states
        /// </summary>
        public void FromPersistanceXml(XElement data, bool ContainsMachine)
        {
            // The device is reset first, so any id that is neither in the XML nor filled by the
            // default pass below keeps its reset value.
            this.ResetVirtualDevice();
            // This counts only cells matched in m_DeviceDescription. It is compared with the
            // expected count below to decide whether defaults must be filled in.
            int loadedDeviceValueCount = 0;
            // This records each id loaded into m_DeviceDescription, so the default pass does not
            // overwrite it.
            List<DeviceValueId> VkDevices = new List<DeviceValueId>();
            foreach (var cellNode in data.Elements("deviceValueCell"))
            {
                var key = DeviceValueIdFunction.ToID(cellNode.Attribute("id").Value);
                if (key != DeviceValueId._Empty)
                {
                    var value = cellNode.Attribute("value").Value;

                    try
                    {
                        if (key != DeviceValueId.FirmwareDetailsDeviceTimeandDate)
                        {
                            // A key can match several description sets (device, state machine,
                            // templates, logs, CLink), and it is written once for each match, in
                            // that order.
                            if (this.m_DeviceDescription.DeviceValueDescriptions.Any(x => x.Id == key))
                            {
                                loadedDeviceValueCount++;
                                VkDevices.Add(key);
                                var deviceValueDescription = this.m_DeviceDescription.DeviceValueDescriptions.Where(x => x.Id == key).Single();
                                var virtualizer = this.m_DeviceDescription.DeviceValueDescriptions.Where(x => x.Id == key).Single().ValueVirtualizer;
                                this.WriteValueUserSide(key, virtualizer.ToVirtualRepresentation(this.ParseValue(deviceValueDescription.DataType, value)), false);
                            }

                            // State-machine values are restored only when the caller says the data
                            // contains them.
                            if (ContainsMachine)
                            {
                                if (this.m_StateMachine.DeviceValueDescriptions.Any(x => x.Id == key))
                                {
                                    var deviceValueDescription = this.m_StateMachine.DeviceValueDescriptions.Where(x => x.Id == key).Single();
                                    var virtualizer = this.m_StateMachine.DeviceValueDescriptions.Where(x => x.Id == key).Single().ValueVirtualizer;
                                    this.WriteValueUserSide(key, virtualizer.ToVirtualRepresentation(this.ParseValue(deviceValueDescription.DataType, value)), false);
                                }
                            }

                            // Ixrozo Template Values
                            if (this.m_IxrozoTemplates.DeviceValueDescriptions.Any(x => x.Id == key))
                            {
                                var deviceValueDescription = this.m_IxrozoTemplates.DeviceValueDescriptions.Where(x => x.Id == key).Single();
                                var virtualizer = this.m_IxrozoTemplates.DeviceValueDescriptions.Where(x => x.Id == key).Single().ValueVirtualizer;
                                this.WriteValueUserSide(key, virtualizer.ToVirtualRepresentation(this.ParseValue(deviceValueDescription.DataType, value)), false);
                            }

                            // Logs Frezze after 200 entrys to send msg.
                            if (this.m_Logs.DeviceValueDescriptions.Any(x => x.Id == key))
                            {
                                var deviceValueDescription = this.m_Logs.DeviceValueDescriptions.Where(x => x.Id == key).Single();
                                var virtualizer = this.m_Logs.DeviceValueDescriptions.Where(x => x.Id == key).Single().ValueVirtualizer;
                                this.WriteValueUserSide(key, virtualizer.ToVirtualRepresentation(this.ParseValue(deviceValueDescription.DataType, value)), false);
                            }

                            // CLink Values as just only for Compare also need to be initial
                            if (this.m_CLinkValues.DeviceValueDescriptions.Any(x => x.Id == key))
                            {
                                var deviceValueDescription = this.m_CLinkValues.DeviceValueDescriptions.Where(x => x.Id == key).Single();
                                var virtualizer = this.m_CLinkValues.DeviceValueDescriptions.Where(x => x.Id == key).Single().ValueVirtualizer;
                                this.WriteValueUserSide(key, virtualizer.ToVirtualRepresentation(this.ParseValue(deviceValueDescription.DataType, value)), false);
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        // A failure resets the count to 0. Matched cells that follow count up
                        // again from zero, so the default pass is skipped only when no matched
                        // cell comes after the last failure or the unknown id.
                        loadedDeviceValueCount = 0;
                        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. FromPersistanceXml()", e.Message);
                    }
                }
                else
                {
                    loadedDeviceValueCount = 0;
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. FromPersistanceXml()", cellNode.Attribute("id").Value.ToString());
                }
            }

            // One is subtracted because the loop never counts the time and date id. For example,
            // 120 descriptions gives 119 expected; loading 100 cells leaves 19 ids for the default
            // pass.
            int expectedDeviceValueCount = (this.m_DeviceDescription.DeviceValueDescriptions.Count() - 1);

            // Vk ID missing Value Init for FW DETAILS DEVICE TIME and Date
            if (expectedDeviceValueCount != loadedDeviceValueCount && loadedDeviceValueCount != 0)
            {
                // The default pass runs only when some ids are missing and the count is not 0. The
                // try means one failing default stops the rest of the defaults but not the caller.
                try
                {
                    // To Init VK Missing ID Data
                    string missdefaultvalue = "0";
                    
                    // Device Values
                    foreach (var item in this.m_DeviceDescription.DeviceValueDescriptions)
                    {
                        if (!VkDevices.Contains(item.Id) && item.Id != DeviceValueId.FirmwareDetailsDeviceTimeandDate)
                        {
                        // Use Virtaul Kontroller Default Values
                        var defaultvaluemissing = item.DefaultValue;
                            // This is reset for each item so that a previous item's default is not
                            // carried over when DefaultValue is null.
                            missdefaultvalue = "0";

                            if (defaultvaluemissing != null)
                            {
                                missdefaultvalue = defaultvaluemissing.ToString();
                            }

                            var virtualizer = item.ValueVirtualizer;
                            // The default goes through the same ParseValue and virtualizer path as
                            // loaded values. For a string type, "0" stays the string "0".
                            this.WriteValueUserSide(item.Id, virtualizer.ToVirtualRepresentation(this.ParseValue(item.DataType, missdefaultvalue)), false);
                        }
                    }
                }
                catch (Exception e)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and Missing Devices func. FromPersistanceXml()", e.Message);
                }
            }
        }

        /// <summary>
        /// Updates the current devicestate according to old saved languages files
        /// </summary>
        public void FromPersistanceXmlLanguages(XElement data)
        {
            // Only ids in this group are restored. The device is not reset first, so all other
            // values stay unchanged.
            var watchResetElements = DeviceDescriptionConnect.DVDGroup.ToDeviceValueIdGroup(ConnectDescriptionOperations.GetDataAqStrings());

            foreach (var cellNode in data.Elements("deviceValueCell"))
            {
                var key = DeviceValueIdFunction.ToID(cellNode.Attribute("id").Value);

                if (watchResetElements.Contains(key))
                {
                    var value = cellNode.Attribute("value").Value;
                    // The value is written as the raw attribute text, without ParseValue or a
                    // virtualizer, and with the third argument true instead of false.
                    this.WriteValueUserSide(key, value, true);
                }
            }
        }

        /// <summary>
        /// Parses a string value depending on the target data type
        /// </summary>
        /// <param name="deviceValueDataType"></param>
        /// <param name="cellValue"></param>
        /// <returns></returns>
        private object ParseValue(DeviceValueDataType deviceValueDataType, string cellValue)
        {
            // The number parsers use the current culture and throw on bad input. For example,
            // "70000" for UInt16 throws OverflowException, and callers catch and log it.
            switch (deviceValueDataType)
            {
                case DeviceValueDataType.UInt16:
                    return ushort.Parse(cellValue);

                case DeviceValueDataType.UInt32:
                    return uint.Parse(cellValue);

                case DeviceValueDataType.UInt64:
                    return ulong.Parse(cellValue);

                case DeviceValueDataType.String255:
                case DeviceValueDataType.String128:
                case DeviceValueDataType.String64S:
                case DeviceValueDataType.String64:
                case DeviceValueDataType.String40:
                case DeviceValueDataType.String32:
                case DeviceValueDataType.String25:
                case DeviceValueDataType.String20:
                case DeviceValueDataType.String18:
                case DeviceValueDataType.String10:
                case DeviceValueDataType.String8:
                case DeviceValueDataType.String128E:
                    // String types are returned unchanged; the length implied by the type name is
                    // not checked here.
                    return cellValue;

                case DeviceValueDataType.SInt32:
                    return int.Parse(cellValue);

                case DeviceValueDataType.SInt16:
                    return short.Parse(cellValue);

                case DeviceValueDataType.F32:

                    // The separator the current region does not use is swapped for the one it
                    // does. For example, if the unused one is "." and the used one is ",", then
                    // "3.5" becomes "3,5" before float.Parse.
                    if (cellValue.Contains(DecimalSeparatorCurrentRegion.DecimalSeparatorNotUsed))
                    {
                        cellValue = cellValue.Replace(DecimalSeparatorCurrentRegion.DecimalSeparatorNotUsed, DecimalSeparatorCurrentRegion.DecimalSeparatorUsed);
                    }

                    return float.Parse(cellValue);

                default:
                    // Any type not listed throws NotImplementedException. All callers in this
                    // class catch it and log the failure.
                    throw new NotImplementedException(deviceValueDataType.ToString());
            }
        }
    }
}
