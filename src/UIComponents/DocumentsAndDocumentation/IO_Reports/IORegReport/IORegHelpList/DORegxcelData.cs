/*
 * Exports register values held in DORegValues objects to a new Excel worksheet with ten columns.
 * ExcelExportData clears the ten parallel column lists, creates the sheet and writes the localized
 * Headers. It then copies each object's fields into the lists in source order, writes each list as
 * one column and autofits the sheet. DORegValues is the string-only holder that the caller fills
 * for each row. Column order is tied to Headers only by position, so any added field needs a
 * matching list, loop line, column call and header entry.
 */
using Microsoft.Office.Interop.Excel;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegHelpList
{
    public class DORegxcelData
    {
        /// <summary>
        /// Parallel column lists. One loop appends to all ten, so index i in each list belongs to
        /// the same source row.
        /// </summary>
        private List<string> m_SignalType = new List<string>();
        private List<string> m_SignalName = new List<string>();
        private List<string> m_Status = new List<string>();
        private List<string> m_Set = new List<string>();
        private List<string> m_PulsesTotal = new List<string>();
        private List<string> m_PulsesToday = new List<string>();
        private List<string> m_PulsesYesterday = new List<string>();
        private List<string> m_RunTotal = new List<string>();
        private List<string> m_RunToday = new List<string>();
        private List<string> m_RunYesterday = new List<string>();

        /// <summary>
        /// Held by reference from the constructor. Its contents are read only when ExcelExportData
        /// runs.
        /// </summary>
        private List<object> m_list;
        private ExportToExcel m_newExcelFile;

        public DORegxcelData(List<object> list, ExportToExcel newExcelFile)
        {
            m_list = list;
            m_newExcelFile = newExcelFile;
        }

        public void ExcelExportData()
        {
            try
            {
                WaitCursor m_waitCursor = new WaitCursor();
                m_waitCursor.Start();

                // Without this clear, exporting twice with the same instance would repeat the
                // earlier rows before the new ones.
                ClearAllList();

                Worksheet m_worksheet = m_newExcelFile.CreateWorkSheet();

                // The header row is written before the rows are collected, so it stays on the
                // sheet even when the loop throws.
                m_newExcelFile.SetWorkSheetHeader(m_worksheet, Headers);

                foreach (object obj in m_list)
                {
                    // The as cast returns null for any element that is not DORegValues. The next
                    // property read then throws, and the catch logs it, so no data columns are
                    // written.
                    DORegValues m_DORegValue = obj as DORegValues;

                    m_SignalType.Add(m_DORegValue.SignalType);
                    m_SignalName.Add(m_DORegValue.SignalName);
                    // A leading apostrophe makes Excel store Status and Set as text instead of
                    // numbers. A null or empty value becomes only the apostrophe.
                    m_Status.Add("\'" + m_DORegValue.Status);
                    m_Set.Add("\'" + m_DORegValue.Set);
                    m_PulsesTotal.Add(m_DORegValue.PulsesTotal);
                    m_PulsesToday.Add(m_DORegValue.PulsesToday);
                    m_PulsesYesterday.Add(m_DORegValue.PulsesYesterday);
                    m_RunTotal.Add(m_DORegValue.RunTotal);
                    m_RunToday.Add(m_DORegValue.RunToday);
                    m_RunYesterday.Add(m_DORegValue.RunYesterday);
                }

                // Columns 1 to 10 match the Headers entries by position. For example, column 4
                // holds Set under the Global_Set header with a bit-offset type.
                m_newExcelFile.SetWorkSheetData(m_worksheet, 1, m_SignalType.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 2, m_SignalName.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 3, m_Status.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 4, m_Set.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 5, m_PulsesTotal.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 6, m_PulsesToday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 7, m_PulsesYesterday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 8, m_RunTotal.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 9, m_RunToday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 10, m_RunYesterday.ToArray(), false);

                // Autofit runs after all columns are filled, so widths fit the data as well as the
                // headers.
                m_newExcelFile.SetWorkSheeAutoFit(m_worksheet);
                m_waitCursor.Stop();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller gets no exception from a
                // failed export.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DORegxcelData and func. ExcelExportData()", ex.Message);
            }
        }

        /// <summary>
        /// Empties all ten column lists. ExcelExportData calls it before filling them.
        /// </summary>
        public void ClearAllList()
        {
            m_SignalType.Clear();
            m_SignalName.Clear();
            m_Status.Clear();
            m_Set.Clear();
            m_PulsesTotal.Clear();
            m_PulsesToday.Clear();
            m_PulsesYesterday.Clear();
            m_RunTotal.Clear();
            m_RunToday.Clear();
            m_RunYesterday.Clear();
        }


        /// <summary>
        /// Built once, on first use of the class, from OEMLanguageString lookups, and shared by
        /// every instance. Each entry is a label, then a line break, then a data-type label except
        /// for the first two. This gives two-line header cells whose order fixes the meaning of
        /// column numbers 1 to 10.
        /// </summary>
        public static string[] Headers = new string[]
     {
            (CompanyNameOEM.OEMLanguageString ( "Global_Signal_Type" ) + "\r\n"),
            (CompanyNameOEM.OEMLanguageString ( "Global_Signal_Name" ) + "\r\n"),
            (CompanyNameOEM.OEMLanguageString ( "Global_Status" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16_Bit_Offset" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Set" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16_Bit_Offset" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Pulses_Total" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Pulses_Today" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Pulses_Yesterday" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Time_Run_Total_Sec" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Time_Run_Today_Sec" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Time_Run_Yesterday_Sec" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" ))
     };
    }




    /// <summary>
    /// Holds one row of DO register values as strings. All fields start empty, so an unset property
    /// exports as empty text, and Status and Set export as a lone apostrophe.
    /// </summary>
    public class DORegValues
    {
        private string m_SignalType = "";
        private string m_SignalName = "";
        private string m_Status = "";
        private string m_Set = "";
        private string m_PulsesToday = "";
        private string m_PulsesYesterday = "";
        private string m_PulsesTotal = "";
        private string m_RunToday = "";
        private string m_RunYesterday = "";
        private string m_RunTotal = "";

        public string SignalType
        {
            get
            {
                return m_SignalType;
            }
            set
            {
                m_SignalType = value;
            }
        }

        public string SignalName
        {
            get
            {
                return m_SignalName;
            }
            set
            {
                m_SignalName = value;
            }
        }

        public string Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
            }
        }

        /// <summary>
        /// Exported as column 4, prefixed with an apostrophe, under a header that names a 16-bit
        /// unsigned bit-offset type, the same type given for Status.
        /// </summary>
        public string Set
        {
            get
            {
                return m_Set;
            }
            set
            {
                m_Set = value;
            }
        }

        /// <summary>
        /// Column 5, under a header that names a 32-bit unsigned type. PulsesToday and
        /// PulsesYesterday follow in columns 6 and 7 with 16-bit types.
        /// </summary>
        public string PulsesTotal
        {
            get
            {
                return m_PulsesTotal;
            }
            set
            {
                m_PulsesTotal = value;
            }
        }

        public string PulsesToday
        {
            get
            {
                return m_PulsesToday;
            }
            set
            {
                m_PulsesToday = value;
            }
        }

        public string PulsesYesterday
        {
            get
            {
                return m_PulsesYesterday;
            }
            set
            {
                m_PulsesYesterday = value;
            }
        }

        /// <summary>
        /// RunTotal, RunToday and RunYesterday go to columns 8 to 10, under headers whose keys name
        /// run time in seconds as a 32-bit unsigned type.
        /// </summary>
        public string RunTotal
        {
            get
            {
                return m_RunTotal;
            }
            set
            {
                m_RunTotal = value;
            }
        }

        public string RunToday
        {
            get
            {
                return m_RunToday;
            }
            set
            {
                m_RunToday = value;
            }
        }

        public string RunYesterday
        {
            get
            {
                return m_RunYesterday;
            }
            set
            {
                m_RunYesterday = value;
            }
        }
    }
}
