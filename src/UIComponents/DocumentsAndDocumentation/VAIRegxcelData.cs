/*
 * Exports a list of VAIRegValues records to an Excel worksheet through a caller-supplied
 * ExportToExcel instance, with fourteen values per record. VAIRegValues holds one record as
 * strings. VAIRegxcelData keeps the record list and the exporter from its constructor. In
 * ExcelExportData it creates a sheet, writes the static Headers, gathers each property across all
 * records into its own list, then passes each list as one array with an index from 1 to 14 and
 * autofits the sheet. The fourteen lists are instance state that ClearAllList empties at the start
 * of every export, so one instance can export repeatedly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Base;

using SysExcel = Microsoft.Office.Interop.Excel;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
{
    // eEXCEL STUFF
    // step 3 create our List of data we want to export to excel
    // step 4 call it in IORegReport.xrm xaml.cs 
    namespace IO_Reports.IORegReport.IORegHelpList
    {

         /// <summary>
         /// Holds one record's fourteen values as ready-made strings. Every field starts as the
         /// empty string, so an unset value is exported as an empty string rather than null. The
         /// properties are plain get/set pairs with no checks.
         /// </summary>
         public class VAIRegValues
        {
            string m_SignalType = "";
            string m_SignalName = "";
            string m_Status = "";
            string m_Alarm = "";
            string m_Setpoint = "";
            string m_PulsesTotal = "";
            string m_PulsesToday = "";
            string m_PulsesYesterday = "";
            string m_RunTotal = "";
            string m_RunToday = "";
            string m_RunYesterday = "";
            string m_ScaledValue = "";
            string m_MaxScaledValueToday = "";
            string m_MaxScaledValueYesterday = "";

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
            /// <summary>
            /// Setpoint sits between Alarm and PulsesTotal both in Headers and in the export loop,
            /// at index 5, which moves PulsesTotal through RunYesterday to indexes 6 to 11.
            /// </summary>
            public string Setpoint
            {
                set
                {
                    this.m_Setpoint = value;
                }
                get
                {
                    return m_Setpoint;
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
            /// <summary>
            /// ScaledValue and the two max values are written last, at indexes 12 to 14, under the
            /// three headers that carry the float type label.
            /// </summary>
            public string ScaledValue
            {
                set
                {
                    this.m_ScaledValue = value;
                }
                get
                {
                    return m_ScaledValue;
                }
            }
            public string MaxScaledValueToday
            {
                set
                {
                    this.m_MaxScaledValueToday = value;
                }
                get
                {
                    return m_MaxScaledValueToday;
                }
            }
            public string MaxScaledValueYesterday
            {
                set
                {
                    this.m_MaxScaledValueYesterday = value;
                }
                get
                {
                    return m_MaxScaledValueYesterday;
                }
            }
        }

        /// <summary>
        /// Expects the caller to have prepared the ExportToExcel before ExcelExportData runs; this
        /// class only adds one worksheet to it and writes to that sheet.
        /// </summary>
        public class VAIRegxcelData
        {
            // Class attributes
            //
            List<string> m_SignalType = new List<string>();
            /// <summary>
            /// Fourteen parallel lists, one per Headers entry. After the loop, position i in every
            /// list comes from the i-th record of m_list, so all fourteen arrays handed to the
            /// exporter have the same length.
            /// </summary>
            List<string> m_SignalName = new List<string>();
            List<string> m_Status = new List<string>();
            List<string> m_Alarm = new List<string>();
            List<string> m_Setpoint = new List<string>();
            List<string> m_PulsesTotal = new List<string>();
            List<string> m_PulsesToday = new List<string>();
            List<string> m_PulsesYesterday = new List<string>();
            List<string> m_RunTotal = new List<string>();
            List<string> m_RunToday = new List<string>();
            List<string> m_RunYesterday = new List<string>();
            /// <summary>
            /// The last three lists take ScaledValue, MaxScaledValueToday and
            /// MaxScaledValueYesterday, in that order.
            /// </summary>
            List<string> m_Scaled = new List<string>();
            List<string> m_ScaledMaxToday = new List<string>();
            List<string> m_ScaledYesterday = new List<string>();


            /// <summary>
            /// Caller's list, stored by reference, so changes made to it after construction show up
            /// in the next export. Every item is expected to be a VAIRegValues.
            /// </summary>
            List<object> m_list = null;
            /// <summary>
            /// The exporter is only used here, never created or saved by this class.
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
                    CompanyNameOEM.OEMLanguageString("Global_SetPoint") + "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_Float_F32"),                     
                    CompanyNameOEM.OEMLanguageString("Global_Pulses_Total" ) + "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32"),                    
                    CompanyNameOEM.OEMLanguageString("Global_Pulses_Today")+ "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U16") ,                    
                    CompanyNameOEM.OEMLanguageString("Global_Pulses_Yesterday") + "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U16"),
                    CompanyNameOEM.OEMLanguageString("Global_Time_Run_Total_Sec")+ "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32"),                    
                    CompanyNameOEM.OEMLanguageString("Global_Time_Run_Today_Sec")+ "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32"),                    
                    CompanyNameOEM.OEMLanguageString("Global_Time_Run_Yesterday_Sec")+ "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32") ,
                    CompanyNameOEM.OEMLanguageString("Global_Scaled_Value")+ "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_Float_F32") ,
                    CompanyNameOEM.OEMLanguageString("Global_Scaled_Value_Max_Today")+ "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_Float_F32") ,
                    CompanyNameOEM.OEMLanguageString("Global_Scaled_Value_Max_Yesterday")+ "\r\n" + CompanyNameOEM.OEMLanguageString("Global_NetDataType_Float_F32") ,
            };

            // Counstructor
            public VAIRegxcelData(  List<object> list,
                ExportToExcel newExcelFile)
            {
                // add the output list
                //
                m_list = list;

                // stored here because we are not init and creating it here
                //
                m_newExcelFile = newExcelFile;
            }

            // start the export
            // 
            public void ExcelExportData()
            {
                // Any exception from the Excel calls or from a record is caught and logged below
                // and is not passed to the caller, so a failure can leave the sheet partly filled.
                try
                {
                    // start Wait Cursor
                    WaitCursor wt = new WaitCursor();
                    // The lists are cleared before any work, so a repeat export on the same
                    // instance does not append new rows after the previous run's values.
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
                    VAIRegValues loggingRecord;
                    // Records are read in list order, which sets the row order in the sheet. With
                    // an empty list every array passed below is empty and only the headers carry
                    // content.
                    foreach (object logObjectRecord in m_list)
                    {
                        // The as-cast yields null for any item that is not a VAIRegValues; the
                        // property read on the next line then throws and the export ends in the
                        // catch block.
                        loggingRecord = logObjectRecord as VAIRegValues;

                        // Slots values
                        //
                        m_SignalType.Add(loggingRecord.SignalType);
                        m_SignalName.Add(loggingRecord.SignalName);
                        // A leading apostrophe tells Excel to keep the cell as text and is not
                        // displayed, so a Status or Alarm such as 0011 stays 0011 instead of
                        // becoming the number 11.
                        m_Status.Add("\u0027" + loggingRecord.Status);
                        m_Alarm.Add("\u0027" + loggingRecord.Alarm);
                        // Setpoint and all the values after it go in unchanged, with no
                        // apostrophe.
                        m_Setpoint.Add( loggingRecord.Setpoint);
                        m_PulsesTotal.Add(loggingRecord.PulsesTotal);
                        m_PulsesToday.Add(loggingRecord.PulsesToday);
                        m_PulsesYesterday.Add(loggingRecord.PulsesYesterday);
                        m_RunTotal.Add(loggingRecord.RunTotal);
                        m_RunToday.Add(loggingRecord.RunToday);
                        m_RunYesterday.Add(loggingRecord.RunYesterday);
                        m_Scaled.Add(loggingRecord.ScaledValue);
                        m_ScaledMaxToday.Add(loggingRecord.MaxScaledValueToday);
                        m_ScaledYesterday.Add(loggingRecord.MaxScaledValueYesterday);


                        // increment the list counter
                        currentRecord++;

                    }// end for each

                    // SET our rows now
                    //
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 1, m_SignalType.ToArray(),false);
                    // The index counts Headers entries from 1: 1 is SignalType, 5 is Setpoint and
                    // 14 is the yesterday max. A new field needs a header, a list, an Add in the
                    // loop, a Clear call and a call here, all at matching positions.
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 2, m_SignalName.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 3, m_Status.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 4, m_Alarm.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 5, m_Setpoint.ToArray(),false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 6, m_PulsesTotal.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 7, m_PulsesToday.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 8, m_PulsesYesterday.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 9, m_RunTotal.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 10, m_RunToday.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 11, m_RunYesterday.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 12, m_Scaled.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 13, m_ScaledMaxToday.ToArray(), false);
                    m_newExcelFile.SetWorkSheetData(xlWorkSheet, 14, m_ScaledYesterday.ToArray(), false);

                    // Autofit comes after the data so that the sizing reflects the final cell
                    // contents.
                    m_newExcelFile.SetWorkSheeAutoFit(xlWorkSheet);

                    // Stop the wait cursor
                    wt.Stop();
                }
                catch (Exception e)
                {
                    // Only the exception message is written to the program log; the exception type
                    // and stack trace are not kept.
                    ProgramLogCSVFileClass.AddToProgramLogFile(
                       true,
                       "Error in DORegxcelData and func. ExcelExportData()",
                        e.Message);

                }

            }

            // MISC
            //
            public void ClearAllList()
            {

                // Must clear every list that the export fills; any list skipped here would keep
                // the previous run's entries ahead of the new ones.
                m_SignalType.Clear();
                m_SignalName.Clear();
                m_Status.Clear();
                m_Alarm.Clear();
                m_Setpoint.Clear();
                m_PulsesTotal.Clear();
                m_PulsesToday.Clear();
                m_PulsesYesterday.Clear();
                m_RunTotal.Clear();
                m_RunToday.Clear();
                m_RunYesterday.Clear();
                m_Scaled.Clear();
                m_ScaledMaxToday.Clear();
                m_ScaledYesterday.Clear();

            }

        }// end clas
    }
}
