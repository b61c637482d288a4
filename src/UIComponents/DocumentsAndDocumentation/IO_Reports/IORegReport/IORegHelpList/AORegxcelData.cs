/*
 * Exports register values from AORegValues objects to a new Excel worksheet with three columns:
 * signal type, signal name and scaled value. ExcelExportData clears its three parallel column
 * lists, creates the sheet, writes the localized Headers, collects each object's fields in list
 * order, writes the lists as columns 1 to 3 and autofits the sheet. AORegValues is the string-only
 * row holder that the caller fills beforehand.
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
    public class AORegxcelData
    {
        private List<string> m_SignalType = new List<string>();
        private List<string> m_SignalName = new List<string>();

        private List<string> m_Scaled = new List<string>();

        private List<object> m_list;
        private ExportToExcel m_newExcelFile;

        public AORegxcelData(List<object> list, ExportToExcel newExcelFile)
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

                // Without this clear, a second export on the same instance would write the earlier
                // rows again before the new ones.
                ClearAllList();

                Worksheet m_worksheet = m_newExcelFile.CreateWorkSheet();

                m_newExcelFile.SetWorkSheetHeader(m_worksheet, Headers);

                foreach (object obj in m_list)
                {
                    // An element of another type casts to null. Reading its properties then throws
                    // and the catch logs the error, leaving only the header row on the sheet.
                    AORegValues m_DORegValue = obj as AORegValues;

                    m_SignalType.Add(m_DORegValue.SignalType);
                    m_SignalName.Add(m_DORegValue.SignalName);
                    m_Scaled.Add(m_DORegValue.ScaledValue);
                }

                // Columns 1 to 3 line up by position with the three Headers entries.
                m_newExcelFile.SetWorkSheetData(m_worksheet, 1, m_SignalType.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 2, m_SignalName.ToArray(), false);
                m_newExcelFile.SetWorkSheetData(m_worksheet, 3, m_Scaled.ToArray(), false);

                m_newExcelFile.SetWorkSheeAutoFit(m_worksheet);
                m_waitCursor.Stop();
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller gets no exception.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DORegxcelData and func. ExcelExportData()", ex.Message);
            }
        }

        public void ClearAllList()
        {
            m_SignalType.Clear();
            m_SignalName.Clear();
            m_Scaled.Clear();
        }


        /// <summary>
        /// Evaluated once, on first use of the class. Only the scaled-value header carries a
        /// second, data-type line.
        /// </summary>
        public static string[] Headers = new string[]
     {
            (CompanyNameOEM.OEMLanguageString ( "Global_Signal_Type" ) + "\r\n"),
            (CompanyNameOEM.OEMLanguageString ( "Global_Signal_Name" ) + "\r\n"),

            (CompanyNameOEM.OEMLanguageString ( "Global_Scaled_Value" ) + "\r\n" + CompanyNameOEM.OEMLanguageString ( "Global_NetDataType_Float_F32" ))
     };
    }




    /// <summary>
    /// One exported row, held as strings. Every field starts as an empty string, so a property the
    /// caller never sets exports as an empty string.
    /// </summary>
    public class AORegValues
    {
        private string m_SignalType = "";
        private string m_SignalName = "";
        private string m_ScaledValue = "";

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

        public string ScaledValue
        {
            get
            {
                return m_ScaledValue;
            }
            set
            {
                m_ScaledValue = value;
            }
        }
    }
}
