/*
 * Window that presents the merged log table: one graph tab per input column, a tab with the whole
 * table, and an export of all columns to an Excel workbook. Export is left enabled only when the
 * Excel.Application ProgID is registered. In that case a DirectoryLocations control for the logs
 * directory is also added, and the export handler refreshes it.
 */
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dorderex.InstrumentLink.UIComponents.HistoricalLogs {
    public partial class LogsResult : Window {
        DataTable m_dTable;
        /// <summary>
        /// Used only for the graph titles; an unparseable device value sets it to 0, because
        /// TryParse writes 0 on failure.
        /// </summary>
        ushort m_Interval = 10;
        IDeviceValueSupplier m_DeviceValueSupplier;
        private DirectoryLocations m_DirectoryObject;
                
        public LogsResult(IDeviceValueSupplier deviceValueSupplier, DataTable dTable) {
            InitializeComponent();
            m_dTable = dTable;
            Object device = deviceValueSupplier.GetCurrentValue(DeviceValueId.DataLogExtLogInterval);
            if (device != null)
                if (UInt16.TryParse(device.ToString(), out m_Interval)) ;
            int columns = dTable.Columns.Count;

            
            // Starts at 1 and stops before the last column, which skips LogNumber and Timestamp;
            // for example, 4 columns give tabs for columns 1 and 2. A table without columns gives
            // no graph tabs.
            for (int i = 1; i < columns-1; i++) {
                TabItem tabControll1 = new TabItem();
                tabControll1.Header = dTable.Columns[i].ColumnName;

                var stack = new StackPanel();
                LogResultGraph lrg = new LogResultGraph(dTable, i, m_Interval);
                stack.Children.Add(lrg);
                tabControll1.Content = stack;
                m_Tabulator.Items.Add(tabControll1);
                
            }

            TabItem tabControll2 = new TabItem();
            tabControll2.Header = CompanyNameOEM.OEMLanguageString("Global_Logs_IO_Table");
            LogResultTable led = new LogResultTable(dTable);
            var stackPanelLED = new StackPanel();
            stackPanelLED.Children.Add(led);
            tabControll2.Content = stackPanelLED;
            m_Tabulator.Items.Add(tabControll2);

            // try to use excel object to see any problem with it.
            Type officeType = Type.GetTypeFromProgID("Excel.Application");
            // m_DirectoryObject is created only in the else branch, and the export handler that
            // uses it runs only from this button.
            if(officeType == null) {
                m_Btn_Export.IsEnabled = false;
            }
            else {
                string DirectoryLabel = CompanyNameOEM.OEMLanguageString("Global_Logs_IOSignals_NO_Timestamp");
                m_DirectoryObject = new DirectoryLocations(DirectoryLabel, "LogsDirectory");
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }
        }
        private void m_Btn_Close_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        private void Help_Click(object sender, RoutedEventArgs e) {
            // The sender must be a Hyperlink whose Tag holds the help key.
            string help = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();

            MyHelp.GetHelp(help);
        }
        
        /// <summary>
        /// Lets the user move the window by pressing the left button on any part that raises
        /// MouseDown.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e) {
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }
        private void m_Btn_Export_Click(object sender, RoutedEventArgs e) {
            
            WaitCursor cur = new WaitCursor();
            try {
                cur.Start();
                List<string> column = new List<string>();
                int columns = m_dTable.Columns.Count;
                
                ExportToExcel export = new ExportToExcel();
                export.ExportFilenameXLS = (CompanyNameOEM.OEMLanguageString("Global_Logs_IOSignals_NO_Timestamp_FileName"));
                export.ExportDirectoryNameXLS = UserVariable.LogsDirectory;
                export.ExportDirectoryTypeXLS = "LogsDirectory";
                export.ExportWorkSheetNamenameXLS = "Logs";
                export.CreateWorkBookAllSheets(0);
                Microsoft.Office.Interop.Excel.Worksheet oSheet = export.CreateWorkSheet();

                // Each table column becomes worksheet column i + 1, since Excel columns start at
                // 1, and every value is written in its string form.
                for (int i = 0; i < columns; i++) {
                    
                    string columnName = m_dTable.Columns[i].ColumnName;
                    column.Add(columnName);
                    List<string> data = new List<string>();
                    foreach (DataRow dr in m_dTable.Rows) {

                        object dataField = dr[columnName];

                        data.Add(dataField.ToString());
                    }
                    export.SetWorkSheetData(oSheet, i + 1, data.ToArray(), false);
                    
                }

                // The header row is written after all column data.
                export.SetWorkSheetHeader(oSheet, column.ToArray());
                
                m_DirectoryObject.Refresh();
                               
                export.SaveWokSheet(DocType.Excel);
                cur.Stop();
            }
            catch (Exception) {
                cur.Stop();
                
            }
            
        }
    }
}
