/*
 * Reads tabular data from the first worksheet of an .xlsx workbook that the user picks in a file
 * dialog, using Excel automation. The constructor opens the workbook and sets m_isFileGotten.
 * Every read method checks that flag and returns an empty array, empty list, empty string or 0
 * when no workbook was opened. Row 1 holds the headers, and data starts at row 2. Each method logs
 * any exception to the program log and returns whatever it had collected so far. CloseWorkbook
 * ends the session.
 */
using Microsoft.Office.Interop.Excel;
using Range = Microsoft.Office.Interop.Excel.Range;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.FileAndDirectoryHandling;
using System;
using System.Collections.Generic;
using System.IO;

namespace Dorderex.InstrumentLink.Common.ExcelOperations
{
    public class ImportFromExcel
    {
        /// <summary>
        /// The Excel instance starts when the object is created, even if the dialog is later
        /// cancelled.
        /// </summary>
        private Application exApp = new Application();
        private Workbook wkBook;
        /// <summary>
        /// This flag is set only when a workbook opened without error. The read methods check it
        /// before touching wkBook, which otherwise stays null.
        /// </summary>
        private bool m_isFileGotten = false;
        private object m_VMLockObj = new object();
        private string m_Filename = "";

        private bool fk;
        public bool IsFileGotten
        {
            get { return fk; }
            private set { fk = value; }
        }

        public ImportFromExcel(string initialDir, string dirType)
        {
            try
            {
                // A cancelled dialog returns an empty string, so File.Exists below is false and
                // the object stays without a workbook.
                m_Filename = FileDialogFileType.OpenFileGetDirectory(initialDir, FileType.excel, dirType);

                if (File.Exists(m_Filename))
                {
                    wkBook = exApp.Workbooks.Open(m_Filename);
                    // The flags are set only after Open succeeds, so a failed open leaves both
                    // false and is only logged.
                    m_isFileGotten = true;
                    IsFileGotten = m_isFileGotten;
                }
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportFromExcel and func. ImportFromExcel()", exp.Message);
            }
        }
        public string[] GetHeaders()
        {
            List<string> headers = new List<string>();

            try
            {
                if (m_isFileGotten)
                {
                    int headNo = 1;
                    Worksheet workSheet = (Worksheet)wkBook.Worksheets[1];

                    string cellValue = "";

                    // Scans row 1 from left to right and stops at the first cell that is null or
                    // whose text is empty, so headers after a gap are not returned. For example,
                    // A1 "Id", B1 "Name" and C1 empty give {"Id", "Name"}.
                    do
                    {
                        Range cell = (Range)workSheet.Cells[1, headNo];
                        object myvalue = cell.Value2;

                        if (myvalue != null)
                        {
                            cellValue = myvalue.ToString();
                            headers.Add(cellValue);
                            headNo++;
                        }
                        else
                        {
                            cellValue = "";
                        }

                    } while (!string.IsNullOrEmpty(cellValue) || !string.IsNullOrWhiteSpace(cellValue));
                }

                return headers.ToArray();
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportFromExcel and func. getHeaders()", exp.Message);

                return headers.ToArray();
            }
        }

        public string GetHeader(int columNb)
        {
            string header = "";
            List<string> headers = new List<string>();

            try
            {
                if (m_isFileGotten)
                {
                    Worksheet workSheet = (Worksheet)wkBook.Worksheets[1];

                    // columNb is 1-based, like Excel column indexes. An empty cell gives an empty
                    // string, and an invalid index ends in the catch, which also returns an empty
                    // string.
                    Range cell = (Range)workSheet.Cells[1, columNb];
                    object myvalue = cell.Value2;

                    if (myvalue != null)
                    {
                        header = myvalue.ToString();
                    }
                }

                return header;
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportFromExcel and func. GetHeader()", exp.Message);

                return "";
            }
        }

        public int getColNumber(string header, int MaxnumHeaders)
        {
            try
            {
                if (m_isFileGotten)
                {
                    int colNo = 0;
                    int headNo = 1;

                    Worksheet workSheet = (Worksheet)wkBook.Worksheets[1];
                    Range myCell = (Range)workSheet.Cells[1, headNo];
                    string myText = myCell.Value2.ToString();

                    // Returns the 1-based column of the first header equal to the argument,
                    // checking columns 1 up to MaxnumHeaders, or 0 if none matches. For example,
                    // with headers Id, Name, Depth and header "Name": column 1 does not match,
                    // column 2 matches, colNo becomes 2 and the loop ends. The body always runs at
                    // least once, even when MaxnumHeaders is 0.
                    do
                    {
                        myCell = (Range)workSheet.Cells[1, headNo];
                        // An empty header cell before the match makes Value2 null, so ToString
                        // throws and the catch returns 0, the same result as a missing header.
                        myText = myCell.Value2.ToString();

                        if (myText == header)
                        {
                            colNo = headNo;
                        }

                        headNo++;

                    } while ((header != myText && headNo <= MaxnumHeaders));

                    return colNo;
                }

                return 0;
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportFromExcel and func. getColNumber()", exp.Message);

                return 0;
            }
        }

        public List<string> getDataKeyColumn(int colNumber)
        {
            List<string> CellData = new List<string>();

            try
            {
                if (m_isFileGotten)
                {
                    Worksheet workSheet = (Worksheet)wkBook.Worksheets[1];

                    object myValue;
                    int rowNo = 2;

                    // Reads down from row 2 until the first null or empty cell, so the list holds
                    // only the unbroken block under the header. For example, rows 2 to 4 filled
                    // and row 5 empty give three values, and anything below row 5 is ignored.
                    do
                    {
                        Range cell = (Range)workSheet.Cells[rowNo, colNumber];
                        myValue = cell.Value2;

                        if (myValue != null && myValue.ToString() != "")
                        {
                            string CellDa = myValue.ToString();

                            CellData.Add(CellDa);
                        }

                        rowNo++;

                    } while (myValue != null && myValue.ToString() != "");
                }

                return CellData;
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportFromExcel and func. getDataKeyColumn()", exp.Message);

                return CellData;
            }
        }

        public List<string> getDataColumn(int colNumber, int maxData, string defaultValue)
        {
            List<string> CellData = new List<string>();

            try
            {
                if (m_isFileGotten)
                {
                    Worksheet workSheet = (Worksheet)wkBook.Worksheets[1];

                    object myValue;
                    int rowNo = 2;

                    // Reads exactly maxData rows, rows 2 to maxData+1, and puts defaultValue in
                    // place of null cells. The result therefore has maxData entries, and index i
                    // matches sheet row i+2 even where cells are blank. For example, maxData 3
                    // reads rows 2, 3 and 4, while maxData 0 or less gives an empty list.
                    while (rowNo <= (maxData + 1))
                    {
                        Range cell = (Range)workSheet.Cells[rowNo, colNumber];
                        myValue = cell.Value2;

                        if (myValue != null)
                        {
                            string CellDa = myValue.ToString();

                            CellData.Add(CellDa);
                        }
                        else
                        {
                            CellData.Add(defaultValue);
                        }

                        rowNo++;
                    }
                }

                return CellData;
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportFromExcel and func. getDataColumn()", exp.Message);

                return CellData;
            }
        }

        public void CloseWorkbook()
        {
            try
            {
                // The true argument saves the workbook's changes on close. Nothing happens if no
                // workbook was opened.
                if (m_isFileGotten)
                {
                    ((_Workbook)wkBook).Close(true, Type.Missing, Type.Missing);
                }
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportFromExcel and func. CloseWorkbook()", exp.Message);
            }
        }
    }
}
