/*
 * Wait window that closes itself as soon as its progress handler is called, from any thread. For
 * companies other than Dorderex, the label texts from the XAML are replaced by OEM language
 * strings after the controls are created.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.HelpFile;
using System;
using System.Windows;


namespace Dorderex.InstrumentLink.UIComponents {
    public partial class WaitWhileGettingDeviceInfo : Window, IUICompanyLanguages {

        public WaitWhileGettingDeviceInfo() {
            InitializeComponent();
            // For Dorderex, the texts written in the XAML are kept. Other OEM companies get their
            // own language strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) {
                LocalLanguageResource_Initialized();
            }
        }

        public void ProgressInfoAvailabbleHandler(
             object sender,
             EventArgs ea) {
            // The event may be raised on a worker thread. Dispatcher.Invoke runs this same handler
            // again on the UI thread and waits for it, and the return keeps the worker thread from
            // touching the window.
            if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread) {
                this.Dispatcher.Invoke((Action<object, ProgressInfoAvailableEventArgs>)
                     ProgressInfoAvailabbleHandler,
                     sender,
                     ea);
                return;
            }
            try {
                // A failure to close is only written to the program log and is not rethrown to the
                // event source.
                Close();
            } catch (Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WaitWhileGettingDeviceInfo and func. ProgressInfoAvailabbleHandler()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e) {
            // The hyperlink's Tag holds the help topic identifier passed to MyHelp.
            string HelpIdentifier = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(HelpIdentifier);
        }

        public void LocalLanguageResource_Initialized() {
            try {
                // If a string lookup fails, the error is logged, and any label not yet replaced
                // keeps its XAML text.
                MainLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Requesting_Information");
                m_Waiting_Requested_Info.Content = CompanyNameOEM.OEMLanguageString("Global_Waiting_Requested_Info");
            } catch (Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WaitWhileGettingDeviceInfo and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

    }
}
