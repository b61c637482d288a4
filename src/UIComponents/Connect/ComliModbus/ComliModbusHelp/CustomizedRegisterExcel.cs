/*
 * Writes the customized register list of a ConnectUsrControlList to an Excel sheet and reads it
 * back, using only a position column and a register address column. Export numbers the entries
 * from 1 and writes each entry's CustomizeddRegister value. Import rebuilds the whole list from
 * the file, with one entry per position row. The two column lists are shared by both directions
 * and are cleared at the start of each run.
 */
using Microsoft.Office.Interop.Excel;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus.ComliModbusHelp
{
    public class CustomizedRegisterExcel
    {
        ConnectUsrControlList m_list;

        public CustomizedRegisterExcel(ConnectUsrControlList list)
        {
            m_list = list;
        }

        /// <summary>
        /// The header texts are built once, at type initialisation. Import locates its columns by
        /// these two texts through getColNumber.
        /// </summary>
        public static string[] Headers = { CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation"),        //PO
                                           CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation")         //RA
                                         };                       
        
        /// <summary>
        /// Column buffers reused across calls; import replaces both with the lists returned by the
        /// workbook reader.
        /// </summary>
        private List<string> m_Pos = new List<string>();
        private List<string> m_RegAddress = new List<string>();

        /// <summary>
        /// Export method
        /// </summary>
        public void ExportExcel()
        {
            try
            {
                WaitCursor wait = new WaitCursor();
                wait.Start();

                // Clearing first keeps rows from an earlier export on the same object from being
                // written twice.
                ClearAllList();                

                ExportToExcel exportObject = new ExportToExcel();
                exportObject.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Customized_Register_Setup");
                exportObject.ExportDirectoryNameXLS = UserVariable.ComliDirectory;
                exportObject.ExportDirectoryTypeXLS = "ComliDirectory";
                exportObject.ExportWorkSheetNamenameXLS = "Customized Register Data";
                exportObject.CreateWorkBookAllSheets(0);
                Worksheet worksheet = exportObject.CreateWorkSheet();
                exportObject.SetWorkSheetHeader(worksheet, Headers);
                int numberOfLines = m_list.ValuesList.Count();
                int linNumber = 1;
                

                // One row per entry, with positions counting from 1, so both columns always have
                // the same length.
                foreach (ListData row in m_list.ValuesList)
                {
                    m_Pos.Add(linNumber.ToString());
                    m_RegAddress.Add(row.CustomizeddRegister.ToString());
                    linNumber++;
                }
                // Set data
                exportObject.SetWorkSheetData(worksheet, 1, m_Pos.ToArray(), false);  // Column A
                exportObject.SetWorkSheetData(worksheet, 2, m_RegAddress.ToArray(), false);  
                exportObject.SetWorkSheeAutoFit(worksheet);

                // The cursor is restored before saving, not after.
                wait.Stop();

                exportObject.SaveWokSheet(DocType.Excel);
            }
            catch (Exception ex)
            {
                // Export failures are only logged; no message is shown.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedRegisterExcel and func. ExportExcelData()", ex.Message);
            }
        }

        /// <summary>
        /// import method
        /// </summary>
        public void ImportExcel()
        {
            // Created before the try so that the catch block can close the workbook.
            ImportFromExcel excelObject = new ImportFromExcel(UserVariable.ComliDirectory, "ComliDirectory");

            try
            {
                // When no file was obtained, nothing changes and no message is shown.
                if (excelObject.IsFileGotten == false)
                {// Not Correct file
                }
                else
                {
                    WaitCursor wait = new WaitCursor();
                    wait.Start();

                    ClearAllList();

                    int t_TimeindexCol = excelObject.getColNumber(Headers[0], Headers.Count());
                    int regAddressCol = excelObject.getColNumber(Headers[1], Headers.Count());

                    if (t_TimeindexCol > 0 && regAddressCol > 0)
                    {
                        // The position column decides how many rows are read from the address
                        // column.
                        m_Pos = excelObject.getDataKeyColumn(t_TimeindexCol);

                        m_RegAddress = excelObject.getDataColumn(regAddressCol, m_Pos.Count(), "0");

                        // The list is cleared only once both headers have been found; a missing
                        // header leaves it unchanged.
                        m_list.ValuesList.Clear();

                        // sort out what to store in list
                        for (int i = 0; i < m_Pos.Count(); i++)
                        {
                            ListData temp = new ListData();

                            uint tempUint;
                            // Unlike the ComliHi import, the address is parsed as uint, so values
                            // up to 4294967295 are accepted. Text that fails to parse leaves
                            // CustomizeddRegister at its default, but the row is still added.
                            if (uint.TryParse(m_RegAddress[i], out tempUint))
                            {
                                temp.CustomizeddRegister = tempUint;
                            }

                            m_list.ValuesList.Add(temp);
                        }
                    }
                    else
                    {
                        // When a header is missing, the workbook is closed and the cursor restored
                        // before the modal warning is shown.
                        excelObject.CloseWorkbook();
                        wait.Stop();
                        MessageBoxSimpleNoEventWindow messageBox = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Excel_Import_Warning"), CompanyNameOEM.OEMProductName, DeviceValueEnums.ErrorType.Warning);
                        messageBox.Focus();
                        messageBox.Topmost = true;
                        messageBox.BringIntoView();
                        messageBox.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        messageBox.ShowDialog();
                        
                    }

                    excelObject.CloseWorkbook();
                    wait.Stop();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the workbook is closed; the list may already be partly
                // rebuilt.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedRegisterExcel and func. ImportExcel()", ex.Message);

                excelObject.CloseWorkbook();
            }
        }

        /// <summary>
        /// Clear List
        /// </summary>
        public void ClearAllList()
        {
            m_Pos.Clear();

            m_RegAddress.Clear();
        }
    }
}
