/*
 * Exports and imports language tables through Excel interop helpers. Each table has three columns:
 * key, English text, and one other language whose code is set in the constructor. Export copies a
 * list of CLexport entries into three column lists and writes them in header order. Import finds
 * columns by header text, reads the key and other-language columns, and builds m_list from the
 * rows that have a translation. Both paths clear the shared column lists before filling them, and
 * Headers[2] sets both the export file name and the import column.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorderex.InstrumentLink.UIComponents.ConnectLinkLanguages
{
    public class ExcelLanguagesCL
    {
        #region Variable

        /// <summary>
        /// Holds the entries last exported or imported. Export keeps the caller's list reference,
        /// while import replaces it with a new list.
        /// </summary>
        public List<CLexport> m_list;
        /// <summary>
        /// The order of these headers matches export columns 1 to 3. The third entry is filled in
        /// by the constructor.
        /// </summary>
        public string[] Headers = {"key", "en", ""};
        private List<string> m_Key = new List<string>();
        private List<string> m_enValue = new List<string>();
        private List<string> m_OtherValue = new List<string>();
        /// <summary>
        /// Set on import from the header of column 3.
        /// </summary>
        public string m_language;

        #endregion Variable

        public ExcelLanguagesCL(string cInfo)
        {
            Headers[2] = cInfo;   //Headers[2] holds the other language code (DE, FR, ...) used as column for import and export
        }

        public void ExcelExportData(List<CLexport> listStr)
        {
            try
            {
                var wait = new WaitCursor();
                wait.Start();

                // The column lists keep their contents between calls, so without this a second
                // export would append to the first one.
                ClearAllList();
                m_list = listStr;

                ExportToExcel csvExcel = new ExportToExcel();
                
                // For example, cInfo "DE" gives the file name "ConnectLink language DE".
                csvExcel.ExportFilenameXLS = "ConnectLink language " + Headers[2];
                csvExcel.ExportWorkSheetNamenameXLS = "ConnectLink language";
                csvExcel.CreateWorkBookAllSheets(0);

                Worksheet whs = csvExcel.CreateWorkSheet();
                csvExcel.SetWorkSheetHeader(whs, Headers);

                var total = m_list.Count();
                var countData = 1;
                foreach (var VARIABLE in m_list)
                {
                    m_Key.Add(VARIABLE.enKey.ToString());
                    m_enValue.Add(VARIABLE.enValue.ToString());
                    m_OtherValue.Add(VARIABLE.otherValue.ToString());
                    countData++;
                }

                // Columns are written in header order, so each value lines up under its key and
                // header.
                csvExcel.SetWorkSheetData(whs, 1, m_Key.ToArray(), false);
                csvExcel.SetWorkSheetData(whs, 2, m_enValue.ToArray(), true);
                csvExcel.SetWorkSheetData(whs, 3, m_OtherValue.ToArray(), true);
                csvExcel.SetWorkSheeAutoFit(whs);


                wait.Stop();
                csvExcel.SaveWokSheet(DocType.Excel);
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true,
                    "Error in ExcelLanguagesCL and func. ExcelExportData()", err.Message);
            }
        }

        public void ImportExcel()
        {
            // Created outside the try block so that the catch block can still close the workbook.
            var excelImp = new ImportFromExcel(UserVariable.AQVSelectedDirectory, "AQVSelectedDirectory");
            try
            {
                // If no file was obtained, the method does nothing and m_list is left as it was.
                if (excelImp.IsFileGotten)
                {
                    var wait = new WaitCursor();
                    wait.Start();

                    ClearAllList();

                    var nkey = excelImp.getColNumber(Headers[0], Headers.Count());
                    var nengN = excelImp.getColNumber(Headers[1], Headers.Count());
                    var nother = excelImp.getColNumber(Headers[2], Headers.Count());
                    m_language = excelImp.GetHeader(3); //the third column header is the other language code
                    // Both the key column and the other-language column must be found (column
                    // number above 0). Otherwise a warning is shown and m_list is left unchanged.
                    if (nkey > 0 && nother > 0)
                    {
                        m_Key = excelImp.getDataKeyColumn(nkey);
                        // Read using the key count, so index nn pairs each key with its
                        // translation.
                        m_OtherValue = excelImp.getDataColumn(nother, m_Key.Count(), "");

                        m_list = new List<CLexport>();

                        for (var nn = 0; nn < m_Key.Count(); nn++)
                        {
                            var cCLexport = new CLexport();
                            // Rows whose translation is empty or only whitespace are skipped. For
                            // example, keys A and B with values "Hallo" and " " keep only A.
                            // Imported entries get no enValue.
                            if (!string.IsNullOrEmpty(m_OtherValue[nn]) && !string.IsNullOrWhiteSpace(m_OtherValue[nn]))
                            {
                                cCLexport.enKey = m_Key[nn];
                                cCLexport.otherValue = m_OtherValue[nn];
                                m_list.Add(cCLexport);
                            }
                        }
                    }
                    else
                    {
                        // The workbook is closed and the wait cursor stopped before the modal
                        // warning is shown.
                        excelImp.CloseWorkbook();
                        wait.Stop();
                        var warningWindow = new MessageBoxSimpleNoEventWindow(
                            CompanyNameOEM.OEMLanguageString("Global_Excel_Import_Warning"),
                            CompanyNameOEM.OEMProductName, ErrorType.Warning);
                        warningWindow.Focus();
                        warningWindow.Topmost = true;
                        warningWindow.BringIntoView();
                        warningWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                        warningWindow.ShowDialog();
                    }
                    excelImp.CloseWorkbook();
                    wait.Stop();
                }
            }
            catch (Exception err)
            {
                // The failure is logged and the workbook closed.
                ProgramLogCSVFileClass.AddToProgramLogFile(true,
                    "Error in CustomizedRegisterExcel and func. ImportExcel()", err.Message);
                excelImp.CloseWorkbook();
            }
        }

        /// <summary>
        /// Empties only the three column lists. m_list and m_language keep their values.
        /// </summary>
        public void ClearAllList()
        {
            m_Key.Clear();
            m_enValue.Clear();
            m_OtherValue.Clear();
        }
    }
}
