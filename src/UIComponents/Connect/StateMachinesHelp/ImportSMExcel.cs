/*
 * Imports state machine transition tables from an Excel workbook through Office interop. The
 * constructor asks the user for a file, opens it in Excel and creates the StateMachineList that
 * receives the data. ImportExcelOneSM picks one worksheet for a given state machine number, and
 * ImportExcelAllSM walks every sheet whose name carries the state machine label. Both pass the
 * chosen sheet to getDataOneWorkSheet, which replaces that machine's states with from/to pairs
 * read row by row, and both close the workbook when done. Errors inside the constructor body and
 * the import methods are written to the program log and not rethrown.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;
using Microsoft.Office.Interop.Excel;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Common.FileAndDirectoryHandling;
using Application = Microsoft.Office.Interop.Excel.Application;
using MessageBox = System.Windows.MessageBox;
using SaveFileDialog = Microsoft.Win32.SaveFileDialog;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public class ImportSMExcel
    {
        /// <summary>
        /// Target of every import; it is created only when the chosen file exists, the same check
        /// that guards each import method.
        /// </summary>
        private StateMachineList StateMachineListState;
        /// <summary>
        /// The Excel application object is created when the class is instantiated, before and
        /// regardless of the file choice.
        /// </summary>
        Application exApp = new Application();
        Workbook wkBook;
        string str;
        private bool isWkSheetFind = false;
        private string m_FileName = "";
        private object m_VMLockObj = new object();


        public ImportSMExcel()
        {
            try
            {
                // The chosen path is kept in m_FileName, and every method checks it with
                // File.Exists, so if no existing file is returned the imports do nothing.
                m_FileName = FileDialogFileType.OpenFileGetDirectory(UserVariable.StateMachineDirectory, FileType.excel, "StateMachineDirectory");

                if (File.Exists(m_FileName))
                {
                    // Missing.Value fills each optional parameter of Workbooks.Open, leaving
                    // Excel's defaults in place.
                    wkBook = exApp.Workbooks.Open(m_FileName,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value
                    );

                    StateMachineListState = new StateMachineList();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportSMExcel and func. ImportSMExcel()",
                                    ex.Message);
            }
        }

        //Each StateMachin imported from exel Sheet
        public void ImportExcelOneSM(ushort smnb)
        {
            try
            {
                if (File.Exists(m_FileName))
                {
                    // Excel worksheet indexes start at 1; the first sheet is only a starting value
                    // and is read only if the checks below accept it.
                    Worksheet workSheet = wkBook.Worksheets[(object)1] as Worksheet;
                    // The expected sheet name is the localized state machine label followed
                    // directly by the number, e.g. number 3 gives the label plus "3".
                    string workSheetName = CompanyNameOEM.OEMLanguageString("Global_Statemachine") + smnb;
                    int workSheetCount = wkBook.Worksheets.Count;
                    if (workSheetCount > 0)
                    {
                        //Search all sheets Names for match SM name and SM number.
                        //find it..set sheet as workSheet and exsit look at other sheets
                        for (int i = 1; i <= workSheetCount; i++)
                        {
                            Worksheet tempworkSheet = wkBook.Worksheets[(object)i] as Worksheet;
                            if (tempworkSheet.Name == workSheetName)
                            {
                                isWkSheetFind = true;
                                workSheet = tempworkSheet;
                                break;
                            }
                        }
                        if (!isWkSheetFind)
                        {
                            Worksheet tempworkSheet = wkBook.Worksheets[(object)1] as Worksheet;
                            string sheetName = tempworkSheet.Name;

                            // Fallback: the first sheet is accepted when its name merely contains
                            // the label, whatever number follows, and its rows are stored under
                            // smnb, e.g. a request for 3 with only a sheet for 1 fills state
                            // machine 3 from that sheet.
                            if (sheetName.ToString().Contains(CompanyNameOEM.OEMLanguageString("Global_Statemachine")))
                            {
                                isWkSheetFind = true;
                                workSheet = tempworkSheet;
                            }
                        }

                        if (isWkSheetFind)
                        {
                            getDataOneWorkSheet(workSheet, smnb);
                        }
                    }
                    // The workbook is closed after the import, so one instance serves a single
                    // import call.
                    wkBook.Close();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportSMExcel and func. ImportExcelOneSM()",
                                    ex.Message);
            }
        }

        //Each StateMachin imported from exel Sheet
        public void ImportExcelAllSM()
        {
            try
            {
                if (File.Exists(m_FileName))
                {
                    Worksheet workSheet = wkBook.Worksheets[(object)1] as Worksheet;
                    int workSheetCount = wkBook.Worksheets.Count;
                    if (workSheetCount > 0)
                    {
                        for (int i = 1; i <= workSheetCount; i++)
                        {
                            Worksheet tempworkSheet = wkBook.Worksheets[(object)i] as Worksheet;
                            string sheetName = tempworkSheet.Name;


                            if (sheetName.ToString().Contains(CompanyNameOEM.OEMLanguageString("Global_Statemachine")))
                            {
                                // The part of the sheet name after the state machine label is read
                                // as the state machine number, e.g. a name ending in "10" after the
                                // label yields 10.
                                string smLabel = CompanyNameOEM.OEMLanguageString("Global_Statemachine");
                                // IndexOf finds the first occurrence of the label, and everything
                                // after it up to the end of the name is taken as the number text.
                                int start = sheetName.IndexOf(smLabel, StringComparison.Ordinal) + smLabel.Length;
                                int len = sheetName.Length - start;
                                string value = sheetName.Substring(start, len);
                                ushort smNumber;
                                // TryParse fails on text that is not a whole number from 0 to
                                // 65535, and such sheets are skipped.
                                if (ushort.TryParse(value, out smNumber))
                                {
                                    // Only numbers 1 to 10 are imported; a sheet numbered 0 or 11
                                    // is ignored.
                                    if (smNumber > 0 && smNumber < 11) { getDataOneWorkSheet(tempworkSheet, smNumber); }
                                }
                            }
                        }
                    }
                    wkBook.Close();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportSMExcel and func. ImportExcelOneSM()",
                                    ex.Message);
            }
        }



        private void getDataOneWorkSheet(Worksheet wkS, ushort smnb)
        {
            try
            {
                string workSheetName = wkS.Name;

                // The machine is cleared first, so the sheet replaces the existing states rather
                // than adding to them, even if no row turns out to be valid.
                StateMachineListState.ClearAndResetStateMachine(smnb);
                ushort stateNb = 0;

                // i runs from 2 to 100 and row i+1 is read, so rows 3 to 101 are scanned and at
                // most 99 states are inserted.
                for (int i = 2; i < 101; i++)
                {
                    uint from;
                    uint to = 0;
                    // Convert.ToString turns an empty cell's null Value2 into an empty string; a
                    // numeric cell arrives as a double, so 7 reads as "7" while 7.5 fails the uint
                    // parse below.
                    string cell_from = Convert.ToString((wkS.Cells[(object)(i + 1), 1] as Microsoft.Office.Interop.Excel.Range).Value2);
                    string cell_to = Convert.ToString((wkS.Cells[(object)(i + 1), 2] as Microsoft.Office.Interop.Excel.Range).Value2);
                    if (string.IsNullOrEmpty(cell_from) || string.IsNullOrEmpty(cell_to))
                        break;                  //No more data in Sheet

                    // The first row with a value uint.TryParse rejects, such as a decimal or
                    // negative number, ends the import just as an empty cell does.
                    if (uint.TryParse(cell_from, out from) && uint.TryParse(cell_to, out to))
                    {
                        LineDataInputValuesSM tempLine;
                        // StateMachineList turns the from/to pair into a state line, and stateNb
                        // numbers the inserted states 0, 1, 2 and so on in row order.
                        tempLine = StateMachineListState.GetStateValue(from, to);
                        StateMachineListState.InsertState(smnb, stateNb, tempLine);
                        stateNb++;
                    }
                    else
                        break;          //No more data...if not number
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportSMExcel and func. getDataOneWorkSheet()",
                                    ex.Message);
            }
        }
    }
}
