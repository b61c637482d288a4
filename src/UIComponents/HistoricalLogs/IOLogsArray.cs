/*
 * Collects the device value descriptions for every I/O log that the device reports as enabled. The
 * device gives the enabled logs as one 64-bit mask under IOLogsWithoutTimeStamp. The raw value of
 * each IOLogs entry is treated as a bit position in that mask. For every set bit, the matching AI
 * or VAI log group is turned into descriptions and appended to one growing array. The caller gets
 * a flat array, which is empty when no bit matches or the mask cannot be read.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using System;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;

namespace Dorderex.InstrumentLink.UIComponents.HistoricalLogs
{
    /// <summary>
    /// I/O Logs
    /// </summary>
    public static class IOLogsArray
    {
        /// <summary>
        /// Length of the placeholder array created for each set bit before the switch puts the
        /// group's own descriptions in its place.
        /// </summary>
        const int numberOfLogs = 2880;
        public static DeviceValueDescription[] ReadIOLogsArray(IDeviceValueSupplier deviceValueSupplier)
        {
            // Starts as a zero-length array, not null. A null or unparsable mask, a mask with no
            // matching bits, or an exception before the first append all return this empty array.
            DeviceValueDescription[] ioLogs = new DeviceValueDescription[0];
            try
            {
                UInt64 valueInAlarmLog;
                UInt64 division;
                UInt64 result;
                // Write offset into ioLogs. Before each append it always equals ioLogs.Length, so
                // each group lands right after the previous one.
                int currentPosition=0;

                var temp = deviceValueSupplier.GetCurrentValue(DeviceValueId.IOLogsWithoutTimeStamp);
                // The mask is parsed from its string form. A null value, or anything that is not
                // an integer between 0 and UInt64.MaxValue, skips the loop and returns the empty
                // array.
                if (temp != null && UInt64.TryParse(temp.ToString(), out valueInAlarmLog))
                {

                    // The result keeps the order in which GetAllValues returns the IOLogs entries.
                    EnumValueWithRawValue[] allAlarmBits = EnumHelper.GetAllValues(typeof(IOLogs));

                    foreach (var alarmLogentry in allAlarmBits)
                    {

                        // Builds this entry's bit as a double and converts it through its string.
                        // A negative raw value gives a fraction, and a raw value of 64 or more
                        // gives a number too large for UInt64; neither parses, so the entry is
                        // skipped. Example: with mask 5 (binary 101) and entries of raw value 0, 1
                        // and 2, the checks give 1 & 5 = 1, 2 & 5 = 0 and 4 & 5 = 4. Only the
                        // entries at bits 0 and 2 are appended.
                        Double temp1 = Math.Pow(2, alarmLogentry.RawValue);
                        if (UInt64.TryParse(temp1.ToString(), out division))
                        {
                            result = division & valueInAlarmLog;
                            if (result != 0)
                            {
                                //HERE WE ADD TO THE ARRAY THE VALUES

                                DeviceValueDescription[] returnArray = new DeviceValueDescription[numberOfLogs];
                                // Each case puts the descriptions of the matching AI1 to AI16 or
                                // VAI1 to VAI6 log group in place of the placeholder.
                                switch ((IOLogs)alarmLogentry.EnumValue)
                                {
                                    case IOLogs.AI1Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI1Log());
                                        break;
                                    case IOLogs.AI2Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI2Log());
                                        break;
                                    case IOLogs.AI3Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI3Log());
                                        break;
                                    case IOLogs.AI4Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI4Log());
                                        break;
                                    case IOLogs.AI5Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI5Log());
                                        break;
                                    case IOLogs.AI6Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI6Log());
                                        break;
                                    case IOLogs.AI7Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI7Log());
                                        break;
                                    case IOLogs.AI8Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI8Log());
                                        break;
                                    case IOLogs.AI9Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI9Log());
                                        break;
                                    case IOLogs.AI10Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI10Log());
                                        break;
                                    case IOLogs.AI11Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI11Log());
                                        break;
                                    case IOLogs.AI12Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI12Log());
                                        break;
                                    case IOLogs.AI13Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI13Log());
                                        break;
                                    case IOLogs.AI14Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI14Log());
                                        break;
                                    case IOLogs.AI15Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI15Log());
                                        break;
                                    case IOLogs.AI16Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetAI16Log());
                                        break;
                                    case IOLogs.VAI1Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetVAI1Log());
                                        break;
                                    case IOLogs.VAI2Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetVAI2Log());
                                        break;
                                    case IOLogs.VAI3Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetVAI3Log());
                                        break;
                                    case IOLogs.VAI4Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetVAI4Log());
                                        break;
                                    case IOLogs.VAI5Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetVAI5Log());
                                        break;
                                    case IOLogs.VAI6Log:
                                        returnArray = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetVAI6Log());
                                        break;
                                }
                                // Grows ioLogs by the group's length and copies the group into the
                                // new tail. For a group of n entries followed by one of m entries,
                                // the second copy starts at index n and the array ends with n + m
                                // entries.
                                Array.Resize(ref ioLogs, (ioLogs.Length + returnArray.Length));
                                System.Array.Copy(returnArray, 0, ioLogs, currentPosition, returnArray.Length);
                                currentPosition += returnArray.Length;
                            }
                        }
                    }
                }
                return ioLogs;
            }
            catch (Exception exc)
            {
                // The error is logged and the groups appended before it are still returned, so a
                // failure partway through gives a partial array and no exception.
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOLogsArray", exc.Message);
                return ioLogs;
            }
        }
    }
}
