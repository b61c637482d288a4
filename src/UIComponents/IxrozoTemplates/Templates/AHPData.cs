/*
 * Builds the columns for a table of positions, description keys and alarm settings from a device's
 * configuration. The constructor creates five lists and fills them by calling the collector
 * methods in a fixed order: MCC rows, then alarm rows from each source, then WGD and WGH rows. It
 * then copies each list into an array property. Each alarm collector reads a label through the
 * injected IDeviceValueSupplier and keeps it only when the label contains an asterisk and
 * GetaAlarmCodeValues yields a non-empty code; a kept label appends one entry to all five lists.
 * MCC, WGD and WGH rows go only into the position and description lists, so those two arrays are
 * longer than the three alarm arrays. Every collector catches and logs its own exceptions, so a
 * failing source keeps its partial rows and the constructor moves on to the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common.RegisterFormat;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Templates;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Templates
{
    /// <summary>
    /// All work happens in the constructor, and the array properties are snapshots taken at its
    /// end. Calling a public collector method afterwards appends to the private lists without
    /// changing any property.
    /// </summary>
    public class AHPData
    {
        #region private field

        /// <summary>
        /// Position codes in row order: 'M' for MCC data, 'L' for alarms, 'R' for WGD and 'T' for
        /// WGH. Each letter is followed by a number padded to at least four digits.
        /// </summary>
        List<string> m_PosLis;
        /// <summary>
        /// Description resource keys, one per position entry, added in the same order as m_PosLis.
        /// </summary>
        List<string> m_DescriptionList;
        /// <summary>
        /// Filled only by the alarm collectors, so entry i matches m_AlarmCode[i] and
        /// m_AlarmPriority[i] but not m_PosLis[i], which is shifted by the MCC rows.
        /// </summary>
        List<string> m_CentralSystemAlarmColumnID;
        /// <summary>
        /// Alarm codes as GetaAlarmCodeValues.GetAlarmCode returns them, without the padding used
        /// in the position list.
        /// </summary>
        List<string> m_AlarmCode;
        /// <summary>
        /// Priorities from GetaAlarmCodeValues.GetPriority for the same label, added right after
        /// the code so both lists grow together.
        /// </summary>
        List<string> m_AlarmPriority;
        /// <summary>
        /// Every alarm collector reads its labels through this supplier. It must therefore be
        /// assigned before any collector runs, which is why the constructor sets it first.
        /// </summary>
        IDeviceValueSupplier m_DeviceValueSupplier;
        #endregion

        #region properties
        /// <summary>
        /// Array copy of m_PosLis made at the end of the constructor; setting it does not affect
        /// the list.
        /// </summary>
        public string[] PosColumn { get; set; }
        public string[] DescriptionColumnID { get; set; }
        /// <summary>
        /// When no collector threw, this array has the same length as AlarmCode and AlarmPriority.
        /// Its entry i belongs to the position at index i plus the number of MCC rows.
        /// </summary>
        public string[] AlarmCodeCentralSystemAlarmColumnID { get; set; }
        public string[] AlarmCode { get; set; }
        public string[] AlarmPriority { get; set; }
        #endregion


        /// <summary>
        /// Each count bounds the record loop of the matching collector. A zero or negative count
        /// adds nothing, except in GetMCCData, which always adds its first row. labelDatas supplies
        /// the label numbers for GetAlarmCodeLabel instead of a count.
        /// </summary>
        public AHPData(IDeviceValueSupplier deviceValueSupplier,int amountAQVMCC, int aiAmount, int diAmount, int vaiAmount, int ifAmount,
            int wgdAmount, int wghAmount,int pc1Amount,int pc2Amount, int srAmount,EnumValueWithRawValue[] labelDatas)
        {
            m_DeviceValueSupplier = deviceValueSupplier;
            // Fresh lists per instance, so each AHPData starts with no rows.
            m_PosLis = new List<string>();
            m_DescriptionList = new List<string>();
            m_CentralSystemAlarmColumnID = new List<string>();
            m_AlarmCode = new List<string>();
            m_AlarmPriority = new List<string>();
            // The call order fixes the row order of every output array: MCC rows first, then alarm
            // rows grouped by source in the order below, then WGD and WGH rows. Reordering these
            // calls changes which source a given index refers to.
            GetMCCData(amountAQVMCC);
            GetAlarmCodeAI(aiAmount);
            GetAlarmCodeDI(diAmount);
            GetAlarmCodeVAI(vaiAmount);
            GetAlarmCodeIF(ifAmount);
            GetAlarmCodeRain();
            GetAlarmCodeCallAtVoltageDrop();
            GetAlarmCodeCallAtLowBattery();
            GetAlarmCodePC1(pc1Amount);
            GetAlarmCodePC2(pc2Amount);
            GetAlarmCodeSmartRun(srAmount);
            GetAlarmCodeLabel(labelDatas);
            // WGD and WGH rows come after all alarm rows. Because of this, alarm rows sit at a
            // fixed offset from the start of PosColumn, equal to the MCC row count.
            GetWGDData(wgdAmount);
            GetWGHData(wghAmount);
            // The lists are copied once here; later additions to them do not reach these
            // properties.
            PosColumn = m_PosLis.ToArray();
            DescriptionColumnID = m_DescriptionList.ToArray();
            AlarmCodeCentralSystemAlarmColumnID = m_CentralSystemAlarmColumnID.ToArray();
            AlarmCode = m_AlarmCode.ToArray();
            AlarmPriority = m_AlarmPriority.ToArray();
        }


        #region Method



        /// <summary>
        /// Get MCC Data
        /// </summary>
        /// <param name="amountAQVMCC"></param>
        public void GetMCCData(int amountAQVMCC)
        {
            // Builds the MCC rows. The first row is always M0001, even when amountAQVMCC is zero
            // or negative; the loop then handles records 1 to amountAQVMCC - 1 of the shared MCC
            // list. A non-group record takes its number from its own formatted value, while a
            // group record counts upward from the last non-group number. If the list is shorter
            // than amountAQVMCC, indexing throws, the catch logs it, and the rows already added
            // stay.
            try
            {
                // Copied to an array so records can be read by index. Index 0 is never read,
                // because the first row is fixed below.
                var allMCCValue = MCCList.MCC_ValuesList.ToArray();

                // Row one is added before the loop so it exists whatever amountAQVMCC is.
                m_PosLis.Add("M0001");
                m_DescriptionList.Add("MCCData1Description");

                // subRecordCounter is the offset of the next group record after the last non-group
                // one. lastMCCData holds that non-group number and starts at 2 before any has been
                // read.
                int subRecordCounter = 1;
                int lastMCCData = 2;

                // Starts at 1 because record 0 is the fixed first row. For example, amountAQVMCC 5
                // runs records 1 to 4 and yields five MCC rows in total.
                for (int record = 1; record < amountAQVMCC; record++)
                {
                    /// <summary>
                    /// Descriptions are numbered record + 1 to follow the fixed
                    /// MCCData1Description, so record 1 gets MCCData2Description.
                    /// </summary>
                    string mccDescription = string.Format("MCCData{0}Description", record + 1);

                    m_DescriptionList.Add(mccDescription);


                    /// <summary>
                    /// Example: with lastMCCData 2 and the counter at 1, two group records in a row
                    /// give M0003 and M0004. A later non-group record whose position text is "10"
                    /// gives M0010 and resets the counter, so the next group record gives M0011.
                    /// </summary>
                    if (allMCCValue[record].DataType == IxrozoMCCDataType.Group)
                    {
                        // result is the last non-group number plus the count of group records seen
                        // since it, including this one.
                        int result = subRecordCounter + lastMCCData;
                        m_PosLis.Add("M" + result.ToString("D4"));

                        subRecordCounter++;
                    }
                    else
                    {
                        // Reset so the group records after this one count again from this record's
                        // number plus one.
                        subRecordCounter = 1;
                        string returnString = IxrozoMCCFormat.Pos(allMCCValue[record].MCCDataValue);
                        // When parsing fails, TryParse sets lastMCCData to 0, so any group records
                        // that follow get M0001, M0002 and so on.
                        if (Int32.TryParse(returnString, out lastMCCData))
                        {
                            m_PosLis.Add("M" + lastMCCData.ToString("D4"));
                        }
                        else
                        {
                            // An unparsable position still adds a row, so the position list keeps
                            // one entry per description.
                            m_PosLis.Add("M0000");
                        }

                    }
                }



            }
            catch (Exception ex)
            {
                // Logged instead of rethrown so the constructor goes on to the alarm collectors.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetMCCData()", ex.Message);
            }
        }


        /// <summary>
        /// Get Alarm Code IN Analog Input
        /// </summary>
        /// <param name="amountAI"></param>
        public void GetAlarmCodeAI(int amountAI)
        {
            // Adds one alarm row for each analog input label that holds an asterisk and yields a
            // non-empty code; records run from 1 to amountAI inclusive. Every high-alarm label is
            // handled before any low-alarm label, so all high rows come before the low rows. A
            // label without the asterisk adds nothing to any list.
            try
            {
                //Get At High Alarm In Analog Input
                for (int record = 1; record <= amountAI; record++)
                {
                    /// <summary>
                    /// The value ID is built from the record number and parsed by name; record 3
                    /// reads AnalogInput3HighAlarmLabel. If this lookup throws, the catch below
                    /// ends the method and the rest of both loops is skipped.
                    /// </summary>
                    var alarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}HighAlarmLabel", record)));
                    if (alarmName != null)
                    {
                        // Only labels containing an asterisk are passed to GetaAlarmCodeValues;
                        // any other label is ignored here.
                        if (alarmName.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                            // An empty code skips the row in all five lists at once, which keeps
                            // them in step.
                            if (alarmCode.ToString() != "")
                            {
                                // A char plus a string concatenates, so code "12" becomes L0012. A
                                // code longer than four characters is kept whole, because PadLeft
                                // never truncates.
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                // The description and central system keys reuse the record number,
                                // which ties the row back to the input it came from.
                                string alarmCodeDescription = string.Format("AlarmCodeAIHigh{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeAIHigh{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);

                            }
                        }
                    }
                }

                //Get At Low Alarm In Analog Input
                for (int record = 1; record <= amountAI; record++)
                {
                    /// <summary>
                    /// Second pass over the same inputs, this time for their low-alarm labels, such
                    /// as AnalogInput3LowAlarmLabel.
                    /// </summary>
                    var alarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}LowAlarmLabel", record)));
                    if (alarmName != null)
                    {
                        if (alarmName.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeAILow{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                // Code and priority are added together so that AlarmCode and
                                // AlarmPriority stay index-aligned.
                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeAILow{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }
                }

            }

            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetAlarmCodeAI()", ex.Message);
            }
        }


        /// <summary>
        /// Get Alarm Code In Digital Input
        /// </summary>
        /// <param name="amounDI"></param>
        public void GetAlarmCodeDI(int amounDI)
        {
            // Applies the same asterisk and non-empty-code rule as the analog collector. Each
            // digital input has one label, from DigitalInput1Label up to the label numbered
            // amounDI.
            try
            {
                for (int record = 1; record <= amounDI; record++)
                {
                    /// <summary>
                    /// Each digital input has a single label, so there is no separate high and low
                    /// pass here.
                    /// </summary>
                    var alarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}Label", record)));
                    if (alarmName != null)
                    {
                        if (alarmName.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeDI{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeDI{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetAlarmCodeDI()", ex.Message);
            }
        }


        /// <summary>
        /// Get Alarm Code in Virtual Analog Input
        /// </summary>
        /// <param name="amountVAI"></param>
        public void GetAlarmCodeVAI(int amountVAI)
        {
            // Works like the analog collector but reads the virtual inputs' high and low alarm
            // signal names. Again, every high row is added before any low row.
            try
            {
                //Get At High Alarm In Virtual Analog Input
                for (int record = 1; record <= amountVAI; record++)
                {
                    /// <summary>
                    /// For example, record 2 reads VirtualAnalogInput2HighAlarmSignalName and, if
                    /// kept, yields the AlarmCodeVAIHigh2 keys.
                    /// </summary>
                    var alarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}HighAlarmSignalName", record)));
                    if (alarmName != null)
                    {
                        if (alarmName.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeVAIHigh{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeVAIHigh{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);

                            }
                        }
                    }
                }

                //Get At Low Alarm In Virtual Analog Input
                for (int record = 1; record <= amountVAI; record++)
                {
                    /// <summary>
                    /// Second pass for the low alarm signal names of the same virtual inputs.
                    /// </summary>
                    var alarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}LowAlarmSignalName", record)));
                    if (alarmName != null)
                    {
                        if (alarmName.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeVAILow{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeVAILow{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }
                }

            }

            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetAlarmCodeVAI()", ex.Message);
            }
        }

        /// <summary>
        /// Get Alarm Code in Logical Expression
        /// </summary>
        /// <param name="amountIF"></param>
        public void GetAlarmCodeIF(int amountIF)
        {
            // Adds one alarm row per logical expression label, starting at
            // LogicalExpression1Label. The row keys use the AlarmCodeIF prefix with the same
            // record number.
            try
            {
                for (int record = 1; record <= amountIF; record++)
                {
                    var alarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Label", record)));
                    if (alarmName != null)
                    {
                        if (alarmName.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeIF{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeIF{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetAlarmCodeIF()", ex.Message);
            }
        }


        /// <summary>
        /// Get Alarm Code In Rain
        /// </summary>
        public void GetAlarmCodeRain()
        {
            try
            {
                // Single fixed source, so this adds at most one row, keyed by the fixed rain
                // intensity description and central system IDs.
                var alarmName = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.RainIntensityLabel);
                if (alarmName != null)
                {
                    if (alarmName.ToString().Contains("*"))
                    {
                        string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                        string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                        if (alarmCode.ToString() != "")
                        {
                            m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));
                            m_DescriptionList.Add("AlarmCodeRainIntesityDescription");
                            m_AlarmCode.Add(alarmCode.ToString());
                            m_AlarmPriority.Add(priority.ToString());
                            m_CentralSystemAlarmColumnID.Add("AlarmCodeRainIntesityCentralSystemAlarm");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetAlarmCodeRain()", ex.Message);
            }
        }


        /// <summary>
        /// Get Alarm Code In Call At Voltage Drop
        /// </summary>
        public void GetAlarmCodeCallAtVoltageDrop()
        {
            // Adds at most one row, taken from the voltage-drop alarm name setting.
            try
            {
                var alarmName = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmNameSettingCallAtVoltageDrop);
                if (alarmName != null)
                {
                    if (alarmName.ToString().Contains("*"))
                    {
                        string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                        string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                        if (alarmCode.ToString() != "")
                        {
                            m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));
                            m_DescriptionList.Add("AlarmCodeCallAtVoltageDropDescription");
                            m_AlarmCode.Add(alarmCode.ToString());
                            m_AlarmPriority.Add(priority.ToString());
                            m_CentralSystemAlarmColumnID.Add("AlarmCodeCallAtVoltageDropCentralSystemAlarm");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetAlarmCodeCallAtVoltageDrop()", ex.Message);
            }
        }


        /// <summary>
        /// Get Alarm Code In Call At Low Battery
        /// </summary>
        public void GetAlarmCodeCallAtLowBattery()
        {
            try
            {
                // Adds at most one row, taken from the low-battery alarm name setting, with fixed
                // keys.
                var alarmName = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmNameSettingCallAtLowBatt);
                if (alarmName != null)
                {
                    if (alarmName.ToString().Contains("*"))
                    {
                        string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                        string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                        if (alarmCode.ToString() != "")
                        {
                            m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));
                            m_DescriptionList.Add("AlarmCodeCallAtLowBatteryDescription");
                            m_AlarmCode.Add(alarmCode.ToString());
                            m_AlarmPriority.Add(priority.ToString());
                            m_CentralSystemAlarmColumnID.Add("AlarmCodeCallAtLowBatteryCentralSystemAlarm");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetAlarmCodeCallAtLowBattery()", ex.Message);
            }
        }


        /// <summary>
        /// Get Alarm Code in Pump Control 1.
        /// </summary>
        /// <param name="amountPC1"></param>
        public void GetAlarmCodePC1(int amountPC1)
        {
            // Reads the alarm label of each pump under pump control 1. The control number is fixed
            // at 1 in all three formatted names, so record 2 reads PumpControl1Pump2AlarmLabel and
            // yields the AlarmCodePumpControl1Pump2 keys.
            try
            {
                for (int record = 1; record <= amountPC1; record++)
                {
                    var alarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}AlarmLabel", 1, record)));
                    if (alarmName != null)
                    {
                        if (alarmName.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodePumpControl{0}Pump{1}Description", 1, record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodePumpControl{0}Pump{1}CentralSystemAlarm", 1, record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetAlarmCodePC1()", ex.Message);
            }
        }


        /// <summary>
        /// Get Alarm Code in Pump Control 2
        /// </summary>
        /// <param name="amountPC2"></param>
        public void GetAlarmCodePC2(int amountPC2)
        {
            // Same as GetAlarmCodePC1 with the control number fixed at 2, so its rows follow all
            // pump control 1 rows.
            try
            {
                for (int record = 1; record <= amountPC2; record++)
                {
                    var alarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}AlarmLabel", 2, record)));
                    if (alarmName != null)
                    {
                        if (alarmName.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodePumpControl{0}Pump{1}Description", 2, record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodePumpControl{0}Pump{1}CentralSystemAlarm", 2, record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetAlarmCodePC2()", ex.Message);
            }
        }


        /// <summary>
        /// Get Alarm Code in Smart Run
        /// </summary>
        /// <param name="amountSmartRun"></param>
        public void GetAlarmCodeSmartRun(int amountSmartRun)
        {
            // For each record, checks six labels in a fixed order: pump fail, pump leak, pump high
            // temperature, high level, sensor error and communication error. Rows therefore group
            // by record, so every row of record 1 comes before any row of record 2. Each check is
            // independent, and a label without an asterisk or code skips only its own row.
            try
            {
                for (int record = 1; record <= amountSmartRun; record++)
                {
                    /// <summary>
                    /// Unlike the other sources, the record number ends the ID name here, as in
                    /// SmartRunPumpFailLabel3.
                    /// </summary>
                    var alarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunPumpFailLabel{0}", record)));
                    if (alarmName != null)
                    {
                        if (alarmName.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeSmartRunPumpFailLabel{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeSmartRunPumpFailLabel{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }


                    /// <summary>
                    /// Second check for the same record: the pump leak label, with the
                    /// SmartRunPumpLeakLabel keys.
                    /// </summary>
                    var alarmNameTemp = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunPumpLeakLabel{0}", record)));
                    if (alarmNameTemp != null)
                    {
                        if (alarmNameTemp.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmNameTemp.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmNameTemp.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeSmartRunPumpLeakLabel{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeSmartRunPumpLeakLabel{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }

                    /// <summary>
                    /// Third check: the pump high temperature label of this record.
                    /// </summary>
                    var alarmNameHighTempLabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunPumpHighTempLabel{0}", record)));
                    if (alarmNameHighTempLabel != null)
                    {
                        if (alarmNameHighTempLabel.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmNameHighTempLabel.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmNameHighTempLabel.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeSmartRunPumpHighTempLabel{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeSmartRunPumpHighTempLabel{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }

                    /// <summary>
                    /// Fourth check: the high level label of this record.
                    /// </summary>
                    var alarmNameSmartRunHighLevelLabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunHighLevelLabel{0}", record)));
                    if (alarmNameSmartRunHighLevelLabel != null)
                    {
                        if (alarmNameSmartRunHighLevelLabel.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmNameSmartRunHighLevelLabel.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmNameSmartRunHighLevelLabel.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeSmartRunHighLevelLabel{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeSmartRunHighLevelLabel{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }

                    /// <summary>
                    /// Fifth check: the sensor error label of this record.
                    /// </summary>
                    var alarmNameSmartRunSensorErrorLabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunSensorErrorLabel{0}", record)));
                    if (alarmNameSmartRunSensorErrorLabel != null)
                    {
                        if (alarmNameSmartRunSensorErrorLabel.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmNameSmartRunSensorErrorLabel.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmNameSmartRunSensorErrorLabel.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeSmartRunSensorErrorLabel{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeSmartRunSensorErrorLabel{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }

                    /// <summary>
                    /// Last check for this record: the communication error label. After it, the
                    /// loop moves on to the next record.
                    /// </summary>
                    var alarmNameSmartRunCommErrorLabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunCommErrorLabel{0}", record)));
                    if (alarmNameSmartRunCommErrorLabel != null)
                    {
                        if (alarmNameSmartRunCommErrorLabel.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmNameSmartRunCommErrorLabel.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmNameSmartRunCommErrorLabel.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeSmartRunCommErrorLabel{0}Description", record);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeSmartRunCommErrorLabel{0}CentralSystemAlarm", record);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetAlarmCodePC2()", ex.Message);
            }
        }


        /// <summary>
        /// Get Alarm Code In Label GetAlarmCodeLabel
        /// </summary>
        /// <param name="labels"></param>
        public void GetAlarmCodeLabel(EnumValueWithRawValue[] labels)
        {
            // Iterates the caller's array instead of a count and uses each entry's RawValue as the
            // label number. A null array throws at the foreach and is logged, while an empty array
            // adds nothing. Entries with the same RawValue read the same label and so add
            // duplicate rows.
            try
            {
                foreach (var label in labels)
                {
                    // For example, a RawValue of 5 reads Label5 and, if kept, yields
                    // AlarmCodeLabel5Description and AlarmCodeLabel5CentralSystemAlarm.
                    var alarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("Label{0}", label.RawValue)));
                    if (alarmName != null)
                    {
                        if (alarmName.ToString().Contains("*"))
                        {
                            string alarmCode = GetaAlarmCodeValues.GetAlarmCode(alarmName.ToString());
                            string priority = GetaAlarmCodeValues.GetPriority(alarmName.ToString());
                            if (alarmCode.ToString() != "")
                            {
                                m_PosLis.Add('L' + alarmCode.ToString().PadLeft(4, '0'));

                                string alarmCodeDescription = string.Format("AlarmCodeLabel{0}Description", label.RawValue);
                                m_DescriptionList.Add(alarmCodeDescription);

                                m_AlarmCode.Add(alarmCode.ToString());
                                m_AlarmPriority.Add(priority.ToString());
                                string alarmCodeToCentralSystem = string.Format("AlarmCodeLabel{0}CentralSystemAlarm", label.RawValue);
                                m_CentralSystemAlarmColumnID.Add(alarmCodeToCentralSystem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetAlarmCodeIF()", ex.Message);
            }
        }


        /// <summary>
        /// Get WGD Data
        /// </summary>
        /// <param name="wgdAmount"></param>
        public void GetWGDData(int wgdAmount)
        {
            // Adds WGD rows numbered from R0001 up to wgdAmount. They go into the position and
            // description lists only, with no alarm code, priority or central system entry.
            try
            {
                for (int record = 1; record <= wgdAmount; record++)
                {
                    /// <summary>
                    /// D4 pads to at least four digits, so record 12 gives R0012 while record 12345
                    /// gives R12345.
                    /// </summary>
                    m_PosLis.Add("R" + record.ToString("D4"));
                    string alarmCodeDescription = string.Format("WGDSignal{0}Description", record);
                    m_DescriptionList.Add(alarmCodeDescription);
                }



            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetWGDData()", ex.Message);
            }
        }


        /// <summary>
        /// Get WGH Data
        /// </summary>
        /// <param name="wghAmount"></param>
        public void GetWGHData(int wghAmount)
        {
            // Same as GetWGDData, but with the T prefix and WGHLogChannel description keys. These
            // rows are the last ones in PosColumn and DescriptionColumnID.
            try
            {
                for (int record = 1; record <= wghAmount; record++)
                {
                    m_PosLis.Add("T" + record.ToString("D4"));
                    string alarmCodeDescription = string.Format("WGHLogChannel{0}Description", record);
                    m_DescriptionList.Add(alarmCodeDescription);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AHPData and func. GetWGHData()", ex.Message);
            }
        }
        #endregion

    }
}
