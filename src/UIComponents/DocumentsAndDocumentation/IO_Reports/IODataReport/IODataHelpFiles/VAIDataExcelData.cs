/*
 * Exports virtual analog input rows to a new worksheet. The stored list and exporter are used only
 * when ExcelExportData runs: it creates the sheet, writes four localized headings, then copies
 * each VAIDataValue's type, name, function type and unit into four parallel string lists. These
 * become columns 1 to 4 before the sheet is auto-fitted. Any exception is logged and not rethrown.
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
    public class VAIDataExcelData
    {
        /// <summary>
        /// Entries are cast with as to VAIDataValue; other types give null and throw on the first
        /// field read.
        /// </summary>
        private List<object> m_list;
        private ExportToExcel m_newExcelFile;

        /// <summary>
        /// Column buffers, index-aligned: entry k of each list comes from list item k.
        /// </summary>
        private List<string> m_SignalType = new List<string>();
        private List<string> m_SignalName = new List<string>();
        private List<string> m_FunctionType = new List<string>();
        private List<string> m_Unit = new List<string>();

        /// <summary>
        /// Four headings, resolved once; their positions fix columns 1 to 4.
        /// </summary>
        public static string[] Headers = {CompanyNameOEM.OEMLanguageString("Global_Signal_Type"), 
                                          CompanyNameOEM.OEMLanguageString("Global_Signal_Name"),
                                          CompanyNameOEM.OEMLanguageString("Global_Function_Type"), 
                                          CompanyNameOEM.OEMLanguageString("Global_Unit"),
                                          };

        public VAIDataExcelData(List<object> list, ExportToExcel newExcelFile)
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

                // Clearing first keeps a second export from this instance free of earlier rows.
                ClearAllList();
                Excel.Worksheet WS = m_newExcelFile.CreateWorkSheet();
                m_newExcelFile.SetWorkSheetHeader(WS, Headers);
                int rowcount = m_list.Count();

                int i = 1;

                foreach (object TESTVALUE in m_list)
                {
                    VAIDataValue value = TESTVALUE as VAIDataValue;
                    m_SignalType.Add(value.SignalType);
                    m_SignalName.Add(value.SignalName);
                    // FunctionType and Unit are strings already, so ToString returns the same
                    // text; a null assigned through the property throws here instead.
                    m_FunctionType.Add(value.FunctionType.ToString());
                    m_Unit.Add(value.Unit.ToString());
                    i++;
                }
                // Column numbers must follow the Headers order.
                m_newExcelFile.SetWorkSheetData(WS, 1, m_SignalType.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 2, m_SignalName.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 3, m_FunctionType.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 4, m_Unit.ToArray(), false);

                m_newExcelFile.SetWorkSheeAutoFit(WS);
                
                cur.Stop();
            }
            catch (Exception ex1)
            {
                // Logs the message and swallows the exception, so the caller continues as if the
                // export had finished.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AlarmCodeExcelExportData and func. ExcelExportData()", ex1.Message);
            }
        }

        /// <summary>
        /// Empties the four buffers; ExcelExportData calls it first.
        /// </summary>
        public void ClearAllList()
        {
            this.m_SignalType.Clear();
            this.m_SignalName.Clear();
            this.m_FunctionType.Clear();
            this.m_Unit.Clear();
        }
    }
}
