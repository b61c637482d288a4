/*
 * Exports one state machine's lines from the shared StateMachineList.AllStatemachines table to a
 * new Excel worksheet. The constructor fixes the worksheet factory and the state machine number.
 * ExcelExportData clears the ten per-column string lists, walks the lines in order adding one
 * entry per column, then writes each list into columns 1 to 10 under the localized Headers. The
 * two raw word columns get their own font colour, a border and a comment, and any exception is
 * logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public class SMExcelData
    {
        /// <summary>
        /// Each list collects one worksheet column; all ten grow in step, one entry per
        /// state-machine line, so index i in every list describes the same line.
        /// </summary>
        private List<string> m_CommandValue = new List<string>();
        private List<string> m_DataValue = new List<string>();
        private List<string> m_LineNumber = new List<string>();
        private List<string> m_Function = new List<string>();
        private List<string> m_SignalType = new List<string>();
        private List<string> m_SignalNumber = new List<string>();
        private List<string> m_Data = new List<string>();
        private List<string> m_DataFormat = new List<string>();
        private List<string> m_CommandRegAddress = new List<string>();
        private List<string> m_DataRegAddress = new List<string>();
        private List<object> m_list;
        private Common.ExcelOperations.ExportToExcel m_newExcelFile;
        private UInt16 m_smNb;
        private string m_commentReservedData;

        /// <summary>
        /// Register layout: each state machine takes a block of 400 registers from 40000 on, and
        /// each line takes 4 registers, with the command word at the start and the data word two
        /// registers later.
        /// </summary>
        private const UInt32 m_StateMachineOffset = 400;
        private const UInt32 m_cmdStartRegister = 40000;
        private const UInt32 m_dataStartRegister = 40002;
        private const UInt16 m_StartRegisterLength = 4;
        /// <summary>
        /// The order matches the column numbers passed to SetWorkSheetData below, so adding or
        /// moving a header means moving the matching column write.
        /// </summary>
        public static string[] Headers = new string[]{ CompanyNameOEM.OEMLanguageString("Global_Statemachine_Command_Value"),
                            CompanyNameOEM.OEMLanguageString("Global_Statemachine_Data_Value"), CompanyNameOEM.OEMLanguageString("Global_Line_Number"),
                            CompanyNameOEM.OEMLanguageString("Global_Function"),CompanyNameOEM.OEMLanguageString("Global_Signal_Type"),
                            CompanyNameOEM.OEMLanguageString("Global_Signal_Number_Abbreviation"), CompanyNameOEM.OEMLanguageString("Global_Data"),
                            CompanyNameOEM.OEMLanguageString("Global_Data_Format"),CompanyNameOEM.OEMLanguageString("Global_Statemachine_Command_Register_Address"),
                            CompanyNameOEM.OEMLanguageString("Global_Statemachine_Data_Register_Address") };
        /// <summary>
        /// Initializes a new instance of the <see cref="SMExcelData"/> class.
        /// A class to move current Statemachinevalues to Excel file
        /// </summary>
        /// <param name="newExcelFile">new instance of excelFile </param>
        /// <param name="smNb">Current active Statemachie</param>
        public SMExcelData(Common.ExcelOperations.ExportToExcel newExcelFile, UInt16 smNb)
        {
            m_newExcelFile = newExcelFile;
            m_smNb = smNb;
        }

        /// <summary>
        /// Export current Statemachinedata to Excel application
        /// 
        /// </summary>
        public void ExcelExportData()
        {
            try
            {
                Common.WaitCursor hourGlass = new Common.WaitCursor();
                hourGlass.Start();

                // Clearing first keeps a second export on the same instance from appending to the
                // rows of an earlier run.
                ClearAllList();
                Microsoft.Office.Interop.Excel.Worksheet newWorkSheet = m_newExcelFile.CreateWorkSheet();
                m_newExcelFile.SetWorkSheetHeader(newWorkSheet, Headers);

                int lineCount = 0;
                // A state machine number outside 1 to 10 throws KeyNotFoundException here, which
                // the catch logs, leaving the header-only sheet.
                foreach (LineDataInputValuesSM SMLine in StateMachineList.AllStatemachines[m_smNb])
                {
                    m_CommandValue.Add(SMLine.CommandValue.ToString());
                    m_DataValue.Add(SMLine.DataValue.ToString());

                    // Line numbers are the zero-based list index, so the first line is exported as
                    // 0.
                    m_LineNumber.Add(lineCount.ToString());
                    m_Function.Add(SMLine.CommandSM);
                    m_SignalType.Add(SMLine.SignalTypeSM);
                    m_SignalNumber.Add(SMLine.SignalNumberSM);
                    object valueSM = SMLine.DataValueSM;
                    // A null decoded value becomes an empty cell instead of throwing on ToString.
                    if (valueSM != null)
                        m_Data.Add(valueSM.ToString());
                    else
                        m_Data.Add("");
                    if (SMLine.DataTypeCMD == "")
                        m_DataFormat.Add(SMLine.DataTypeSM);
                    else
                        m_DataFormat.Add(SMLine.DataTypeCMD);
                    UInt32 adressStart = (UInt32)(m_StateMachineOffset * (m_smNb - 1) + m_cmdStartRegister + ((UInt32)lineCount * m_StartRegisterLength));
                    // Two registers after the command word, the same gap as between
                    // m_dataStartRegister and m_cmdStartRegister.
                    UInt32 adressStop = adressStart + 2;
                    m_CommandRegAddress.Add(adressStart.ToString());
                    m_DataRegAddress.Add(adressStop.ToString());
                    lineCount++;
                }
                // Column indexes start at 1 and must line up with the order of Headers.
                m_newExcelFile.SetWorkSheetData(newWorkSheet, 1, m_CommandValue.ToArray());
                m_newExcelFile.SetWorkSheetData(newWorkSheet, 2, m_DataValue.ToArray());
                m_newExcelFile.SetWorkSheetData(newWorkSheet, 3, m_LineNumber.ToArray());
                m_newExcelFile.SetWorkSheetData(newWorkSheet, 4, m_Function.ToArray());
                m_newExcelFile.SetWorkSheetData(newWorkSheet, 5, m_SignalType.ToArray());
                m_newExcelFile.SetWorkSheetData(newWorkSheet, 6, m_SignalNumber.ToArray());
                m_newExcelFile.SetWorkSheetData(newWorkSheet, 7, m_Data.ToArray());
                m_newExcelFile.SetWorkSheetData(newWorkSheet, 8, m_DataFormat.ToArray());
                m_newExcelFile.SetWorkSheetData(newWorkSheet, 9, m_CommandRegAddress.ToArray());
                m_newExcelFile.SetWorkSheetData(newWorkSheet, 10, m_DataRegAddress.ToArray());
                // Columns 1 and 2, the raw command and data words, share this font colour and
                // column 2 gets a border, setting them apart from the decoded columns.
                UInt32 fontColor = 0x808080;
                m_newExcelFile.SetWorkSheetFontColorColumn(newWorkSheet, 1, fontColor);
                m_newExcelFile.SetWorkSheetFontColorColumn(newWorkSheet, 2, fontColor);
                m_newExcelFile.SetWorkSheetBorderColumn(newWorkSheet, 2);
                
                // The same note goes to the cells at (1, 1) and (1, 2), the tops of the two raw
                // columns.
                string _commentReservedData = CompanyNameOEM.OEMLanguageString("Global_This") + " " + CompanyNameOEM.OEMLanguageString("Global_Data") + " " + CompanyNameOEM.OEMLanguageString("Global_Statemachine_Export_Comment");
                m_newExcelFile.SetWorkSheetCommentCell(newWorkSheet, 1, 1, _commentReservedData);
                m_newExcelFile.SetWorkSheetCommentCell(newWorkSheet, 1, 2, _commentReservedData);
                
                m_newExcelFile.SetWorkSheeAutoFit(newWorkSheet);
                hourGlass.Stop();
            }
            catch (Exception ex)
            {
                // Only the message is logged; the method returns normally, so the caller sees no
                // difference from a completed export.
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DORegxcelData and func. ExcelExportData()", ex.Message);
            }

        }

            /// <summary>
            /// Empties all ten column lists; public, so a caller can also reset an instance between
            /// exports.
            /// </summary>
            public void ClearAllList()
        {
            m_CommandValue.Clear();
            m_DataValue.Clear();
            m_LineNumber.Clear();
            m_Function.Clear();
            m_SignalType.Clear();
            m_SignalNumber.Clear();
            m_Data.Clear();
            m_DataFormat.Clear();
            m_CommandRegAddress.Clear();
            m_DataRegAddress.Clear();
        }
    }
}
