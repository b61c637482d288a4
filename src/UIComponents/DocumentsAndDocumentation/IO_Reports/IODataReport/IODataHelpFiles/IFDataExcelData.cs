/*
 * Writes internal flag rows, three columns wide, into a new worksheet. ExcelExportData makes the
 * sheet, writes the localized headings, and collects each IFDataValue's signal type, signal name
 * and function as text into parallel lists. It passes them to the exporter as columns 1 to 3, then
 * auto-fits. Failures are logged, not rethrown.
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
    public class IFDataExcelData
    {
        /// <summary>
        /// Entries are cast with as to IFDataValue; any other type becomes null and fails on the
        /// first field read.
        /// </summary>
        private List<object> m_list;
        private ExportToExcel m_newExcelFile;

        /// <summary>
        /// Parallel buffers, one string per item, kept in step by adding to all three in the same
        /// loop pass.
        /// </summary>
        private List<string> m_SignalType = new List<string>();
        private List<string> m_SignalName = new List<string>();
        private List<string> m_Function = new List<string>();

        /// <summary>
        /// Three headings resolved once; positions match column numbers 1 to 3.
        /// </summary>
        public static string[] Headers = {CompanyNameOEM.OEMLanguageString("Global_Signal_Type"), 
                                          CompanyNameOEM.OEMLanguageString("Global_Signal_Name"),
                                          CompanyNameOEM.OEMLanguageString("Global_Function"), 
                                          };

        public IFDataExcelData(List<object> list, ExportToExcel newExcelFile)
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

                // Reset first so repeated exports from this instance do not accumulate rows.
                ClearAllList();
                Excel.Worksheet WS = m_newExcelFile.CreateWorkSheet();
                m_newExcelFile.SetWorkSheetHeader(WS, Headers);
                int rowcount = m_list.Count();

                int i = 1;

                foreach (object TESTVALUE in m_list)
                {
                    IFDataValue value = TESTVALUE as IFDataValue;
                    m_SignalType.Add(value.SignalType);
                    m_SignalName.Add(value.SignalName);
                    m_Function.Add(value.Function.ToString());
                    i++;
                
                }
                // Column numbers follow the Headers order.
                m_newExcelFile.SetWorkSheetData(WS, 1, m_SignalType.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 2, m_SignalName.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 3, m_Function.ToArray(), false);

                // Auto-fit after data so widths cover the longest value.
                m_newExcelFile.SetWorkSheeAutoFit(WS);

                
                cur.Stop();
            }
            catch (Exception ex1)
            {
                // The message goes to the program log and the exception is swallowed.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AlarmCodeExcelExportData and func. ExcelExportData()", ex1.Message);
            }
        }

        /// <summary>
        /// Clears all three buffers before each export.
        /// </summary>
        public void ClearAllList()
        {
            this.m_SignalType.Clear();
            this.m_SignalName.Clear();
            this.m_Function.Clear();
        }
    }
}
