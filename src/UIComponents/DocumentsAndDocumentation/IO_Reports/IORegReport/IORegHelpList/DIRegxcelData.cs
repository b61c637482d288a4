/*
 * Exports register values held in DIRegValues objects to a new Excel worksheet with ten columns.
 * The caller passes a list of DIRegValues and an ExportToExcel target. ExcelExportData clears the
 * ten parallel column lists, creates the sheet and writes the localized Headers. It then copies
 * each object's fields into the lists, writes every list as one column in header order and
 * autofits the sheet. DIRegValues is the plain string holder for one row. Its fields are read by
 * name in the loop, so a new field needs a list, a column call and a header added in matching
 * positions.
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
    public class DIRegxcelData
    {
        /// <summary>
        /// Parallel column lists. Index i in each list comes from the i-th element of m_list,
        /// because all ten are appended in the same loop iteration.
        /// </summary>
        private List<string> m_SignalType = new List<string>();
        private List<string> m_SignalName = new List<string>();
        private List<string> m_Status = new List<string>();
        private List<string> m_Alarm = new List<string>();
        private List<string> m_PulsesTotal = new List<string>();
        private List<string> m_PulsesToday = new List<string>();
        private List<string> m_PulsesYesterday = new List<string>();
        private List<string> m_RunTotal = new List<string>();
        private List<string> m_RunToday = new List<string>();
        private List<string> m_RunYesterday = new List<string>();

        /// <summary>
        /// Kept by reference, so the rows exported are whatever the list holds when ExcelExportData
        /// is called.
        /// </summary>
        private List<object> m_list;
        private ExportToExcel m_newExcelFile;

        public DIRegxcelData(List<object> list, ExportToExcel newExcelFile)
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

                // Clears lists that an earlier call on this instance may have filled. Otherwise
                // old rows would be written again ahead of the new ones.
                ClearAllList();

                Worksheet m_worksheet = m_newExcelFile.CreateWorkSheet();

                // Written before any data, so the header row is on the sheet even if collecting
                // the rows later throws.
                m_newExcelFile.SetWorkSheetHeader(m_worksheet, Headers);

                foreach (object obj in m_list)
                {
                    // A non-DIRegValues element gives null here. The following property read
                    // throws and the catch logs it, so no data columns are written.
                    DIRegValues m_DORegValue = obj as DIRegValues;

                    m_SignalType.Add(m_DORegValue.SignalType);
                    m_SignalName.Add(m_DORegValue.SignalName);
                    // The apostrophe prefix makes Excel treat Status and Alarm as text instead of
                    // numbers. An empty or null value leaves only the apostrophe.
                    m_Status.Add("\'" + m_DORegValue.Status);
                    m_Alarm.Add("\'" + m_DORegValue.Alarm);
                    m_PulsesTotal.Add(m_DORegValue.PulsesTotal);
                    m_PulsesToday.Add(m_DORegValue.PulsesToday);
                    m_PulsesYesterday.Add(m_DORegValue.PulsesYesterday);
                    m_RunTotal.Add(m_DORegValue.RunTotal);
                    m_RunToday.Add(m_DORegValue.RunToday);
                    m_RunYesterday.Add(m_DORegValue.RunYesterday);
                }

                // Column numbers 1 to 10 match the ten Headers entries by position. For example,
                // column 5 takes PulsesTotal under the Pulses_Total header with a 32-bit unsigned
                // type.
                m_newExcelFile.SetWorkSheetData(m_worksheet, 1, m_SignalType.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 2, m_SignalName.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 3, m_Status.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 4, m_Alarm.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 5, m_PulsesTotal.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 6, m_PulsesToday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 7, m_PulsesYesterday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 8, m_RunTotal.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 9, m_RunToday.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 10, m_RunYesterday.ToArray(), false);

                // Autofit comes last so column widths fit the written data and the two-line
                // headers.
                m_newExcelFile.SetWorkSheeAutoFit(m_worksheet);
                m_waitCursor.Stop();
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown, so callers see no failure from this
                // method.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DORegxcelData and func. ExcelExportData()", ex.Message);
            }
        }

        /// <summary>
        /// Resets every column list to empty. The export calls it first, and it can also be called
        /// on its own.
        /// </summary>
        public void ClearAllList()
        {
            m_SignalType.Clear();
            m_SignalName.Clear();
            m_Status.Clear();
            m_Alarm.Clear();
            m_PulsesTotal.Clear();
            m_PulsesToday.Clear();
            m_PulsesYesterday.Clear();
            m_RunTotal.Clear();
            m_RunToday.Clear();
            m_RunYesterday.Clear();
        }


        /// <summary>
        /// Computed once, when the class is first used, by looking up each label with
        /// OEMLanguageString. A later language change does not update it. Each entry is a label, a
        /// line break and, from the third entry on, a data-type label, which gives two-line
        /// headers.
        /// </summary>
        public static string[] Headers = new string[]
     {
            (CompanyNameOEM.OEMLanguageString ( "Global_Signal_Type" ) + "\r\n"),
            (CompanyNameOEM.OEMLanguageString ( "Global_Signal_Name" ) + "\r\n"),
            (CompanyNameOEM.OEMLanguageString ( "Global_Status" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16_Bit_Offset" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Alarm" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16_Bit_Offset" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Pulses_Total" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Pulses_Today" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Pulses_Yesterday" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U16" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Time_Run_Total_Sec" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Time_Run_Today_Sec" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" )),
            (CompanyNameOEM.OEMLanguageString ( "Global_Time_Run_Yesterday_Sec" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_UInt_U32" )),
     };
    }




    /// <summary>
    /// Carries one row's values as strings for DIRegxcelData. All fields start as empty strings, so
    /// any property left unset exports as an empty cell text, or as a lone apostrophe for Status
    /// and Alarm.
    /// </summary>
    public class DIRegValues
    {
        private string m_SignalType = "";
        private string m_SignalName = "";
        private string m_Status = "";
        private string m_Alarm = "";
        private string m_PulsesTotal = "";
        private string m_PulsesToday = "";
        private string m_PulsesYesterday = "";
        private string m_RunTotal = "";
        private string m_RunToday = "";
        private string m_RunYesterday = "";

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

        /// <summary>
        /// Exported under a header that names a 16-bit unsigned bit-offset type. The value is
        /// written with a leading apostrophe so Excel keeps it as text.
        /// </summary>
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

        public string Alarm
        {
            get
            {
                return m_Alarm;
            }
            set
            {
                m_Alarm = value;
            }
        }

        /// <summary>
        /// Goes to column 5. Its header names a 32-bit type, while PulsesToday and PulsesYesterday
        /// name 16-bit types.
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
        /// RunTotal, RunToday and RunYesterday fill columns 8 to 10, under headers whose keys name
        /// run time in seconds and a 32-bit unsigned type.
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
