/*
 * Exports a list of IFRegValues records to an Excel worksheet through an ExportToExcel instance
 * that the caller supplies. IFIRegxcelData keeps the record list and the exporter from its
 * constructor. ExcelExportData then creates a worksheet, writes the static Headers, copies each
 * record's ten string properties into ten parallel lists, and hands each list to the exporter as
 * one array with an index from 1 to 10. The lists are instance state that ClearAllList empties at
 * the start of every export. IFRegValues simply holds the ten string values of one record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Base ;

using SysExcel = Microsoft.Office.Interop.Excel;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
{
    // eEXCEL STUFF
    // step 3 create our List of data we want to export to excel
    // step 4 call it in IORegReport.xrm xaml.cs 
    namespace IO_Reports.IORegReport.IORegHelpList
    {
         public class IFIRegxcelData
        {
            // Class attributes
            //
            List<string> m_SignalType = new List<string> ();
            /// <summary>
            /// Ten parallel lists, one per entry in Headers. After the loop in ExcelExportData,
            /// entry i of every list comes from the same record, the i-th item of m_list, so all
            /// ten arrays passed to the exporter have the same length.
            /// </summary>
            List<string> m_SignalName = new List<string> ();
            List<string> m_Status = new List<string>();
            List<string> m_Alarm = new List<string>();
            List<string> m_PulsesTotal = new List<string>();
            List<string> m_PulsesToday = new List<string>();
            List<string> m_PulsesYesterday = new List<string>();
            List<string> m_RunTotal = new List<string>();
            List<string> m_RunToday = new List<string>();
            List<string> m_RunYesterday = new List<string>();

            /// <summary>
            /// Caller's list, kept by reference rather than copied, so items added or removed after
            /// construction are seen by the next export. Every item is expected to be an
            /// IFRegValues.
            /// </summary>
            List < object> m_list = null;
            /// <summary>
            /// Exporter built by the caller; this class only creates one worksheet on it and writes
            /// to that sheet, and never creates or saves the workbook itself.
            /// </summary>
            ExportToExcel m_newExcelFile = null;

            // header
            //
            public static string[] Headers =
            {
                    CompanyNameOEM.OEMLanguageString("Global_Signal_Type") + "\r\n" ,                     
                    CompanyNameOEM.OEMLanguageString("Global_Signal_Name") + "\r\n" ,                    
                    CompanyNameOEM.OEMLanguageString("Global_Status") + "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U16_Bit_Offset") ,                    
                    CompanyNameOEM.OEMLanguageString("Global_Alarm") + "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U16_Bit_Offset"),
                    CompanyNameOEM.OEMLanguageString("Global_Pulses_Total" ) + "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32"),                    
                    CompanyNameOEM.OEMLanguageString("Global_Pulses_Today")+ "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U16") ,                    
                    CompanyNameOEM.OEMLanguageString("Global_Pulses_Yesterday") + "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U16"),
                    CompanyNameOEM.OEMLanguageString("Global_Time_Run_Total_Sec")+ "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32"),                    
                    CompanyNameOEM.OEMLanguageString("Global_Time_Run_Today_Sec")+ "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32"),                    
                    CompanyNameOEM.OEMLanguageString("Global_Time_Run_Yesterday_Sec")+ "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32") ,
            };

            // constructor
            //
            public IFIRegxcelData( List<object> list,
                ExportToExcel newExcelFile)
            {
                // add the output list
                //
                m_list = list;

                // stored here because we are not init and creating it here
                //
                m_newExcelFile = newExcelFile;
            }

            // CLASS methods
            //
            public void ExcelExportData()
            {
                // Any exception from the Excel calls or from reading a record is caught and logged
                // below, so the caller gets no error back and the sheet may hold only part of the
                // data.
                try
                {
                    // start Wait Cursor
                    WaitCursor wt = new WaitCursor();
                    // The lists are cleared before anything is written, so a second call on the
                    // same instance starts from empty lists instead of appending this run's rows
                    // after the last run's values.
                    wt.Start();

                    // clear out our Lists
                    ClearAllList();

                    // Step 2 Create our Excel file
                    //
                    SysExcel.Worksheet xlWorkSheet = m_newExcelFile.CreateWorkSheet();

                    // set our headers first
                    //
                    m_newExcelFile.SetWorkSheetHeader(xlWorkSheet, Headers);

                    // Step 2 setup some loop varibles
                    //
                    int numberListRecords = m_list.Count();

                    // we need this for looping throuh the string arrays for the
                    // values to write at the end of the for.
                    //
                    int currentRecord = 1;

                    // this is our selected items to export to the excel file
                    //
                    IFRegValues loggingRecord;
                    // Records are read in list order, so the row order in the sheet follows
                    // m_list. An empty list leaves all ten arrays empty, and only the headers
                    // carry content.
                    foreach (object logObjectRecord in m_list)
                    {
                        // The as-cast yields null for an item that is not an IFRegValues; the next
                        // property read then throws, and the export ends in the catch block.
                        loggingRecord = logObjectRecord as IFRegValues;

                        // Slots values
                        //
                        m_SignalType.Add(loggingRecord.SignalType);
                        m_SignalName.Add(loggingRecord.SignalName);
                        // A leading apostrophe makes Excel store the cell as text rather than
                        // convert it, and the apostrophe itself is not shown. For example, a
                        // Status of 0101 is stored as '0101 and displays as 0101 instead of the
                        // number 101; Alarm gets the same treatment.
                        m_Status.Add("\u0027" + loggingRecord.Status);
                        m_Alarm.Add("\u0027" + loggingRecord.Alarm);
                        // The counters and run times are added as given, with no prefix.
                        m_PulsesTotal.Add(loggingRecord.PulsesTotal);
                        m_PulsesToday.Add(loggingRecord.PulsesToday);
                        m_PulsesYesterday.Add(loggingRecord.PulsesYesterday);
                        m_RunTotal.Add(loggingRecord.RunTotal);
                        m_RunToday.Add(loggingRecord.RunToday);
                        m_RunYesterday.Add(loggingRecord.RunYesterday);



                        // increment the list counter
                        currentRecord++;

                    }// end for each



                    // SET our rows now
                    //
                     m_newExcelFile.SetWorkSheetData(xlWorkSheet, 1, m_SignalType.ToArray(), false);
                     // The index counts Headers entries from 1, so each list lines up under its
                     // header: 1 is SignalType, 3 is Status and 10 is RunYesterday. A new field
                     // needs a header, a list, an Add in the loop, a Clear call and a call here
                     // with the next index.
                     m_newExcelFile.SetWorkSheetData(xlWorkSheet, 2, m_SignalName.ToArray(), false);
                     m_newExcelFile.SetWorkSheetData(xlWorkSheet, 3, m_Status.ToArray(), false);
                     m_newExcelFile.SetWorkSheetData(xlWorkSheet, 4, m_Alarm.ToArray(), false);
                     m_newExcelFile.SetWorkSheetData(xlWorkSheet, 5, m_PulsesTotal.ToArray(), false);
                     m_newExcelFile.SetWorkSheetData(xlWorkSheet, 6, m_PulsesToday.ToArray(), false);
                     m_newExcelFile.SetWorkSheetData(xlWorkSheet, 7, m_PulsesYesterday.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 8, m_RunTotal.ToArray(), false);
                     m_newExcelFile.SetWorkSheetData(xlWorkSheet, 9, m_RunToday.ToArray(), false);
                     m_newExcelFile.SetWorkSheetData(xlWorkSheet, 10, m_RunYesterday.ToArray(), false);

                    // Autofit runs after all the data is written so that the sizing accounts for
                    // the final cell contents.
                    m_newExcelFile.SetWorkSheeAutoFit(xlWorkSheet);

                    // Stop the wait cursor
                    wt.Stop(); 
                }
                catch (Exception e)
                {
                    // Only the exception message is logged, without its type or stack trace, and
                    // the exception is not rethrown.
                    ProgramLogCSVFileClass.AddToProgramLogFile(
                       true,
                       "Error in IFIRegxcelData and func. ExcelExportData()",
                        e.Message ); ;

                }

        }
            // MISC
            //
            public void ClearAllList()
            {

                // Must clear every list that ExcelExportData fills; a list left out would carry
                // the previous export's values in front of the new ones.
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



        }// end class

        // this is a class we will create a list off
        // to excel
        public class IFRegValues
        {
            /// <summary>
            /// One record's ten values, held as ready-made strings. Each field starts as the empty
            /// string, so an unset property exports as an empty string rather than null.
            /// </summary>
            string m_SignalType = "";
            string m_SignalName = "";
            string m_Status = "";
            string m_Alarm = "";
            string m_PulsesToday = "";
            string m_PulsesYesterday = "";
            string m_PulsesTotal = "";
            string m_RunToday = "";
            string m_RunYesterday = "";
            string m_RunTotal = "";

            /// <summary>
            /// Each property is a plain get/set over its field with no checks, so a null assigned
            /// here is passed on to the export unchanged.
            /// </summary>
            public string SignalType
            {
                set
                {
                    this.m_SignalType = value;
                }
                get
                {
                    return m_SignalType;
                }
            }
            public string SignalName
            {
                set
                {
                    this.m_SignalName = value;
                }
                get
                {
                    return m_SignalName;
                }
            }
            public string Status
            {
                set
                {
                    this.m_Status = value;
                }
                get
                {
                    return m_Status;
                }
            }
            public string Alarm
            {
                set
                {
                    this.m_Alarm = value;
                }
                get
                {
                    return m_Alarm;
                }
            }
            public string PulsesTotal
            {
                set
                {
                    this.m_PulsesTotal = value;
                }
                get
                {
                    return m_PulsesTotal;
                }
            }
            public string PulsesToday
            {
                set
                {
                    this.m_PulsesToday = value;
                }
                get
                {
                    return m_PulsesToday;
                }
            }
            public string PulsesYesterday
            {
                set
                {
                    this.m_PulsesYesterday = value;
                }
                get
                {
                    return m_PulsesYesterday;
                }
            }
            public string RunTotal
            {
                set
                {
                    this.m_RunTotal = value;
                }
                get
                {
                    return m_RunTotal;
                }
            }
            public string RunToday
            {
                set
                {
                    this.m_RunToday = value;
                }
                get
                {
                    return m_RunToday;
                }
            }
            public string RunYesterday
            {
                set
                {
                    this.m_RunYesterday = value;
                }
                get
                {
                    return m_RunYesterday;
                }
            }
       }// end class
      
    }
}
