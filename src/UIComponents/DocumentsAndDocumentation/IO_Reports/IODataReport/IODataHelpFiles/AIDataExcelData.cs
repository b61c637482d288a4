/*
 * Writes analog input rows to a new worksheet through an ExportToExcel instance. The constructor
 * only stores the item list and the exporter. ExcelExportData clears the column buffers, creates a
 * sheet, writes the localized header row, and collects each item's fields as text into one list
 * per column. It then passes each list to the exporter as a numbered column and auto-fits the
 * sheet. Any exception is written to the program log and is not passed to the caller.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;
using Dorderex.InstrumentLink.Common.ExcelOperations;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IODataHelpFiles
{
    public class AIDataExcelData
    {
        /// <summary>
        /// Entries are cast with as to AIDataValues; an entry of another type becomes null, and
        /// reading its fields throws into the catch.
        /// </summary>
        private List<object> m_list;
        private ExportToExcel m_newExcelFile;

        /// <summary>
        /// Column buffers. Position k in each list belongs to the same item, so all five grow
        /// together, one entry per item.
        /// </summary>
        private List<string> m_SignalType = new List<string>();
        private List<string> m_SignalName = new List<string>();
        private List<string> m_4mA = new List<string>();
        private List<string> m_20mA = new List<string>();
        private List<string> m_Unit = new List<string>();

        /// <summary>
        /// Built once when the type initializes; the order of these texts matches column numbers 1
        /// to 5 used in ExcelExportData.
        /// </summary>
        public static string[] Headers = {CompanyNameOEM.OEMLanguageString("Global_Signal_Type"), 
                                          CompanyNameOEM.OEMLanguageString("Global_Signal_Name"),
                                          CompanyNameOEM.OEMLanguageString("Global_Scaling_4mA"), 
                                          CompanyNameOEM.OEMLanguageString("Global_Scaling_20mA"),
                                           CompanyNameOEM.OEMLanguageString("Global_Unit"),
                                          };

        /// <summary>
        /// The list reference is kept, not copied, so items added to it before ExcelExportData runs
        /// are exported too.
        /// </summary>
        public AIDataExcelData(List<object> list, ExportToExcel newExcelFile)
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

                // Clearing first lets the same instance export again without carrying rows over
                // from an earlier call.
                ClearAllList();
                Excel.Worksheet WS = m_newExcelFile.CreateWorkSheet();
                m_newExcelFile.SetWorkSheetHeader(WS, Headers);
                int rowcount = m_list.Count();

                int i = 1;

                foreach (object TESTVALUE in m_list)
                {
                    AIDataValues value = TESTVALUE as AIDataValues;
                    m_SignalType.Add(value.SignalType);
                    m_SignalName.Add(value.SignalName);
                    m_4mA.Add(value.Scaling4mA.ToString());
                    m_20mA.Add(value.Scaling20mA.ToString());
                    m_Unit.Add(value.Unit.ToString());
                    i++;
                
                }
                // Column numbers here must follow the Headers order, or values would sit under the
                // wrong heading.
                m_newExcelFile.SetWorkSheetData(WS, 1, m_SignalType.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 2, m_SignalName.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 3, m_4mA.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 4, m_20mA.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(WS, 5, m_Unit.ToArray(), false);
                
                // Runs after all columns are filled so that widths fit the data as well as the
                // headers.
                m_newExcelFile.SetWorkSheeAutoFit(WS);

                
                // Reached only when every step above completed.
                cur.Stop();
            }
            catch (Exception ex1)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AlarmCodeExcelExportData and func. ExcelExportData()", ex1.Message);
            }
        }

        /// <summary>
        /// Empties all five column buffers; ExcelExportData calls it before collecting rows.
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
