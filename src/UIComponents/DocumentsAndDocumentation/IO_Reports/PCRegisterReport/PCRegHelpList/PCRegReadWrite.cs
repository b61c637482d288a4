/*
 * Holds one pump's summary registers and the rows of its read and write control-word tables, and
 * exports them to a single Excel worksheet. ExcelExportData first writes a summary table with one
 * row per pump under Headers. When read and write row lists exist for every pump, it then writes
 * one block per pump below the summary, with the read table from column A and the write table from
 * column F. Both parts are built in private per-column buffers that are filled, written with
 * SetWorkSheetData and then cleared. Placement depends on the StartRow and ColumnName state of the
 * shared ExportToExcel, which the export moves as it goes and resets at the end.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;


namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport.PCRegHelpList
{
    /// <summary>
    /// One row of a pump's read table. The colors are OLE color integers from ColorTranslator.ToOle
    /// and are passed to SetWorkSheetLineColor unchanged. By default the background is transparent
    /// and the font black.
    /// </summary>
    public class PCBitRead
    {
        private int m_ColorRGB = ColorTranslator.ToOle(Color.Transparent);
        private bool m_IsAlarm = false;

        private string m_BitNb = "";
        public string BitNb
        {
            get { return m_BitNb; }
            set { m_BitNb = value; }
        }
        private string m_SignalType = "";
        public string SignalType
        {
            get { return m_SignalType; }
            set { m_SignalType = value; }
        }

        private string m_SignalName = "";
        public string SignalName
        {
            get { return m_SignalName; }
            set { m_SignalName = value; }
        }
        /// <summary>
        /// Defaults to BitType.NA. The export writes it with ToString, so the enum member name
        /// appears in the sheet.
        /// </summary>
        private BitType m_Function = BitType.NA;
        public BitType Function
        {
            get { return m_Function; }
            set { m_Function = value; }
        }

        public int ColorRGB
        {
            get { return m_ColorRGB; }
            set { m_ColorRGB = value; }
        }
        private int m_FontColorRGB = ColorTranslator.ToOle(Color.Black);
        public int FontColorRGB
        {
            get { return m_FontColorRGB; }
            set { m_FontColorRGB = value; }
        }
    }
    /// <summary>
    /// One row of a pump's write table. The decimal and hex values are kept as strings and written
    /// as they are, with no conversion between them. The colors default the same way as in
    /// PCBitRead.
    /// </summary>
    public class PCBitWrite
    {
        private string m_Command = "";
        public string Command
        {
            get { return m_Command; }
            set { m_Command = value; }

        }

        private string m_BitNb = "";
        public string BitNb
        {
            get { return m_BitNb; }
            set { m_BitNb = value; }
        }
        private string m_DecValue = "";
        public string DecValue
        {
            get { return m_DecValue; }
            set { m_DecValue = value; }
        }
        private string m_HexValue = "";
        public string HexValue
        {
            get { return m_HexValue; }
            set { m_HexValue = value; }
        }
        private int m_ColorRGB = ColorTranslator.ToOle(Color.Transparent);
        public int ColorRGB
        {
            get { return m_ColorRGB; }
            set { m_ColorRGB = value; }
        }
        private int m_FontColorRGB = ColorTranslator.ToOle(Color.Black);
        public int FontColorRGB
        {
            get { return m_FontColorRGB; }
            set { m_FontColorRGB = value; }
        }
    }
    /// <summary>
    /// One pump's summary row. Each string goes unchanged into the column of the same position in
    /// Headers: Pump first and StopLevel tenth.
    /// </summary>
    public class PCRegValues
    {
        private string m_Pump = "";
        public string Pump
        {
            get { return m_Pump; }
            set { m_Pump = value; }
        }
        private string m_ControlWord = "";
        public string ControlWord
        {
            get { return m_ControlWord; }
            set { m_ControlWord = value; }
        }

        private string m_PulsesTotal = "";
        public string PulsesTotal
        {
            get { return m_PulsesTotal; }
            set { m_PulsesTotal = value; }
        }

        private string m_PulsesToday = "";
        public string PulsesToday
        {
            get { return m_PulsesToday; }
            set { m_PulsesToday = value; }
        }

        private string m_PulsesYesterday = "";
        public string PulsesYesterday
        {
            get { return m_PulsesYesterday; }
            set { m_PulsesYesterday = value; }
        }
        private string m_RunTotal = "";
        public string RunTotal
        {
            get { return m_RunTotal; }
            set { m_RunTotal = value; }
        }
        private string m_RunToday = "";
        public string RunToday
        {
            get { return m_RunToday; }
            set { m_RunToday = value; }
        }
        private string m_RunYesterday = "";
        public string RunYesterday
        {
            get { return m_RunYesterday; }
            set { m_RunYesterday = value; }
        }
        private string m_StartLevel = "";
        public string StartLevel
        {
            get { return m_StartLevel; }
            set { m_StartLevel = value; }
        }
        private string m_StopLevel = "";
        public string StopLevel
        {
            get { return m_StopLevel; }
            set { m_StopLevel = value; }
        }

    }
    /// <summary>
    /// Writes the pump summary and the per-pump bit tables into one worksheet of the given
    /// ExportToExcel. The instance keeps its buffers between calls and clears them at the start of
    /// each export.
    /// </summary>
    public class PCRegxcelData
    {
        /// <summary>
        /// Items are expected to be PCRegValues. The two dictionaries are indexed by pump number
        /// starting at 1, in the same order as m_list.
        /// </summary>
        private List<object> m_list;
        private Dictionary<int, List<object>> m_readList;
        private Dictionary<int, List<object>> m_writeList;

        private ExportToExcel m_newExcelFile;
        /// <summary>
        /// Column buffers for the summary table, one list per worksheet column. They are filled row
        /// by row and then handed to SetWorkSheetData as arrays.
        /// </summary>
        private List<string> m_Pump = new List<string>();
        private List<string> m_ControlWord = new List<string>();
        private List<string> m_PulsesTotal = new List<string>();
        private List<string> m_PulsesToday = new List<string>();
        private List<string> m_PulsesYesterday = new List<string>();
        private List<string> m_RunTotal = new List<string>();
        private List<string> m_RunToday = new List<string>();
        private List<string> m_RunYesterday = new List<string>();
        private List<string> m_StartLevel = new List<string>();
        private List<string> m_StopLevel = new List<string>();

        /// <summary>
        /// Per-pump buffers for the read table. The two color lists hold one entry for each read
        /// row.
        /// </summary>
        private List<string> m_ReadBit = new List<string>();
        private List<string> m_ReadSignalType = new List<string>();
        private List<string> m_ReadSignalName = new List<string>();
        private List<string> m_ReadFunction = new List<string>();
        private List<int> m_Color = new List<int>();
        private List<int> m_FontColor = new List<int>();

        /// <summary>
        /// Per-pump buffers for the write table, laid out like the read buffers.
        /// </summary>
        private List<string> m_WriteCommand = new List<string>();
        private List<string> m_WriteBit = new List<string>();
        private List<string> m_WriteDecValue = new List<string>();
        private List<string> m_WriteHexValue = new List<string>();
        private List<int> m_ColorWrite = new List<int>();
        private List<int> m_FontWriteColor = new List<int>();

        public static string[] Headers;
        public static string[] ReadHeaders;
        public static string[] WriteHeaders;


        public PCRegxcelData(List<object> pclist, Dictionary<int, List<object>> readlist, Dictionary<int, List<object>> writelist, ExportToExcel newExcelFile)
        {
            m_list = pclist;
            m_readList = readlist;
            m_writeList = writelist;
            m_newExcelFile = newExcelFile;
        }

        /// <summary>
        /// Builds the localized header texts once for all instances. Each summary header has a
        /// second line after "\r\n" that names the register data type; Pump and Control Word have
        /// nothing after the line break.
        /// </summary>
        static PCRegxcelData()
        {
            Headers = new string[] {CompanyNameOEM.OEMLanguageString("Global_Pump") + "\r\n",
                                    CompanyNameOEM.OEMLanguageString("Global_Control_Word") + "\r\n",
                                    CompanyNameOEM.OEMLanguageString("Global_Pulses_Total") + "\r\n"+CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32"),
                                    CompanyNameOEM.OEMLanguageString("Global_Pulses_Today") + "\r\n"+CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U16"),
                                    CompanyNameOEM.OEMLanguageString("Global_Pulses_Yesterday") + "\r\n"+CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U16"),
                                    CompanyNameOEM.OEMLanguageString("Global_Time_Run_Total_Sec") + "\r\n"+CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32"),
                                    CompanyNameOEM.OEMLanguageString("Global_Time_Run_Today_Sec") + "\r\n"+CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32"),
                                    CompanyNameOEM.OEMLanguageString("Global_Time_Run_Yesterday_Sec") + "\r\n"+CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32"),
                                    CompanyNameOEM.OEMLanguageString("Global_Level_Start") + "\r\n"+CompanyNameOEM.OEMLanguageString("Global_NetDataType_Float_F32"),
                                    CompanyNameOEM.OEMLanguageString("Global_Level_Stop") + "\r\n"+CompanyNameOEM.OEMLanguageString("Global_NetDataType_Float_F32")};

            ReadHeaders = new string[] {CompanyNameOEM.OEMLanguageString("Global_Bit"),
                                        CompanyNameOEM.OEMLanguageString("Global_Signal_Type"),
                                        CompanyNameOEM.OEMLanguageString("Global_Signal_Name"),
                                        CompanyNameOEM.OEMLanguageString("Global_Function")};

            WriteHeaders = new string[] {CompanyNameOEM.OEMLanguageString("Global_Command"),
                                        CompanyNameOEM.OEMLanguageString("Global_Bit"),
                                        CompanyNameOEM.OEMLanguageString("Global_Decimal_Value"),
                                        CompanyNameOEM.OEMLanguageString("Global_Hexadecimal_Value")};
        }

        /// <summary>
        /// Builds the whole sheet. Everything inside the try goes through one catch, so a failure
        /// partway through leaves a partly written sheet and is only logged.
        /// </summary>
        public void ExcelExportData()
        {
            try
            {
                var CursorV = new WaitCursor();
                CursorV.Start();
                // Clears the buffers so that a second export on the same instance does not repeat
                // rows from the first one.
                ClearAllList();

                var worksheet = m_newExcelFile.CreateWorkSheet();
                m_newExcelFile.SetWorkSheetHeader(worksheet,Headers);

                var idx = 1;
                foreach (var item in m_list)
                {
                    // The as-cast yields null for any item that is not a PCRegValues, and the next
                    // line then throws. That exception is logged by the catch and ends the export.
                    var pumpValues = item as PCRegValues;

                    m_Pump.Add(pumpValues.Pump);
                    m_ControlWord.Add(pumpValues.ControlWord);
                    m_PulsesTotal.Add(pumpValues.PulsesTotal);
                    m_PulsesToday.Add(pumpValues.PulsesToday);
                    m_PulsesYesterday.Add(pumpValues.PulsesYesterday);
                    m_RunTotal.Add(pumpValues.RunTotal);
                    m_RunToday.Add(pumpValues.RunToday);
                    m_RunYesterday.Add(pumpValues.RunYesterday);
                    m_StartLevel.Add(pumpValues.StartLevel);
                    m_StopLevel.Add(pumpValues.StopLevel);

                    idx += 1;
                }

                // The column numbers 1 to 10 follow the order of Headers, so each buffer lands
                // under its own header.
                m_newExcelFile.SetWorkSheetData(worksheet, 1, m_Pump.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(worksheet, 2, m_ControlWord.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(worksheet, 3, m_PulsesTotal.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(worksheet, 4, m_PulsesToday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(worksheet, 5, m_PulsesYesterday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(worksheet, 6, m_RunTotal.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(worksheet, 7, m_RunToday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(worksheet, 8, m_RunYesterday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(worksheet, 9, m_StartLevel.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(worksheet, 10, m_StopLevel.ToArray(), false);

                m_newExcelFile.SetWorkSheeAutoFit(worksheet);


                // The per-pump blocks are written only when both dictionaries are non-null and
                // non-empty; otherwise the sheet holds only the summary.
                if (m_readList != null && m_readList.Count() > 0 && m_writeList != null && m_writeList.Count() > 0)
                {
                    var cw = m_ControlWord.ToArray();
                    // The first block is placed below the summary rows with a gap. For example,
                    // with 2 pumps startrow is 2 + 3 = 5.
                    var startrow = m_list.Count() + 3;
                    // The read dictionary, the write dictionary and the number of pumps must all
                    // be the same size. A mismatch skips every block without logging anything.
                    if (m_readList.Count() > 0 && m_readList.Count() == m_writeList.Count() && m_readList.Count() == m_Pump.Count())
                    {
                        // x counts pumps from 1 and is used directly as the dictionary key. A
                        // missing key throws KeyNotFoundException, which the catch logs. cw[x - 1]
                        // is the same pump's control word from the summary.
                        for (int x = 1; x <= m_readList.Count(); x++)
                        {
                            // The title row sits at startrow. The read title starts at column A
                            // and spans the read header count; the write title starts at F and
                            // spans the write header count. That leaves column E empty between the
                            // two tables.
                            m_newExcelFile.StartRow = startrow;
                            m_newExcelFile.ColumnName = 'A';
                            var readHeaderTittle = CompanyNameOEM.OEMLanguageString("Global_Read") + " P" + x + " " + CompanyNameOEM.OEMLanguageString("Global_Control_Word") + " : " + cw[x - 1].ToString();
                            m_newExcelFile.SetWorkSheetHeaderTittle(worksheet, readHeaderTittle,ReadHeaders.Count());

                            m_newExcelFile.ColumnName = 'F';
                            var writeHeaderTittle = CompanyNameOEM.OEMLanguageString("Global_Write") + " P" + x + " " + CompanyNameOEM.OEMLanguageString("Global_Control_Word") + " : " + cw[x - 1].ToString();
                            m_newExcelFile.SetWorkSheetHeaderTittle(worksheet, writeHeaderTittle,WriteHeaders.Count());

                            // The column headers go in the row right under the titles, for both
                            // tables.
                            m_newExcelFile.StartRow = startrow +1;
                            m_newExcelFile.ColumnName = 'A';
                            m_newExcelFile.SetWorkSheetHeader(worksheet, ReadHeaders);

                            m_newExcelFile.ColumnName = 'F';
                            m_newExcelFile.SetWorkSheetHeader(worksheet,WriteHeaders);

                            // ColumnName is set back to A before the read rows so they line up
                            // under the read headers.
                            m_newExcelFile.ColumnName = 'A';
                            foreach (var item in m_readList[x])
                            {
                                var read = item as PCBitRead;

                                m_ReadBit.Add(read.BitNb);
                                m_ReadSignalType.Add(read.SignalType);
                                m_ReadSignalName.Add(read.SignalName);
                                m_ReadFunction.Add(read.Function.ToString());
                                m_Color.Add(read.ColorRGB);
                                m_FontColor.Add(read.FontColorRGB);

                                idx += 1;
                            }
                            // Columns 1 to 4 receive the read table in the same order as
                            // ReadHeaders.
                            m_newExcelFile.SetWorkSheetData(worksheet, 1, m_ReadBit.ToArray(), false);
                            m_newExcelFile.SetWorkSheetData(worksheet, 2, m_ReadSignalType.ToArray(), false);
                            m_newExcelFile.SetWorkSheetData(worksheet, 3, m_ReadSignalName.ToArray(), false);
                            m_newExcelFile.SetWorkSheetData(worksheet, 4, m_ReadFunction.ToArray(), false);

                            // Colors the read rows using the background and font colors gathered
                            // per row, which line up one-to-one with the data rows.
                            m_newExcelFile.SetWorkSheetLineColor(worksheet, m_Color.ToArray(), m_FontColor.ToArray(), 4);


                            // The write rows go under the headers at F, using columns 6 to 9 in
                            // the order of WriteHeaders.
                            m_newExcelFile.ColumnName = 'F';
                            foreach (var item in m_writeList[x])
                            {
                                var write = item as PCBitWrite;

                                m_WriteCommand.Add(write.Command);
                                m_WriteBit.Add(write.BitNb);
                                m_WriteDecValue.Add(write.DecValue);
                                m_WriteHexValue.Add(write.HexValue);
                                m_ColorWrite.Add(write.ColorRGB);
                                m_FontWriteColor.Add(write.FontColorRGB);

                                idx += 1;
                            }
                            m_newExcelFile.SetWorkSheetData(worksheet, 6, m_WriteCommand.ToArray(), false);
                            m_newExcelFile.SetWorkSheetData(worksheet, 7, m_WriteBit.ToArray(), false);
                            m_newExcelFile.SetWorkSheetData(worksheet, 8, m_WriteDecValue.ToArray(), false);
                            m_newExcelFile.SetWorkSheetData(worksheet, 9, m_WriteHexValue.ToArray(), false);

                            m_newExcelFile.SetWorkSheetLineColor(worksheet, m_ColorWrite.ToArray(), m_FontWriteColor.ToArray(), 4);


                            // Moves past this block: title, header, table rows, then a blank row.
                            // The longer of the read and write row counts is used, so neither
                            // table runs into the next block.
                            startrow = startrow + System.Math.Max(m_readList[x].Count(), m_writeList[x].Count()) + 3;

                            // Empties the per-pump buffers so the next pump's tables do not also
                            // contain this pump's rows. The summary buffers are left alone, and cw
                            // was copied before the loop. For example, with startrow 5, 8 read
                            // rows and 6 write rows, the next block starts at row 5 + 8 + 3 = 16.
                            CleanPumpCW();
                        }
                    }
                }
                // Puts the ExportToExcel cursor back at column A, row 1, for whatever uses the
                // same object next. This is skipped when an exception is thrown.
                m_newExcelFile.ColumnName = 'A';
                m_newExcelFile.StartRow = 1;

                CursorV.Stop();
            }
            catch (System.Exception ex)
            {
                // The exception is written to the program log and not rethrown, so the caller gets
                // no sign that the export failed.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DORegxcelData and func. ExcelExportData()", ex.Message);
            }
        }

        /// <summary>
        /// Clears only the read and write table buffers, ready for the next pump's block inside the
        /// loop.
        /// </summary>
        public void CleanPumpCW()
        {
            m_ReadBit.Clear();
            m_ReadSignalType.Clear();
            m_ReadSignalName.Clear();
            m_ReadFunction.Clear();
            m_Color.Clear();
            m_FontColor.Clear();

            m_WriteCommand.Clear();
            m_WriteBit.Clear();
            m_WriteDecValue.Clear();
            m_WriteHexValue.Clear();
            m_ColorWrite.Clear();
            m_FontWriteColor.Clear();

        }

        /// <summary>
        /// Clears every buffer, both the summary columns and the read and write tables, before a
        /// new export.
        /// </summary>
        public void ClearAllList()
        {
            m_Pump.Clear();
            m_ControlWord.Clear();
            m_PulsesTotal.Clear();
            m_PulsesToday.Clear();
            m_PulsesYesterday.Clear();
            m_RunTotal.Clear();
            m_RunToday.Clear();
            m_RunYesterday.Clear();
            m_StartLevel.Clear();
            m_StopLevel.Clear();

            m_ReadBit.Clear();
            m_ReadSignalType.Clear();
            m_ReadSignalName.Clear();
            m_ReadFunction.Clear();
            m_Color.Clear();
            m_FontColor.Clear();

            m_WriteCommand.Clear();
            m_WriteBit.Clear();
            m_WriteDecValue.Clear();
            m_WriteHexValue.Clear();
            m_ColorWrite.Clear();
            m_FontWriteColor.Clear();
        }
    }
}
