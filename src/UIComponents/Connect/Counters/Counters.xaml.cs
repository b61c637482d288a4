/*
 * Presents the choice between reading and saving counters or opening a saved counters file to
 * send, and reports that choice through the public CounterAction field once the window closes.
 * Each button sets CounterAction and then closes the window, so the caller reads CounterAction,
 * and for OpenSend also FullFilNameCounters, after the window is gone. The constructor also embeds
 * a DirectoryLocations control tied to the "CountersDirectory" key.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.FileAndDirectoryHandling;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Counters {
    public partial class Counters : Window {
        private string m_userDirectoriesFile = "";
        /// <summary>
        /// Stays empty unless the open dialog returns a path, which FullFilNameCounters then
        /// exposes.
        /// </summary>
        private string m_fullfileName = "";

        /// <summary>
        /// Starts as None, so a window closed other than through one of the buttons reports None.
        /// </summary>
        public CountersAction CounterAction = CountersAction.None;


        public string FullFilNameCounters {
            get { return this.m_fullfileName;}
        }

        private Dorderex.InstrumentLink.UIComponents.CommonUI.DirectoryLocations m_DirectoryObject;

        
        public Counters(CountersAction _counter) {
           
            this.InitializeComponent();
         
        
            // The argument is only used to hide the open-and-send controls; it is not stored, and
            // CounterAction stays None until a button sets it.
            if(_counter == CountersAction.ReadAndSave){
                this.m_OpenSendlb.Visibility = System.Windows.Visibility.Hidden;
                this.Button_OpenSend.Visibility = System.Windows.Visibility.Hidden;
            }

            string strValue = CompanyNameOEM.OEMLanguageString("Global_Registers_Report").ToLower();
            this.m_DirectoryObject = new UIComponents.CommonUI.DirectoryLocations(strValue, "CountersDirectory");
            this.m_DirectoryHolder.Children.Add(this.m_DirectoryObject);
        }

        private void Help_Click(object sender, RoutedEventArgs e) {
            // The hyperlink's Tag text is the help topic key, so every hyperlink wired to this
            // handler needs a Tag set.
            string helppArg = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helppArg);
        }

        private void Button_ReadSaveCounters_Click_1(object sender, RoutedEventArgs e) {
            this.CounterAction = CountersAction.ReadAndSave;
            this.Close();

        }

        private void Button_OpenSend_Click_1(object sender, RoutedEventArgs e) {
            this.m_fullfileName = FileDialogFileType.OpenFileGetDirectory(Dorderex.InstrumentLink.Common.UserDirectories.UserVariable.CountersDirectory, FileType.xml, "CountersDirectory");
            // A null, empty or whitespace-only path keeps the window open with CounterAction
            // unchanged, though m_fullfileName still holds that blank result.
            if (!String.IsNullOrEmpty(this.m_fullfileName) && !String.IsNullOrWhiteSpace(this.m_fullfileName)) {
                this.CounterAction = CountersAction.OpenSend;
                this.Close();
            }
        }

        private void m_Btn_Close_Click(object sender, RoutedEventArgs e) {
            this.CounterAction = CountersAction.None;
            this.Close();
        }
    }
}
