/*
 * Exports register values held in AIRegValues objects to a new Excel worksheet. The caller passes
 * the source list and an ExportToExcel target. ExcelExportData creates a sheet, writes the
 * localized Headers row, splits each object's fields into fourteen parallel string lists, writes
 * each list as one column, then autofits the sheet. The lists are instance state kept between
 * calls, so each export clears them first. Adding a field means changing a list, the loop, a
 * column call and Headers together, because column order is matched only by position.
 */
using Microsoft.Office.Interop.Excel;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegHelpList
{
    public class AIRegxcelData
    {
        /// <summary>
        /// One list per output column. They are filled together in a single loop, so entry i of
        /// every list comes from the i-th object in m_list and forms one worksheet row.
        /// </summary>
        private List<string> m_SignalType = new List<string>();
        private List<string> m_SignalName = new List<string>();
        private List<string> m_Status = new List<string>();
        private List<string> m_Alarm = new List<string>();
        private List<string> m_Setpoint = new List<string>();
        private List<string> m_PulsesTotal = new List<string>();
        private List<string> m_PulsesToday = new List<string>();
        private List<string> m_PulsesYesterday = new List<string>();
        private List<string> m_RunTotal = new List<string>();
        private List<string> m_RunToday = new List<string>();
        private List<string> m_RunYesterday = new List<string>();

        private List<string> m_Scaled = new List<string>();
        private List<string> m_ScaledMaxToday = new List<string>();
        private List<string> m_ScaledYesterday = new List<string>();

        /// <summary>
        /// Source rows, held by reference from the constructor. The list is read only when
        /// ExcelExportData runs, so anything added to it before then is exported.
        /// </summary>
        private List<object> m_list;
        private ExportToExcel m_newExcelFile;

        public AIRegxcelData(List<object> list, ExportToExcel newExcelFile)
        {
            m_list = list;
            m_newExcelFile = newExcelFile;
        }

        public void ExcelExportData()
        {
            try
            {
                WaitCursor m_waitCursor = new WaitCursor();
                m_waitCursor.Start();

                // Removes values left by an earlier export on this instance. Without this, a
                // second call would write the earlier rows again ahead of the new ones.
                ClearAllList();

                Worksheet m_worksheet = m_newExcelFile.CreateWorkSheet();

                // Headers is a static array whose entry order must match the column numbers passed
                // to SetWorkSheetData below.
                m_newExcelFile.SetWorkSheetHeader(m_worksheet, Headers);

                foreach (object obj in m_list)
                {
                    // The as cast yields null for an element that is not AIRegValues. The next
                    // property read then throws, and the catch logs it, so only the header row
                    // reaches the sheet.
                    AIRegValues m_DORegValue = obj as AIRegValues;

                    m_SignalType.Add(m_DORegValue.SignalType);
                    m_SignalName.Add(m_DORegValue.SignalName);
                    // A leading apostrophe makes Excel store the cell as text instead of
                    // converting it to a number. A null or empty Status or Alarm becomes just the
                    // apostrophe, because concatenating null adds nothing.
                    m_Status.Add("\'" + m_DORegValue.Status);
                    m_Alarm.Add("\'" + m_DORegValue.Alarm);
                    m_Setpoint.Add(m_DORegValue.Setpoint);
                    m_PulsesTotal.Add(m_DORegValue.PulsesTotal);
                    m_PulsesToday.Add(m_DORegValue.PulsesToday);
                    m_PulsesYesterday.Add(m_DORegValue.PulsesYesterday);
                    m_RunTotal.Add(m_DORegValue.RunTotal);
                    m_RunToday.Add(m_DORegValue.RunToday);
                    m_RunYesterday.Add(m_DORegValue.RunYesterday);
                    m_Scaled.Add(m_DORegValue.ScaledValue);
                    m_ScaledMaxToday.Add(m_DORegValue.MaxScaledValueToday);
                    m_ScaledYesterday.Add(m_DORegValue.MaxScaledValueYesterday);
                }

                // Columns 1 to 14 follow the order of the fourteen Headers entries. For example,
                // column 3 holds Status and sits under the third header, which names Status and a
                // bit-offset type.
                m_newExcelFile.SetWorkSheetData(m_worksheet, 1, m_SignalType.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 2, m_SignalName.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 3, m_Status.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 4, m_Alarm.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 5, m_Setpoint.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 6, m_PulsesTotal.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 7, m_PulsesToday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 8, m_PulsesYesterday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 9, m_RunTotal.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 10, m_RunToday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 11, m_RunYesterday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 12, m_Scaled.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 13, m_ScaledMaxToday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 14, m_ScaledYesterday.ToArray(), false);

                // Autofit runs after every column is written, so the widths cover the data as well
                // as the two-line headers.
                m_newExcelFile.SetWorkSheeAutoFit(m_worksheet);
                m_waitCursor.Stop();
            }
            catch (Exception ex)
            {
                // Any exception from sheet creation through autofit is logged here and not
                // rethrown. The caller therefore cannot tell from this method whether the export
                // finished.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DORegxcelData and func. ExcelExportData()", ex.Message);
            }
        }

        /// <summary>
        /// Empties all fourteen column lists. ExcelExportData calls it before collecting rows.
        /// </summary>
        public void ClearAllList()
        {
            m_SignalType.Clear();
            m_SignalName.Clear();
            m_Status.Clear();
            m_Alarm.Clear();
            m_Setpoint.Clear();
            m_PulsesTotal.Clear();
            m_PulsesToday.Clear();
            m_PulsesYesterday.Clear();
            m_RunTotal.Clear();
            m_RunToday.Clear();
            m_RunYesterday.Clear();
            m_Scaled.Clear();
            m_ScaledMaxToday.Clear();
            m_ScaledYesterday.Clear();
        }


        /// <summary>
        /// Built once, when the class is first used, from OEMLanguageString lookups, so the labels
        /// reflect the language active at that moment. Each entry is a label, a line break and a
        /// data-type label; the first two have nothing after the break. The array is public and
        /// static, so it is shared by every instance and can be changed by any caller.
        /// </summary>
        public static string[] Headers = new string[]
     {
            (CompanyNameOEM.OEMLanguageString ( "Global_Signal_Type" ) + "\r\n"),
            (CompanyNameOEM.OEMLanguageString ( "Global_Signal_Name" ) + "\r\n"),
            (CompanyNameOEM.OEMLanguageString ( "Global_Status" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16_Bit_Offset" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Alarm" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16_Bit_Offset" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_SetPoint" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_Float_F32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Pulses_Total" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Pulses_Today" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Pulses_Yesterday" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Time_Run_Total_Sec" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Time_Run_Today_Sec" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Time_Run_Yesterday_Sec" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Scaled_Value" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_Float_F32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Scaled_Value_Max_Today" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_Float_F32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Scaled_Value_Max_Yesterday" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_Float_F32" ))
     };
    }

}
