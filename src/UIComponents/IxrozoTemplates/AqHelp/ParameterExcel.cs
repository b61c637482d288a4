/*
 * Exports the control list's parameter entries to an Excel sheet and rebuilds that list from such
 * a sheet. Both directions go through three parallel string lists (position, text number and text)
 * that share one row index and are cleared at the start of each run. Export writes each text
 * number as "$PARAM" followed by the number, and import strips that prefix off again. On import,
 * columns are found by matching the localized Headers texts, so the sheet must carry the header
 * labels that export writes.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.RegisterFormat;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    /// <summary>
    /// Works on the ValuesList of the control list passed in. Export only reads that list, while a
    /// successful import replaces all of its content.
    /// </summary>
    public class ParameterExcel
    {
        private AqUsrControlList m_list;

        // Parameter Data
        private List<string> m_Pos = new List<string>();
        /// <summary>
        /// Staging columns. After an import they hold the lists returned by the Excel reader, not
        /// the ones created here, so the entry at index r in each list belongs to sheet data row r.
        /// </summary>
        private List<string> m_TextNumber = new List<string>();
        private List<string> m_Text = new List<string>();

        public ParameterExcel(AqUsrControlList list)
        {
            m_list = list;
        }

        /// <summary>
        /// Builds a new workbook with one sheet and writes the header row, then one column per
        /// staging list. Positions are counted from 1 in list order, so the first entry gets "1".
        /// </summary>
        public void ParameterExcelExportData()
        {
            try
            {
                var _CursorList = new WaitCursor();
                _CursorList.Start();
                // Clears all lists
                ClearAllList();
                var _excelFile = new ExportToExcel();
                _excelFile.ExportFilenameXLS = "Parameter Setup";
                _excelFile.ExportDirectoryNameXLS = UserVariable.AQVSelectedDirectory;
                _excelFile.ExportDirectoryTypeXLS = "AQVSelectedDirectory";
                _excelFile.ExportWorkSheetNamenameXLS = "Parameter Data";
                _excelFile.CreateWorkBookAllSheets(0);
                var _worksheet = _excelFile.CreateWorkSheet();
                _excelFile.SetWorkSheetHeader(_worksheet, Headers);

                int _count = m_list.ValuesList.Count();
                int i = 1;
                foreach (var item in m_list.ValuesList)
                {
                    m_Pos.Add(i.ToString());
                    // Example: a text number of 12 is written as "$PARAM12", which is the form the
                    // import looks for.
                    m_TextNumber.Add("$PARAM" + item.ParameterDataItem.TextNumber.ToString());
                    m_Text.Add(item.ParameterDataItem.Text.ToString());
                    i++;
                }
                _excelFile.SetWorkSheetData(_worksheet, 1, m_Pos.ToArray(), false);
                _excelFile.SetWorkSheetData(_worksheet, 2, m_TextNumber.ToArray(), false);
                _excelFile.SetWorkSheetData(_worksheet, 3, m_Text.ToArray(), true);

                _excelFile.SetWorkSheeAutoFit(_worksheet);

                _CursorList.Stop();
                _excelFile.SaveWokSheet(DocType.Excel);
            }
            catch (Exception ex)
            {
                // A failure is only written to the program log. Nothing is rethrown, and the user
                // gets no message from here.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterExcelExportData and func. ParameterExcelExportData()", ex.Message);

            }
        }

        /// <summary>
        /// Reads a workbook chosen through the Excel reader; if none was obtained, nothing happens.
        /// When the position and text-number columns are found, ValuesList is cleared and refilled
        /// with one new entry per data row. Otherwise a warning dialog is shown and the list is
        /// left as it was.
        /// </summary>
        public void ParameterImportExcel()
        {
            var _excelFile = new ImportFromExcel(UserVariable.AQVSelectedDirectory, "AQVSelectedDirectory");
            try
            {
                if (_excelFile.IsFileGotten)
                {
                    var _CursorList = new WaitCursor();
                    _CursorList.Start();
                    ClearAllList();
                    // Column numbers are looked up by header text, and a result above zero counts
                    // as found.
                    int ColOne = _excelFile.getColNumber(Headers[0], Headers.Count());
                    int ColTwo = _excelFile.getColNumber(Headers[1], Headers.Count());
                    int ColThree = _excelFile.getColNumber(Headers[2], Headers.Count());

                    if ((ColOne > 0) && (ColTwo > 0))
                    {
                        // The key column fixes the row count. The other columns are read for that
                        // many rows, with "0" or "" filling their empty cells.
                        m_Pos = _excelFile.getDataKeyColumn(ColOne);
                        m_TextNumber = _excelFile.getDataColumn(ColTwo, m_Pos.Count(), "0");
                        m_Text = _excelFile.getDataColumn(ColThree, m_Pos.Count(), "");

                        m_list.ValuesList.Clear();
                        for (int r = 0; r < m_Pos.Count(); r++)
                        {
                            var _Item = new ListDataAQV();

                            // Template: $PARAM1
                            if (m_TextNumber[r].Contains("$PARAM"))
                            {
                                string str = m_TextNumber[r].Replace("$PARAM", "");
                                str = str.Trim();
                                ushort textNumberConverted;
                                if (ushort.TryParse(str, out textNumberConverted))
                                {
                                    _Item.ParameterDataItem.TextNumber = textNumberConverted;
                                }
                            }

                            _Item.ParameterDataItem.Text = m_Text[r];

                            m_list.ValuesList.Add(_Item);
                        }
                    }
                    else
                    {
                        // Close excel sheet
                        _excelFile.CloseWorkbook();
                        _CursorList.Stop();
                        var _warning = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Excel_Import_Warning"), CompanyNameOEM.OEMProductName, ErrorType.Warning);
                        _warning.Focus();
                        _warning.Topmost = true;
                        _warning.BringIntoView();
                        _warning.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                        _warning.ShowDialog();
                    }
                    // Close excel sheet
                    _excelFile.CloseWorkbook();
                    _CursorList.Stop();
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and the workbook closed. Entries already added to
                // ValuesList before the failure stay in it.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterExcelExportData and func. ParameterImportExcel()", ex.Message);
                _excelFile.CloseWorkbook();
            }

        }

        /// <summary>
        /// Empties the three staging lists so that a new run does not mix in rows from an earlier
        /// one.
        /// </summary>
        public void ClearAllList()
        {
            m_Pos.Clear();
            m_TextNumber.Clear();
            m_Text.Clear();
        }

        /// <summary>
        /// The header texts are resolved once, when the type is initialized. Their order sets
        /// export columns 1 to 3, and import looks up position, text number and text by indices 0,
        /// 1 and 2.
        /// </summary>
        public static string[] Headers = { CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation"),
                                            CompanyNameOEM.OEMLanguageString("Global_Text_Number"),
                                            CompanyNameOEM.OEMLanguageString("Global_Text")};


    }
}
