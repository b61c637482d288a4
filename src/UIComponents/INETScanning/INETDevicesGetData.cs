/*
 * Builds a fixed table of sixteen device records from a flat list of device values, in slot order.
 * Each slot's values are found by enum ids whose names end in the one-based slot number. Every
 * slot reads its type first; only some types then read primary and secondary fields. The table is
 * filled entirely in the constructor, and any failed lookup leaves the table null instead of
 * partly filled.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Linq;

using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.INETScanning
{
    public class INETDevicesGetData
    {
        /// <summary>
        /// Number of slots read; slot i uses id suffix i + 1, so ids run from 1 to 16.
        /// </summary>
        private const Int32 numberofDevices = 16;

        public INETDeviceData[] INETDeviceDataArray = new INETDeviceData[numberofDevices];

        public INETDevicesGetData(DeviceValueDataItem[] INETDevicesData)
        {
            try
            {
                for (var i = 0; i < numberofDevices; i++)
                {
                    // Every field starts empty or zero, so slots whose type reads no measurements
                    // still give defined names, units and values.
                    INETDeviceData TmpINETDevice;
                    TmpINETDevice = new INETDeviceData();
                    TmpINETDevice.PrimaryDeviceName = "";
                    TmpINETDevice.PrimaryUnit = 0;
                    TmpINETDevice.PrimaryValue = 0;
                    TmpINETDevice.SecondaryDeviceName = "";
                    TmpINETDevice.SecondaryUnit = 0;
                    TmpINETDevice.SecondaryValue = 0;

                    // For i = 0 this parses the name "INETID1". A name with no matching enum
                    // member throws, which the catch below handles.
                    var IdDev = EnumHelper.Parse<DeviceValueId>(String.Format("INETID{0}", (i + 1)));
                    TmpINETDevice.DeviceID = (UInt16)(i + 1);
                    // First() throws when no item carries the id, so every slot's type id must be
                    // present in the input.
                    TmpINETDevice.DeviceType = (UInt16)INETDevicesData.Where(x => x.Description.Id == IdDev).First().Value;

                    // Only these three types read a primary name, unit and value; any other type
                    // keeps the defaults.
                    if (TmpINETDevice.DeviceType == (UInt16)INETDevices.SuSix || TmpINETDevice.DeviceType == (UInt16)INETDevices.Magflux || TmpINETDevice.DeviceType == (UInt16)INETDevices.Oxix)
                    {
                        var IdVConPrimary = EnumHelper.Parse<DeviceValueId>(String.Format("INETDeviceValuePrimary{0}", (i + 1)));
                        var IdUnitConPrimary = EnumHelper.Parse<DeviceValueId>(String.Format("INETDeviceUnitPrimary{0}", (i + 1)));
                        var IdNameConPrimary = EnumHelper.Parse<DeviceValueId>(String.Format("INETDeviceNamePrimary{0}", (i + 1)));
                        TmpINETDevice.PrimaryUnit = (UInt16)INETDevicesData.Where(x => x.Description.Id == IdUnitConPrimary).First().Value;
                        TmpINETDevice.PrimaryValue = (float)INETDevicesData.Where(x => x.Description.Id == IdVConPrimary).First().Value;
                        TmpINETDevice.PrimaryDeviceName = INETDevicesData.Where(x => x.Description.Id == IdNameConPrimary).First().Value.ToString();
                        // Magflux and Oxix also have a secondary measurement; SuSix has only a
                        // primary one.
                        if (TmpINETDevice.DeviceType == (UInt16)INETDevices.Magflux || TmpINETDevice.DeviceType == (UInt16)INETDevices.Oxix)
                        {
                            var IdVConSecondary = EnumHelper.Parse<DeviceValueId>(String.Format("INETDeviceValueSecondary{0}", (i + 1)));
                            var IdUnitConSecondary = EnumHelper.Parse<DeviceValueId>(String.Format("INETDeviceUnitSecondary{0}", (i + 1)));
                            var IdNameConSecondary = EnumHelper.Parse<DeviceValueId>(String.Format("INETDeviceNameSecondary{0}", (i + 1)));
                            TmpINETDevice.SecondaryValue = (float)INETDevicesData.Where(x => x.Description.Id == IdVConSecondary).First().Value;
                            TmpINETDevice.SecondaryUnit = (UInt16)INETDevicesData.Where(x => x.Description.Id == IdUnitConSecondary).First().Value;
                            TmpINETDevice.SecondaryDeviceName = INETDevicesData.Where(x => x.Description.Id == IdNameConSecondary).First().Value.ToString();
                        }
                    }
                    // The slot is stored only after all its lookups succeed.
                    INETDeviceDataArray[i] = TmpINETDevice;
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in INETDeviceDataArray and func. INETDeviceDataArray()", ex.Message);
                // Any failure discards the whole table, so callers get null rather than a partial
                // array.
                INETDeviceDataArray = null;
            }
        }
    }
}
