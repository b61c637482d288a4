/*
 * Exports analog output rows to a fresh worksheet. ExcelExportData uses the stored exporter to
 * make the sheet and write the header texts. It then walks the stored list, turning each
 * AODataValues entry's type, name, 4 mA scaling, 20 mA scaling and unit into strings in five
 * parallel buffers. The buffers are written as columns 1 to 5, and the sheet is auto-fitted.
 * Errors are logged, and the method returns normally.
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
    public class AODataExcelData
    {
        /// <summary>
        /// Items are read as AODataValues; any other entry casts to null and its first field access
        /// throws, stopping the export.
        /// </summary>
        private List<object> m_list;
        private ExportToExcel m_newExcelFile = null;

        /// <summary>
        /// Parallel per-column buffers; the k-th entry of each comes from the k-th list item.
        /// </summary>
        private List<string> m_SignalType = new List<string>();
        private List<string> m_SignalName = new List<string>();
        private List<string> m_4mA = new List<string>();
        private List<string> m_20mA = new List<string>();
        private List<string> m_Unit = new List<string>();

        /// <summary>
        /// Resolved once at type initialization; five texts, in the same order as the column
        /// numbers written below.
        /// </summary>
        public static string[] Headers = {CompanyNameOEM.OEMLanguageString("Global_Signal_Type"), 
                                          CompanyNameOEM.OEMLanguageString("Global_Signal_Name"),
                                          CompanyNameOEM.OEMLanguageString("Global_Scaling_4mA"), 
                                          CompanyNameOEM.OEMLanguageString("Global_Scaling_20mA"),
                                           CompanyNameOEM.OEMLanguageString("Global_Unit"),
                                          };

        /// <summary>
        /// Both arguments are stored as given; no worksheet is created until ExcelExportData runs.
        /// </summary>
        public AODataExcelData(List<object> list, ExportToExcel newExcelFile)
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

                // Buffers are reset so a repeated export on one instance starts from zero rows.
                ClearAllList();
                Excel.Worksheet WS = m_newExcelFile.CreateWorkSheet();
                m_newExcelFile.SetWorkSheetHeader(WS, Headers);
                int rowcount = m_list.Count();

                int i = 1;

                foreach (object TESTVALUE in m_list)
                {
                    AODataValues value = TESTVALUE as AODataValues;
                    m_SignalType.Add(value.SignalType);
                    m_SignalName.Add(value.SignalName);
                    m_4mA.Add(value.Scaling4mA.ToString());
                    m_20mA.Add(value.Scaling20mA.ToString());
                    m_Unit.Add(value.Unit.ToString());
                    i++;
                
                }
                // Each call fills one column, numbered to match the position of its heading in
                // Headers.
                m_newExcelFile.SetWorkSheetData(WS, 1, m_SignalType.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 2, m_SignalName.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 3, m_4mA.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 4, m_20mA.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 5, m_Unit.ToArray(), false);

                // Auto-fit comes last so column widths reflect the written values.
                m_newExcelFile.SetWorkSheeAutoFit(WS);

                
                cur.Stop();
            }
            catch (Exception ex1)
            {
                // The exception message is logged and swallowed, so a failed export is visible
                // only in the program log.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AlarmCodeExcelExportData and func. ExcelExportData()", ex1.Message);
            }
        }

        /// <summary>
        /// Called at the start of every export to drop rows collected by a previous run.
        /// </summary>
        public void ClearAllList()
        {
            this.m_SignalType.Clear();
            this.m_SignalName.Clear();
            this.m_4mA.Clear();
            this.m_20mA.Clear();
            this.m_Unit.Clear();
        }
    }
}
