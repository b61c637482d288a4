/*
 * Keeps an ordered list of per-slot register entries for a connection settings control and mirrors
 * each slot into a numbered device value, and adds static helpers that turn raw hardware words
 * into display text. ConnectUsrControlList inserts or removes entries in ValuesList, then rewrites
 * every slot from the changed index to the end through IsDefaultForced, because a slot's device
 * value id comes from its position. Refresh goes the other way and reloads each entry from the
 * supplier. GetExtendedFunctionalities tests one bit of the extended-functionality flags, once, in
 * its constructor. The list and helper methods catch and log exceptions rather than pass them on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueStructures;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp
{
    /// <summary>
    /// The ControlTye given at construction fixes which device value family the list maps onto;
    /// only ComliHiModbus and CustomizedRegister are handled, and any other type makes the sync and
    /// refresh methods do nothing.
    /// </summary>
    public class ConnectUsrControlList
    {
        /// <summary>
        /// Assigning a new list replaces the one the other methods edit and index, and each entry's
        /// position decides which numbered device value it is written to.
        /// </summary>
        public List<ListData> ValuesList
        {
            get
            {
                return m_ValuesList;
            }
            set
            {
                m_ValuesList = value;
            }
        }

        List<ListData> m_ValuesList = new List<ListData>();

        /// <summary>
        /// min and max bound the list length; equal values make the list fixed-length, which
        /// changes how InsertState and RemoveState keep the count.
        /// </summary>
        public ConnectUsrControlList(int min, int max, ControlTye cT)
        {
            m_minAmount = min;
            m_maxAmount = max;
            m_cT = cT;
        }

        public void InsertState(int line, IDeviceValueSupplier deviceValueSupplier, ListData newState)
        {
            try
            {
                if (m_minAmount == m_maxAmount)
                {
                    if (line < m_maxAmount)
                    {
                        m_ValuesList.RemoveAt(m_minAmount - 1);
                        m_ValuesList.Insert(line, newState);
                        // Every slot from line onward has shifted, so each of their device values
                        // is rewritten.
                        ChangeDeviceIDValues(line, deviceValueSupplier);
                    }
                }
                else if (m_ValuesList.Count() < m_maxAmount)
                {
                    m_ValuesList.Insert(line, newState);
                    ChangeDeviceIDValues(line, deviceValueSupplier);
                }
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectUsrControlList and func. InsertState()", e.Message);
            }
        }

        public void RemoveState(int line, IDeviceValueSupplier deviceValueSupplier, ListData newState)
        {
            try
            {
                if (line > 0)
                {
                    int idxList = (line - 1);
                    m_ValuesList.RemoveAt(idxList);

                    // A fixed-length list gets newState appended at the end to refill the removed
                    // slot, so its count never drops.
                    if (m_minAmount == m_maxAmount) m_ValuesList.Add(newState);

                    // Renumbering starts at the removed index because every later entry moved down
                    // one slot.
                    ChangeDeviceIDValues(idxList, deviceValueSupplier);
                }
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectUsrControlList and func. RemoveState()", e.Message);
            }
        }

        public void ChangeDeviceIDValues(int idxList, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                switch (m_cT)
                {
                    case ControlTye.ComliHiModbus:
                        ChangeDeviceIDComHiMbValues(idxList, deviceValueSupplier);
                        break;
                    case ControlTye.CustomizedRegister:
                        ChangeDeviceIDnConnectValues(idxList, deviceValueSupplier);
                        break;
                }
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectUsrControlList and func. ChangeDeviceIDValues()", e.Message);
            }
        }

        public void ChangeDeviceIDComHiMbValues(int idxList, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                int amount = m_ValuesList.Count;

                // Slot i is written to the device value named ComliHiModbusRegister with i + 1
                // appended, so index 0 maps to ComliHiModbusRegister1; entries before idxList are
                // left as they are. If a name fails to parse, the exception ends the loop and the
                // remaining slots are not written.
                for (int i = idxList; i < amount; i++)
                {
                    DeviceValueId card = EnumHelper.Parse<DeviceValueId>(string.Format("ComliHiModbusRegister{0}", i + 1));
                    deviceValueSupplier.IsDefaultForced(card, m_ValuesList.ElementAt(i).ComliHiMBUnit, true);
                }
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectUsrControlList and func. ChangeDeviceIDComHiMbValues()", e.Message);
            }
        }

        public void ChangeDeviceIDnConnectValues(int idxList, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                int amount = m_ValuesList.Count;

                // Same numbering as the ComliHiModbus path, but slot i goes to nConnectSlaves with
                // i + 1 appended and the written value is CustomizeddRegister.
                for (int i = idxList; i < amount; i++)
                {
                    DeviceValueId card = EnumHelper.Parse<DeviceValueId>(string.Format("nConnectSlaves{0}", i + 1));
                    deviceValueSupplier.IsDefaultForced(card, m_ValuesList.ElementAt(i).CustomizeddRegister, true);
                }
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectUsrControlList and func. ChangeDeviceIDnConnectValues()", e.Message);
            }
        }

        /// <summary>
        /// Pulls the current device value of every slot back into the matching entry in place; the
        /// list length is not changed here.
        /// </summary>
        public void Refresh(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                int amount = m_ValuesList.Count();

                switch (m_cT)
                {
                    case ControlTye.ComliHiModbus:

                        for (int i = 0; i < amount; i++) GetStateFromVirtualDeviceComliHiMb(i, deviceValueSupplier);
                        break;

                    case ControlTye.CustomizedRegister:

                        for (int i = 0; i < amount; i++) GetStateFromVirtualDeviceCustomizedRegister(i, deviceValueSupplier);

                        break;
                }
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectUsrControlList and func. ChangeDeviceIDValues()", e.Message);
            }
        }

        public void GetStateFromVirtualDeviceComliHiMb(int i, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                ushort cardData;
                DeviceValueId card = EnumHelper.Parse<DeviceValueId>(string.Format("ComliHiModbusRegister{0}", i + 1));
                object dataval = deviceValueSupplier.GetCurrentValue(card);

                // A missing value, or one whose text is not a ushort (for example 70000 or -1),
                // resets the unit to 0 instead of keeping the entry's old value.
                if (dataval != null)
                {
                    if (ushort.TryParse(dataval.ToString(), out cardData))
                    {
                        m_ValuesList.ElementAt(i).ComliHiMBUnit = cardData;
                        return;
                    }
                }

                m_ValuesList.ElementAt(i).ComliHiMBUnit = 0;
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectUsrControlList and func. GetStateFromVirtualDeviceComliHiMb()", e.Message);
            }
        }

        public void GetStateFromVirtualDeviceCustomizedRegister(int i, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                uint cardData;
                DeviceValueId card = EnumHelper.Parse<DeviceValueId>(string.Format("nConnectSlaves{0}", i + 1));
                object dataval = deviceValueSupplier.GetCurrentValue(card);

                // A missing value or text that is not a uint resets the register to 0.
                if (dataval != null)
                {
                    if (uint.TryParse(dataval.ToString(), out cardData))
                    {
                        m_ValuesList.ElementAt(i).CustomizeddRegister = cardData;
                        return;
                    }
                }

                m_ValuesList.ElementAt(i).CustomizeddRegister = 0;
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectUsrControlList and func. GetStateFromVirtualDeviceCustomizedRegister()", e.Message);
            }
        }

        /// <summary>
        /// Length bounds from the constructor; equal values put the list in fixed-length mode.
        /// </summary>
        int m_maxAmount;
        int m_minAmount;
        ControlTye m_cT;

    }

    /// <summary>
    /// Reports in IsOn whether one bit of the ExtendedFunctionalityFlags device value is set; the
    /// check runs only in the constructor, so a new instance is needed to see a later value.
    /// </summary>
    public class GetExtendedFunctionalities
    {
        public bool IsOn = false;

        public GetExtendedFunctionalities(IDeviceValueSupplier deviceValueSupplier, ExtendedFunctionaliesFlag function)
        {
            uint func;
            uint data = 0;

            try
            {
                object dataval = deviceValueSupplier.GetCurrentValue(DeviceValueId.ExtendedFunctionalityFlags);

                // The flag's enum value is its bit position: 2^function is formed as a double and
                // parsed back to a uint mask, e.g. function 3 gives mask 8. From position 32 up
                // the text no longer fits a uint, so data stays 0 and IsOn stays false.
                double num = System.Math.Pow(2, (int)function);

                // A null flags value makes ToString throw, which lands in the catch and leaves
                // IsOn false.
                if (uint.TryParse(dataval.ToString(), out func))
                {
                    if (uint.TryParse(num.ToString(), out data))
                    {   
                    }

                    // With flags 10 (binary 1010) and mask 8 the AND is 8, so IsOn becomes true;
                    // mask 4 would give 0.
                    uint bit32 = (func & data);

                    if (bit32 != 0) IsOn = true;
                }
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "GetExtendedFunctionalities in GetExtendedFunctionalities()! ", e.Message);
                IsOn = false;
            }
        }      
    }

    /// <summary>
    /// Each helper takes the raw value as object and parses its text, so any numeric type or
    /// numeric string is accepted.
    /// </summary>
    public static class HardwareDetails
    {
        public static string Brand(object dataval, int byteNr)
        {
            try
            {
                // A null or non-ushort value is treated as 0, which yields an empty string.
                ushort data = 0;

                if (dataval != null)
                {
                    if (ushort.TryParse(dataval.ToString(), out data))
                    {
                    }
                }

                // GetBytes returns two bytes in the platform's byte order, byte 0 being the low
                // byte on little-endian machines; byteNr must be 0 or 1, otherwise the index
                // throws and the catch returns an empty string.
                Byte[] bytes = BitConverter.GetBytes(data);
                Byte val = bytes[byteNr];

                // Each byte encodes one character: 0 is empty, 1–26 map to A–Z, 27–52 to a–z and
                // 53–62 to 0–9; e.g. 3 gives C, 28 gives b, 55 gives 2. Anything above 62 is shown
                // as (?value), e.g. (?70).
                if (val == 0)
                {
                    return "";
                }
                else if (val <= 26)
                {
                    int character = 65 + (val - 1);
                    return System.Convert.ToChar(character).ToString();
                }
                else if (val > 26 && val <= 52)
                {
                    int character = 97 + (val - 27);
                    return System.Convert.ToChar(character).ToString();
                }
                else if (val <= 62)
                {
                    int character = 48 + (val - 53);
                    return System.Convert.ToChar(character).ToString();
                }
                else
                {
                    return ("(?" + val + ")");
                }
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CharLu and func. CompareItem()", e.Message);
                return "";
            }
        }

        public static string ProductType(object prodTypeVal)
        {
            try
            {
                string result = "";
                uint prodType = 0;

                if (prodTypeVal != null)
                {
                    if (uint.TryParse(prodTypeVal.ToString(), out prodType))
                    {
                    }
                }

                // The number is split at the thousands: 12345 becomes 12-345, 12005 becomes 12-005
                // through the 000 format, and 12000 becomes just 12. A null or unparseable value
                // counts as 0 and returns 0.
                uint res = prodType / 1000;
                uint res1 = prodType % 1000;

                if(res1 == 0)
                {
                    result = res.ToString();
                }
                else
                {
                    result = res.ToString() + "-" + res1.ToString("000");
                }

                return result;
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ProductTypeNumber and func. ProductType()", e.Message);
                return "";
            }
        }

        public static string GetSerialNo(object serialNoData)
        {
            try
            {
                string result = "";

                uint data = 0;

                // A null serialNoData throws on ToString and the catch returns an empty string;
                // text that is not a uint also gives an empty string.
                if (uint.TryParse(serialNoData.ToString(), out data))
                {
                    Byte[] bytes = BitConverter.GetBytes(data);
                    // The low 24 bits are the numeric part, and the top byte (bytes[3] on
                    // little-endian platforms) is an optional letter prefix.
                    uint serialNo = (data & 0xFFFFFF);
                    string serial = "";

                    // Unlike Brand, the prefix has no -1 offset, so 0 gives A and 2 gives C;
                    // 0x02000064 becomes C100. A top byte above 26 adds no prefix.
                    if (bytes[3] <= 26)
                    {
                        int character = 65 + bytes[3];
                        serial = System.Convert.ToChar(character).ToString();
                    }

                    result = serial + serialNo.ToString();
                }

                return result;
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ProductTypeNumber and func. ProductType()", e.Message);
                return "";
            }
        }
    }

    /// <summary>
    /// One row of a register list: ComliHiMBUnit is the value written for ComliHiModbus lists and
    /// CustomizeddRegister the one for CustomizedRegister lists. New rows start at 0, with format
    /// UInt16 and enabled.
    /// </summary>
    public class ListData
    {
        public ushort ComliHiMBUnit
        {
            get
            {
                return m_ComliHiMBUnit;
            }
            set
            {
                m_ComliHiMBUnit = value;
            }
        }
        public DeviceValueDataType DataFormat
        {
            get
            {
                return m_DataFormat;
            }
            set
            {
                m_DataFormat = value;
            }
        }
        public uint CustomizeddRegister
        {
            get
            {
                return m_CustomizeddRegister;
            }
            set
            {
                m_CustomizeddRegister = value;
            }
        }
        public bool IsRegEnable
        {
            get
            {
                return m_IsRegEnable;
            }
            set
            {
                m_IsRegEnable = value;
            }
        }

        ushort m_ComliHiMBUnit = 0;
        uint m_CustomizeddRegister = 0;
        DeviceValueDataType m_DataFormat = DeviceValueDataType.UInt16;
        bool m_IsRegEnable = true;
    }
}
