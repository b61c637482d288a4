/*
 * Lets the user choose the folder for one named directory setting, either from a combo box of
 * remembered paths or through a folder picker. The key in m_Dir selects both the remembered list
 * in UserDirectoriesList and the UserVariable property that getCurrentPath reads and setNewPath
 * writes. Each choice is recorded with UserDirectoriesList.AddOnePath, the combo box is refilled
 * from that list, and the property is then updated. The m_updatingSelection flag keeps the
 * selection handler from reacting to a selection the code sets itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using Microsoft.WindowsAPICodePack.Dialogs;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.UserDirectories;


namespace Dorderex.InstrumentLink.UIComponents.CommonUI
{
    /// <summary>
    /// Interaction logic for DirectoryLocations.xaml
    /// </summary>
    public partial class DirectoryLocations : UserControl
    {
        /// <summary>
        /// Path of the remembered-directories XML file; the code only checks whether it exists and,
        /// if it does not, constructs a CreateUserDirectories from the full list.
        /// </summary>
        private string m_userDirectoriesFile      = "";
        /// <summary>
        /// Key choosing the remembered list and the UserVariable property; a key matching none of
        /// the switch cases makes getCurrentPath return "" and setNewPath do nothing.
        /// </summary>
        private string m_Dir                      = "";
        /// <summary>
        /// True only while the handler sets SelectedIndex itself, so the SelectionChanged that this
        /// raises is ignored.
        /// </summary>
        private bool m_updatingSelection          = false;
        public DirectoryLocations(string dirToolTip, string dir)
        {
            InitializeComponent();
            m_Dir = dir;
            m_RememberFilePathsCbBox.ToolTip =                             CompanyNameOEM.OEMLanguageString("Global_Directory_Current") +
                                               " "                       + dirToolTip;

            m_Btn_Direcctory.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Select_New") + " "  +
                                       CompanyNameOEM.OEMLanguageString("Global_Directory_Current").ToLower() +
                                       " "                            + dirToolTip;

            m_userDirectoriesFile = Path.Combine(AppConst.UserFileSettingsPath(), @"userDirectories.xml");

            // The list must be loaded before populateCombobox, which reads the entry for m_Dir
            // from it.
            UserDirectoriesList.GetUserDirectoriesListFromXmlorDefault();

            if (!File.Exists(m_userDirectoriesFile)) new CreateUserDirectories(UserDirectoriesList.AllListUsrList);

            populateCombobox(m_Dir);
        }

        private void m_Btn_Direcctory_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The current setting becomes the picker's starting folder; this is "" when m_Dir
                // matches no known key.
                string currentPath = getCurrentPath();

                CommonOpenFileDialog cf = new CommonOpenFileDialog();
                cf.InitialDirectory = currentPath;
                cf.IsFolderPicker = true;

                CommonFileDialogResult result = cf.ShowDialog();

                if (result == CommonFileDialogResult.Ok)
                {
                    // The new folder is recorded before the refill so that the rebuilt combo box
                    // contains it.
                    UserDirectoriesList.AddOnePath(m_Dir, cf.FileName);
                    populateCombobox(m_Dir);
                    m_RememberFilePathsCbBox.SelectedIndex = 0;
                    setNewPath(cf.FileName);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in m_Btn_Direcctory_Click_1 and func. m_Btn_Direcctory_Click()", ex.Message);
            }
        }

        private void m_RememberFilePaths_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {

                if (!m_updatingSelection && m_RememberFilePathsCbBox.SelectedItem != null)
                {
                    string activePathInComboBox = m_RememberFilePathsCbBox.SelectedItem.ToString();
                    string currentPath = getCurrentPath();

                    // Acts when the chosen entry differs from the current setting, or when it
                    // equals the setting but that folder no longer exists on disk.
                    if (activePathInComboBox != currentPath || (activePathInComboBox == currentPath && !Directory.Exists(activePathInComboBox)))
                    {
                        UserDirectoriesList.AddOnePath(m_Dir, activePathInComboBox);
                        if (Directory.Exists(activePathInComboBox))
                        {
                            populateCombobox(m_Dir);
                            setNewPath(activePathInComboBox);
                        }
                        else
                        {
                            // Walks the items in order and records each one until it reaches a
                            // folder that exists, that folder included. With items A (missing), B
                            // (exists), C, both A and B are recorded and the loop stops with i =
                            // 2. If no folder exists, all n items are recorded.
                            int i = 0;
                            int n = m_RememberFilePathsCbBox.Items.Count;
                            bool found = false;

                            while (!found && i < n)
                            {
                                found = Directory.Exists(m_RememberFilePathsCbBox.Items[i].ToString());
                                UserDirectoriesList.AddOnePath(m_Dir, m_RememberFilePathsCbBox.Items[i].ToString());
                                i++;
                            }

                            populateCombobox(m_Dir);
                            // Without the flag, setting SelectedIndex would call this handler
                            // again on the refilled list.
                            m_updatingSelection = true;
                            try
                            {
                                m_RememberFilePathsCbBox.SelectedIndex = 0;
                            }
                            finally
                            {
                                m_updatingSelection = false;
                            }
                            // The first item of the refilled list becomes the new setting, even
                            // when none of the listed folders exists.
                            setNewPath(m_RememberFilePathsCbBox.SelectedItem.ToString());
                        }
                    }
                }

            }
            catch(Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DirectoryLocations and func. m_RememberFilePaths_SelectionChanged_1()", ex.Message);
            }
        }

        private void populateCombobox(string dirName)
        {
            // Remembered entries for the given key, in the list's order; only their FilePath
            // values are shown.
            var ptNumber = UserDirectoriesList.GetOneDirectory(dirName).Paths;
            var paths    = ptNumber.Select(x => x.FilePath).ToArray();

            if (!File.Exists(m_userDirectoriesFile)) new CreateUserDirectories(UserDirectoriesList.AllListUsrList);

            m_RememberFilePathsCbBox.ItemsSource = paths;
        }

        /// <summary>
        /// Maps m_Dir to the UserVariable property that holds the current folder, or returns "" for
        /// an unknown key.
        /// </summary>
        private string getCurrentPath()
        {
            string currentPath = "";

            switch(m_Dir)
            {
                case "AQVSelectedDirectory":
                    currentPath = UserVariable.AQVSelectedDirectory;
                    break;
                case "ComliDirectory":
                    currentPath = UserVariable.ComliDirectory;
                    break;
                case "CountersDirectory":
                    currentPath = UserVariable.CountersDirectory;
                    break;
                case "FirmwareDirectory":
                    currentPath = UserVariable.FirmwareDirectory;
                    break;
                case "IOReportsDirectory":
                    currentPath = UserVariable.IOReportsDirectory;
                    break;
                case "LogsDirectory":
                    currentPath = UserVariable.LogsDirectory;
                    break;
                case "StateMachineDirectory":
                    currentPath = UserVariable.StateMachineDirectory;
                    break;

            }

            return currentPath;
        }

        /// <summary>
        /// Writes to the same property that getCurrentPath reads for the same key, so the two
        /// switches must list the same keys.
        /// </summary>
        private void setNewPath(string newPath)
        {
            switch (m_Dir)
            {
                case "AQVSelectedDirectory":
                    UserVariable.AQVSelectedDirectory = newPath;
                    break;
                case "ComliDirectory":
                    UserVariable.ComliDirectory = newPath;
                    break;
                case "CountersDirectory":
                    UserVariable.CountersDirectory = newPath;
                    break;
                case "FirmwareDirectory":
                    UserVariable.FirmwareDirectory = newPath;
                    break;
                case "IOReportsDirectory":
                    UserVariable.IOReportsDirectory = newPath;
                    break;
                case "LogsDirectory":
                    UserVariable.LogsDirectory = newPath;
                    break;
                case "StateMachineDirectory":
                    UserVariable.StateMachineDirectory = newPath;
                    break;

            }

        }

        /// <summary>
        /// Rebuilds the items and selects the first one; the flag is not set here, so the selection
        /// handler runs and may store that entry.
        /// </summary>
        public void Refresh()
        {
            populateCombobox(m_Dir);
            this.m_RememberFilePathsCbBox.SelectedIndex = 0;
        }

    }
}
