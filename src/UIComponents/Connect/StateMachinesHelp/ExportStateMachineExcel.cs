/*
 * Writes the in-memory state machine lines to an Excel workbook through Office interop and lets
 * the user save it. One Excel application starts with the object, and each export call creates a
 * workbook. SetWorkSheetHeader gives each sheet a localized header row, and SetWorkSheetData adds
 * one row per line. SaveWokSheet then asks for a path, saves, closes the workbook and quits Excel.
 * For the all-machines export, CreateWorkBookAllSheets must run first so that sheets 1 to 10
 * exist; errors are written to the program log rather than thrown.
 */
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public class ExportStateMachineExcel
    {
        /// <summary>
        /// Started once per instance and quit by SaveWokSheet, so each export path ends with this
        /// application closed.
        /// </summary>
        Excel.Application exApp = new Excel.Application();
        /// <summary>
        /// Set by CreateWorkBookAllSheets or ExportOneStateMachine and read by every later step,
        /// including SaveWokSheet.
        /// </summary>
        Excel.Workbook wkBook;

        /// <summary>
        /// Default name offered in the save dialog; each export call replaces it with a suffixed
        /// name.
        /// </summary>
        private string m_exportFilename;
        /// <summary>
        /// Register span reserved for each state machine; together with the start register and line
        /// length it gives the addresses computed in SetWorkSheetData.
        /// </summary>
        private const uint m_StateMachineOffset = 400;
        private const uint m_cmdStartRegister = 40000;
        private const uint m_dataStartRegister = 40002;
        /// <summary>
        /// Registers taken by one line, so the addresses of consecutive lines advance by 4.
        /// </summary>
        private const UInt16 m_StartRegisterLength = 4;

        private const uint m_GreyRGBExcelColor = 0x808080;

        public uint m_firmaColor;
        /// <summary>
        /// Attached as a cell note to the A1 and B1 headers, the columns that hold the raw command
        /// and data values.
        /// </summary>
        private string m_commentReservedData;

        private uint m_FirmaColorRGB;
        /// <summary>
        /// Serializes SaveWokSheet so only one save dialog and workbook close runs at a time on
        /// this instance.
        /// </summary>
        private object m_VMLockObj = new object ();
        //Forms
        MessageBoxSimpleWindow msg;

        #region Init

        public ExportStateMachineExcel()
        {
            // Built from three localized strings joined by spaces.
            m_commentReservedData = CompanyNameOEM.OEMLanguageString("Global_This") + " " + CompanyNameOEM.OEMLanguageString("Global_Data") + " " + CompanyNameOEM.OEMLanguageString("Global_Statemachine_Export_Comment");

            m_exportFilename = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Export_FileName");

            // The brand color depends on the OEM company the program runs for.
            if (CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex)
                m_FirmaColorRGB = 0x006400;
            else
                m_FirmaColorRGB = 0xCF7900;
        }
        #endregion

        #region WorkSheets

        /// <summary>
        /// Creates a workbook and adds nbSheets - 1 sheets to those a new workbook starts with; for
        /// nbSheets of 10, nine are added, giving ExportAllStateMachines sheets up to index 10.
        /// Worksheets.Add with no arguments puts each new sheet before the active one.
        /// </summary>
        public void CreateWorkBookAllSheets(int nbSheets)
        {
            wkBook = exApp.Workbooks.Add(Type.Missing);
            Excel.Worksheet wkSheet0;

            for (int i = 0; i < (nbSheets - 1); i++)
            {
                wkSheet0 = ((Excel.Worksheet)wkBook.Worksheets.Add(
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing));
            }
        }

        /// <summary>
        /// Names the sheet at a 1-based index, then fills its header and its data for the state
        /// machine with the same number, so sheet 3 shows state machine 3. Any failure, such as an
        /// index with no sheet, is swallowed so the caller's loop goes on.
        /// </summary>
        public void WorkSheetName(int index, string wsName)
        {
            try
            {
                int wsCount = wkBook.Worksheets.Count;

                Excel.Worksheet ws1 = ((Excel.Worksheet)wkBook.Worksheets[index]);
                ws1.Name = wsName;
                SetWorkSheetHeader(ws1);
                // The index becomes a UInt16 by parsing its text; a negative value throws and
                // lands in the catch.
                UInt16 sm = UInt16.Parse(index.ToString());

                    SetWorkSheetData(sm, ws1);
                
            }
            catch (Exception)
            {
            }
        }

        public void ExportOneStateMachine(UInt16 smNb)
        {
            try
            {
                // For an smNb of 3, the suggested file name ends in _SM3.
                m_exportFilename = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Export_FileName") + "_SM" + smNb;

                //Create workbook and workSheets
                wkBook = exApp.Workbooks.Add(Type.Missing);

                // Shows a busy cursor while cells are written; it is stopped before the save
                // dialog opens.
                Common.WaitCursor wc = new Common.WaitCursor();
                wc.Start();

                //Get first
                Excel.Worksheet ws1 = (Excel.Worksheet)wkBook.Worksheets[1];
                ws1.Name = CompanyNameOEM.OEMLanguageString("Global_Statemachine") + smNb ;
                SetWorkSheetHeader(ws1);
                SetWorkSheetData(smNb, ws1);
                // Column widths are fitted after all rows are written, so they match the longest
                // text.
                ws1.Columns.AutoFit();
                wc.Stop();
                SaveWokSheet();
            }
            catch(Exception ex)
            {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportStateMachineExcel and func. ExportOneStateMachine()", ex.Message);
            }
        }

        public void ExportAllStateMachines()
        {
            try
            {
                // One file name covers state machines 1 to 10, matching the loop below.
                m_exportFilename = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Export_FileName") + "_SM(1-10)";

                Common.WaitCursor wc = new Common.WaitCursor();
                wc.Start();

                string sm = CompanyNameOEM.OEMLanguageString("Global_Statemachine");
                // Sheet i receives state machine i; these indices rely on CreateWorkBookAllSheets
                // having already made at least ten sheets.
                for (int i = 1; i < 11; i++)
                {
                    WorkSheetName(i, sm + i);
                }
                wc.Stop();
                SaveWokSheet();
            }
            catch (Exception ex)
            {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportStateMachineExcel and func. ExportAllStateMachines()", ex.Message);
            }
        }


        private void SetWorkSheetHeader(Excel.Worksheet wkSheet)
        {
            try
            {
                //Setting new default header names
                wkSheet.Cells[1, 1] = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Command_Value");// "CMD value";
                wkSheet.Cells[1, 2] = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Data_Value");// "DATA value";
                wkSheet.Cells[1, 3] = CompanyNameOEM.OEMLanguageString("Global_Line_Number");// "Line";
                wkSheet.Cells[1, 4] = CompanyNameOEM.OEMLanguageString("Global_Function");// "Func.";
                wkSheet.Cells[1, 5] = CompanyNameOEM.OEMLanguageString("Global_Signal_Type");// "Signal type";
                wkSheet.Cells[1, 6] = CompanyNameOEM.OEMLanguageString("Global_Signal_Number_Abbreviation");//"Signal Nb";
                wkSheet.Cells[1, 7] = CompanyNameOEM.OEMLanguageString("Global_Data");// "Data";
                wkSheet.Cells[1, 8] = CompanyNameOEM.OEMLanguageString("Global_Data_Format");// "Format";
                wkSheet.Cells[1, 9] = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Command_Register_Address");//"CMD register";
                wkSheet.Cells[1, 10] = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Data_Register_Address");//"DATA register";

                wkSheet.get_Range("A1", Type.Missing).AddComment(m_commentReservedData);
                wkSheet.get_Range("B1", Type.Missing).AddComment(m_commentReservedData);

                //Freeze header
                wkSheet.Activate();
                // The Activate call above is needed because ActiveWindow acts on the active sheet;
                // splitting at row 1 and freezing keeps the header visible while scrolling.
                wkSheet.Application.ActiveWindow.SplitRow = 1;
                wkSheet.Application.ActiveWindow.FreezePanes = true;
            }
            catch (Exception ex)
            {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportStateMachineExcel and func. SetWoorShhetHeader()", ex.Message);
            }
        }

        /// <summary>
        /// Writes one row per line of the state machine, starting at row 2 under the header, with
        /// the line number counted from 0 in column 3.
        /// </summary>
        private void SetWorkSheetData(UInt16 smNb, Excel.Worksheet wkSheet)
        {
            try
            {
                //Check how many line
                StatemachineLineCommandLabel labels = new StatemachineLineCommandLabel();
                int totalNb = StateMachineList.AllStatemachines[smNb].Count() - 1;

                int row = 2;
                int i = 0;
                foreach (LineDataInputValuesSM lineItem in StateMachineList.AllStatemachines[smNb])
                {
                    //Set line nb
                    wkSheet.Cells[row, 3] = i;

                    wkSheet.Cells[row, 4] = lineItem.CommandSM;

                    //Set signal type
                    wkSheet.Cells[row, 5] = lineItem.SignalTypeSM;

                    //Set signal number
                    wkSheet.Cells[row, 6] = lineItem.SignalNumberSM;

                    //Set data
                    wkSheet.Cells[row, 7] = lineItem.DataValueSM;

                    //Set data type, take precedence from CMD
                    if (lineItem.DataTypeCMD == "")
                        wkSheet.Cells[row, 8] = lineItem.DataTypeSM;
                    else
                        wkSheet.Cells[row, 8] = lineItem.DataTypeCMD;

                    //Calculate CMD and DATA Register address
                    UInt32 CMD_RegisterNb = (UInt32)(m_StateMachineOffset * (smNb - 1) + m_cmdStartRegister + i * m_StartRegisterLength);
                    UInt32 DATA_RegisterNb = CMD_RegisterNb + 2;

                    //Set CMD register address
                    wkSheet.Cells[row, 9] = CMD_RegisterNb;

                    //Set DATA register address
                    wkSheet.Cells[row, 10] = DATA_RegisterNb;

                    //Store CMD and data number
                    wkSheet.Cells[row, 1] = lineItem.CommandValue;

                    //Store Data and data number
                    wkSheet.Cells[row, 2] = lineItem.DataValue;

                    // row and i advance together, so row stays equal to i + 2.
                    row++;
                    i++;
                }

            }
            catch (Exception ex)
            {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportStateMachineExcel and func. SetWorkSheetData()", ex.Message);
            }
        }


        /// <summary>
        /// Asks for a target path and saves the workbook as xlsx. On every outcome the workbook is
        /// then closed without saving further changes and Excel quits, so neither can be used after
        /// this call.
        /// </summary>
        public void SaveWokSheet()
        {
            // Configure save file dialog box
            lock (m_VMLockObj)
            {
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
                dlg.DefaultExt = "";
                dlg.Filter = "Microsoft Excel |*.xlsx";

                //File name to save as
                dlg.FileName = m_exportFilename;
                dlg.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                // The dialog does not warn about an existing file, so picking one goes straight to
                // SaveAs.
                dlg.OverwritePrompt = false;

                //Show save file dialog box
                Nullable<bool> result = dlg.ShowDialog();

                // Process save file dialog box results
                if (result == true)
                {
                    // Save document
                    string filename = dlg.FileName;
                    string name = System.IO.Path.GetFileName(filename);

                    try
                    {
                        // Save Excel file
                        wkBook.ReadOnlyRecommended = false;
                        wkBook.SaveAs(filename, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    catch (Exception ex)
                    {
                        Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportStateMachineExcel and func. SaveWokSheet()", ex.Message);
                        // A failed save, such as a file that is open elsewhere, is also reported
                        // to the user as a locked-file warning.
                        MessageBoxSimpleNoEventWindow msg = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Error_File_Open_Locked"), CompanyNameOEM.OEMProductName, Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.ErrorType.Warning);
                        msg.Focus();
                        msg.Topmost = true;
                        msg.BringIntoView();

                        msg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                        msg.ShowDialog();
                    }
                    finally
                    {
                        // Excel is closed and quit whether the save succeeds or fails, and below
                        // when the dialog is cancelled.
                        wkBook.Close(false, Type.Missing, Type.Missing);
                        exApp.Quit();
                    }
                }
                else
                {
                    // Cancelling the dialog discards the workbook the same way.
                    wkBook.Close(false, Type.Missing, Type.Missing);
                    exApp.Quit();
                }
            }
        }
        #endregion

    }
}
