/*
 * Shows one column of the merged log table as a line chart of value against time inside a scroll
 * viewer. The constructor sizes the viewer to a share of the main window and makes the chart
 * fifteen window widths wide so it scrolls sideways. showChart then pairs each row's value with
 * the timestamp from the table's last column and binds that list as the chart's data context.
 */
using Dorderex.InstrumentLink.Base;
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.HistoricalLogs {
    public partial class LogResultGraph : UserControl {
        uint m_TimestampSec = 1518010645;
        const int minLog = 0;
        const int maxLog = 2879;
        private ushort m_Interval = 10;

        public LogResultGraph(DataTable dTable, int logNumber, ushort interval) {
            InitializeComponent();
            m_Interval = interval;

            // Requires Application.Current.MainWindow to exist when the control is built.
            double getHeight = Application.Current.MainWindow.ActualHeight;
            double getWidth = Application.Current.MainWindow.ActualWidth;
            var WindoeState = Application.Current.MainWindow.WindowState;

            // A maximized main window gives the viewer 70% of its size; any other state gives 60%.
            if (WindoeState == WindowState.Maximized) {
                m_ScrollViewer.Height = getHeight * 0.7;
                m_ScrollViewer.Width = getWidth * 0.7;
                m_IOLineGraph.Height = getHeight * 0.7;
                m_IOLineGraph.Width = getWidth * 15;
            }
            else {
                m_ScrollViewer.Height = getHeight * 0.6;
                m_ScrollViewer.Width = getWidth * 0.6;
                m_IOLineGraph.Height = getHeight * 0.6;
                m_IOLineGraph.Width = getWidth * 15;
            }
                        
            showChart(dTable, logNumber);
        }

        private void showChart(DataTable dTable, int logNumber) {
            try {
                // Holds the column count; index rows - 1 is the last column, where LogDataReceived
                // puts Timestamp.
                int rows = dTable.Columns.Count;
                DateTime datetime;
                // Plots rows minLog to maxLog, the 2880 logs of the table, from row 0 (log 1) on.
                int j = 0;
                List<KeyValuePair<DateTime, double>> listdata = new List<KeyValuePair<DateTime, double>>();
                double value = 0;

                for (int i = minLog; i <= maxLog; i++) {
                    // Rows are read by j from 0 to 2879; a table with fewer rows throws, and the
                    // catch logs it without setting the chart's data context.
                    var dataValue = dTable.Rows[j].ItemArray[logNumber];
                    var getTimestamp = dTable.Rows[j].ItemArray[rows - 1];
                    // Values are parsed as numbers with decimals, as the table shows them.
                    if (double.TryParse(dataValue.ToString(), out value)) ;
                    // A failed parse leaves value 0 and datetime at DateTime.MinValue, because
                    // TryParse writes the default on failure, and the point is still added.
                    if (DateTime.TryParse(getTimestamp.ToString(), out datetime)) ;
                    listdata.Add(new KeyValuePair<DateTime, double>(datetime, value));
                    j++;
                }
                m_IOLineGraph.Title = dTable.Columns[logNumber].ColumnName + " " + m_Interval + " " + CompanyNameOEM.OEMLanguageString("Global_Seconds");
                
            
                m_IntervalSec.Title = CompanyNameOEM.OEMLanguageString("Global_Interval") + ": " + (int)m_Interval + " " + CompanyNameOEM.OEMLanguageString("Global_Seconds");
                
                m_IOLineGraph.DataContext = listdata;
            }
            catch (Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportToExcel and func. SetWorkSheetHeader()", ex.Message);
            }
        }
    }
}
