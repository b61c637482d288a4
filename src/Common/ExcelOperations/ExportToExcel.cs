/*
 * Drives an Excel instance through COM interop to build a workbook, fill its worksheets with
 * header rows, titles, column data, row colours, borders and cell comments, and then save it
 * through a file dialog. Excel is started when the object is constructed, and the constructor
 * picks the accent colour used for header underlines and column borders. CreateWorkBookAllSheets
 * must run before CreateWorkSheet, DeleteWorkSheet and SaveWokSheet, because they all go through
 * the workbook field it sets. The header, title and colour methods place cells relative to the
 * shared StartRow and ColumnName settings, and SetWorkSheetData relative to StartRow, so those
 * settings must stay the same across calls for the cells to line up. SaveWokSheet ends the
 * session: each of its branches closes the workbook and quits Excel.
 */
using Microsoft.Office.Interop.Excel;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.FileAndDirectoryHandling;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace Dorderex.InstrumentLink.Common.ExcelOperations
{
    public class ExportToExcel 
    {

        #region - PRIVATE MEMBERS

        private const uint m_GreyRGBExcelColor = 8421504;
        /// <summary>
        /// Set by CreateWorkBookAllSheets and read by the sheet lookup, delete and save methods, so
        /// those fail until a workbook exists.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Workbook wkBook;        
        /// <summary>
        /// One-based index of the sheet that CreateWorkSheet fetches and renames.
        /// </summary>
        private int m_ItemNumber = 1;
        /// <summary>
        /// Default directory passed to the save dialog is the user's desktop.
        /// </summary>
        private string m_DirectoryName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        private string m_DirectoryType = "";
        /// <summary>
        /// Accent colour set in the constructor, applied to the header's bottom border and to
        /// column right borders.
        /// </summary>
        private uint m_FirmaColorRGB;
        /// <summary>
        /// Excel is launched as soon as this object is constructed and is only told to quit inside
        /// SaveWokSheet.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application exApp = new Microsoft.Office.Interop.Excel.Application();
        private uint m_DefaultColor = 0;
        /// <summary>
        /// Row of the header and title; data and colour rows start one row below it.
        /// </summary>
        private int m_startRow = 1;
        /// <summary>
        /// Single letter of the first header column, so the anchor column lies in A to Z.
        /// </summary>
        private char m_startColumnName = 'A';

        private Sheets xlSheets = null;


        #endregion

        #region - PUBLIC MEMBERS

        #region - EXCEL


        public string ExportFilenameXLS { get; set; }
        public string ExportWorkSheetNamenameXLS { get; set; }


        public string ExportDirectoryNameXLS
        {
            get { return m_DirectoryName; }
            set { m_DirectoryName = value; }
        }

        public string ExportDirectoryTypeXLS
        {
            get { return m_DirectoryType; }
            set { m_DirectoryType = value; }
        }


        public int ExportWorkSheetItemXLS
        {
            get { return m_ItemNumber; }
            set { m_ItemNumber = value; }
        }

        public uint m_firmaColor;



        public int StartRow
        {
            get { return m_startRow; }
            set { m_startRow = value; }
        }

        public char ColumnName
        {
            get { return m_startColumnName; }
            set { m_startColumnName = value; }
        }




        #endregion

        #endregion

        #region - CREATE EXCEL FILE FUNCTIONS

        public ExportToExcel()
        {
            // The accent colour depends only on which OEM company value is configured.
            if (CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex)
            {
                m_FirmaColorRGB = 0x6400;
            }
            else
            {
                m_FirmaColorRGB = 0xCF7900;
            }
        }

        /// <summary>
        /// Function to create an excel file
        /// </summary>
        /// <param name="nbSheets"></param>
        public void CreateWorkBookAllSheets(int nbSheets)
        {

            // Type.Missing gives a workbook with Excel's default sheet count, and the loop adds
            // nbSheets more, so the total is the default plus nbSheets, not nbSheets alone.
            wkBook = exApp.Workbooks.Add(Type.Missing);
            for (int i = 0; i < nbSheets; i++)
            {                
                Microsoft.Office.Interop.Excel.Worksheet NewWorksheet;
                NewWorksheet = wkBook.Worksheets.Add();

            }
            
        }

        #endregion

        #region - WORKSHEET FUNCTIONS

        /// <summary>
        /// Function to create a worksheet in the workbook
        /// </summary>
        /// <returns></returns>
        public Microsoft.Office.Interop.Excel.Worksheet CreateWorkSheet()
        {
            try
            {
                 int sheetCount = wkBook.Worksheets.Count;
                 // Looks the sheet up by the one-based ExportWorkSheetItemXLS and renames it; an
                 // index out of range or a name Excel rejects lands in the catch and returns null,
                 // so callers must check the result.
                 Microsoft.Office.Interop.Excel.Worksheet wkSheet = (Microsoft.Office.Interop.Excel.Worksheet)wkBook.Worksheets[ExportWorkSheetItemXLS];
                 wkSheet.Name = ExportWorkSheetNamenameXLS;
                 return wkSheet;
            }catch (Exception)
            {
                 return null;
            }
        }

        /// <summary>
        /// Function to delete a worksheet
        /// </summary>
        /// <param name="sheetNumber"></param>
        public void DeleteWorkSheet(int sheetNumber)
        {
            try
            {
                // Any failure, such as an index with no sheet, is swallowed and nothing is
                // deleted.
                Microsoft.Office.Interop.Excel.Worksheet wkSheet = (Microsoft.Office.Interop.Excel.Worksheet)wkBook.Worksheets[sheetNumber];
                wkSheet.Delete();
             }catch (Exception)
            {
            }
        }


        /// <summary>
        /// Function to set the worksheet header
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="headers"></param>
        public void SetWorkSheetHeader(Microsoft.Office.Interop.Excel.Worksheet wkSheet, string[] headers)
        {
            try
            {
                // An empty header array writes and formats nothing.
                if (headers.Count() > 0)
                {
                    string start_cellAdress = ColumnName.ToString() + StartRow;

                    // Works from character codes: 'C' is 67, giving relative column 3 and, with 4
                    // headers, last absolute code 70, which is 'F'.
                    int firstColumnNumber = Convert.ToInt32(ColumnName) ;
                    int firstColumnNumberRelative = firstColumnNumber - Convert.ToInt32('A') + 1;
                    int lastColumnNumber = firstColumnNumberRelative + (headers.Count() - 1);
                    int lastColumnNumberAbsolute = firstColumnNumber + (headers.Count() - 1);
                    string stop_cellAdress;

                    // 90 is the code of 'Z'. Past it, 26 is subtracted and "A" is prefixed: 'X'
                    // (88) with 5 headers gives 92, 92 - 26 = 66 'B', so with StartRow 1 the stop
                    // address is "AB1".
                    if (lastColumnNumberAbsolute > 90)
                    {
                        Char firstLetter = Convert.ToChar(lastColumnNumberAbsolute - 26);
                        stop_cellAdress = "A" + firstLetter.ToString() + StartRow.ToString();
                    }
                    else
                    {
                        Char lastLetter = Convert.ToChar(lastColumnNumberAbsolute);
                        stop_cellAdress = lastLetter.ToString() + StartRow.ToString();
                    }

                    // Bold text and a double bottom border in the accent colour mark the header
                    // row.
                    wkSheet.get_Range(start_cellAdress, stop_cellAdress).Font.Bold = true;
                    wkSheet.get_Range(start_cellAdress, stop_cellAdress).Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlDouble;
                    wkSheet.get_Range(start_cellAdress, stop_cellAdress).Borders[XlBordersIndex.xlEdgeBottom].Color = m_FirmaColorRGB;

                    // The array has one spare trailing column. Assigning it to a range of
                    // headers.Count cells fills from the top-left, so the spare element falls
                    // outside the range.
                    string[,] hh = new string[1, headers.Count() + 1];



                    // set the header names corresponding to columns
                    int colCounter = 0;
                    // Loops over the column numbers from the first header column to the last,
                    // putting headers[0], headers[1] and so on from index 0 of the row array, whose
                    // first cell lands in the first header column.
                    for (int startColumn = firstColumnNumberRelative; startColumn <= lastColumnNumber; startColumn++)
                    {
                        hh[0, colCounter] = headers[colCounter];
                        colCounter++;
                    }

                    //need to freerange to get the range before freezing the panes
                    /*SHEET HEADER COLUMN NAME */
                    wkSheet.Application.ActiveWindow.SplitRow = 1;
                    // Freezing acts on Excel's active window and splits after row 1, whatever
                    // StartRow is.
                    wkSheet.Application.ActiveWindow.FreezePanes = true;
                    // The whole header row is written in one COM call rather than cell by cell.
                    wkSheet.get_Range(start_cellAdress, stop_cellAdress).Value2 = hh;
                }
            }catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller continues with a partly
                // formatted sheet.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportToExcel and func. SetWorkSheetHeader()", ex.Message);
            }
        }

        /// <summary>
        /// Writes the title in the first column at StartRow, merges it across nbOfColums cells,
        /// fills it grey and centres it. It uses the same row as SetWorkSheetHeader, so StartRow
        /// must change between the two calls to keep both.
        /// </summary>
        public void SetWorkSheetHeaderTittle(Microsoft.Office.Interop.Excel.Worksheet wkSheet, string tittle, int nbOfColums)
        {
            try
            {
                int startRow = StartRow;
                string start_cellAdress = ColumnName.ToString() + startRow;
                int firstColumnNumber = Convert.ToInt32(ColumnName);
                int lastColumnNumber = firstColumnNumber + (nbOfColums - 1);
                int firstColumnNumberRelative = firstColumnNumber - Convert.ToInt32('A') + 1;

                string stop_cellAdress;
                // Same past-'Z' rule as the header: 'Y' (89) with 3 columns gives 91, which
                // becomes "AA".
                if (lastColumnNumber > 90)
                {
                    Char firstLetter = Convert.ToChar(lastColumnNumber - 26);
                    stop_cellAdress = "A" + firstLetter.ToString() + startRow;
                }
                else
                {
                    Char lastLetter = Convert.ToChar(lastColumnNumber);
                    stop_cellAdress = lastLetter.ToString() + startRow;
                }
                // Cells takes a row and a one-based column, so the relative number is used here;
                // for example, 'C' gives column 3.
                wkSheet.Cells[StartRow, firstColumnNumberRelative] = tittle;
                // Merge(true) merges row by row; over this single-row range it yields one merged
                // cell.
                wkSheet.Range[start_cellAdress, stop_cellAdress].Merge(true);
                wkSheet.Range[start_cellAdress, stop_cellAdress].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
                wkSheet.Range[start_cellAdress, stop_cellAdress].HorizontalAlignment = XlHAlign.xlHAlignCenter;
            }catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportToExcel and func. SetWorkSheetHeader()", ex.Message);
            }



        }

        /// <summary>
        /// Function to write the data of a column
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="data"></param>
        public void SetWorkSheetData(Microsoft.Office.Interop.Excel.Worksheet wkSheet, int columnNumber, string[] data, bool isWrapText = false)
        {
            try
            {
                // columnNumber is an absolute one-based column: 3 gives 67 'C', and 28 gives 92,
                // which becomes "AB".
                int column_to_letter= Convert.ToInt32('A') + (columnNumber-1);
                string stop_col_Adress;

                if (column_to_letter > 90)
                {
                    Char firstLetter = Convert.ToChar(column_to_letter - 26);
                    stop_col_Adress = "A" + firstLetter.ToString();
                }
                else
                {
                    stop_col_Adress = Convert.ToChar(column_to_letter).ToString();
                }

                string first_cell_Adress = stop_col_Adress + StartRow;
                // Data goes under the header row: with StartRow 1, column 'C' and 4 items, the
                // target range is C2:C5.
                string first_data_adress = stop_col_Adress + (StartRow + 1);
                string last_data_Adress = stop_col_Adress + (StartRow + data.Count());
                
                string column_adress = stop_col_Adress + ":" + stop_col_Adress;

                // One spare row, left null and outside the target range, as in the header array.
                string[,] dataArray = new string[data.Count() + 1, 1];

                // A column number below 1 or an empty data array writes nothing.
                if ((columnNumber > 0)&&(data.Count()>0))                                      {
                    // set the output values corresponding to column
                    int outerCounter = 0;

                    foreach (string item in data)
                    {
                        dataArray[outerCounter, 0] = item;
                        outerCounter++;
                    }

                    // WrapText is set on every cell of the sheet, not just this column, so the
                    // value from the last call applies sheet-wide.
                    wkSheet.Cells.WrapText = isWrapText;
                    // The column is written in one COM call.
                    wkSheet.Range[first_data_adress, last_data_Adress].Value2 = dataArray;
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportToExcel and func. SetWorkSheetData()", ex.Message);
            }
        }

        /// <summary>
        /// Function to set the worksheet line colors
        /// </summary>
        /// <param name="wkSheet"></param>
        public void SetWorkSheetLineColor(Microsoft.Office.Interop.Excel.Worksheet wkSheet, int[] backgroundColor, int[] fontColor,int nbOfColums)
        {
            // Colour i (one-based) goes to row StartRow + i, so the first colour lands just under
            // the header. fontColor must be at least as long as backgroundColor; otherwise the
            // index error ends the loop and is logged, and the rows already coloured keep their
            // colours.
            try
            {
                // set the output cells color corresponding to line
                for (int i = 1; i <= backgroundColor.Count(); i++)
                {
                    int row = StartRow + i;
                    string start_cellAdress = ColumnName.ToString() + row;
                    int firstColumnNumber = Convert.ToInt32(ColumnName);
                    int lastColumnNumber = firstColumnNumber + (nbOfColums - 1);
                    string stop_cellAdress;
                    
                    // Same past-'Z' conversion as the header range, applied to the last column of
                    // each row.
                    if (lastColumnNumber > 90)
                    {
                        Char firstLetter = Convert.ToChar(lastColumnNumber - 26);
                        stop_cellAdress = "A" + firstLetter.ToString() + row;
                    }
                    else
                    {
                        Char lastLetter = Convert.ToChar(lastColumnNumber);
                        stop_cellAdress = lastLetter.ToString() + row;
                    }

                    wkSheet.get_Range(start_cellAdress, stop_cellAdress).Interior.Color = backgroundColor[i - 1];
                    wkSheet.get_Range(start_cellAdress, stop_cellAdress).Font.Color = fontColor[i - 1];
                }
            }catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportToExcel and func. SetWorkSheetHeader()", ex.Message);
            }
        }

        /// <summary>
        /// Writes values cell by cell from row 2, column 1, ignoring StartRow and ColumnName.
        /// Column captions are not written, and DBNull values become empty strings through
        /// ToString.
        /// </summary>
        public void SetWorkSheetDataTable(Microsoft.Office.Interop.Excel.Worksheet wkSheet, System.Data.DataTable dTable)
        {
            try
            {
                int colCount = dTable.Columns.Count;
                int rowCount = 1;

                foreach (DataRow dr in dTable.Rows)
                {
                    rowCount += 1;
                    for (int i = 0; i < colCount; i++)
                    {
                        wkSheet.Cells[rowCount, i + 1] = dr[i].ToString();
                    }
                }                
            }catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportToExcel and func. SetWorkSheetHeader()", ex.Message);
            }
        }

        /// <summary>
        /// Application.Rows and Columns refer to Excel's active sheet, not necessarily wkSheet.
        /// There is no try/catch, so errors reach the caller.
        /// </summary>
        public void SetWorkSheeAutoFit(Microsoft.Office.Interop.Excel.Worksheet wkSheet)
        {
            wkSheet.Application.Rows.AutoFit();
            wkSheet.Application.Columns.AutoFit();
        }

        public void SetWorkSheetFontColorColumn(Microsoft.Office.Interop.Excel.Worksheet wkSheet, int columNumber, uint color)
        {
            // columNumber is one-based, and the font colour covers the whole column; errors are
            // not caught.
            wkSheet.Columns[columNumber].Font.Color = color;
        }

        public void SetWorkSheetBorderColumn(Microsoft.Office.Interop.Excel.Worksheet wkSheet, int columNumber)
        {            
            // A thick right edge in the accent colour marks the boundary after this column.
            wkSheet.Columns[columNumber].Borders[XlBordersIndex.xlEdgeRight].Weight = XlBorderWeight.xlThick;
            wkSheet.Columns[columNumber].Borders[XlBordersIndex.xlEdgeRight].Color = m_FirmaColorRGB;            
        }


        public void SetWorkSheetCommentCell(Microsoft.Office.Interop.Excel.Worksheet wkSheet, int rowNumber, int columNumber, string comment)
        {
            try
            {
                // AddComment fails on a cell that already has a comment; the error is swallowed
                // and the existing comment stays.
                wkSheet.Cells[rowNumber, columNumber].AddComment(comment);
            }
            catch
            {
            }
        }

        #endregion

        #region - SAVE EXCEL FILE

        /// <summary>
        /// Csv saves in Excel's CSV format, which keeps only the active sheet. Any other docType
        /// passes Missing for the format and lets Excel choose it.
        /// </summary>
        public void SaveWokSheet(DocType docType)
        {
            // An empty file name from the dialog skips saving entirely, and the workbook is closed
            // without saving and Excel is told to quit.
            string fileName = FileDialogFileType.SaveFileGetDirectory(ExportDirectoryNameXLS, ExportFilenameXLS, FileType.excel, ExportDirectoryTypeXLS);
            // A non-empty path from the dialog means the user chose a file.
            if (fileName != "")
            {
                string saveFileName = fileName;
                string shortName = System.IO.Path.GetFileName(saveFileName);
                try
                {    
                    // Clears the read-only recommendation so the saved file opens normally for
                    // editing.
                    wkBook.ReadOnlyRecommended = false;
                    if (docType == DocType.Csv)
                    {
                        wkBook.SaveAs(saveFileName, XlFileFormat.xlCSV, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange);
                    }
                    else
                    {
                        wkBook.SaveAs(saveFileName, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                                      System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    }

                    // The workbook is already saved by SaveAs; closing it with true before Quit
                    // ends the Excel session.
                    wkBook.Close(true, Missing.Value, Missing.Value);
                    exApp.Quit();
                }
                catch (Exception e)
                {
                   ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportToExcel and func. SaveWokSheet()", e.Message);
                     // A failed save is reported to the user as a locked file. The workbook is
                     // closed here without saving, and Excel is told to quit.
                     wkBook.Close(false, Type.Missing, Type.Missing);
                     exApp.Quit();
                    
                    // The warning text is looked up by key for the configured OEM language and
                    // shown with the product name as title.
                    MessageBoxSimpleNoEventWindow messageBoxNoEvent = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Error_File_Open_Locked"), CompanyNameOEM.OEMProductName, Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.ErrorType.Warning);
                    
                    messageBoxNoEvent.Focus();
                    messageBoxNoEvent.Topmost = true;
                    messageBoxNoEvent.BringIntoView();
                    
                    messageBoxNoEvent.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    // ShowDialog blocks until the user closes the warning, after Excel has already
                    // been shut down.
                    messageBoxNoEvent.ShowDialog();
                }
            }
            else
            {
                // With no path chosen, the workbook is discarded and Excel is shut down, so this
                // object cannot be used to save again.
                wkBook.Close(false, Type.Missing, Type.Missing);
                exApp.Quit();
            }
        }

        #endregion


    }
}
