/*
 * Moves the register list of a ConnectUsrControlList to and from an Excel sheet, and works out how
 * many register rows after a given data format belong to that format. ComliHiModbusExcel writes
 * one row per list entry: its position, its register address, and the name and data format looked
 * up for that address. On import it rebuilds the list from the position and address columns only.
 * The four column lists are shared by both directions and are emptied at the start of each run.
 * ComliHiModbusOp maps a data format, given directly or through a register address, to a count of
 * following rows, which the setup control uses to mark rows as not editable.
 */
using Microsoft.Office.Interop.Excel;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus.ComliModbusHelp
{
    public class ComliHiModbusExcel
    {
        /// <summary>
        /// The caller's list object: its ValuesList is read on export and replaced on import, so
        /// the caller sees every change made here.
        /// </summary>
        ConnectUsrControlList m_list;

        public ComliHiModbusExcel(ConnectUsrControlList list)
        {
            m_list = list;
        }

        /// <summary>
        /// The header texts are built once, when the type is initialised. Import passes the first
        /// two texts to getColNumber to locate the position and address columns. The name and
        /// format columns are written on export but ignored on import.
        /// </summary>
        public static string[] Headers = { CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation"),                //PO
                                           CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation"),       //RA
                                           CompanyNameOEM.OEMLanguageString("Global_Modbus_Register_Name"),                //MBRN
                                           CompanyNameOEM.OEMLanguageString("Global_Modbus_Data_Format")                   //DF
                                         };                       
        
        /// <summary>
        /// These column buffers are reused across calls; ClearAllList empties all four lists.
        /// </summary>
        private List<string> m_Pos = new List<string>();
        private List<string> m_RegAddress = new List<string>();
        private List<string> m_ModbusRegName = new List<string>();
        private List<string> m_ModbusDataFormat = new List<string>();


        /// <summary>
        /// Export method
        /// </summary>
        public void ExportExcel()
        {
            try
            {
                // The wait cursor is stopped before SaveWokSheet rather than at the end, so the
                // cursor is normal again while saving.
                WaitCursor wait = new WaitCursor();
                wait.Start();

                // Clearing first keeps rows from an earlier export on the same object from being
                // written a second time.
                ClearAllList();                

                ExportToExcel exportObject = new ExportToExcel();
                exportObject.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_ComliHi_Modbus_Customized_Register_FileName");
                exportObject.ExportDirectoryNameXLS = UserVariable.ComliDirectory;
                exportObject.ExportDirectoryTypeXLS = "ComliDirectory";
                exportObject.ExportWorkSheetNamenameXLS = "Comli Hi and Modbus Data";
                exportObject.CreateWorkBookAllSheets(0);
                Worksheet worksheet = exportObject.CreateWorkSheet();
                exportObject.SetWorkSheetHeader(worksheet, Headers);
                int numberOfLines = m_list.ValuesList.Count();
                int linNumber = 1;
                

                // Each entry becomes one row numbered from 1, so three entries give the positions
                // "1", "2" and "3". The address lookup returns the register name at index 0 and
                // the data format at index 1. Each loop pass adds exactly one item to every column
                // list, so the rows stay aligned.
                foreach (ListData row in m_list.ValuesList)
                {
                    m_Pos.Add(linNumber.ToString());
                    m_RegAddress.Add(row.ComliHiMBUnit.ToString());                    
                    string[] r = GetRegInfo.Search_RegNameFromRegAddress(row.ComliHiMBUnit).ToArray();
                    m_ModbusRegName.Add(r[0]);
                    m_ModbusDataFormat.Add(r[1]);
                    linNumber++;
                }
                // Set data
                exportObject.SetWorkSheetData(worksheet, 1, m_Pos.ToArray(), false);  // Column A
                exportObject.SetWorkSheetData(worksheet, 2, m_RegAddress.ToArray(), false);
                exportObject.SetWorkSheetData(worksheet, 3, m_ModbusRegName.ToArray(), false);  
                exportObject.SetWorkSheetData(worksheet, 4, m_ModbusDataFormat.ToArray(), false);  
                exportObject.SetWorkSheeAutoFit(worksheet);

                wait.Stop();

                exportObject.SaveWokSheet(DocType.Excel);
            }
            catch (Exception ex)
            {
                // Any failure during export is only logged; no message is shown to the user.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusExcel and func. ExportExcel()", ex.Message);
            }
        }

        /// <summary>
        /// import method
        /// </summary>
        public void ImportExcel()
        {
            // The workbook reader is created before the try so that the catch block can close it.
            ImportFromExcel excelObject = new ImportFromExcel(UserVariable.ComliDirectory, "ComliDirectory");


            try
            {
                // When no file was obtained, the method returns without touching the list or
                // showing a message.
                if (excelObject.IsFileGotten == false)
                {// Not Correct file
                }
                else
                {
                    WaitCursor wait = new WaitCursor();
                    wait.Start();

                    ClearAllList();

                    // getColNumber gets the header text and the number of headers; a result above
                    // zero means the column was found.
                    int t_TimeindexCol = excelObject.getColNumber(Headers[0], Headers.Count());
                    int regAddressCol = excelObject.getColNumber(Headers[1], Headers.Count());

                    if (t_TimeindexCol > 0 && regAddressCol > 0)
                    {
                        // The position column sets the row count: its list replaces m_Pos, and the
                        // address column is read for exactly that many rows, with "0" passed as
                        // the default value.
                        m_Pos = excelObject.getDataKeyColumn(t_TimeindexCol);

                        m_RegAddress = excelObject.getDataColumn(regAddressCol, m_Pos.Count(), "0");

                        // The caller's list is emptied only after both columns are found, so a
                        // missing header leaves the existing entries in place.
                        m_list.ValuesList.Clear();

                        // sort out what to store in list
                        for (int i = 0; i < m_Pos.Count(); i++)
                        {
                            ListData temp = new ListData();

                            ushort tempUint;
                            // An address that is not a whole number from 0 to 65535, for example
                            // "70000" or "abc", leaves ComliHiMBUnit at its ListData default. The
                            // row is still added, so the entry count always equals the position
                            // count.
                            if (ushort.TryParse(m_RegAddress[i], out tempUint))
                            {
                                temp.ComliHiMBUnit = tempUint;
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
                // Errors are logged and the workbook is closed. The caller's list may already be
                // partly rebuilt at this point.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusExcel and func. ImportExcel()", ex.Message);

                excelObject.CloseWorkbook();
            }
        }

        /// <summary>
        /// Clear List
        /// </summary>
        public void ClearAllList()
        {
            // Empties whichever lists the fields hold now; after an import, m_Pos and m_RegAddress
            // refer to the lists returned by the reader.
            m_Pos.Clear();

            m_RegAddress.Clear();

            m_ModbusRegName.Clear();

            m_ModbusDataFormat.Clear();
        }
    }

    /// <summary>
    /// Both methods return the number of rows after a register that belong to the same value.
    /// </summary>
    public static class ComliHiModbusOp
    {
        /// <summary>
        ///  ComliHi and Modbus Setup
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GetNumberOfDisableReg(ushort value)
        {
            // Looks up the register's data format by address and then maps it the same way
            // GetNumberOfDisableRegDataFormat does. An empty format text keeps UInt16, which maps
            // to 0.
            int countNrOfForNotEditableRows = 0;
            DeviceValueDataType type = DeviceValueDataType.UInt16;
            string[] regInfo = GetRegInfo.Search_RegNameFromRegAddress(value);
            // Enum.Parse throws on a format text that is not a DeviceValueDataType name, and
            // nothing in this method catches it.
            if (regInfo[1] != "") { var test = Enum.Parse(typeof(DeviceValueDataType), regInfo[1]); type = (DeviceValueDataType)Enum.Parse(typeof(DeviceValueDataType), regInfo[1]); }

            // 32-bit types take one extra row and UInt64 takes three. For strings the count is
            // half the length rounded up, minus one: String25 gives 13 - 1 = 12, and String128
            // gives 63. Any type not listed, including UInt16, gives 0.
            switch (type)
            {
                case DeviceValueDataType.UInt32:
                case DeviceValueDataType.SInt32:
                case DeviceValueDataType.F32:
                    countNrOfForNotEditableRows = 1;
                    break;
                case DeviceValueDataType.UInt64:
                    countNrOfForNotEditableRows = 3;
                    break;
                case DeviceValueDataType.String8:
                    countNrOfForNotEditableRows = 3;
                    break;
                case DeviceValueDataType.String10:
                    countNrOfForNotEditableRows = 4;
                    break;
                case DeviceValueDataType.String16:
                    countNrOfForNotEditableRows = 7;
                    break;
                case DeviceValueDataType.String18:
                    countNrOfForNotEditableRows = 8;
                    break;
                case DeviceValueDataType.String20:
                    countNrOfForNotEditableRows = 9;
                    break;
                case DeviceValueDataType.String25:
                    countNrOfForNotEditableRows = 12;
                    break;
                case DeviceValueDataType.String32:
                    countNrOfForNotEditableRows = 15;
                    break;
                case DeviceValueDataType.String40:
                    countNrOfForNotEditableRows = 19;
                    break;
                case DeviceValueDataType.String64:
                    countNrOfForNotEditableRows = 31;
                    break;
                case DeviceValueDataType.String128:
                    countNrOfForNotEditableRows = 63;
                    break;
            }

            return countNrOfForNotEditableRows;
        }

        /// <summary>
        ///  ComliHi and Modbus Setup
        /// </summary>
        /// <param name="dF"></param>
        /// <returns></returns>
        public static int GetNumberOfDisableRegDataFormat(DeviceValueDataType dF)
        {
            // Uses the same mapping as GetNumberOfDisableReg but takes the format directly, so no
            // lookup or parse is done. This is the variant the setup control calls.
            int countNrOfForNotEditableRows = 0;

            switch (dF)
            {
                case DeviceValueDataType.UInt32:
                case DeviceValueDataType.SInt32:
                case DeviceValueDataType.F32:
                    countNrOfForNotEditableRows = 1;
                    break;
                case DeviceValueDataType.UInt64:
                    countNrOfForNotEditableRows = 3;
                    break;
                case DeviceValueDataType.String8:
                    countNrOfForNotEditableRows = 3;
                    break;
                case DeviceValueDataType.String10:
                    countNrOfForNotEditableRows = 4;
                    break;
                case DeviceValueDataType.String16:
                    countNrOfForNotEditableRows = 7;
                    break;
                case DeviceValueDataType.String18:
                    countNrOfForNotEditableRows = 8;
                    break;
                case DeviceValueDataType.String20:
                    countNrOfForNotEditableRows = 9;
                    break;
                case DeviceValueDataType.String25:
                    countNrOfForNotEditableRows = 12;
                    break;
                case DeviceValueDataType.String32:
                    countNrOfForNotEditableRows = 15;
                    break;
                case DeviceValueDataType.String40:
                    countNrOfForNotEditableRows = 19;
                    break;
                case DeviceValueDataType.String64:
                    countNrOfForNotEditableRows = 31;
                    break;
                case DeviceValueDataType.String128:
                    countNrOfForNotEditableRows = 63;
                    break;
            }

            return countNrOfForNotEditableRows;
        }
    }
}
