/*
 * Puts digital input rows into a new worksheet. The constructor keeps the list and exporter;
 * ExcelExportData creates the sheet, writes four localized headings, and fills four parallel
 * string buffers from each DIDataValues item: type, name, normally-open or normally-closed state,
 * and delay. The buffers are written as columns 1 to 4 and the sheet is auto-fitted. An exception
 * anywhere is logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Base;


namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IODataHelpFiles
{
    public class DIDataExcelData
    {
        /// <summary>
        /// Each entry is cast with as to DIDataValues; a foreign type yields null and the field
        /// read throws into the catch.
        /// </summary>
        private List<object> m_list;
        private ExportToExcel m_newExcelFile = null;

        private List<string> m_SignalType = new List<string>();
        private List<string> m_SignalName = new List<string>();
        /// <summary>
        /// Holds the NO/NC column as text, converted with ToString per item.
        /// </summary>
        private List<string> m_Normally = new List<string>();
        private List<string> m_Delay = new List<string>();


        /// <summary>
        /// Four headings, computed once; their order defines columns 1 to 4.
        /// </summary>
        public static string[] Headers = {CompanyNameOEM.OEMLanguageString("Global_Signal_Type"), 
                                          CompanyNameOEM.OEMLanguageString("Global_Signal_Name"),
                                          CompanyNameOEM.OEMLanguageString("NO_NC_Label"), 
                                          CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds"),
                                          };

        public DIDataExcelData(List<object> list, ExportToExcel newExcelFile)
        {
            this.m_list = list;
            this.m_newExcelFile = newExcelFile;
        }

        public void ExcelExportData()
        {
            try
            {
                WaitCursor cur = new WaitCursor();
                cur.Start();

                // Reset before filling so a second export from this instance does not repeat
                // earlier rows.
                ClearAllList();
                Excel.Worksheet WS = m_newExcelFile.CreateWorkSheet();
                m_newExcelFile.SetWorkSheetHeader(WS, Headers);
                int rowcount = m_list.Count();

                int i = 1;

                foreach (object TESTVALUE in m_list)
                {
                    DIDataValues value = TESTVALUE as DIDataValues;
                    m_SignalType.Add(value.SignalType);
                    m_SignalName.Add(value.SignalName);
                    m_Normally.Add(value.Normally.ToString());
                    // Delay is added as it is, without ToString, unlike the Normally value above.
                    m_Delay.Add(value.Delay);
                    i++;
                }
                // Column numbers must keep the Headers order.
                m_newExcelFile.SetWorkSheetData(WS, 1, m_SignalType.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 2, m_SignalName.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 3, m_Normally.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 4, m_Delay.ToArray(), false);

                m_newExcelFile.SetWorkSheeAutoFit(WS);
                
                cur.Stop();
            }
            catch (Exception ex1)
            {
                // Logs the error message and swallows the exception; callers get no signal that
                // the export failed.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AlarmCodeExcelExportData and func. AlarmCodeExcel()", ex1.Message);
            }
        }

        /// <summary>
        /// Clears the four column buffers; run at the start of each export.
        /// </summary>
        public void ClearAllList()
        {
            this.m_SignalType.Clear();
            this.m_SignalName.Clear();
            this.m_Normally.Clear();
            this.m_Delay.Clear();
        }
    }
}
