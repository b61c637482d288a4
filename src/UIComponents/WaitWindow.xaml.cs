/*
 * Timed wait window for a device settings task. It shows a task-specific progress message and
 * advances a progress bar once per second from a System.Threading.Timer whose callbacks are moved
 * onto the UI thread. When the elapsed count passes the wait time, it stops the timer, hides the
 * close button, shows completion text and reveals the OK button. The close button disposes the
 * timer and closes the window early.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Threading;
using System.Windows;

namespace Dorderex.InstrumentLink.UIComponents {
    public partial class WaitWindow : Window, IUICompanyLanguages {
        /// <summary>
        /// Wait length in seconds, which is also the progress bar's maximum.
        /// </summary>
        private int m_WaitTime;
        private SettingsTasks m_CaseContent;
        /// <summary>
        /// Counts timer ticks. The first tick fires immediately, so the count is already 1 at
        /// start.
        /// </summary>
        private int m_TimeGone = 0;
        /// <summary>
        /// The timer is kept in a field so it stays referenced and can be disposed, either when the
        /// wait ends or when the window is closed early.
        /// </summary>
        private Timer timer;
        public WaitWindow(int waitTime, SettingsTasks content) {
            m_WaitTime = waitTime;
            m_CaseContent = content;
            // The controls must exist before the language strings and task text below write into
            // them.
            InitializeComponent();
            // For Dorderex, the texts written in the XAML are kept. Other OEM companies get their
            // own language strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) {
                LocalLanguageResource_Initialized();
            }
            // WaitTask sets only m_ProgressLabel, while the language setup above sets MainLabel
            // and the OK button, so the two don't overwrite each other.
            WaitTask();
            m_ProgressBar.Minimum = 0;
            m_ProgressBar.Maximum = waitTime;
            timer = new Timer(ReportTaskProgress);
            // A due time of 0 and a period of 1000 ms give one tick per second, starting at once.
            timer.Change(0, 1000);
        }

        private void ReportTaskProgress(object state) {
            // Timer callbacks run on thread-pool threads. Dispatcher.Invoke re-runs the callback
            // on the UI thread before any control is touched.
            if (this.Dispatcher.Thread != Thread.CurrentThread) {
                this.Dispatcher.Invoke((Action<object>)
                     ReportTaskProgress,
                     state);
                return;
            }
            m_TimeGone++;
            m_ProgressBar.Value = m_TimeGone;
            // The comparison is strictly greater than. With waitTime 5, ticks at about 0 to 5
            // seconds give counts 1 to 6, so the wait ends at count 6, roughly 5 seconds in. WPF
            // coerces the bar's value of 6 down to its maximum of 5.
            if (m_TimeGone > m_WaitTime) {
                m_CloseBtn.Visibility = Visibility.Hidden;
                timer.Dispose();
                DoneWithWait();
            }
        }

        private void m_OKButton_Clicked(object sender, RoutedEventArgs e) {
            this.Close();
        }

        private void WaitTask() {
            switch (m_CaseContent) {
                case SettingsTasks.Factory_Reset:
                m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_FactoryReset_Ongoing");
                break;

                case SettingsTasks.Device_Restart:
                m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Device_Restarting");
                break;

                case SettingsTasks.Reset_AlarmList:
                m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_List_Resetting");
                break;

                case SettingsTasks.Reset_INETTransactions:
                m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_INET_Transactions_Resetting");
                break;

                case SettingsTasks.Scan_IOModules:
                m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_IO_Modules_Scanning");
                break;

                case SettingsTasks.Scan_INETModules:
                m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_INET_Devices_Scanning");
                break;

                default:
                m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Please_Wait");
                break;
            }
        }

        /// <summary>
        /// "Global_Done" is the default heading, and only Factory_Reset replaces it. Tasks with no
        /// case below keep their waiting text in m_ProgressLabel.
        /// </summary>
        private void DoneWithWait() {
            MainLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Done");
            switch (m_CaseContent) {
                case SettingsTasks.Factory_Reset:
                MainLabel.Content = CompanyNameOEM.OEMLanguageString("Factory_reset_done_part1");
                // The part2 and part3 strings are placed on separate lines of the progress label.
                m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Factory_reset_done_part2") + System.Environment.NewLine + CompanyNameOEM.OEMLanguageString("Factory_reset_done_part3");
                break;

                case SettingsTasks.Device_Restart:
                m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Device_Restarted") + System.Environment.NewLine + CompanyNameOEM.OEMLanguageString("Factory_reset_done_part3");
                break;

                case SettingsTasks.Reset_AlarmList:
                case SettingsTasks.Reset_INETTransactions:
                m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Resetting_Completed");
                break;

                case SettingsTasks.Scan_IOModules:
                case SettingsTasks.Scan_INETModules:
                m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Scan_Completed");
                break;
            }
            // The OK button becomes visible only here, after the wait has run out.
            m_OkButton.Visibility = Visibility.Visible;
        }

        private void Help_Click(object sender, RoutedEventArgs e) {
            string HelpIdentifier = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(HelpIdentifier);
        }

        public void LocalLanguageResource_Initialized() {
            try {
                // For non-Dorderex companies this replaces the XAML heading and OK caption.
                // DoneWithWait later overwrites the heading.
                MainLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Please_Wait");
                m_OkButton.Content = CompanyNameOEM.OEMLanguageString("Global_OK");
            } catch (Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Holder and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        /// <summary>
        /// Disposing the timer stops the periodic callbacks before the window closes.
        /// </summary>
        private void m_CloseBtn_Click(object sender, RoutedEventArgs e) {
            timer.Dispose();
            this.Close();
        }
    }
}
