/*
 * Collects a file name, folder and description for saving a configuration, and hands the chosen
 * target back to the caller through the public properties and DialogResult. The constructor fills
 * both the current and the new name, path and attachment folder from the former item. The name
 * box, folder button, path combobox and Save as dialog then change only the new values.
 * SaveFileTask compares the new full name with the current one and, for a different name, copies
 * the attachments folder to a folder named after the new file. Remembered folders live in
 * UserDirectoriesList under "ConnectLinkDirectory" and are persisted through
 * CreateUserDirectories, while UserVariable.ConnectLinkDirectory tracks the working folder, which
 * Cancel restores.
 */
using Microsoft.Win32;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.FileAndDirectoryHandling;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.SavedConfig;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.SavedContent
{
    /// <summary>
    /// OEM Standard window for Save Configuration module.
    /// </summary>
    public partial class SaveConfigurationStd : Window, IUICompanyLanguages
    {
        #region constants
        /// <summary>
        /// Built once for the class and scanned by AreInvalidCharacters on every edit, so a typed
        /// name such as "a/b" or "x:y" turns the name box red.
        /// </summary>
        private static readonly char[] s_InvalidFileNameChars = Path.GetInvalidFileNameChars();
        #endregion

        #region variables
        /// <summary>
        /// Only created when the target attachments folder already exists; it is kept so
        /// ClosingAllPopUpWindows can close it before a new question or after an error.
        /// </summary>
        private MessageBoxYesNoWindow ResultAttachedFolderValidation;
        /// <summary>
        /// Working folder when the window opened. Cancel restores it, and the combobox handler
        /// disables Save whenever the new path differs from it. The fallback branch replaces it if
        /// the folder no longer exists.
        /// </summary>
        private string m_UserCurrentDirectory;
        /// <summary>
        /// The m_Current fields describe the stored file being edited and the m_New fields the
        /// target chosen in this window. For an existing item they start equal, and SaveFileTask
        /// treats any difference in full name as a save under another name.
        /// </summary>
        private string m_CurrentFileName = "";
        private string m_CurrentFullName = "";    //complet path fileName
        private string m_CurrentPath = "";        //complete Path
        private string m_NewFileName = "";
        private string m_NewFullFileName = "";
        private string m_NewPath = "";
        /// <summary>
        /// Name of the attachments folder that sits beside the configuration file; the two
        /// m_Attachaded fields below hold the full paths of the source and target attachment
        /// folders.
        /// </summary>
        private string m_CurrentFolderName = "";      //name of folder attached documents
        private string m_AttachadedNewDoc = "";
        private string m_AttachadedCurrentDoc = "";
        private string m_userDirectoriesFile = "";
        private bool m_IsRefresh = false;
        /// <summary>
        /// True only around the programmatic SelectedIndex change in the fallback branch, so the
        /// re-entrant SelectionChanged call returns without doing anything.
        /// </summary>
        private bool m_SelectingFallbackPath = false;
        #endregion

        #region constructor
        /// <summary>
        /// Constructor with all parameters
        /// Current Configuration will be overwritten by this new configuration, if there is a formerItem.
        /// if formerItem is not defined, it is a new Configuration, then displayed filename is empty.
        /// </summary>
        /// <param name="formerItem"></param>
        public SaveConfigurationStd(SavedContentItemInfo formerItem)
        {
            // Must run first, because every later step reads or writes the named XAML controls.
            InitializeComponent();
            // The language strings are swapped in only for OEM companies other than Dorderex.
            // Dorderex keeps the XAML texts.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) { LocalLanguageResource_Initialized(); }
            // An exception anywhere below is only logged, and the window still opens with whatever
            // state was set before the failure.
            try
            {
                //set content of combobox and buttons

                m_RememberFilePathsCbBox.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Directory_Current_Working") +
                                   " " + CompanyNameOEM.OEMLanguageString("Global_Configuration").ToLower();

                m_Btn_Direcctory.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Select_New") +
                                           " " + CompanyNameOEM.OEMLanguageString("Global_Directory_Current_Working").ToLower() +
                                           " " + CompanyNameOEM.OEMLanguageString("Global_Configuration_plural").ToLower();

                // Remembered so that Cancel and the folder handlers can return to the folder that
                // was active when the window opened.
                m_UserCurrentDirectory = UserVariable.ConnectLinkDirectory;
                m_userDirectoriesFile = Path.Combine(AppConst.UserFileSettingsPath(), "userDirectories.xml");
     
                // Loads the remembered directory lists, or defaults, before the settings file is
                // checked; constructing CreateUserDirectories with the whole list is the step used
                // here to produce the missing file.
                UserDirectoriesList.GetUserDirectoriesListFromXmlorDefault();
                if (System.IO.File.Exists(m_userDirectoriesFile) == false)      //create userDirectories.xml file if not exist
                {
                    CreateUserDirectories createUserDir = new CreateUserDirectories(UserDirectoriesList.AllListUsrList);
                }
                // Fills the path combobox with the remembered paths of the "ConnectLinkDirectory"
                // entry.
                populateCombobox("ConnectLinkDirectory");

                // Only an item with a file name counts as existing. Otherwise every name and path
                // stays empty and Save starts disabled. Because a typed name can then never equal
                // the empty current name, only Save as can store a new configuration.
                if (formerItem != null && !string.IsNullOrEmpty(formerItem.FileName))
                {
                    // Uri is taken as the full file path, and its directory becomes both the
                    // current and the new path; for example "D:\Cfg\Pump1.ext" gives the path
                    // "D:\Cfg".
                    m_NewFullFileName = m_CurrentFullName = formerItem.Uri;
                    m_NewFileName = m_CurrentFileName = formerItem.FileName;
                    m_NewPath = m_CurrentPath = Path.GetDirectoryName(m_CurrentFullName);

                    // A null ID leaves both attachment paths empty. An empty ID falls back to the
                    // file name, so path "D:\Cfg" and name "Pump1" give "D:\Cfg\Pump1", the same
                    // pattern SaveFileTask uses for the target folder.
                    if (formerItem.AttachedDocumentID != null)
                    {
                        if (m_CurrentFileName != "" && m_CurrentFileName != "")
                        {
                            m_CurrentFolderName = formerItem.AttachedDocumentID;
                            if (m_CurrentFolderName == "" || m_CurrentFolderName == "") { m_CurrentFolderName = m_CurrentFileName; }
                            m_AttachadedNewDoc = m_AttachadedCurrentDoc = Path.Combine(m_CurrentPath, m_CurrentFolderName);
                        }
                    }
                    m_DescriptionTextBox.Text = formerItem.Description;
                    m_FileName.Text = m_CurrentFileName;
                    // The Save tooltip always shows the full path a save would target, and every
                    // handler that changes the new path refreshes it.
                    m_SaveButton.ToolTip = m_CurrentFullName;
                }
                else { m_SaveButton.IsEnabled = false; }

                // Until a save changes them, the published properties hold the original file,
                // folder and description, so a caller gets unchanged values when nothing new was
                // chosen.
                NewFolderAttachedDoc = m_CurrentFolderName;
                FullFileNameChg = m_CurrentFullName;
                DescriptionChg = m_DescriptionTextBox.Text;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SaveConfigurationStd", ex.Message);
            }
        }
        #endregion

        #region public properties

        /// <summary>
        /// svRsult is set only in SaveFileTask. FullFileNameChg and NewFolderAttachedDoc change
        /// only when the new full name differs, and DescriptionChg follows the description box on
        /// every edit.
        /// </summary>
        public SaveResult svRsult { get; private set; }
        public string DescriptionChg { get; private set; }
        public string FullFileNameChg { get; private set; }
        public string NewFolderAttachedDoc { get; private set; }
        #endregion

        #region private Functions
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag carries the help topic name that is passed on to the help
            // viewer.
            var helpTopic = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpTopic);  //start external help
        }

        /// <summary>
        /// Common language file initialize
        /// </summary>
        public void LocalLanguageResource_Initialized()      //langugage file initialized
        {
            try
            {
                // Called from the constructor only for the non-default OEM companies; it replaces
                // the three captions with strings from the language file.
                m_description.Content = CompanyNameOEM.OEMLanguageString("Global_Description");
                m_SaveButton.Content = CompanyNameOEM.OEMLanguageString("Global_Save");
                m_CancelButton.Content = CompanyNameOEM.OEMLanguageString("Global_Cancel");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SaveConfigurationStd and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void m_FileName_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // There are three outcomes. Empty text disables Save and leaves Save as unchanged.
                // Valid text enables Save as, and enables Save only if name and folder match the
                // stored file. Invalid characters disable both buttons and mark the box red with
                // an error tooltip.
                if (String.IsNullOrEmpty(m_FileName.Text))
                {
                    m_FileName.Background = System.Windows.Media.Brushes.White;
                    m_FileName.ToolTip = null;
                    m_SaveButton.IsEnabled = false;
                }
                else
                    if (AreInvalidCharacters() == false)
                {
                    m_NewFileName = m_FileName.Text;
                    // The OEM extension is appended in lower case; for example path "D:\Cfg", name
                    // "Pump1" and extension "ABC" give "D:\Cfg\Pump1.abc".
                    m_NewFullFileName = Path.Combine(m_NewPath, m_NewFileName + "." + CompanyNameOEM.OEMXmlExtension.ToLower());

                    // Save writes back to the existing file only. A different name or folder leaves
                    // Save disabled, so it can only be stored with Save as.
                    if (m_NewFileName != m_CurrentFileName || m_NewPath != m_CurrentPath)       //a new name can only be saved with Save as
                    {
                        m_SaveButton.IsEnabled = false;   
                    }
                    else
                    {
                        m_SaveButton.IsEnabled = true;
                    }
                    m_SaveAsButton.IsEnabled = true;
                    m_FileName.Background = System.Windows.Media.Brushes.White;
                    m_FileName.ToolTip = null;
                }
                else
                {
                    m_SaveButton.IsEnabled = false;
                    m_SaveAsButton.IsEnabled = false;
                    m_FileName.Background = System.Windows.Media.Brushes.Red;
                    m_FileName.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Error_FileName_InvalidCharcters");
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SaveConfigurationStd and func. m_FileName_TextChanged()", ex.Message);
            }
        }

        private void m_DescriptionTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Updated on every keystroke, so the caller sees an edited description even when only
            // the description changed and a plain save follows.
            DescriptionChg = m_DescriptionTextBox.Text;
        }

        private void m_SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Save is only enabled while name and folder match the stored file, so this normally
            // takes the plain-save branch of SaveFileTask.
            SaveFileTask();
        }
        private void m_SaveAsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Microsoft.Win32.SaveFileDialog SaveNew = new SaveFileDialog();
                SaveNew.DefaultExt = "";        //default file extension 
                // The dialog starts with the name currently typed in the window.
                SaveNew.FileName = m_NewFileName;
                // The filter depends on the OEM extension. The Veldelor filter is used only when
                // the extension is "flygtxml".
                if (CompanyNameOEM.OEMXmlExtension.ToLower() == "flygtxml")
                {
                    SaveNew.Filter = "Veldelor (*.Flygtxml)|*.Flygtxml";
                }
                else
                {
                    SaveNew.Filter = "Dorderex (*.mjkxml)|*.mjkxml|*.mjkxml| Dorderex (*.mjkxml)";       //filter files by extension
                }
                // Starts in the working folder, which the combobox or folder button may already
                // have changed.
                SaveNew.InitialDirectory = UserVariable.ConnectLinkDirectory;
                SaveNew.OverwritePrompt = true;        //warn if overwrite existing files

                // Show save file dialog box
                Nullable<bool> result = SaveNew.ShowDialog();
                CreateUserDirectories createUserDir;

                // ShowDialog returns false or null on cancel, and only true continues. The picked
                // file then replaces the new name, path and full name, for example
                // "D:\New\Pump2.abc" gives "Pump2" and "D:\New". The folder is remembered and
                // persisted, and SaveFileTask runs at once, so one click both picks the target and
                // saves.
                if (result == true)
                {
                    m_NewFullFileName = SaveNew.FileName;
                    m_NewPath = System.IO.Path.GetDirectoryName(m_NewFullFileName);
                    m_NewFileName = System.IO.Path.GetFileNameWithoutExtension(m_NewFullFileName);
                    UserVariable.ConnectLinkDirectory = m_NewPath;
                    UserDirectoriesList.AddOnePath("ConnectLinkDirectory", m_NewPath);
                    createUserDir = new CreateUserDirectories(UserDirectoriesList.AllListUsrList);

                    m_SaveButton.ToolTip = m_NewFullFileName;
                    SaveFileTask();
                }
                else
                {
                    // On cancel the opening folder is re-added and the list persisted, but
                    // UserVariable.ConnectLinkDirectory is left as it is.
                    UserDirectoriesList.AddOnePath("ConnectLinkDirectory", m_UserCurrentDirectory);
                    createUserDir = new CreateUserDirectories(UserDirectoriesList.AllListUsrList);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SaveConfigurationStd and func. m_SaveAsButton_Click()", ex.Message);
            }
        }

        private void m_CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Undoes folder changes by restoring the opening folder as the working folder,
            // re-adding it and persisting the list; DialogResult false then closes the window with
            // no save result.
            UserVariable.ConnectLinkDirectory = m_UserCurrentDirectory;
            UserDirectoriesList.AddOnePath("ConnectLinkDirectory", m_UserCurrentDirectory);
            CreateUserDirectories createUserDir = new CreateUserDirectories(UserDirectoriesList.AllListUsrList);
            this.DialogResult = false;
        }
        private void m_Btn_Direcctory_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only an Ok result changes anything. The chosen folder is added to the list, the
                // combobox is rebuilt, and index 0 is selected. That selection raises the
                // SelectionChanged handler, which can already switch the working folder and
                // disable Save before the lines below set the same values.
                Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog folderDialog = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
                folderDialog.InitialDirectory = UserVariable.ConnectLinkDirectory;
                folderDialog.IsFolderPicker = true;       //selecting a folder
                Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult cmnDialogResult =
                   folderDialog.ShowDialog();
                if (cmnDialogResult == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
                {
                    UserDirectoriesList.AddOnePath("ConnectLinkDirectory", folderDialog.FileName);
                    populateCombobox("ConnectLinkDirectory");
                    m_RememberFilePathsCbBox.SelectedIndex = 0;  //  focus to first item, that is just selected

                    UserVariable.ConnectLinkDirectory = folderDialog.FileName;   //update variable in UserVariable.cs
                    m_NewPath = folderDialog.FileName;
                    m_NewFullFileName = Path.Combine(m_NewPath, m_NewFileName + "." + CompanyNameOEM.OEMXmlExtension.ToLower());

                    m_SaveButton.ToolTip = m_NewFullFileName;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoTemplatesCreation and func. m_Btn_Direcctory_Click()", ex.Message);
            }
        }   //also calls combobox selectionChanged above

        private void m_RememberFilePaths_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A null selection, as after the list is rebuilt, and the fallback re-entry are
                // both ignored.
                if (m_RememberFilePathsCbBox.SelectedItem != null && !m_SelectingFallbackPath)
                {
                    string newCbBoxSelection = m_RememberFilePathsCbBox.SelectedItem.ToString();
                    // Runs for a different folder, or for the current folder when it has
                    // disappeared, so that a fallback can be searched.
                    if (newCbBoxSelection != UserVariable.ConnectLinkDirectory ||
                            (newCbBoxSelection == UserVariable.ConnectLinkDirectory && !System.IO.Directory.Exists(newCbBoxSelection)))       //the second part of Condition is in the case to try auto change paths
                    {
                        UserDirectoriesList.AddOnePath("ConnectLinkDirectory", newCbBoxSelection);

                        // An existing folder simply becomes the working folder after the list is
                        // refreshed.
                        if (System.IO.Directory.Exists(newCbBoxSelection))  //Legitime Path
                        {
                            populateCombobox("ConnectLinkDirectory");
                            UserVariable.ConnectLinkDirectory = newCbBoxSelection;
                        }
                        else
                        {
                            // The fallback walks the items from the top, re-adding each one, until
                            // one exists or all n are done. With items A and B missing and C
                            // existing, A, B and C are added and the loop stops. Whatever the
                            // rebuilt list then shows at index 0 becomes the suggested path, even
                            // if it is missing too.
                            int i = 0;
                            int n = m_RememberFilePathsCbBox.Items.Count;
                            Boolean b = false;

                            while (!b && i < n)
                            {
                                b = System.IO.Directory.Exists(m_RememberFilePathsCbBox.Items[i].ToString());  //try to select next item in comboBox
                                UserDirectoriesList.AddOnePath("ConnectLinkDirectory", m_RememberFilePathsCbBox.Items[i].ToString());
                                i++;
                            }
                            populateCombobox("ConnectLinkDirectory");       //refresh combobox
                            // Setting the index raises this handler again; that call is skipped,
                            // as index 0 can be another missing folder.
                            m_SelectingFallbackPath = true;
                            m_RememberFilePathsCbBox.SelectedIndex = 0;     //also calls to combobox selection changed
                            m_SelectingFallbackPath = false;
                            string suggestedNewPath = m_RememberFilePathsCbBox.SelectedItem.ToString();  //selected item on combobox

                            // If the opening folder is gone as well, the fallback replaces it, so
                            // Cancel and the Save check below use a folder that can exist.
                            if (!System.IO.Directory.Exists(m_UserCurrentDirectory))   //current directory can be removed from cbBox
                            {
                                m_UserCurrentDirectory = suggestedNewPath;
                            }
                            UserVariable.ConnectLinkDirectory = suggestedNewPath;   //try to select in last Defined new item, until a legitimir path had found or until reach end list
                        }

                        // Whichever branch ran, the target follows the working folder, and the
                        // full name and tooltip are rebuilt with the current name.
                        m_NewPath = UserVariable.ConnectLinkDirectory;
                        m_NewFullFileName = Path.Combine(m_NewPath, m_NewFileName + "." + CompanyNameOEM.OEMXmlExtension.ToLower());
                        m_SaveButton.ToolTip = m_NewFullFileName;

                        // This only disables Save. Returning to the opening folder does not
                        // re-enable it here; that happens in m_FileName_TextChanged on the next
                        // valid edit.
                        if (m_NewPath != m_UserCurrentDirectory)
                        {
                            m_SaveButton.IsEnabled = false;     //the directoriespath has changed, the config file is not existing in this path , so Save is not possible
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoTemplatesCreation and func. m_Btn_Direcctory_Click()", ex.Message);
            }
        }

        public void populateCombobox(string dirName)
        {
            // Paths keep the order stored for the entry. Assigning a new ItemsSource replaces the
            // list, which is why callers select an index again afterwards.
            PathNumber[] pn = UserDirectoriesList.GetOneDirectory(dirName).Paths;
            string[] strPath = pn.Select(x => x.FilePath).ToArray();
            if (System.IO.File.Exists(m_userDirectoriesFile) == false)      //create userDirectories.xml file if not exist
            {
                CreateUserDirectories createUserDir = new CreateUserDirectories(UserDirectoriesList.AllListUsrList);
            }
            m_RememberFilePathsCbBox.ItemsSource = strPath;
        }
        #region file and directories management

        /// <summary>
        /// svRsult is set before branching. An unchanged full name just closes with true. Otherwise
        /// the new full name and folder name are published, and the target attachments folder
        /// becomes new path plus new name, for example "D:\New" and "Pump2" give "D:\New\Pump2". No
        /// configuration file is written in this window.
        /// </summary>
        private void SaveFileTask()
        {
            try
            {
                svRsult = SaveResult.Save;   //Save   
                if (m_CurrentFullName == m_NewFullFileName)   //need to check if only Saving will be OK
                {
                    this.DialogResult = true;
                }
                else     //only call to complete routine in case information has been modified
                {
                    FullFileNameChg = m_NewFullFileName;    //for further treatment
                    m_AttachadedNewDoc = Path.Combine(m_NewPath, m_NewFileName);
                    NewFolderAttachedDoc = m_NewFileName;

                    // Only a stored file that still exists can have attachments to carry over. For
                    // a new configuration, or a missing stored file, only the working folder is
                    // moved to the new path.
                    if (File.Exists(m_CurrentFullName))    //configuration is saved with another name, then if only have to complete copy attached Docs
                    {
                        DoAttachDocsExistQuestion();     // config file path has been changed => need to move attached documents folder
                    }
                    else    //m_CurrentFullName =""
                    {
                        if (m_CurrentFullName == "")   //new configuration
                        {
                            if (m_UserCurrentDirectory != m_NewPath)
                            {
                                UserVariable.ConnectLinkDirectory = m_NewPath;
                            }
                        }
                        else
                        {
                            UserVariable.ConnectLinkDirectory = m_NewPath;    //There isn't config file to save
                        }
                    }
                    this.DialogResult = true;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SaveConfigurationStd and func. m_SaveButton_Click()", ex.Message);
            }

        }
        private void DoAttachDocsExistQuestion()
        {
            try
            {
                // Any earlier question window is closed first. A missing source attachments folder
                // means nothing is copied. An existing source with a missing target is copied at
                // once. When both exist, a yes/no window is opened and its answer arrives in
                // DoAttachedDocsExistQuestion.
                ClosingAllPopUpWindows();
                FullFileNameChg = m_NewFullFileName;    //for further treatment
                if (System.IO.Directory.Exists(m_AttachadedCurrentDoc))  //There are attached documents in m_CurrentPath
                {
                    string Mytext;
                    if (System.IO.Directory.Exists(m_AttachadedNewDoc) == false)      //m_NewPath does not contain attached documents, then it will be copied
                    {
                        CopyAttachedDocuments();
                    }
                    else
                    {
                        Mytext = CompanyNameOEM.OEMLanguageString("Global_Attachments_Replace_Question")
                                 + m_NewFileName + " " + CompanyNameOEM.OEMLanguageString("Global_Attached_Documents") + " "
                                 + CompanyNameOEM.OEMLanguageString("Global_by") + " " + m_CurrentFileName
                                 + " "  + CompanyNameOEM.OEMLanguageString("Global_Attached_Documents")
                                 + "\n" + CompanyNameOEM.OEMLanguageString("Global_Attachments_Replace_Warning") + " " +
                                 m_NewFileName + " " + CompanyNameOEM.OEMLanguageString("Global_Attachments_Replace_Warning1");

                        ResultAttachedFolderValidation = new MessageBoxYesNoWindow(Mytext, CompanyNameOEM.OEMLanguageString("Global_Configuration_Attachments"),
                               new EventHandler<YesNoResultArgs>(DoAttachedDocsExistQuestion),
                               null, false, 0, false, ErrorType.None);
                    }
                }
                // This is set right after the question is created, without waiting for the answer,
                // and the handler sets it again.
                this.DialogResult = true;     //must be here for the answer, 
                                              //else StdEditor will send de save window for closing
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SaveConfigurationStd and func. DoFileExistQuestion()", ex.Message);
                ClosingAllPopUpWindows();
            }
        }
        private void DoAttachedDocsExistQuestion(object sender, YesNoResultArgs e)
        {
            try
            {
                // Yes copies and thereby replaces the target folder, while No keeps it; either
                // answer ends with DialogResult true.
                if (e.IsYes)
                {
                    CopyAttachedDocuments();
                }
                this.DialogResult = true;  //must be here for the answer, 
                                           //else MainWindow will send de editing window for closing
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error  in SaveConfigurationStd and func. DoAttachedDocsExistQuestion()", ex.Message);
                ClosingAllPopUpWindows();
            }
        }
        public void CopyAttachedDocuments()
        {
            try
            {
                string sourcePath = m_AttachadedCurrentDoc;
                string destinationPath = m_AttachadedNewDoc;

                DirectoryInfo dir = new DirectoryInfo(sourcePath);
                DirectoryInfo destDir = new DirectoryInfo(destinationPath);

                // Source and target with the same full path, compared ignoring case, return at
                // once, so a folder is never deleted and copied onto itself.
                if (string.Equals(dir.FullName, destDir.FullName, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                // An existing target has its files removed, then is deleted recursively. A fresh
                // DirectoryInfo is created so that Create works on current file-system state.
                if (destDir.Exists)
                {
                    DirectoryHandling.DeleteDirectoryFiles(destDir);
                    destDir.Delete(true);
                    destDir = new DirectoryInfo(destinationPath);
                }
                destDir.Create();

                // A missing source leaves an empty target folder. On failure the error is logged,
                // the question window is closed, and any partial copy stays in place.
                if (dir.Exists)
                {
                    DirectoryHandling.ReplaceDirectoryContent(dir, destDir);
                }
            }
            catch (Exception ex) 
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error  in SaveConfigurationStd and func. CopyAttachedDocuments()", ex.Message);
                ClosingAllPopUpWindows();
            }
        }


        /// <summary>
        /// The question window is closed only if one was created.
        /// </summary>
        private void ClosingAllPopUpWindows()
        {
            if (ResultAttachedFolderValidation != null) { ResultAttachedFolderValidation.Close(); }
        }
        #endregion
        /// <summary>
        /// Returns true when the name contains any invalid character; an empty name returns false,
        /// although the caller handles empty text first. An exception also returns true, which
        /// keeps both save buttons disabled.
        /// </summary>
        private bool AreInvalidCharacters()
        {
            try
            {
                bool b = false;
                foreach (var item in s_InvalidFileNameChars)
                {
                    if (m_FileName.Text.Contains(item)) { b = true; }
                }
                return b;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SaveConfigurationStd and func. AreInvalidCharacters()", ex.Message);
                return true;
            }
        }
        #endregion
    }
}
