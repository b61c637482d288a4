// Registers the program's own code names are kept: 0 device type, 2 firmware number, 10 name,
// 22 number of AI, 40 revision, 45 interlock output, 51 clock, 53 compile time, 122 modem status,
// 138 service mode, the online DO/DI/AI/IF/VAI counters at 692-3741, 1990 INET transactions, 5120 reset,
// 40000-43998 state machines (Statemachine.xml), AI and VAI number formats at 59014 + 88 n and
// 51013 + 58 n, 55500 INET scan, 63215/63216 data logger, 64388-64390 baud rate, 64405, 64422 (SCADA).
// All other addresses are this build's own layout: 20, 21, 23 and 1992 next to the named ones, and from
// 4000 up one block per builder part (each firmware version of a group its own part) on a multiple of
// 100, values in the order listed, no register used twice; tables that never share a plan (first and
// second Ixrozo tables) give an id the same address.
using System.Linq;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    /// <summary>
    /// Builders of the Connect and nConnect register plans (version 2 register tables), one per group of
    /// values; ConnectDescription joins them into the plan of each firmware. The flags are the same in
    /// every builder: "added" = false gives the values of the group's first register table and true the
    /// values a later firmware added to that group (GralInfo, Firmware, PumControl1, PumControl2,
    /// EnergyOptimizing, AlarmSetUp); groups with one table and the _Vn builders (the values firmware
    /// version n added) ignore it. "settings" = false leaves out the settings (ReadWrite values) and keeps
    /// the read-only ones. Further flags pick the parts their names give.
    /// </summary>
    public static partial class V2
    {
        /// <summary>
        /// Returns the values, without the ReadWrite ones when settings is false.
        /// </summary>
        internal static DeviceValueDescription[] Keep(DeviceValueDescription[] values, bool settings)
        {
            if (settings)
            {
                return values;
            }
            return values.Where(x => x.AllowedAccessDirection != DeviceValueAllowedAccessDirection.ReadWrite).ToArray();
        }

        /// <summary>
        /// General device information: name, communication unit, station id, primary function, chip serial;
        /// version 2 (844014 Rev 3) adds the extended functionality flags, version 3 (844017) the internal
        /// modem. The shorter overloads pass false for the version flags.
        /// </summary>
        public static DeviceValueDescription[] AddOnGralInfo(bool added, bool settings)
        {
            return AddOnGralInfo(added, settings, false, false);
        }

        /// <summary>
        /// See AddOnGralInfo(bool, bool, bool, bool).
        /// </summary>
        public static DeviceValueDescription[] AddOnGralInfo(bool added, bool settings, bool version2)
        {
            return AddOnGralInfo(added, settings, version2, false);
        }

        /// <summary>
        /// With added, version3 gives the values firmware 844017 added and otherwise version2 those of 844014
        /// Rev 3.
        /// </summary>
        public static DeviceValueDescription[] AddOnGralInfo(bool added, bool settings, bool version2, bool version3)
        {
            DeviceValueDescription[] values = new DeviceValueDescription[0];
            if (!added)
            {
                values = new DeviceValueDescription[]
                {
                    DVDInit.Single(10, DeviceValueId.Name, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(4000, DeviceValueId.CommunicationUnitType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(ConnectCommunicationUnitType)),
                    DVDInit.Single(4001, DeviceValueId.StationID, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(4002, DeviceValueId.PrimaryFunction, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(PrimaryFunction)),
                    DVDInit.Single(4003, DeviceValueId.DeviceChipSerial, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                };
            }
            else if (version3)
            {
                values = new DeviceValueDescription[]
                {
                    DVDInit.SingleType(4200, DeviceValueId.InternalModem, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InternalModem)),
                };
            }
            else if (version2)
            {
                values = new DeviceValueDescription[]
                {
                    DVDInit.Single(4100, DeviceValueId.ExtendedFunctionalityFlags, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                };
            }
            return Keep(values, settings);
        }

        /// <summary>
        /// Number of digital inputs, digital outputs and analog inputs of the I/O boards.
        /// </summary>
        public static DeviceValueDescription[] AddOnIOBoardConfiguration1()
        {
            return new DeviceValueDescription[]
            {
                DVDInit.Single(20, DeviceValueId.IOBoardConfigurationAmountDI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(21, DeviceValueId.IOBoardConfigurationAmountDO, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(22, DeviceValueId.IOBoardConfigurationAmountAI, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            };
        }

        /// <summary>
        /// Number of analog outputs (Connect only).
        /// </summary>
        public static DeviceValueDescription[] AddOnIOBoardConfiguration2()
        {
            return new DeviceValueDescription[]
            {
                DVDInit.Single(23, DeviceValueId.IOBoardConfigurationAmountAO, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            };
        }

        /// <summary>
        /// Firmware number, revision, compile time and device clock.
        /// </summary>
        public static DeviceValueDescription[] AddOnFirmware(bool added, bool settings)
        {
            return AddOnFirmware(added, settings, false);
        }

        /// <summary>
        /// The firmware group has one table: with added (whatever version2 says) it has no values.
        /// </summary>
        public static DeviceValueDescription[] AddOnFirmware(bool added, bool settings, bool version2)
        {
            DeviceValueDescription[] values = new DeviceValueDescription[0];
            if (!added)
            {
                values = new DeviceValueDescription[]
                {
                    DVDInit.Single(2, DeviceValueId.FirmwareDetailsNumber, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                    DVDInit.Single(40, DeviceValueId.FirmwareDetailsRevision, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                    DVDInit.Single(51, DeviceValueId.FirmwareDetailsDeviceTimeandDate, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                    DVDInit.Single(53, DeviceValueId.FirmwareDetailsCompileTime, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                };
            }
            return Keep(values, settings);
        }

        /// <summary>
        /// Device type (register 0).
        /// </summary>
        public static DeviceValueDescription[] AddOnDeviceType()
        {
            return new DeviceValueDescription[]
            {
                DVDInit.Single(0, DeviceValueId.FirmwareDeviceType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
            };
        }

        /// <summary>
        /// The 32 digital inputs.
        /// </summary>
        public static DeviceValueDescription[] AddOnDigitalInput(bool added, bool settings)
        {
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(8800, 32, 10, DeviceValueId.DigitalInput__NUMBER_TAG__Label, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(9120, 32, 1, DeviceValueId.DigitalInput__NUMBER_TAG__Delay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(9152, 32, 1, DeviceValueId.DigitalInput__NUMBER_TAG___NO_NC, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(NoNc)),
                DVDInit.RangeType(9184, 32, 1, DeviceValueId.DigitalInput__NUMBER_TAG__CallIfAlarm, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
            };
            return Keep(values, settings);
        }

        /// <summary>
        /// The 32 digital outputs.
        /// </summary>
        public static DeviceValueDescription[] AddOnDigitalOutput(bool added, bool settings)
        {
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(9300, 32, 10, DeviceValueId.DigitalOutput__NUMBER_TAG__Label, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(9620, 32, 1, DeviceValueId.DigitalOutput__NUMBER_TAG___NO_NC, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(NoNc)),
                DVDInit.RangeType(9652, 32, 1, DeviceValueId.DigitalOutput__NUMBER_TAG__Function, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(ConstantTimed)),
                DVDInit.Range(9684, 32, 1, DeviceValueId.DigitalOutput__NUMBER_TAG__CloseTime, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(9716, 32, 1, DeviceValueId.DigitalOutput__NUMBER_TAG__Delay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            return Keep(values, settings);
        }

        /// <summary>
        /// The 16 analog inputs.
        /// </summary>
        public static DeviceValueDescription[] AddOnAnalogInput(bool added, bool settings)
        {
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(9800, 16, 10, DeviceValueId.AnalogInput__NUMBER_TAG__Label, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(9960, 16, 1, DeviceValueId.AnalogInput__NUMBER_TAG__UnitType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(9976, 16, 1, DeviceValueId.AnalogInput__NUMBER_TAG__Unit, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(AllUnitType)),
                DVDInit.RangeType(59014, 16, 88, DeviceValueId.AnalogInput__NUMBER_TAG__NumberFormat, DeviceValueDataType.SInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(Decimals)),
                DVDInit.Range(9992, 16, 2, DeviceValueId.AnalogInput__NUMBER_TAG__Scaling4mA, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(10024, 16, 2, DeviceValueId.AnalogInput__NUMBER_TAG__Scaling20mA, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(10056, 16, 2, DeviceValueId.AnalogInput__NUMBER_TAG__LowLimit, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(10088, 16, 2, DeviceValueId.AnalogInput__NUMBER_TAG__HighLimit, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(10120, 16, 1, DeviceValueId.AnalogInput__NUMBER_TAG__Average, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(10136, 16, 1, DeviceValueId.AnalogInput__NUMBER_TAG__HighAlarmOnOff, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                DVDInit.Range(10152, 16, 2, DeviceValueId.AnalogInput__NUMBER_TAG__HighAlarmValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(10184, 16, 1, DeviceValueId.AnalogInput__NUMBER_TAG__HighAlarmDelay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(10200, 16, 1, DeviceValueId.AnalogInput__NUMBER_TAG__HighAlarmCallOnOff, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                DVDInit.Range(10351, 16, 10, DeviceValueId.AnalogInput__NUMBER_TAG__HighAlarmLabel, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(10511, 16, 1, DeviceValueId.AnalogInput__NUMBER_TAG__LowAlarmOnOff, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                DVDInit.Range(10527, 16, 2, DeviceValueId.AnalogInput__NUMBER_TAG__LowAlarmValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(10559, 16, 1, DeviceValueId.AnalogInput__NUMBER_TAG__LowAlarmDelay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(10575, 16, 1, DeviceValueId.AnalogInput__NUMBER_TAG__LowAlarmCallOnOff, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                DVDInit.Range(10591, 16, 10, DeviceValueId.AnalogInput__NUMBER_TAG__LowAlarmLabel, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            return Keep(values, settings);
        }

        /// <summary>
        /// The 16 analog outputs.
        /// </summary>
        public static DeviceValueDescription[] AddOnAnalogOutput(bool added, bool settings)
        {
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(10800, 16, 10, DeviceValueId.AnalogOutput__NUMBER_TAG__Label, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(10960, 16, 1, DeviceValueId.AnalogOutput__NUMBER_TAG__UnitType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(10976, 16, 1, DeviceValueId.AnalogOutput__NUMBER_TAG__Unit, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(AllUnitType)),
                DVDInit.RangeType(10992, 16, 1, DeviceValueId.AnalogOutput__NUMBER_TAG__NumberFormat, DeviceValueDataType.SInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(Decimals)),
                DVDInit.Range(11008, 16, 2, DeviceValueId.AnalogOutput__NUMBER_TAG__Scaling4mA, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(11040, 16, 2, DeviceValueId.AnalogOutput__NUMBER_TAG__Scaling20mA, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(11072, 16, 1, DeviceValueId.AnalogOutput__NUMBER_TAG__RampTime, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(11088, 16, 2, DeviceValueId.AnalogOutput__NUMBER_TAG__LowLimit, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(11120, 16, 2, DeviceValueId.AnalogOutput__NUMBER_TAG__HighLimit, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            return Keep(values, settings);
        }

        /// <summary>
        /// The 16 virtual analog inputs.
        /// </summary>
        public static DeviceValueDescription[] AddOnVirtualAnalog(bool added, bool settings)
        {
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(11200, 16, 10, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(11360, 16, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__FunctionType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(FunctionType)),
                DVDInit.RangeDouble(11376, 16, 2, 2, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__AI__NUMBER_TAG1__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(11408, 16, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__RegisterAddress, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(11424, 16, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__DataType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(NetDataType)),
                DVDInit.Range(11440, 16, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__UnitType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(11456, 16, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__Unit, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(AllUnitType)),
                DVDInit.RangeType(51013, 16, 58, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__NumberFormat, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(Decimals)),
                DVDInit.Range(11472, 16, 2, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__Divisor, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(11504, 16, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__InUseHighAlarm, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                DVDInit.Range(11520, 16, 10, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__HighAlarmSignalName, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(11680, 16, 2, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__HighAlarmValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(11712, 16, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__HighAlarmDelay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(11728, 16, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__HighAlarmCallOnOff, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                DVDInit.RangeType(11744, 16, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__InUseLowAlarm, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                DVDInit.Range(11760, 16, 10, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__LowAlarmSignalName, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(11920, 16, 2, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__LowAlarmValue, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(11952, 16, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__LowAlarmDelay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(11968, 16, 1, DeviceValueId.VirtualAnalogInput__NUMBER_TAG__LowAlarmCallOnOff, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
            };
            return Keep(values, settings);
        }
    }
}
