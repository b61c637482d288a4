/*
 * Moves the shared MCC value list to and from an Excel worksheet with 31 columns, one for each
 * entry of MCCHeaders. Export walks MCCList.MCC_ValuesList, turns each entry into strings appended
 * to one list per column, then writes each list into its column and saves the workbook. Import
 * finds columns by their localized header text, reads whole columns into the same lists, then
 * rebuilds MCCList.MCC_ValuesList row by row, clamping numbers and cutting texts to fixed lengths.
 * The per-column lists are instance state used by both directions, so each direction begins with
 * ClearAllList. Exceptions in either direction are written to the program log and not passed to
 * the caller.
 */
using Microsoft.Office.Interop.Excel;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.RegisterFormat;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    /// <summary>
    /// Instances hold only the per-column staging lists; the MCC data itself is read from and
    /// written to the static MCCList.MCC_ValuesList.
    /// </summary>
    public class MCCExcelData
    {
        /// <summary>
        /// The 31 header texts in sheet column order: index n is written to column n + 1 on export
        /// and looked up by the same index on import. Being a static initializer, the language
        /// strings are fetched once, when the class is first used. The sixteen menu headers are the
        /// IntegerMenu text followed directly by the numbers 1 to 16, with no space between.
        /// </summary>
        public static string[] MCCHeaders = {CompanyNameOEM.OEMLanguageString("Global_Setup"),
                                             CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation"),
                                             CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation"),
                                             CompanyNameOEM.OEMLanguageString("Global_Data_Format"),
                                             CompanyNameOEM.OEMLanguageString("Global_Data_Format_Value"),
                                             CompanyNameOEM.OEMLanguageString("Global_Modbus_Register_Name"),
                                             CompanyNameOEM.OEMLanguageString("Global_Modbus_Data_Format"),
                                             CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Central_System"),
                                             CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MinValue"),
                                             CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_DefaultValue"),
                                             CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MaxValue"),
                                             CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_DefaultNumericValue"),
                                             CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_AmountBits"),
                                             CompanyNameOEM.OEMLanguageString("Global_Description"),
                                             CompanyNameOEM.OEMLanguageString("Global_Menu_NumberOf"),
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "1",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "2",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "3",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "4",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "5",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "6",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "7",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "8",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "9",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "10",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "11",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "12",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "13",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "14",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "15",
                                             CompanyNameOEM.OEMLanguageString("Global_IntegerMenu") + "16"};

        /// <summary>
        /// Maximum kept length of an imported central-system text; longer cells are cut to their
        /// first 40 characters.
        /// </summary>
        private const int m_AQVStrLenghtMax = 40;
        /// <summary>
        /// Maximum kept length of an imported description; longer cells are cut to their first 255
        /// characters.
        /// </summary>
        private const int m_AQVStrLenghtMaxLong = 255;
        /// <summary>
        /// Maximum kept length of each of the sixteen imported menu texts.
        /// </summary>
        private const int m_AQVStrLenghtMaxIntegerMenu = 25;
        /// <summary>
        /// Upper bound for imported min, default and max of IntegerMenu rows. With the
        /// NumberOfMenus range of min + 1 to max + 1 used on import, the largest accepted count is
        /// 15 + 1 = 16, the same as the number of menu columns.
        /// </summary>
        private const ushort m_IntegerMenuMaxValue = 15;

        /// <summary>
        /// One list per sheet column, in header order. During export each pass of the row loop
        /// appends one entry to every list, so all lists have the same length when written. During
        /// import most lists are replaced by whole columns read from the sheet.
        /// </summary>
        private List<string> m_setup = new List<string>();
        private List<string> m_Pos = new List<string>();
        private List<string> m_RegAddress = new List<string>();
        /// <summary>
        /// Filled only on export; import does not read the data-format text column back.
        /// </summary>
        private List<string> m_DataFormat = new List<string>();
        private List<string> m_DataFormatValue = new List<string>();
        /// <summary>
        /// This list and the next are filled only on export, from the register lookup, and are not
        /// read on import.
        /// </summary>
        private List<string> m_ModbusRegName = new List<string>();
        private List<string> m_ModbusDataFormat = new List<string>();
        private List<string> m_CentralSystem = new List<string>();
        private List<string> m_MinValue = new List<string>();
        private List<string> m_DefaultValue = new List<string>();
        private List<string> m_MaxValue = new List<string>();
        private List<string> m_DefaultNumeric = new List<string>();
        private List<string> m_AmountBits = new List<string>();
        private List<string> m_Description = new List<string>();
        private List<string> m_NumberOfMenus = new List<string>();
        private List<string> m_Menu1 = new List<string>();
        private List<string> m_Menu2 = new List<string>();
        private List<string> m_Menu3 = new List<string>();
        private List<string> m_Menu4 = new List<string>();
        private List<string> m_Menu5 = new List<string>();
        private List<string> m_Menu6 = new List<string>();
        private List<string> m_Menu7 = new List<string>();
        private List<string> m_Menu8 = new List<string>();
        private List<string> m_Menu9 = new List<string>();
        private List<string> m_Menu10 = new List<string>();
        private List<string> m_Menu11 = new List<string>();
        private List<string> m_Menu12 = new List<string>();
        private List<string> m_Menu13 = new List<string>();
        private List<string> m_Menu14 = new List<string>();
        private List<string> m_Menu15 = new List<string>();
        private List<string> m_Menu16 = new List<string>();

        /// <summary>
        /// Builds a fresh workbook from MCCList.MCC_ValuesList: first collects every row into the
        /// column lists, then writes the 31 columns, auto-fits them and saves. The shared list is
        /// only read, not changed.
        /// </summary>
        public void MCCExcelExportData()
        {
            try
            {
                //start waiting cursor...
                WaitCursor wCur = new WaitCursor();
                // The wait cursor stays active until the sheet has been filled and auto-fitted,
                // and is stopped just before saving.
                wCur.Start();

                // Export appends to the lists, so without this a second export from the same
                // instance would also write the rows of the earlier call.
                ClearAllList();

                ushort val;

                // File name, target folder and sheet name are assigned before the workbook and
                // worksheet are created.
                ExportToExcel excelExporter = new ExportToExcel();
                excelExporter.ExportFilenameXLS = "MCC setup";
                excelExporter.ExportDirectoryNameXLS = UserVariable.AQVSelectedDirectory;
                excelExporter.ExportWorkSheetNamenameXLS = "MCC Data";
                excelExporter.CreateWorkBookAllSheets(0);
                Worksheet worksheet1 = excelExporter.CreateWorkSheet();

                //set header columns for excel sheet
                excelExporter.SetWorkSheetHeader(worksheet1, MCCHeaders);


                //read all AQV_Values from MCC lists
                int m_MCC_Count = MCCList.MCC_ValuesList.Count();
                // Numbers the rows 1, 2, 3… for the Setup column and also marks the first row,
                // which is always written as a group row.
                int m_MCC_RowCount = 1;

                // Each pass appends exactly one entry to every one of the 31 lists on every
                // branch, which keeps the columns aligned row for row.
                foreach (MCCDataAqvValues line in MCCList.MCC_ValuesList)
                {
                        m_setup.Add(m_MCC_RowCount.ToString());

                        // A row is written as a group header when it carries a group number or is
                        // the first row. Its position, address and Modbus cells are left empty and
                        // the format cell reads as the group text plus the number, for example the
                        // group word followed by " 3" for GroupNumber 3.
                        if (line.GroupNumber != 0 || m_MCC_RowCount == 1)
                        {
                            m_Pos.Add("");
                            m_RegAddress.Add("");
                            m_DataFormat.Add(CompanyNameOEM.OEMLanguageString("Global_Group") + " " + line.GroupNumber);
                            // The numeric Group type value goes into the format-value column,
                            // which is the column import uses to recognize group rows again.
                            m_DataFormatValue.Add(((ushort)IxrozoMCCDataType.Group).ToString());
                            m_ModbusRegName.Add("");
                            m_ModbusDataFormat.Add("");
                        }
                        else
                        {
                            // For ordinary rows, position, register address and both data-format
                            // columns are all derived from the single packed MCCDataAqValue.
                            m_Pos.Add(IxrozoMCCFormat.Pos(line.MCCDataAqValue));
                            m_RegAddress.Add(IxrozoMCCFormat.RegAddress(line.MCCDataAqValue));
                            m_DataFormat.Add(IxrozoMCCFormat.DataFormatString(line.MCCDataAqValue, typeof(IxrozoMCCDataType)));
                            m_DataFormatValue.Add(IxrozoMCCFormat.DataFormatValue(line.MCCDataAqValue));



                            // The Modbus name and format come from a register lookup only when the
                            // address text parses as an unsigned 16-bit number. The first two
                            // elements of the returned array are used as name and format;
                            // otherwise both cells stay empty.
                            if (UInt16.TryParse(IxrozoMCCFormat.RegAddress(line.MCCDataAqValue), out val))
                            {
                                string[] info = GetRegInfo.Search_RegNameFromRegAddress(val);

                                m_ModbusRegName.Add(info[0]);
                                m_ModbusDataFormat.Add(info[1]);
                            }
                            else
                            {
                                m_ModbusRegName.Add("");
                                m_ModbusDataFormat.Add("");
                            }

                        }

                        // Central system, description and menu texts are copied as they are, while
                        // numbers are written with ToString.
                        m_CentralSystem.Add(line.CentralSystem);

                        // IntegerMenu rows take their limits from the menu fields, all other rows
                        // from the general min, default and max fields, so the three columns mean
                        // different fields depending on the row type.
                        if (line.DataType == IxrozoMCCDataType.IntegerMenu)
                        {
                            m_MinValue.Add((line.MenuMinValue).ToString());
                            m_DefaultValue.Add((line.MenuDefaultValue).ToString());
                            m_MaxValue.Add((line.MenuMaxValue).ToString());
                        }
                        else
                        {
                            m_MinValue.Add((line.MinValue).ToString());
                            m_DefaultValue.Add((line.DefaultValue).ToString());
                            m_MaxValue.Add((line.MaxValue).ToString());
                        }

                        m_DefaultNumeric.Add((line.DefaultNumeric).ToString());
                        m_AmountBits.Add((line.AmountBits).ToString());
                        m_Description.Add(line.Description);
                        m_NumberOfMenus.Add((line.NumberOfMenus).ToString());

                        m_Menu1.Add(line.Menu1);
                        m_Menu2.Add(line.Menu2);
                        m_Menu3.Add(line.Menu3);
                        m_Menu4.Add(line.Menu4);
                        m_Menu5.Add(line.Menu5);
                        m_Menu6.Add(line.Menu6);
                        m_Menu7.Add(line.Menu7);
                        m_Menu8.Add(line.Menu8);
                        m_Menu9.Add(line.Menu9);
                        m_Menu10.Add(line.Menu10);
                        m_Menu11.Add(line.Menu11);
                        m_Menu12.Add(line.Menu12);
                        m_Menu13.Add(line.Menu13);
                        m_Menu14.Add(line.Menu14);
                        m_Menu15.Add(line.Menu15);
                        m_Menu16.Add(line.Menu16);

                        m_MCC_RowCount++;

                }

                // Column numbers 1 to 31 match MCCHeaders indexes 0 to 30, so a new column needs a
                // new header, a new list and a new call here in the same position.
                excelExporter.SetWorkSheetData(worksheet1, 1, m_setup.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 2, m_Pos.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 3, m_RegAddress.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 4, m_DataFormat.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 5, m_DataFormatValue.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 6, m_ModbusRegName.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 7, m_ModbusDataFormat.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 8, m_CentralSystem.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 9, m_MinValue.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 10, m_DefaultValue.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 11, m_MaxValue.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 12, m_DefaultNumeric.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 13, m_AmountBits.ToArray());
                // The description column is the only one written with the extra true argument.
                excelExporter.SetWorkSheetData(worksheet1, 14, m_Description.ToArray(),true);
                excelExporter.SetWorkSheetData(worksheet1, 15, m_NumberOfMenus.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 16, m_Menu1.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 17, m_Menu2.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 18, m_Menu3.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 19, m_Menu4.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 20, m_Menu5.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 21, m_Menu6.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 22, m_Menu7.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 23, m_Menu8.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 24, m_Menu9.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 25, m_Menu10.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 26, m_Menu11.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 27, m_Menu12.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 28, m_Menu13.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 29, m_Menu14.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 30, m_Menu15.ToArray());
                excelExporter.SetWorkSheetData(worksheet1, 31, m_Menu16.ToArray());


                // Auto-fit runs after all data is written, so the column widths account for every
                // cell.
                excelExporter.SetWorkSheeAutoFit(worksheet1);

                wCur.Stop();

                // Only reached when nothing above threw; any exception skips the save and goes to
                // the log.
                excelExporter.SaveWokSheet(DocType.Excel);
            
            }
            catch (Exception exc)
            {
                // The exception message is logged and swallowed, so the caller receives no
                // indication that the export failed.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCExcelData and func. MCCExcelExportData()", exc.Message);
            }
        }


        


        /// <summary>
        /// Reads a workbook chosen through the importer and replaces MCCList.MCC_ValuesList with
        /// one entry per key-column row. Four columns are required; all other columns are optional
        /// and, when missing, leave the matching fields of each entry at their defaults. Numbers
        /// are clamped and texts cut to the lengths set by the constants above.
        /// </summary>
        public void ImportMCCFromExcel()
        {
            // Created outside the try block so the catch handler can still close the workbook
            // after a failure.
            ImportFromExcel importer = new ImportFromExcel(UserVariable.AQVSelectedDirectory,"AQVSelectedDirectory");
            try
            {
                // When no file was obtained the method does nothing and the shared list stays as
                // it was.
                if (importer.IsFileGotten)
                {
                    WaitCursor wCursor = new WaitCursor();
                    wCursor.Start();

                    // Clears the lists first; on this path most of them are then replaced by the
                    // column reads below.
                    ClearAllList();

                    // Columns are found by matching the current language's header text, so a sheet
                    // whose headers carry different text is not matched. A result of 0 is treated
                    // as a missing column by every check below.
                    int MCC_SetupCol = importer.getColNumber(MCCHeaders[0], MCCHeaders.Count());
                    int MCC_PositionCol = importer.getColNumber(MCCHeaders[1], MCCHeaders.Count());
                    int MCC_RegisterCol = importer.getColNumber(MCCHeaders[2], MCCHeaders.Count());
                    // Indexes 3, 5 and 6 are skipped: the data-format text and the two Modbus
                    // columns are written on export but never read back, since import rebuilds the
                    // packed value from position, format value and address.
                    int MCC_DataFormatValCol = importer.getColNumber(MCCHeaders[4], MCCHeaders.Count());
                    int MCC_CentralSystemCol = importer.getColNumber(MCCHeaders[7], MCCHeaders.Count());
                    int MCC_MinValueCol = importer.getColNumber(MCCHeaders[8], MCCHeaders.Count());
                    int MCC_DefaultValueCol = importer.getColNumber(MCCHeaders[9], MCCHeaders.Count());
                    int MCC_MaxValueCol = importer.getColNumber(MCCHeaders[10], MCCHeaders.Count());
                    int MCC_DefaultNumericCol = importer.getColNumber(MCCHeaders[11], MCCHeaders.Count());
                    int MCC_AmountBitsCol = importer.getColNumber(MCCHeaders[12], MCCHeaders.Count());
                    int MCC_DescriptionCol = importer.getColNumber(MCCHeaders[13], MCCHeaders.Count());
                    int MCC_NumberOfMenusCol = importer.getColNumber(MCCHeaders[14], MCCHeaders.Count());
                    
                    int MCC_Menu1Col = importer.getColNumber(MCCHeaders[15], MCCHeaders.Count());
                    int MCC_Menu2Col = importer.getColNumber(MCCHeaders[16], MCCHeaders.Count());
                    int MCC_Menu3Col = importer.getColNumber(MCCHeaders[17], MCCHeaders.Count());
                    int MCC_Menu4Col = importer.getColNumber(MCCHeaders[18], MCCHeaders.Count());
                    int MCC_Menu5Col = importer.getColNumber(MCCHeaders[19], MCCHeaders.Count());
                    int MCC_Menu6Col = importer.getColNumber(MCCHeaders[20], MCCHeaders.Count());
                    int MCC_Menu7Col = importer.getColNumber(MCCHeaders[21], MCCHeaders.Count());
                    int MCC_Menu8Col = importer.getColNumber(MCCHeaders[22], MCCHeaders.Count());
                    int MCC_Menu9Col = importer.getColNumber(MCCHeaders[23], MCCHeaders.Count());
                    int MCC_Menu10Col = importer.getColNumber(MCCHeaders[24], MCCHeaders.Count());
                    int MCC_Menu11Col = importer.getColNumber(MCCHeaders[25], MCCHeaders.Count());
                    int MCC_Menu12Col = importer.getColNumber(MCCHeaders[26], MCCHeaders.Count());
                    int MCC_Menu13Col = importer.getColNumber(MCCHeaders[27], MCCHeaders.Count());
                    int MCC_Menu14Col = importer.getColNumber(MCCHeaders[28], MCCHeaders.Count());
                    int MCC_Menu15Col = importer.getColNumber(MCCHeaders[29], MCCHeaders.Count());
                    int MCC_Menu16Col = importer.getColNumber(MCCHeaders[30], MCCHeaders.Count());

                    // When the usual central-system header is not found, the alarm variant of that
                    // header is tried before the column counts as missing.
                    if (MCC_CentralSystemCol == 0)
                        MCC_CentralSystemCol = importer.getColNumber(CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Central_System_Alarm"), MCCHeaders.Count());

                    ushort val;

                    // Setup, position, register and format value are needed to rebuild the packed
                    // value, so without all four no row is imported and the warning is shown.
                    if (MCC_SetupCol > 0 && MCC_PositionCol>0 && MCC_RegisterCol>0 && MCC_DataFormatValCol>0)
                    {
                        // The key column sets the row count. Every later column read gets the same
                        // count, and the loop indexes all lists up to it, so each read is relied
                        // on to return at least that many entries. The last argument is the
                        // default passed for that column: "0" for numeric columns, empty for text
                        // columns.
                        m_setup = importer.getDataKeyColumn(MCC_SetupCol);
                        m_Pos = importer.getDataColumn(MCC_PositionCol, m_setup.Count(),"0");
                        m_RegAddress = importer.getDataColumn(MCC_RegisterCol, m_setup.Count(), "0");
                        m_DataFormatValue = importer.getDataColumn(MCC_DataFormatValCol, m_setup.Count(), "0");
                        m_CentralSystem = importer.getDataColumn(MCC_CentralSystemCol, m_setup.Count(), "");
                        m_MinValue = importer.getDataColumn(MCC_MinValueCol, m_setup.Count(), "0");
                        m_DefaultValue = importer.getDataColumn(MCC_DefaultValueCol, m_setup.Count(), "0");
                        m_MaxValue = importer.getDataColumn(MCC_MaxValueCol, m_setup.Count(), "0");
                        m_DefaultNumeric = importer.getDataColumn(MCC_DefaultNumericCol, m_setup.Count(), "0");
                        m_AmountBits = importer.getDataColumn(MCC_AmountBitsCol, m_setup.Count(), "0");
                        m_Description = importer.getDataColumn(MCC_DescriptionCol, m_setup.Count(), "");
                        m_NumberOfMenus = importer.getDataColumn(MCC_NumberOfMenusCol, m_setup.Count(), "0");
                        m_Menu1 = importer.getDataColumn(MCC_Menu1Col, m_setup.Count(), "");
                        m_Menu2 = importer.getDataColumn(MCC_Menu2Col, m_setup.Count(), "");
                        m_Menu3 = importer.getDataColumn(MCC_Menu3Col, m_setup.Count(), "");
                        m_Menu4 = importer.getDataColumn(MCC_Menu4Col, m_setup.Count(), "");
                        m_Menu5 = importer.getDataColumn(MCC_Menu5Col, m_setup.Count(), "");
                        m_Menu6 = importer.getDataColumn(MCC_Menu6Col, m_setup.Count(), "");
                        m_Menu7 = importer.getDataColumn(MCC_Menu7Col, m_setup.Count(), "");
                        m_Menu8 = importer.getDataColumn(MCC_Menu8Col, m_setup.Count(), "");
                        m_Menu9 = importer.getDataColumn(MCC_Menu9Col, m_setup.Count(), "");
                        m_Menu10 = importer.getDataColumn(MCC_Menu10Col, m_setup.Count(), "");
                        m_Menu11 = importer.getDataColumn(MCC_Menu11Col, m_setup.Count(), "");
                        m_Menu12 = importer.getDataColumn(MCC_Menu12Col, m_setup.Count(), "");
                        m_Menu13 = importer.getDataColumn(MCC_Menu13Col, m_setup.Count(), "");
                        m_Menu14 = importer.getDataColumn(MCC_Menu14Col, m_setup.Count(), "");
                        m_Menu15 = importer.getDataColumn(MCC_Menu15Col, m_setup.Count(), "");
                        m_Menu16 = importer.getDataColumn(MCC_Menu16Col, m_setup.Count(), "");


                        // The old entries are removed only after all columns have been read; from
                        // here on the shared list is rebuilt row by row in sheet order.
                        MCCList.MCC_ValuesList.Clear();

                        for (int inc = 0; inc < ((m_setup).Count()); inc++)
                        {
                            MCCDataAqvValues mccNv = new MCCDataAqvValues();

                            // A format value that does not parse leaves DataType at its default
                            // and the packed value at 0. A parsed number is cast straight to the
                            // enum.
                            if (UInt16.TryParse(m_DataFormatValue[inc], out val))
                            {
                                IxrozoMCCDataType dataType = (IxrozoMCCDataType)val;

                                mccNv.DataType = dataType;

                                if (dataType == IxrozoMCCDataType.Group)
                                {
                                    // Group rows get a fixed packed value instead of one built
                                    // from position, format and address. GroupNumber comes from
                                    // the row's 1-based position in the sheet, not from the group
                                    // text, so a group on the third row gets 3.
                                    mccNv.MCCDataAqValue = 0x550000;
                                    mccNv.GroupNumber = inc + 1;
                                }
                                else
                                {
                                    // Ordinary rows rebuild the packed value from the three text
                                    // cells that export derived from it.
                                    mccNv.MCCDataAqValue = IxrozoMCCFormat.MCCValue(m_Pos[inc], m_DataFormatValue[inc], m_RegAddress[inc]);
                                }
                            }
                            else
                            {
                                mccNv.MCCDataAqValue = 0x00;
                            }

                            // The plain value starts out equal to the packed value read from the
                            // sheet.
                            mccNv.MCCDataValue = mccNv.MCCDataAqValue;

                            if (MCC_CentralSystemCol > 0)
                            {
                                // Example: a 50-character cell keeps its first 40 characters, and
                                // a 40-character cell is kept whole.
                                if (m_CentralSystem[inc].Length <= m_AQVStrLenghtMax)
                                    mccNv.CentralSystem = (m_CentralSystem[inc]);
                                else
                                    mccNv.CentralSystem = (m_CentralSystem[inc]).Substring(0, m_AQVStrLenghtMax);
                            }

                            if (MCC_MinValueCol > 0)
                            {
                                if (mccNv.DataType == IxrozoMCCDataType.IntegerMenu)
                                {
                                    // For IntegerMenu rows, text that fails to parse leaves tmp at
                                    // 0, because TryParse sets its out value to zero on failure.
                                    // Parsed values above 15 are lowered to 15, so "20" gives 15
                                    // and "abc" gives 0.
                                    ushort tmp = 0;
                                    if (UInt16.TryParse(m_MinValue[inc], out tmp))
                                    {
                                        if (tmp > m_IntegerMenuMaxValue)
                                            tmp = m_IntegerMenuMaxValue;
                                    }
                                    mccNv.MenuMinValue = tmp;
                                }
                                else
                                {
                                    // Non-menu rows pass the cell text to the decimal-separator
                                    // helper instead of parsing it here.
                                    mccNv.MinValue = DecimalSeparetorOperation.GetNumberCurrentDecimalSeparator(m_MinValue[inc]);
                                }
                            }

                            if (MCC_DefaultValueCol > 0)
                            {
                                if (mccNv.DataType == IxrozoMCCDataType.IntegerMenu)
                                {
                                    // Same clamping as for the minimum: unparsable text gives 0
                                    // and values above 15 become 15.
                                    ushort tmp = 0;
                                    if (UInt16.TryParse(m_DefaultValue[inc], out tmp))
                                    {
                                        if (tmp > m_IntegerMenuMaxValue)
                                            tmp = m_IntegerMenuMaxValue;
                                    }
                                    mccNv.MenuDefaultValue = tmp;
                                }
                                else
                                {
                                    mccNv.DefaultValue = DecimalSeparetorOperation.GetNumberCurrentDecimalSeparator(m_DefaultValue[inc]);
                                }
                            }

                            if (MCC_MaxValueCol > 0)
                            {
                                if (mccNv.DataType == IxrozoMCCDataType.IntegerMenu)
                                {
                                    ushort tmp = 0;
                                    if (UInt16.TryParse(m_MaxValue[inc], out tmp))
                                    {
                                        if (tmp > m_IntegerMenuMaxValue)
                                            tmp = m_IntegerMenuMaxValue;

                                        // The minimum has already been set in the block above, so
                                        // a maximum below it pulls the minimum down. Example: min
                                        // 10 and max 4 end as min 4 and max 4. When parsing fails,
                                        // the maximum becomes 0 and the minimum is left unchanged.
                                        if (tmp < mccNv.MenuMinValue)
                                            mccNv.MenuMinValue = tmp;
                                    }

                                    mccNv.MenuMaxValue = tmp;
                                }
                                else
                                {
                                    mccNv.MaxValue = DecimalSeparetorOperation.GetNumberCurrentDecimalSeparator(m_MaxValue[inc]);
                                }
                            }

                            // Shared out variable for the next two columns. A cell that does not
                            // parse leaves the field at its default, because the assignment only
                            // runs on success.
                            ushort valBits;

                            if(MCC_DefaultNumericCol > 0)
                                {
                                    if(UInt16.TryParse(m_DefaultNumeric[inc], out valBits))
                                        mccNv.DefaultNumeric = valBits;
                                }

                            if(MCC_AmountBitsCol > 0)
                                {
                                    if(UInt16.TryParse(m_AmountBits[inc], out valBits))
                                        mccNv.AmountBits = valBits;
                                }



                        if (MCC_DescriptionCol > 0)
                            {
                                // Cut to 255 characters in the same way as the central-system text
                                // is cut to 40.
                                mccNv.Description = m_Description[inc];

                                if (m_Description[inc].Length <= m_AQVStrLenghtMaxLong)
                                    mccNv.Description = (m_Description[inc]);
                                else
                                    mccNv.Description = (m_Description[inc]).Substring(0, m_AQVStrLenghtMaxLong);
                            }


                            if (MCC_NumberOfMenusCol > 0)
                            {
                                // Reset to 0 first, so every non-menu row always ends with no
                                // menus.
                                mccNv.NumberOfMenus = 0;

                                if (mccNv.DataType == IxrozoMCCDataType.IntegerMenu)
                                {
                                    ushort tmp = 0;

                                    // The count must lie between min + 1 and max + 1, using the
                                    // limits already clamped above; otherwise it becomes min + 1.
                                    // Example: min 2 and max 5 accept 3 to 6, so 9 becomes 3. Text
                                    // that fails to parse gives 0 without this check.
                                    if (UInt16.TryParse(m_NumberOfMenus[inc], out tmp))
                                    {
                                        if (tmp < (UInt16.Parse((mccNv.MenuMinValue + 1).ToString())) || tmp > (UInt16.Parse((mccNv.MenuMaxValue + 1).ToString())))
                                        {
                                            tmp = ((UInt16.Parse((mccNv.MenuMinValue + 1).ToString())));
                                        }
                                    }

                                    mccNv.NumberOfMenus = tmp;
                                }
                                else
                                {
                                    mccNv.NumberOfMenus = 0;
                                }
                            }



                            // Each menu text, when its column exists, is cut to 25 characters; a
                            // 30-character entry keeps its first 25. The same pattern repeats for
                            // menus 2 to 16, each tied to its own column number.
                            if (MCC_Menu1Col > 0)
                            { 
                            mccNv.Menu1 = m_Menu1[inc];

                            if (m_Menu1[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                mccNv.Menu1 = (m_Menu1[inc]);
                            else
                                mccNv.Menu1 = (m_Menu1[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                                }

                            if (MCC_Menu2Col > 0)
                            {
                                mccNv.Menu2 = m_Menu2[inc];

                                if (m_Menu2[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu2 = (m_Menu2[inc]);
                                else
                                    mccNv.Menu2 = (m_Menu2[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu3Col > 0)
                            {
                                mccNv.Menu3 = m_Menu3[inc];

                                if (m_Menu3[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu3 = (m_Menu3[inc]);
                                else
                                    mccNv.Menu3 = (m_Menu3[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu4Col > 0)
                            {
                                mccNv.Menu4 = m_Menu4[inc];

                                if (m_Menu4[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu4 = (m_Menu4[inc]);
                                else
                                    mccNv.Menu4 = (m_Menu4[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu5Col > 0)
                            {
                                mccNv.Menu5 = m_Menu5[inc];

                                if (m_Menu5[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu5 = (m_Menu5[inc]);
                                else
                                    mccNv.Menu5 = (m_Menu5[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu6Col > 0)
                            {
                                mccNv.Menu6 = m_Menu6[inc];

                                if (m_Menu6[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu6 = (m_Menu6[inc]);
                                else
                                    mccNv.Menu6 = (m_Menu6[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu7Col > 0)
                            {
                                mccNv.Menu7 = m_Menu7[inc];

                                if (m_Menu7[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu7 = (m_Menu7[inc]);
                                else
                                    mccNv.Menu7 = (m_Menu7[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu8Col > 0)
                            {
                                mccNv.Menu8 = m_Menu8[inc];

                                if (m_Menu8[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu8 = (m_Menu8[inc]);
                                else
                                    mccNv.Menu8 = (m_Menu8[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu9Col > 0)
                            {
                                mccNv.Menu9 = m_Menu9[inc];

                                if (m_Menu9[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu9 = (m_Menu9[inc]);
                                else
                                    mccNv.Menu9 = (m_Menu9[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu10Col > 0)
                            {
                                mccNv.Menu10 = m_Menu10[inc];

                                if (m_Menu10[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu10 = (m_Menu10[inc]);
                                else
                                    mccNv.Menu10 = (m_Menu10[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu11Col > 0)
                            {
                                mccNv.Menu11 = m_Menu11[inc];

                                if (m_Menu11[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu11 = (m_Menu11[inc]);
                                else
                                    mccNv.Menu11 = (m_Menu11[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu12Col > 0)
                            {
                                mccNv.Menu12 = m_Menu12[inc];

                                if (m_Menu12[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu12 = (m_Menu12[inc]);
                                else
                                    mccNv.Menu12 = (m_Menu12[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu13Col > 0)
                            {
                                mccNv.Menu13 = m_Menu13[inc];

                                if (m_Menu13[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu13 = (m_Menu13[inc]);
                                else
                                    mccNv.Menu13 = (m_Menu13[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu14Col > 0)
                            {
                                mccNv.Menu14 = m_Menu14[inc];

                                if (m_Menu14[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu14 = (m_Menu14[inc]);
                                else
                                    mccNv.Menu14 = (m_Menu14[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            if (MCC_Menu15Col > 0)
                            {
                                mccNv.Menu15 = m_Menu15[inc];

                                if (m_Menu15[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu15 = (m_Menu15[inc]);
                                else
                                    mccNv.Menu15 = (m_Menu15[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }

                            // Menu 16 is the last menu column the sheet has; menu texts are kept
                            // for every row type, not just IntegerMenu rows.
                            if (MCC_Menu16Col > 0)
                            {
                                mccNv.Menu16 = m_Menu16[inc];

                                if (m_Menu16[inc].Length <= m_AQVStrLenghtMaxIntegerMenu)
                                    mccNv.Menu16 = (m_Menu16[inc]);
                                else
                                    mccNv.Menu16 = (m_Menu16[inc]).Substring(0, m_AQVStrLenghtMaxIntegerMenu);
                            }


                            // Added in sheet row order, so the list order follows the Setup column
                            // order as read.
                            MCCList.MCC_ValuesList.Add(mccNv);

                        }
                    }

                    else
                    {
                        // Missing required columns: the workbook is closed and the cursor stopped
                        // before the modal warning opens, so the dialog is not shown over the wait
                        // cursor.
                        importer.CloseWorkbook();
                        wCursor.Stop();

                        MessageBoxSimpleNoEventWindow m = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Excel_Import_Warning"), CompanyNameOEM.OEMProductName, ErrorType.Warning);
                        m.Focus();
                        // The warning is centered and kept on top so it is seen in front of other
                        // windows.
                        m.Topmost = true;
                        m.BringIntoView();
                        m.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                        m.ShowDialog();

                    }

                    // Runs on both branches, after the import loop and after the warning branch
                    // has returned from its dialog.
                    importer.CloseWorkbook();
                    wCursor.Stop();
                }
            }

            catch (Exception e)
            { 
                // The exception message is logged and the workbook closed. Entries already added
                // to the shared list before the failure remain in it.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCExcelData and func. MCCExcelImporttData()", e.Message);
                importer.CloseWorkbook();
            }
        }
  

        /// <summary>
        /// Empties all 31 column lists. Both export and import call it first, and it is public so
        /// the lists can also be reset from outside between runs.
        /// </summary>
        public void ClearAllList()
        {
            m_setup.Clear();
            m_Pos.Clear();
            m_RegAddress.Clear();
            m_DataFormat.Clear();
            m_DataFormatValue.Clear();
            m_ModbusRegName.Clear();
            m_ModbusDataFormat.Clear();
            m_CentralSystem.Clear();
            m_MinValue.Clear();
            m_DefaultValue.Clear();
            m_MaxValue.Clear();
            m_DefaultNumeric.Clear();
            m_AmountBits.Clear();
            m_Description.Clear();
            m_NumberOfMenus.Clear();
            m_Menu1.Clear();
            m_Menu2.Clear();
            m_Menu3.Clear();
            m_Menu4.Clear();
            m_Menu5.Clear();
            m_Menu6.Clear();
            m_Menu7.Clear();
            m_Menu8.Clear();
            m_Menu9.Clear();
            m_Menu10.Clear();
            m_Menu11.Clear();
            m_Menu12.Clear();
            m_Menu13.Clear();
            m_Menu14.Clear();
            m_Menu15.Clear();
            m_Menu16.Clear();
        }
    }
}
