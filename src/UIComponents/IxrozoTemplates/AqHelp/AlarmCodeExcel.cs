/*
 * Exports a list of alarm code records to an Excel worksheet, one row per record. AlarmCodeExcel
 * keeps the records given to its constructor. AlarmCodeExcelExportData copies each record's fields
 * into seven parallel column lists, writes them under the static Headers row, autofits the columns
 * and saves the workbook. The column lists are instance state reused across calls, so they are
 * emptied at the start of every export.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    /// <summary>
    /// AlarmCodeExcel
    /// </summary>
    public class AlarmCodeExcel
    {
        #region Member Variables

        /// <summary>
        /// AlarmCode List
        /// </summary>
        List<AlarmCodeValues> m_list;

        /// <summary>
        /// List of Alarm Numbers
        /// </summary>
        List<string> m_AlarmNr = new List<string>();
        /// <summary>
        /// List of Alarm Codes
        /// </summary>
        List<string> m_AlarmCode = new List<string>();
        /// <summary>
        /// List of Alarm Priorities
        /// </summary>
        List<string> m_Priority = new List<string>();
        /// <summary>
        /// List of Alarm SignalType
        /// </summary>
        List<string> m_SignalType = new List<string>();
        /// <summary>
        /// List of Alarm SignalNames
        /// </summary>
        List<string> m_SignalName = new List<string>();
        /// <summary>
        /// List of Alarm CentralSystemDescriptions
        /// </summary>
        List<string> m_CentralSystem = new List<string>();
        /// <summary>
        /// List of Alarm Descriptions
        /// </summary>
        List<string> m_Description = new List<string>();

        #endregion

        #region Create AlarmCodeExcel type

        /// <summary>
        /// AlarmCodeExcel
        /// </summary>
        /// <param name="list">AlarmCodeValues</param>
        public AlarmCodeExcel(List<AlarmCodeValues> list)
        {
            // Keeps the caller's list reference rather than a copy, so changes made to that list
            // before export appear in the output; a null list is only noticed at export, where
            // Count throws and the catch logs it.
            m_list = list;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// AlarmCodeExcelExportData
        /// </summary>
        public void AlarmCodeExcelExportData()
        {
            try
            {
                
                // The cursor is stopped after the data is written but before SaveWokSheet runs.
                WaitCursor wc = new WaitCursor();
                wc.Start();
                // Clearing first keeps rows from an earlier export on the same instance from being
                // written a second time.
                ClearAllList();
                Dorderex.InstrumentLink.Common.ExcelOperations.ExportToExcel exportexcel = new Dorderex.InstrumentLink.Common.ExcelOperations.ExportToExcel();
                exportexcel.ExportFilenameXLS = "Alarm Code Setup";
                // The workbook is placed in the directory held in
                // UserVariable.AQVSelectedDirectory, with the matching directory type name passed
                // alongside it.
                exportexcel.ExportDirectoryNameXLS = Dorderex.InstrumentLink.Common.UserDirectories.UserVariable.AQVSelectedDirectory;
                exportexcel.ExportDirectoryTypeXLS = "AQVSelectedDirectory";
                exportexcel.ExportWorkSheetNamenameXLS = "Alarm Code Data";
                exportexcel.CreateWorkBookAllSheets(0);
                Microsoft.Office.Interop.Excel.Worksheet myworksheet = exportexcel.CreateWorkSheet();
                // Headers fixes the column order, and the SetWorkSheetData calls below use columns
                // 1 to 7 in that same order, so a new field needs a header and a column at the
                // same position.
                exportexcel.SetWorkSheetHeader(myworksheet, Headers);

                int countItems = m_list.Count();
                // Row numbers start at 1 and follow list order, e.g. three records give 1, 2 and 3
                // in the first column.
                int i = 1;
                foreach (AlarmCodeValues values in m_list)
                {
                    m_AlarmNr.Add(i.ToString());
                    // AlarmCode and Priority are already strings, so ToString returns them
                    // unchanged; a null in either throws here, and the export then ends in the
                    // catch below without saving.
                    m_AlarmCode.Add(values.AlarmCode.ToString());
                    m_Priority.Add(values.Priority.ToString());
                    m_SignalType.Add(values.SignalType);
                    m_SignalName.Add(values.SignalName);
                    m_CentralSystem.Add(values.CentralSystemDesc);
                    m_Description.Add(values.Description);
                    i++;
                }
                
                // Each column is written as one array; every list holds one entry per record,
                // which keeps the cells of a row aligned across columns.
                exportexcel.SetWorkSheetData(myworksheet, 1, m_AlarmNr.ToArray(), false);
                exportexcel.SetWorkSheetData(myworksheet, 2, m_AlarmCode.ToArray(), false);
                exportexcel.SetWorkSheetData(myworksheet, 3, m_Priority.ToArray(), false);
                exportexcel.SetWorkSheetData(myworksheet, 4, m_SignalType.ToArray(), false);
                exportexcel.SetWorkSheetData(myworksheet, 5, m_SignalName.ToArray(), false);
                exportexcel.SetWorkSheetData(myworksheet, 6, m_CentralSystem.ToArray(), false);
                exportexcel.SetWorkSheetData(myworksheet, 7, m_Description.ToArray(), false);

                // Autofit runs after all columns are filled so the widths take the data into
                // account.
                exportexcel.SetWorkSheeAutoFit(myworksheet);
                wc.Stop();

                exportexcel.SaveWokSheet(DocType.Excel);


            }
            catch (Exception ex)
            {

                // Any failure in the steps above is logged with its message and not rethrown, so
                // the caller gets no sign that the export failed.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AlarmCodeExcelExportData and func. AlarmCodeExcel()", ex.Message);

            }
        }

        /// <summary>
        /// ClearAllList
        /// </summary>
        public void ClearAllList()
        {
            // Empties only the seven column lists; the record list from the constructor is left as
            // it is.
            m_AlarmNr.Clear();
            m_AlarmCode.Clear();
            m_Priority.Clear();
            m_SignalType.Clear();
            m_SignalName.Clear();
            m_CentralSystem.Clear();
            m_Description.Clear();
        }

        #endregion

        #region HEADER

        /// <summary>
        /// Headers
        /// </summary>
        public static string[] Headers = {CompanyNameOEM.OEMLanguageString("Global_Number_Abbreviation"),
                                          CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode"),
                                          CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Priority"),
                                          CompanyNameOEM.OEMLanguageString("Global_Signal_Type"),
                                          CompanyNameOEM.OEMLanguageString("Global_Signal_Name"),
                                          CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Central_System_Alarm"),
                                          CompanyNameOEM.OEMLanguageString("Global_Description") };

        #endregion
    }
}
