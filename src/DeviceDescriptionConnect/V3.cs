/*
 * Builds the register descriptions for each version 3 add-on group: each method lists
 * DeviceValueDescription entries made with DVDInit from a start register, a value id, a data type
 * and an access direction, and returns what V2.Keep gives back for that list and the settings
 * flag. The methods share no state and do not call one another, so they can be called in any
 * order. AddOnInterLocknC is the exception, since it builds nothing itself and hands both flags to
 * V2.AddOnInterLock. The register gaps between entries show that a Range's second and third
 * arguments are the entry count and the registers each entry takes.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    /// <summary>
    /// Builders of the register groups of the version 3 register tables (Modbus, INET, nConnect).
    /// Flags as in V2.
    /// </summary>
    public static class V3
    {
        /// <summary>
        /// Modbus slaves: up to 100 slave registers read by the device.
        /// </summary>
        public static DeviceValueDescription[] AddOnModbusSlaves(bool added, bool settings)
        {
            // The String20 label at 8202 takes 10 registers (8202–8211), so the slave ranges start
            // at 8212. Each range holds 100 one-register entries: 8212+100 = 8312, 8312+100 =
            // 8412, 8412+100 = 8512. The four blocks fill 8212–8611 back to back, so a changed
            // start or count must still keep them from overlapping.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(8200, DeviceValueId.ModbusSlaveAmount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(8201, DeviceValueId.ModbusSlaveCallOnCommError, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                DVDInit.Single(8202, DeviceValueId.ModbusSlaveCommErrorLabel, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(8212, 100, 1, DeviceValueId.ModbusSlaveID__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(8312, 100, 1, DeviceValueId.ModbusSlaveRegAdr__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(8412, 100, 1, DeviceValueId.ModbusSlaveDataFormat__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(SmartRunNetDataType)),
                DVDInit.RangeType(8512, 100, 1, DeviceValueId.ModbusSlaveIntervalSec__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(ModbusInterval)),
            };
            // The array is not returned directly; the caller gets V2.Keep's result for this list
            // and the settings flag, as in every method here.
            return V2.Keep(values, settings);
        }

        /// <summary>
        /// INET (Modbus) sensors: type of the 16 sensors and the call on communication alarm.
        /// </summary>
        public static DeviceValueDescription[] AddOnModbusSensors_V2(bool added, bool settings)
        {
            // The 16 sensor types take one register each, 8701–8716, directly after the single
            // call-on-alarm register at 8700.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(8700, DeviceValueId.ModbusSensorCallOnCommunicationAlarm, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(8701, 16, 1, DeviceValueId.ModbusSensorInetType__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(INETSensorType)),
            };
            return V2.Keep(values, settings);
        }

        /// <summary>
        /// nConnect customized register list: 100 entries.
        /// </summary>
        public static DeviceValueDescription[] AddOnnConnectSlaves(bool added, bool settings)
        {
            // Each of the 100 UInt32 entries takes two registers, so the list spans 15300–15499
            // and ends where AddOnComliHiModbus's list begins.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(15300, 100, 2, DeviceValueId.nConnectSlaves__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            return V2.Keep(values, settings);
        }

        /// <summary>
        /// Comli/Modbus register list: 100 entries.
        /// </summary>
        public static DeviceValueDescription[] AddOnComliHiModbus(bool added, bool settings)
        {
            // Uses the same layout as the nConnect list: 100 two-register entries covering
            // 15500–15699, ending where the WiFi strings start at 15700.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Range(15500, 100, 2, DeviceValueId.ComliHiModbusRegister__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            return V2.Keep(values, settings);
        }

        /// <summary>
        /// WiFi SSID and password.
        /// </summary>
        public static DeviceValueDescription[] AddOnWifi(bool added, bool settings)
        {
            // A String18 takes 9 registers, so the SSID covers 15700–15708 and the password starts
            // at 15709.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(15700, DeviceValueId.WIFI_SSID, DeviceValueDataType.String18, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(15709, DeviceValueId.WIFI_Password, DeviceValueDataType.String18, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            return V2.Keep(values, settings);
        }

        /// <summary>
        /// INET scan, transactions and the 16 scanned INET devices.
        /// </summary>
        public static DeviceValueDescription[] AddOnINETModule(bool added, bool settings)
        {
            // Both counters are UInt32 and take two registers each, 1990–1991 and 1992–1993. The
            // 16-device block is laid out field by field, not device by device: IDs at
            // 18301–18316, primary values at 18317–18348 (16×2), units at 18349–18364 and names at
            // 18365–18524 (16×10). The secondary values, units and names then repeat the same
            // sizes from 18525 to 18732. For example, the primary name of device k, counting from
            // 0, starts at 18365 + 10×k, which is 18375 for k = 1.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(55500, DeviceValueId.INETScan, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(1990, DeviceValueId.InetTransactionCounter, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(1992, DeviceValueId.InetTransactionErrorCounter, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(18300, DeviceValueId.InetSensorCom_ErrorStatus, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(18301, 16, 1, DeviceValueId.INETID__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(18317, 16, 2, DeviceValueId.INETDeviceValuePrimary__NUMBER_TAG__, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(18349, 16, 1, DeviceValueId.INETDeviceUnitPrimary__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(18365, 16, 10, DeviceValueId.INETDeviceNamePrimary__NUMBER_TAG__, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(18525, 16, 2, DeviceValueId.INETDeviceValueSecondary__NUMBER_TAG__, DeviceValueDataType.F32, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(18557, 16, 1, DeviceValueId.INETDeviceUnitSecondary__NUMBER_TAG__, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Range(18573, 16, 10, DeviceValueId.INETDeviceNameSecondary__NUMBER_TAG__, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            return V2.Keep(values, settings);
        }

        /// <summary>
        /// Registers the program reads or writes with its own descriptions and no plan holds: reset and the
        /// baud rate limits (listed in GetDataAll only).
        /// </summary>
        public static DeviceValueDescription[] AddOnNotInMyConnectLinkModule(bool added, bool settings)
        {
            // These are scattered single registers. ResetDevice is the only writable one; both
            // baud rate limits are read-only.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(5120, DeviceValueId.ResetDevice, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(64389, DeviceValueId.BaudRateMin, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
                DVDInit.Single(64390, DeviceValueId.BaudRateMax, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadOnly),
            };
            return V2.Keep(values, settings);
        }

        /// <summary>
        /// Interlock of nConnect 844214 on: the same values and registers as the Connect interlock.
        /// </summary>
        public static DeviceValueDescription[] AddOnInterLocknC(bool added, bool settings)
        {
            // Both flags pass unchanged to V2.AddOnInterLock, so any change to the Connect
            // interlock group also changes this one.
            return V2.AddOnInterLock(added, settings);
        }
    }
}
