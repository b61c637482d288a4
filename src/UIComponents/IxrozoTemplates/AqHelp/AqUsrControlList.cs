/*
 * Keeps an ordered list of ListDataAQV entries for one control type and mirrors it into device
 * values through an IDeviceValueSupplier. InsertState and RemoveState change the list, rewrite the
 * device values from the changed index to the end, and then store the new entry count.
 * ChangeNumberOfRegister grows or trims the list to a target count. Refresh and the GetStateFrom
 * methods work the other way, reading device values into entries that already exist. Device value
 * ids are built as text from the entry index, plus m_StartPage for WGS, and parsed into
 * DeviceValueId. Each method catches its own exceptions and writes them to the program log instead
 * of throwing.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;
using System;
using System.Linq;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    /// <summary>
    /// The control type and the min/max pair fixed in the constructor decide which device values
    /// are touched and how inserts and removals keep the count.
    /// </summary>
    public class AqUsrControlList
    {
        /// <summary>
        /// When equal to m_minAmount, the list is treated as fixed-size. Otherwise it is the upper
        /// limit on entries for InsertState only.
        /// </summary>
        private int m_maxAmount;
        /// <summary>
        /// Used only to detect the fixed-size case and, in InsertState, as the count from which the
        /// dropped entry's index (m_minAmount - 1) is taken.
        /// </summary>
        private int m_minAmount;
        /// <summary>
        /// Shared with callers through ValuesList. A caller can replace it outright, and later
        /// operations then work on the new list.
        /// </summary>
        private List<ListDataAQV> m_ValuesList = new List<ListDataAQV>();
        /// <summary>
        /// Offset added to WGS ids. For example, with start page 10, index 0 maps to "WGSData11". A
        /// value of 0 also selects WGSPage1Amount over WGSPage2Amount. Parameter ids ignore it.
        /// </summary>
        private int m_StartPage = 0;
        private ControlTyeAQV m_cT;

        public List<ListDataAQV> ValuesList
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

        public AqUsrControlList(int min, int max, int startpage, ControlTyeAQV cT)
        {
            m_minAmount = min;
            m_maxAmount = max;
            m_StartPage = startpage;
            m_cT = cT;
        }

        /// <summary>
        /// Here line is a 0-based insert index. SetAmountDevices runs even when no entry was
        /// inserted.
        /// </summary>
        public void InsertState(int line, IDeviceValueSupplier deviceValueSupplier, ListDataAQV newState)
        {
            try
            {
                if (m_minAmount == m_maxAmount)
                {
                    //mischen bei festgelegter Summe
                    if (line < m_maxAmount)
                    {
                        m_ValuesList.RemoveAt(m_minAmount - 1);
                        m_ValuesList.Insert(line, newState);
                        ChangeDeviceIDValues(line, deviceValueSupplier);
                    }
                }
                else
                {
                    //addieren bei variabler Summe
                    if (m_ValuesList.Count() < m_maxAmount)
                    {
                        // In the variable case, inserts stop once the count reaches m_maxAmount,
                        // and the call is then ignored.
                        m_ValuesList.Insert(line, newState);
                        ChangeDeviceIDValues(line, deviceValueSupplier);
                    }
                }

                SetAmountDevices(deviceValueSupplier);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. InsertState()", ex.Message);
            }
        }

        public void RemoveState(int line, IDeviceValueSupplier deviceValueSupplier, ListDataAQV newState)
        {
            try
            {
                if (line > 0)
                {
                    int i = line - 1;
                    m_ValuesList.RemoveAt(i);
                    if (m_minAmount == m_maxAmount)
                    {
                        // Appending newState in the fixed-size case restores the count that the
                        // removal lowered.
                        m_ValuesList.Add(newState);
                    }
                    // Every entry after the removed one has shifted down one index, so the values
                    // are rewritten from the removed index to the end.
                    ChangeDeviceIDValues(i, deviceValueSupplier);
                }

                SetAmountDevices(deviceValueSupplier);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. RemoveState()", ex.Message);
            }
        }

        /// <summary>
        /// The line argument is treated as the target entry count. If it equals the current count,
        /// nothing happens. This path does not check min/max and does not update the stored amount.
        /// </summary>
        public void ChangeNumberOfRegister(int line, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                int cnt = m_ValuesList.Count();
                if (line < cnt)
                {
                    RemoveAqvRange(line, cnt - line, deviceValueSupplier);
                }
                else if (line > cnt)
                {
                    AddAqvRange(line, cnt, deviceValueSupplier);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. ChangeNumberOfRegister()", ex.Message);
            }
        }

        private void RemoveAqvRange(int line, int removeCount, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                m_ValuesList.RemoveRange(line, removeCount);

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. RemoveAqvRange()", ex.Message);
            }
        }

        /// <summary>
        /// Assumes the list holds exactly cnt entries, so each Add lands at index i, which the read
        /// then fills from the device.
        /// </summary>
        private void AddAqvRange(int line, int cnt, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                for (int i = cnt; i < line; i++)
                {
                    ListDataAQV a = new ListDataAQV();
                    // The entry has to exist before the read, because the GetStateFrom methods
                    // reach it through ElementAt(i).
                    m_ValuesList.Add(a);

                    switch (m_cT)
                    {
                        case ControlTyeAQV.WGS:
                            GetStateFromVirtualDeviceWGS(i, deviceValueSupplier);
                            break;
                        case ControlTyeAQV.ParameterControl:
                            GetStateFromVirtualDeviceParameter(i, deviceValueSupplier);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. AddWGSRange()", ex.Message);
            }
        }

        public void ChangeDeviceIDValues(int idxList, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                switch (m_cT)
                {
                    case ControlTyeAQV.WGS:
                        ChangeDeviceIDWGS(idxList, deviceValueSupplier);
                        break;
                    case ControlTyeAQV.ParameterControl:
                        ChangeDeviceIDParameter(idxList, deviceValueSupplier);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. ChangeDeviceIDValues()", ex.Message);
            }
        }

        /// <summary>
        /// Writes five values for each entry from idxList to the end. An exception stops the loop
        /// at that entry, and the entries already written keep their new values.
        /// </summary>
        public void ChangeDeviceIDWGS(int idxList, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                int cnt = m_ValuesList.Count;

                for (int i = idxList; i < cnt; i++)
                {
                    // For example, start page 0 and index 2 give "WGSData3", with the suffixes
                    // SignalName, MinValue, MaxValueAQV and MaxValueRTU for the other four values.
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"WGSData{m_StartPage + i + 1}"), m_ValuesList.ElementAt(i).WGSDataItem.WGSDataValue, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"WGSData{m_StartPage + i + 1}SignalName"), m_ValuesList.ElementAt(i).WGSDataItem.SignalName.ToString(), true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"WGSData{m_StartPage + i + 1}MinValue"), m_ValuesList.ElementAt(i).WGSDataItem.MinValue, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"WGSData{m_StartPage + i + 1}MaxValueAQV"), m_ValuesList.ElementAt(i).WGSDataItem.MaxValueAQV, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"WGSData{m_StartPage + i + 1}MaxValueRTU"), m_ValuesList.ElementAt(i).WGSDataItem.MaxValueRTU, true);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. ChangeDeviceIDWGS()", ex.Message);
            }
        }

        /// <summary>
        /// Parameter ids use only the index, so entry i maps to "ParameterTextNumber{i+1}" and
        /// "ParameterText{i+1}".
        /// </summary>
        public void ChangeDeviceIDParameter(int idxList, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                int cnt = m_ValuesList.Count;

                for (int i = idxList; i < cnt; i++)
                {
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"ParameterTextNumber{i + 1}"), m_ValuesList.ElementAt(i).ParameterDataItem.TextNumber, true);
                    deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>($"ParameterText{i + 1}"), m_ValuesList.ElementAt(i).ParameterDataItem.Text, true);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. ChangeDeviceIDParameter()", ex.Message);
            }
        }

        /// <summary>
        /// Each per-entry read has its own try/catch, so a failing entry is logged and the loop
        /// moves on to the next one.
        /// </summary>
        public void Refresh(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                switch (m_cT)
                {
                    case ControlTyeAQV.WGS:
                        for (int i = 0; i < m_ValuesList.Count(); i++)
                        {
                            GetStateFromVirtualDeviceWGS(i, deviceValueSupplier);
                        }
                        break;
                    case ControlTyeAQV.ParameterControl:
                        for (int i = 0; i < m_ValuesList.Count(); i++)
                        {
                            GetStateFromVirtualDeviceParameter(i, deviceValueSupplier);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. Refresh()", ex.Message);
            }
        }

        public void GetStateFromVirtualDeviceWGS(int i, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                // These casts unbox, so the supplier must return exactly a uint or a float. Any
                // other boxed type throws, and fields assigned before the failure keep their new
                // values.
                ValuesList.ElementAt(i).WGSDataItem.WGSDataValue = (uint)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"WGSData{m_StartPage + i + 1}"));
                ValuesList.ElementAt(i).WGSDataItem.SignalName = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"WGSData{m_StartPage + i + 1}SignalName"));
                ValuesList.ElementAt(i).WGSDataItem.MinValue = (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"WGSData{m_StartPage + i + 1}MinValue"));
                ValuesList.ElementAt(i).WGSDataItem.MaxValueAQV = (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"WGSData{m_StartPage + i + 1}MaxValueAQV"));
                ValuesList.ElementAt(i).WGSDataItem.MaxValueRTU = (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"WGSData{m_StartPage + i + 1}MaxValueRTU"));
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. GetStateFromVirtualDeviceWGS()", ex.Message);
            }
        }

        public void GetStateFromVirtualDeviceParameter(int i, IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                // The unboxing cast requires the stored value to be a boxed ushort.
                ValuesList.ElementAt(i).ParameterDataItem.TextNumber = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"ParameterTextNumber{i + 1}"));
                ValuesList.ElementAt(i).ParameterDataItem.Text = (string)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"ParameterText{i + 1}"));
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. GetStateFromVirtualDeviceParameter()", ex.Message);
            }
        }

        public void SetAmountDevices(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                switch (m_cT)
                {
                    case ControlTyeAQV.WGS:
                        SetAmountDevicesWGS(deviceValueSupplier);
                        break;
                    case ControlTyeAQV.ParameterControl:
                        SetAmountDevicesParameter(deviceValueSupplier);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. Refresh()", ex.Message);
            }
        }

        /// <summary>
        /// Writes the entry count to the amount value for the page that m_StartPage selects.
        /// </summary>
        public void SetAmountDevicesWGS(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                uint qty = 0;
                int x;
                uint y=0;

                // The count of a List is never negative, so this parse sets qty to the count.
                if (uint.TryParse(ValuesList.Count.ToString(), out qty)) {

                }

                object a;
                if (m_StartPage == 0)
                {
                    a = deviceValueSupplier.GetCurrentValue(DeviceValueId.WGSPage1Amount);

                    if (a != null)
                    {
                        if (uint.TryParse(a.ToString(), out y))
                        {
                            // For page 1, the upper 16 bits of the stored amount are kept and the
                            // lower 16 bits are replaced by the count. Example: stored 0x00030002
                            // and count 5 give 0x00030005. If the read is null or does not parse,
                            // the plain count is written.
                            x = (int)(y & 0xFFFF0000);
                            qty = (uint)(x | ValuesList.Count);
                        }
                    }
                    deviceValueSupplier.IsDefaultForced(DeviceValueId.WGSPage1Amount, qty, true);
                }
                else
                {
                    // For page 2, the plain count is written with no upper bits kept.
                    deviceValueSupplier.IsDefaultForced(DeviceValueId.WGSPage2Amount, qty, true);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. SetAmountDevicesWGS()", ex.Message);
            }
        }

        public void SetAmountDevicesParameter(IDeviceValueSupplier deviceValueSupplier)
        {
            try
            {
                ushort qty = 0;

                // Parsing fails above 65535 entries, and then no value is written.
                if (ushort.TryParse(ValuesList.Count.ToString(), out qty))
                {
                    deviceValueSupplier.IsDefaultForced(DeviceValueId.ParameterNumberOf, qty, true);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AqUsrControlList and func. SetAmountDevicesParameter()", ex.Message);
            }
        }

    }
}
