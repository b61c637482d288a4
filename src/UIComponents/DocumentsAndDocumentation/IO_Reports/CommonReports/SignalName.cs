/*
 * Looks up the display label of one device I/O signal. It builds a device value identifier name
 * from the I/O kind and the signal's sequence number, parses that name into a DeviceValueId, and
 * returns the supplier's current value for it as text. An I/O kind with no case, or any exception
 * along the way, gives an empty string.
 */
using System;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.CommonReports
{
    public static class SignalName
    {
        /// <summary>
        /// The sequence is joined to the name in plain decimal with no padding, so
        /// Analog_Input_Acronym with sequence 3 reads the entry "AnalogInput3Label".
        /// </summary>
        static public string GetSignalName(IDeviceValueSupplier deviceValueSupplier, IOtypes io, UInt16 sequence)
        {
            try
            {
                string nameDevice = "";

                // An io value with no matching case leaves nameDevice empty, and that empty string
                // is returned.
                switch (io)
                {
                    case IOtypes.Analog_Input_Acronym:
                        nameDevice = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequence + "Label")).ToString();
                        break;
                    case IOtypes.Analog_Input_Acronym_High:
                        nameDevice = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequence + "HighAlarmLabel")).ToString();
                        break;
                    case IOtypes.Analog_Input_Acronym_Low:
                        nameDevice = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequence + "LowAlarmLabel")).ToString();
                        break;
                    case IOtypes.Analog_Output_Acronym:
                        nameDevice = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AnalogOutput" + sequence + "Label")).ToString();
                        break;
                    case IOtypes.Digital_Input_Acronym:
                        nameDevice = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("DigitalInput" + sequence + "Label")).ToString();
                        break;
                    case IOtypes.Digital_Output_Acronym:
                        nameDevice = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("DigitalOutput" + sequence + "Label")).ToString();
                        break;
                    case IOtypes.Internal_Flag_Acronym:
                        // Internal flags take their label from the LogicalExpression entry with
                        // the same sequence number.
                        nameDevice = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("LogicalExpression" + sequence + "Label")).ToString();
                        break;
                    case IOtypes.Virtual_Analog_Input_Acronym:
                        // Unlike the other kinds, this name has no suffix, so sequence 2 parses
                        // "VirtualAnalogInput2".
                        nameDevice = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("VirtualAnalogInput" + sequence)).ToString();
                        break;
                    case IOtypes.Virtual_Analog_Input_Acronym_High:
                        nameDevice = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("VirtualAnalogInput" + sequence + "HighAlarmSignalName")).ToString();
                        break;
                    case IOtypes.Virtual_Analog_Input_Acronym_Low:
                        nameDevice = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("VirtualAnalogInput" + sequence + "LowAlarmSignalName")).ToString();
                        break;

                }

                return nameDevice;
            }
            catch
            {
                // Every failure ends here: a built name with no DeviceValueId member, an exception
                // from the supplier, or a null current value whose ToString throws.
                return "";
            }

        }
    }
}
