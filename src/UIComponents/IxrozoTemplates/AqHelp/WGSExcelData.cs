/*
 * Exports the WGS entries of a control list to an Excel sheet and rebuilds the list from such a
 * sheet, naming the workbook after the WGS page given at construction. Export splits each packed
 * WGS value into register address, data format and data format value, adds the Modbus register
 * name and format looked up by address, and writes ten columns in Headers order through parallel
 * staging lists. Import reads only position, register address, data format value, signal name and
 * the three limits, then rebuilds the packed value from address and format value. The staging
 * lists are cleared at the start of each run.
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
    /// Export only reads ValuesList, while a successful import replaces its content.
    /// </summary>
    class WGSExcelData
    {
        private AqUsrControlList m_list;

        // WGS Data
        private List<string> m_Pos = new List<string>();
        private List<string> m_RegAddress = new List<string>();
        private List<string> m_DataFormat = new List<string>();
        private List<string> m_DataFormatValue = new List<string>();
        private List<string> m_ModbusRegName = new List<string>();
        private List<string> m_ModbusDataFormat = new List<string>();
        private List<string> m_SignalName = new List<string>();
        private List<string> m_MinValue = new List<string>();
        private List<string> m_MaxValueAQV = new List<string>();
        private List<string> m_MaxValueRTU = new List<string>();

        /// <summary>
        /// Used as the export file name. A page value other than the three handled below leaves it
        /// empty.
        /// </summary>
        private string pageNumber = "";

        public WGSExcelData(AqUsrControlList list, IxrozoWGSPage page)
        {
            m_list = list;

            switch (page)
            {
                case IxrozoWGSPage.None:
                    pageNumber = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS");
                    break;
                case IxrozoWGSPage.WGSPage1:
                    pageNumber = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page1");
                    break;
                case IxrozoWGSPage.WGSPage2:
                    pageNumber = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page2");
                    break;
            }

        }

        /// <summary>
        /// Writes one row per ValuesList entry into columns 1 to 10, in the same order as Headers,
        /// with positions counted from 1.
        /// </summary>
        public void WGSExcelExportData()
        {
            try
            {
                var _CursorList = new WaitCursor();
                _CursorList.Start();
                // Clears all lists
                ClearAllList();
                var _excelFile = new ExportToExcel();
                _excelFile.ExportFilenameXLS = this.pageNumber;
                _excelFile.ExportDirectoryNameXLS = UserVariable.AQVSelectedDirectory;
                _excelFile.ExportDirectoryTypeXLS = "AQVSelectedDirectory";
                _excelFile.ExportWorkSheetNamenameXLS = "WGS Data";
                _excelFile.CreateWorkBookAllSheets(0);
                var _worksheet = _excelFile.CreateWorkSheet();
                _excelFile.SetWorkSheetHeader(_worksheet, Headers);

                int _count = m_list.ValuesList.Count();
                int i = 1;
                foreach (var item in m_list.ValuesList)
                {
                    m_Pos.Add(i.ToString());
                    // Register address, data format and data format value are all derived from
                    // this one packed value by IxroZoGSFormat.
                    uint _unitAddress = item.WGSDataItem.WGSDataValue;

                    string _regAddress = IxroZoGSFormat.RegAddress(_unitAddress);

                    m_RegAddress.Add(_regAddress.ToString());
                    m_DataFormat.Add(IxroZoGSFormat.DataFormat(_unitAddress));
                    m_DataFormatValue.Add(IxroZoGSFormat.DataFormatValue(_unitAddress));
                    ushort _regAddressConverted;
                    

                    // The Modbus lookup needs a numeric 16-bit address, and its result gives the
                    // register name at index 0 and the data format at index 1. An address that
                    // does not parse leaves both cells empty, so every staging list keeps the same
                    // length.
                    if (ushort.TryParse(_regAddress.ToString(), out _regAddressConverted))
                    {
                        var _modbusData = GetRegInfo.Search_RegNameFromRegAddress(_regAddressConverted);
                        m_ModbusRegName.Add(_modbusData[0]);
                        m_ModbusDataFormat.Add(_modbusData[1]);
                    }
                    else
                    {
                        m_ModbusRegName.Add("");
                        m_ModbusDataFormat.Add("");
                    }
                    
                    m_SignalName.Add(item.WGSDataItem.SignalName.ToString());
                    m_MinValue.Add(item.WGSDataItem.MinValue.ToString());
                    m_MaxValueAQV.Add(item.WGSDataItem.MaxValueAQV.ToString());
                    m_MaxValueRTU.Add(item.WGSDataItem.MaxValueRTU.ToString());
                    i++;
                }
                _excelFile.SetWorkSheetData(_worksheet, 1, m_Pos.ToArray(), false);
                _excelFile.SetWorkSheetData(_worksheet, 2, m_RegAddress.ToArray(), false);
                _excelFile.SetWorkSheetData(_worksheet, 3, m_DataFormat.ToArray(), false);
                _excelFile.SetWorkSheetData(_worksheet, 4, m_DataFormatValue.ToArray(), false);
                _excelFile.SetWorkSheetData(_worksheet, 5, m_ModbusRegName.ToArray(), false);
                _excelFile.SetWorkSheetData(_worksheet, 6, m_ModbusDataFormat.ToArray(), false);
                _excelFile.SetWorkSheetData(_worksheet, 7, m_SignalName.ToArray(), false);
                _excelFile.SetWorkSheetData(_worksheet, 8, m_MinValue.ToArray(), false);
                _excelFile.SetWorkSheetData(_worksheet, 9, m_MaxValueAQV.ToArray(), false);
                _excelFile.SetWorkSheetData(_worksheet, 10, m_MaxValueRTU.ToArray(), false);

                _excelFile.SetWorkSheeAutoFit(_worksheet);

                _CursorList.Stop();
                _excelFile.SaveWokSheet(DocType.Excel);
            }
            catch (Exception ex)
            {
                // Errors are only logged and not rethrown, so the caller cannot tell a failed
                // export from a saved one.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSExcelExportData and func. MCCExcelExportData()", ex.Message);

            }
        }

        /// <summary>
        /// Reads a chosen workbook; without one, nothing happens. The position, register address
        /// and data format value columns are required, and without them a warning is shown and
        /// ValuesList is left as it was. Otherwise ValuesList is cleared and refilled with one
        /// entry per data row.
        /// </summary>
        public void ImportWGSFromExcel()
        {
            var _excelFile = new ImportFromExcel(UserVariable.AQVSelectedDirectory, "AQVSelectedDirectory");
            try
            {
                if (_excelFile.IsFileGotten)
                {
                    var _CursorList = new WaitCursor();
                    _CursorList.Start();
                    ClearAllList();
                    int ColOne = _excelFile.getColNumber(Headers[0], Headers.Count());
                    int ColTwo = _excelFile.getColNumber(Headers[1], Headers.Count());
                    // Data format (Headers[2]) and the two Modbus columns (Headers[4] and
                    // Headers[5]) are not looked up, because the packed value is rebuilt from
                    // address and format value alone.
                    int ColThree = _excelFile.getColNumber(Headers[3], Headers.Count());
                    int ColFour = _excelFile.getColNumber(Headers[6], Headers.Count());
                    int ColFive = _excelFile.getColNumber(Headers[7], Headers.Count());
                    int ColSix = _excelFile.getColNumber(Headers[8], Headers.Count());
                    int ColSeven = _excelFile.getColNumber(Headers[9], Headers.Count());

                    // Signal name and the three limits are optional. They are read regardless, but
                    // they are only applied below when their column was found.
                    if ((ColOne > 0) && (ColTwo > 0) && (ColThree > 0))
                    {
                        m_Pos = _excelFile.getDataKeyColumn(ColOne);
                        
                        // Empty cells in the address and numeric columns default to "0", and empty
                        // signal names default to "".
                        m_RegAddress = _excelFile.getDataColumn(ColTwo, m_Pos.Count(), "0");
                        m_DataFormatValue = _excelFile.getDataColumn(ColThree, m_Pos.Count(), "0");                       

                        m_SignalName = _excelFile.getDataColumn(ColFour, m_Pos.Count(), "");
                        m_MinValue = _excelFile.getDataColumn(ColFive, m_Pos.Count(), "0");
                        m_MaxValueAQV = _excelFile.getDataColumn(ColSix, m_Pos.Count(), "0");
                        m_MaxValueRTU = _excelFile.getDataColumn(ColSeven, m_Pos.Count(), "0");

                        m_list.ValuesList.Clear();
                        for (int r = 0; r < m_Pos.Count(); r++)
                        {
                            var _Item = new ListDataAQV();

                            // Rebuilds the packed value from the two text cells. Assigning it then
                            // passes it through the format conversion in the WGSDataValue setter.
                            uint _dataValue = IxroZoGSFormat.WGSValue(m_RegAddress[r], m_DataFormatValue[r]);

                            _Item.WGSDataItem.WGSDataValue = _dataValue;
                            if (ColFour > 0)
                            {
                                // Signal names longer than 40 characters are cut to their first
                                // 40.
                                if (m_SignalName[r].Length > 40)
                                {
                                    _Item.WGSDataItem.SignalName = m_SignalName[r].Substring(0, 40);
                                }
                                else
                                {
                                    _Item.WGSDataItem.SignalName = m_SignalName[r];
                                }
                            }
                            // A limit is only set when its column exists; otherwise it keeps the
                            // value the new item was created with.
                            if (ColFive > 0)
                                _Item.WGSDataItem.MinValue = DecimalSeparetorOperation.GetNumberCurrentDecimalSeparator(m_MinValue[r]);
                            if (ColSix > 0)
                                _Item.WGSDataItem.MaxValueAQV = DecimalSeparetorOperation.GetNumberCurrentDecimalSeparator(m_MaxValueAQV[r]);
                            if (ColSeven > 0)
                                _Item.WGSDataItem.MaxValueRTU = DecimalSeparetorOperation.GetNumberCurrentDecimalSeparator(m_MaxValueRTU[r]);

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
                // The failure is logged and the workbook closed. Rows added to ValuesList before
                // the failure stay in it.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCExcelData and func. MCCExcelImporttData()", ex.Message);
                _excelFile.CloseWorkbook();
            }

        }

        /// <summary>
        /// Empties all ten staging lists so that a run never carries rows over from a previous one.
        /// </summary>
        public void ClearAllList()
        {
            m_Pos.Clear();
            m_RegAddress.Clear();
            m_DataFormat.Clear();
            m_DataFormatValue.Clear();
            m_ModbusRegName.Clear();
            m_ModbusDataFormat.Clear();
            m_SignalName.Clear();
            m_MinValue.Clear();
            m_MaxValueAQV.Clear();
            m_MaxValueRTU.Clear();
        }

        /// <summary>
        /// The header texts are resolved once, when the type is initialized. Their order fixes
        /// export columns 1 to 10. Import relies on indices 0, 1, 3, 6, 7, 8 and 9 matching
        /// position, register address, data format value, signal name and the three limits.
        /// </summary>
        public static string[] Headers = { CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation"),
                                            CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation"),
                                            CompanyNameOEM.OEMLanguageString("Global_Data_Format"),
                                            CompanyNameOEM.OEMLanguageString("Global_Data_Format_Value"),
                                            CompanyNameOEM.OEMLanguageString("Global_Modbus_Register_Name"),
                                            CompanyNameOEM.OEMLanguageString("Global_Modbus_Data_Format"),
                                            CompanyNameOEM.OEMLanguageString("Global_Signal_Name"),
                                            CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MinValue"),
                                            CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MaxValueAQV"),
                                            CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MaxValueRTU")};
    }
}
