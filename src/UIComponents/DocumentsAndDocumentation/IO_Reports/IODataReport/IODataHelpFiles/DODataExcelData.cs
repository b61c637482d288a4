/*
 * Writes the digital output rows of an IO report into one new worksheet of a workbook that the
 * caller has already prepared. The constructor only stores the row list and the ExportToExcel.
 * ExcelExportData then creates the sheet and writes the Headers row. It copies each DODataValues
 * into six per-column string lists, sends each list as one column, and auto-fits the sheet. Before
 * each call, the caller sets the sheet name and index on the ExportToExcel, as IOSignalsData does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.CommonReports;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Microsoft.Office.Interop.Excel;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IODataHelpFiles
{
    public class DODataExcelData
    {
        /// <summary>
        /// The captions come from OEM language strings and are evaluated once, when the class is
        /// first used. Their order fixes the meaning of column numbers 1 to 6 below.
        /// </summary>
        public static string[] Headers = new string[] { CompanyNameOEM.OEMLanguageString("Global_Signal_Type"),
            CompanyNameOEM.OEMLanguageString("Global_Signal_Name"),
            CompanyNameOEM.OEMLanguageString("NO_NC_Label"),
            CompanyNameOEM.OEMLanguageString("Global_Function"),
            CompanyNameOEM.OEMLanguageString("Close_Time_In_Seconds_Label"),
            CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds")
        };

        List<object> m_list;
        ExportToExcel m_newExcelFile = null;
        /// <summary>
        /// There is one list per column, and all of them are filled in step, so every list ends
        /// with exactly one entry per row.
        /// </summary>
        List<string> m_SignalType = new List<string>();
        List<string> m_SignalName = new List<string>();
        List<string> m_Normally = new List<string>();
        List<string> m_Function = new List<string>();
        List<string> m_CloseTime = new List<string>();
        List<string> m_Delay = new List<string>();



        public DODataExcelData(List<object> list, ExportToExcel newExcelFile)
        {
            m_list = list;
            m_newExcelFile = newExcelFile;// the excel workbook to input all the data
        }

        public void ExcelExportData()
        {
            try
            {
                WaitCursor cursor = new WaitCursor();
                cursor.Start();

                // The lists are cleared first so that a second call on the same object does not
                // write the earlier call's rows again.
                ClearAllList();

                Worksheet workSheetDO = m_newExcelFile.CreateWorkSheet();
                m_newExcelFile.SetWorkSheetHeader(workSheetDO, Headers);
                int LastIndex = m_list.Count();// the number of items to export
                int ItemIndex = 1;
                foreach (var item in m_list)
                {
                    // An item that is not a DODataValues gives null here, and the next line then
                    // throws. The catch below logs it, and no columns are written.
                    DODataValues val = item as DODataValues;

                    // collect the data in each of the lits and process
                    m_SignalType.Add(val.SignalType);
                    m_SignalName.Add(val.SignalName);
                    m_Normally.Add(val.Normally.ToString());
                    m_Function.Add(val.Function.ToString());
                    m_CloseTime.Add(val.CloseTime);
                    m_Delay.Add(val.Delay);

                    ItemIndex++;
                }
                // send to excel
                m_newExcelFile.SetWorkSheetData(workSheetDO, 1, m_SignalType.ToArray(), false);
                // Column numbers must match the order of Headers. With three rows, for example,
                // each call writes a three-entry array under its caption, from signal type in
                // column 1 to delay in column 6.
                m_newExcelFile.SetWorkSheetData(workSheetDO, 2, m_SignalName.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(workSheetDO, 3, m_Normally.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(workSheetDO, 4, m_Function.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(workSheetDO, 5, m_CloseTime.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(workSheetDO, 6, m_Delay.ToArray(), false);
                m_newExcelFile.SetWorkSheeAutoFit(workSheetDO);
                cursor.Stop();
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller goes on to its next sheet.
                ProgramLogCSVFileClass.AddToProgramLogFile(true,
                    "Error in AlarmCodeExcelExportData and func. ExcelExportData()", ex.Message);
            }
        }

        public void ClearAllList()
        {
            m_SignalType.Clear();
            m_SignalName.Clear();
            m_Normally.Clear();
            m_Function.Clear();
            m_CloseTime.Clear();
            m_Delay.Clear();
        }

    }
}
