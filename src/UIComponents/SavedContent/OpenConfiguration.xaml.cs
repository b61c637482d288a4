/*
 * Lets the user pick a saved instrument configuration from either the standard set or the user's
 * own folder, then open it, show it in the shell, delete it with its attachments folder, or
 * compare it with the live device configuration. The constructor loads both content arrays from
 * the ISavedContentManager, builds one shared context menu, and switches into user or standard
 * mode. The two radio-button handlers choose which array the list box shows and which menu items
 * stay visible. Directory changes go through the UserDirectoriesList paths under the
 * "ConnectLinkDirectory" key and end in GetContentValidFiles, which rescans and rebinds the list.
 * Cancel restores the directory captured at construction.
 */
using Microsoft.WindowsAPICodePack.Dialogs;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.CompareConfig;
using Dorderex.InstrumentLink.Common.FileAndDirectoryHandling;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.SavedConfig;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml.Linq;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.SavedContent
{
    public partial class OpenConfiguration : IUICompanyLanguages
    {
        //global variable
        private ISavedContentManager m_SavedContentManager;
        /// <summary>
        /// Standard and user content arrays; the list box is bound directly to one of them, so each
        /// refresh must reassign ItemsSource for new items to appear.
        /// </summary>
        private SavedContentItemInfo[] m_StandardContentItems = null;
        private SavedContentItemInfo[] m_UserSavedContentItems = null;
        /// <summary>
        /// Full path of userDirectories.xml under the user settings folder; when it is missing, the
        /// constructor and populateCombobox rebuild it from the in-memory directory list.
        /// </summary>
        private string m_userDirectoriesFile = "";
        /// <summary>
        /// The attachment-delete question window, kept so ClosingAllPopUpWindows can close it
        /// before a new one opens or after an error.
        /// </summary>
        MessageBoxYesNoWindow ResultAttachedFolderValidation;
        /// <summary>
        /// Config file and attachment folder of a pending delete, stored because the Yes/No answer
        /// arrives later in a separate callback.
        /// </summary>
        private string m_FileToDelete = "";
        private string m_AttachedFolderToDelete = "";
        /// <summary>
        /// Set only while the fallback branch of the directory combo handler assigns SelectedIndex,
        /// so the SelectionChanged event that assignment raises is ignored instead of re-entering
        /// the handler.
        /// </summary>
        private bool m_SelectingFallbackPath = false;
        /// <summary>
        /// Set from the constructor's currentConfig flag; the compare menu action runs only when it
        /// is true.
        /// </summary>
        public bool m_isConfigLoad = false;
        public bool IsAttachAllowed { get; set; } // true/false if attaching is allowed

        // Properties to configuration compare
        private VirtualDevice m_VirtualDevice;
        /// <summary>
        /// Set by CompareFilewithCurrent; together with FileDataXML, FileName and FileProductID
        /// they describe the file being compared against the current configuration.
        /// </summary>
        public ManageConfigType ManageTasks { get; set; } // compare
        public XElement FileDataXML { get; set; } // compare
        public string FileName { get; set; } // compare
        public ProductID FileProductID { get; set; } // compare
        /// <summary>
        /// Single context menu shared by both modes; items are told apart by header text, so the
        /// header strings must match the OEM language strings used in the click handler.
        /// </summary>
        public ContextMenu actionsConfiguration;
        public ContextMenu MenuConfiguration { get; set; }
        /// <summary>
        /// Directory in use when the dialog opened; Cancel writes it back so any directory browsing
        /// in the dialog is undone.
        /// </summary>
        private string m_UserCurrentDirectory;

        /// <summary>
        /// currentConfig adds the compare menu item and enables comparing; the std parameter is not
        /// read here.
        /// </summary>
        public OpenConfiguration(IDeviceValueSupplier deviceValueSupplier, ISavedContentManager savedContentManager, bool std, bool currentConfig)
        {
            InitializeComponent();
            // For any OEM company other than the one compared here, captions are replaced with OEM
            // language strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            
            m_RememberFilePathsCbBox.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Directory_Current_Working") + " " + CompanyNameOEM.OEMLanguageString("Global_Configuration_plural").ToLower();
            m_Btn_Direcctory.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Select_New") +
                " " + CompanyNameOEM.OEMLanguageString("Global_Directory_Current_Working").ToLower() +
                " " + CompanyNameOEM.OEMLanguageString("Global_Configuration_plural").ToLower();

            // The supplier must be a VirtualDevice; another type makes this cast throw, and
            // CreateDifferencesDoc needs it for GetChanges.
            m_VirtualDevice = (VirtualDevice)deviceValueSupplier;
            m_isConfigLoad = currentConfig;
            m_userDirectoriesFile = Path.Combine(AppConst.UserFileSettingsPath(), "userDirectories.xml");
            
            IsAttachAllowed = true;
            m_SavedContentManager = savedContentManager;

            // After a new config has been saved, the content is rescanned instead of read from the
            // manager's current lists, and the flag is cleared so the next dialog skips the
            // rescan.
            if (UserVariable.isNewConfigSaved)
            {
                // Runs before any radio button is set by this constructor, so GetContentValidFiles
                // binds whichever mode the XAML starts in; the mode calls at the end of the
                // constructor rebind it.
                GetContentValidFiles();

                UserVariable.isNewConfigSaved = false;
            }
            else
            {
                m_StandardContentItems = m_SavedContentManager.GetStandardContent();
                m_UserSavedContentItems = m_SavedContentManager.GetSavedContent();
            }

            // Menu order is open configuration, open file, file location, delete, then compare
            // when currentConfig is true.
            actionsConfiguration = new ContextMenu();

            MenuItem menuItem = new MenuItem { Header = CompanyNameOEM.OEMLanguageString("Global_Configuration_Open") };
            actionsConfiguration.Items.Add(menuItem);
            MenuItem menuItem1 = new MenuItem { Header = CompanyNameOEM.OEMLanguageString("Global_File_Open") };
            actionsConfiguration.Items.Add(menuItem1);
            MenuItem menuItem2 = new MenuItem { Header = CompanyNameOEM.OEMLanguageString("Global_File_Location") };
            actionsConfiguration.Items.Add(menuItem2);
            MenuItem menuItem3 = new MenuItem { Header = CompanyNameOEM.OEMLanguageString("Global_Delete") };
            actionsConfiguration.Items.Add(menuItem3);
            if (currentConfig)
            {
                MenuItem menuItem4 = new MenuItem { Header = CompanyNameOEM.OEMLanguageString("Global_Selected_Current_Config_Compare") };
                actionsConfiguration.Items.Add(menuItem4);
            }

            m_UserCurrentDirectory = UserVariable.ConnectLinkDirectory;
            // Loads the remembered directory lists from XML or defaults, which populateCombobox
            // reads afterwards.
            UserDirectoriesList.GetUserDirectoriesListFromXmlorDefault();

            if (!File.Exists(m_userDirectoriesFile))
            {
                var user = new CreateUserDirectories(UserDirectoriesList.AllListUsrList);
            }

            // Starts in standard mode when the user folder holds no configurations, otherwise in
            // user mode; the handlers are called directly with null arguments since neither reads
            // them.
            if (m_UserSavedContentItems.Length == 0)
            {
                m_StandardConfigRadioButton_Checked(null, null);
            }
            else
            {
                m_UserConfigRadioButton_Checked(null, null);
            }
        }

        /// <summary>
        /// Collapses every menu item whose header is not the open-configuration text, so standard
        /// content can only be opened, never deleted, shown in the shell or compared.
        /// </summary>
        private void contextMenuShowStd()
        {
            for (int visible = 0; visible < actionsConfiguration.Items.Count; visible++)
            {
                string value = ((MenuItem)actionsConfiguration.Items[visible]).Header.ToString();
                if (value != CompanyNameOEM.OEMLanguageString("Global_Configuration_Open"))
                {
                    ((MenuItem)actionsConfiguration.Items[visible]).Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Makes all items visible again, undoing contextMenuShowStd when switching back to user
        /// mode.
        /// </summary>
        private void contextMenuShowSUser()
        {
            for (int visible = 0; visible < actionsConfiguration.Items.Count; visible++)
            {
                ((MenuItem)actionsConfiguration.Items[visible]).Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Refresh makes the manager rescan before both arrays are fetched, and the list box is
        /// then bound to the array for the checked mode; in user mode the full menu is also
        /// restored.
        /// </summary>
        private void GetContentValidFiles()
        {
            WaitCursor wc = new WaitCursor();
            try
            {
                wc.Start();
                m_SavedContentManager.Refresh();
                m_UserSavedContentItems = m_SavedContentManager.GetSavedContent();
                // The wait cursor covers only the refresh and first fetch; the catch stops it as
                // well, so an exception in the refresh does not leave it running.
                wc.Stop();

                m_StandardContentItems = m_SavedContentManager.GetStandardContent();
                m_UserSavedContentItems = m_SavedContentManager.GetSavedContent();

                if (m_UserConfigRadioButton.IsChecked == true)
                {
                    contextMenuShowSUser();
                    MenuConfiguration = actionsConfiguration;
                    m_SavedContentListBox.ItemsSource = m_UserSavedContentItems;
                }
                else
                {
                    m_SavedContentListBox.ItemsSource = m_StandardContentItems;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. GetContentValidFiles()", ex.Message); // error message from library
                wc.Stop();
            }
        }

        /// <summary>
        /// Both branches return the list box selection cast to SavedContentItemInfo, so the result
        /// is the same in either mode and is null when nothing is selected.
        /// </summary>
        public SavedContentItemInfo SelectedContentItem
        {
            get
            {
                if (m_UserConfigRadioButton.IsChecked == true)
                {
                    return m_SavedContentListBox.SelectedItem as SavedContentItemInfo;
                }
                else
                {
                    return m_SavedContentListBox.SelectedItem as SavedContentItemInfo;
                }
            }
        }

        /// <summary>
        /// Only a left-button double click closes the dialog with true; the cast assumes the event
        /// is raised with mouse button data.
        /// </summary>
        private void ContentItem_DoubleClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                MouseButtonEventArgs mbe = (MouseButtonEventArgs)e;
                if (mbe.ChangedButton == MouseButton.Left)
                {
                    DialogResult = true;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. ContentItem_DoubleClicked()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// Writes the directory captured at construction back to the user variable and the
        /// directory list, then rewrites the settings file before closing with false.
        /// </summary>
        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            UserVariable.ConnectLinkDirectory = m_UserCurrentDirectory;
            UserDirectoriesList.AddOnePath("ConnectLinkDirectory", m_UserCurrentDirectory);
            var user = new CreateUserDirectories(UserDirectoriesList.AllListUsrList);
            DialogResult = false;
        }

        private void OK_Clicked(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        /// <summary>
        /// Up and Down move the selection by one and scroll it into view; any key whose name is a
        /// single character (letters, for example) jumps to the first title starting with it.
        /// </summary>
        private void ContentItem_Searching(object sender, KeyEventArgs e)
        {
            try
            {
                // Key names are upper-cased so a press of A gives "A"; keys such as D1 or Space
                // have longer names and fall through to no action.
                char[] chars12 = e.Key.ToString().ToUpper().ToCharArray();
                int selectedIndex = -1;

                if (e.Key == Key.Up)
                {
                    selectedIndex = m_SavedContentListBox.Items.IndexOf(m_SavedContentListBox.SelectedItem);
                    // Up moves only from index 1 or above; with index 0 or no selection (-1)
                    // nothing changes.
                    if (selectedIndex > 0 && selectedIndex < m_SavedContentListBox.Items.Count)
                    {
                        m_SavedContentListBox.SelectedIndex = selectedIndex - 1;
                        m_SavedContentListBox.ScrollIntoView(m_SavedContentListBox.Items[selectedIndex - 1]);
                    }
                }
                else if (e.Key == Key.Down)
                {
                    selectedIndex = m_SavedContentListBox.Items.IndexOf(m_SavedContentListBox.SelectedItem);
                    // Down moves only while another item follows: with 5 items, indices 0 to 3
                    // move down and index 4 or -1 stay put.
                    if (selectedIndex >= 0 && selectedIndex < m_SavedContentListBox.Items.Count - 1)
                    {
                        m_SavedContentListBox.SelectedIndex = selectedIndex + 1;
                        m_SavedContentListBox.ScrollIntoView(m_SavedContentListBox.Items[selectedIndex + 1]);
                    }
                }
                else if (chars12.Count() == 1) // search from all content names at the start of the word
                {
                    char oneChar = chars12[0];
                    SearchOneKey(oneChar);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. ContentItem_Searching()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// Lets the window be dragged by a left-button press; an exception from DragMove is logged
        /// and the press is ignored.
        /// </summary>
        private void DoDragDrop(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    DragMove();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. DoDragDrop()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// Switches to user mode: reloads the remembered folders, sets both radio buttons by hand,
        /// shows the full menu and the directory controls, and binds the user content.
        /// </summary>
        private void m_UserConfigRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                populateCombobox("ConnectLinkDirectory");
                m_UserConfigRadioButton.IsChecked = true;
                m_StandardConfigRarioButten.IsChecked = false;

                contextMenuShowSUser();
                MenuConfiguration = actionsConfiguration;
                m_SavedContentListBox.ItemsSource = m_UserSavedContentItems;

                // The combo, browse button and refresh button are shown together because they only
                // act on the user folder.
                m_RememberFilePathsCbBox.Visibility = m_Btn_Direcctory.Visibility = m_refresh.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. m_UserConfigRadioButton_Checked()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// Switches to standard mode; the directory combo and browse button are collapsed while
        /// refresh is only hidden, so the refresh button keeps its layout space.
        /// </summary>
        private void m_StandardConfigRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                m_UserConfigRadioButton.IsChecked = false;
                m_StandardConfigRarioButten.IsChecked = true;

                contextMenuShowStd();
                MenuConfiguration = actionsConfiguration;
                m_SavedContentListBox.ItemsSource = m_StandardContentItems;
                m_RememberFilePathsCbBox.Visibility = m_Btn_Direcctory.Visibility = Visibility.Collapsed;
                m_refresh.Visibility = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. m_StandardConfigRadioButton_Checked()", ex.Message); // error message from library
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The clicked hyperlink's Tag holds the help topic passed to MyHelp.
            string what = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(what);
        }

        private void m_refresh_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Refresh rescans only in user mode; in standard mode it does nothing.
                if (m_UserConfigRadioButton.IsChecked == true) GetContentValidFiles();

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. m_refresh_Click_1()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// Walks the list in display order and selects the first item whose title starts with the
        /// key, compared in upper case; no match leaves the selection unchanged.
        /// </summary>
        private void SearchOneKey(char oneKeyChar)
        {
            try
            {
                foreach (SavedContentItemInfo content in m_SavedContentListBox.Items)
                {
                    // An empty title gives the default char, which never matches a typed key, so
                    // such items are skipped without throwing.
                    char[] chars1 = content.Title.FirstOrDefault().ToString().ToUpper().ToCharArray();

                    char firstChar = chars1[0];

                    if (oneKeyChar == firstChar)
                    {
                        int selectedIndex = m_SavedContentListBox.Items.IndexOf(content);
                        m_SavedContentListBox.ScrollIntoView(content);
                        m_SavedContentListBox.SelectedIndex = selectedIndex;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. SearchOneKey()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// Sets the radio, OK, Cancel and refresh captions from the OEM language table; any failure
        /// is logged and the XAML captions remain.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_StandardConfigRarioButten.Content = CompanyNameOEM.OEMLanguageString("Global_Configuration_Open_Default");
                m_UserConfigRadioButton.Content = CompanyNameOEM.OEMLanguageString("Global_Configuration_Open_User");
                m_CancelButton.Content = CompanyNameOEM.OEMLanguageString("Global_Cancel");
                m_OKButton.Content = CompanyNameOEM.OEMLanguageString("Global_OK");
                m_refresh.Content = CompanyNameOEM.OEMLanguageString("Global_Refresh");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. LocalLanguageResource_Initialized()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// Opens a folder picker at the current directory; on OK the folder is registered, the
        /// combo is reloaded, its first entry selected, and the content rescanned in user mode.
        /// </summary>
        private void m_Btn_Direcctory_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                CommonOpenFileDialog openDirDlg = new CommonOpenFileDialog();
                openDirDlg.InitialDirectory = UserVariable.ConnectLinkDirectory;
                openDirDlg.IsFolderPicker = true;
                CommonFileDialogResult res = openDirDlg.ShowDialog();
                if (res == CommonFileDialogResult.Ok)
                {
                    // userDirectories
                    UserDirectoriesList.AddOnePath("ConnectLinkDirectory", openDirDlg.FileName);
                    populateCombobox("ConnectLinkDirectory");

                    // Setting index 0 raises SelectionChanged; the handler there sees the combo
                    // text and can act on it before the new folder is assigned below.
                    m_RememberFilePathsCbBox.SelectedIndex = 0;
                    UserVariable.ConnectLinkDirectory = openDirDlg.FileName;

                    GetContentValidFiles();
                    m_UserConfigRadioButton_Checked(null, null);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. m_Btn_Direcctory_Click()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// Responds to picking a remembered folder; it acts only when the choice differs from the
        /// current directory or is the current one but no longer exists.
        /// </summary>
        private void m_RememberFilePaths_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_RememberFilePathsCbBox.SelectedItem != null && !m_SelectingFallbackPath)
                {
                    string selectedItem = m_RememberFilePathsCbBox.SelectedItem.ToString();
                    if (selectedItem != UserVariable.ConnectLinkDirectory || (selectedItem == UserVariable.ConnectLinkDirectory && !Directory.Exists(selectedItem)))
                    {
                        UserDirectoriesList.AddOnePath("ConnectLinkDirectory", selectedItem);

                        // An existing folder simply becomes the current directory after it is
                        // registered and the combo is reloaded.
                        if (Directory.Exists(selectedItem))
                        {
                            populateCombobox("ConnectLinkDirectory");
                            UserVariable.ConnectLinkDirectory = selectedItem;
                        }
                        else
                        {
                            // Missing folder: entries are tried from the top, each one registered
                            // through AddOnePath, until one exists or all have been tried; the
                            // combo is then reloaded and its first entry taken as the current
                            // directory.
                            int i = 0;
                            int allPaths = m_RememberFilePathsCbBox.Items.Count;
                            bool directoryFound = false;

                            while (!directoryFound && i < allPaths)
                            {
                                directoryFound = Directory.Exists(m_RememberFilePathsCbBox.Items[i].ToString());
                                UserDirectoriesList.AddOnePath("ConnectLinkDirectory", m_RememberFilePathsCbBox.Items[i].ToString());
                                i++;
                            }
                            populateCombobox("ConnectLinkDirectory");
                            // The flag stops the SelectionChanged raised by the next line from
                            // running this handler again.
                            m_SelectingFallbackPath = true;
                            m_RememberFilePathsCbBox.SelectedIndex = 0;
                            m_SelectingFallbackPath = false;
                            string currentDirectory = m_RememberFilePathsCbBox.SelectedItem.ToString();

                            // The directory to restore on Cancel is replaced only if it has
                            // vanished too, so Cancel never returns to a folder known to be
                            // missing.
                            if (!Directory.Exists(m_UserCurrentDirectory))
                            {
                                m_UserCurrentDirectory = currentDirectory;
                            }
                            UserVariable.ConnectLinkDirectory = currentDirectory;
                        }

                        // Every path through this branch ends by rescanning and rebinding the list
                        // in user mode.
                        GetContentValidFiles();
                        m_UserConfigRadioButton_Checked(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. m_RememberFilePaths_SelectionChanged_1()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// Loads the saved paths for one directory key into the combo, in the order the directory
        /// list holds them, and rewrites the settings file if it is missing.
        /// </summary>
        public void populateCombobox(string dirName)
        {
            PathNumber[] dirs = UserDirectoriesList.GetOneDirectory(dirName).Paths;

            String[] arr = dirs.Select(x => x.FilePath).ToArray();

            if (!File.Exists(m_userDirectoriesFile))
            {
                var user = new CreateUserDirectories(UserDirectoriesList.AllListUsrList);
            }

            m_RememberFilePathsCbBox.ItemsSource = arr;
        }

        /// <summary>
        /// Runs the context-menu action chosen by header text on the selected item; user items run
        /// only if their file still exists, while standard items always run.
        /// </summary>
        private void ContentItem_MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SavedContentItemInfo info = SelectedContentItem;
                string currentPath = info.Uri;
                string currentAttachedFolder = info.AttachedDocumentID;

                MenuItem mi = e.Source as MenuItem;
                object header = mi.Header;

                string path = "";
                string deletePath = "";

                if ((bool)m_UserConfigRadioButton.IsChecked)
                {
                    // Only user mode computes the folder and the attachment folder; in standard
                    // mode both stay empty, which is fine because only the open item is visible
                    // there.
                    path = System.IO.Path.GetDirectoryName(currentPath);

                    // The attachment folder sits beside the config file and is named by
                    // AttachedDocumentID; a null, empty or blank ID leaves deletePath empty, so no
                    // attachment question is asked.
                    if (currentAttachedFolder != null && !String.IsNullOrEmpty(currentAttachedFolder.ToString()) && !String.IsNullOrWhiteSpace(currentAttachedFolder.ToString()))
                    {
                        deletePath = System.IO.Path.Combine(path, currentAttachedFolder);
                    }
                }

                string name = "";

                if ((System.IO.File.Exists(currentPath) && (bool)m_UserConfigRadioButton.IsChecked) || (bool)m_StandardConfigRarioButten.IsChecked)
                {
                    // Each header is compared with the OEM string used when the menu was built; a
                    // different language table at runtime would match no branch.
                    if (header.ToString() == CompanyNameOEM.OEMLanguageString("Global_Configuration_Open"))
                    {
                        //Open file
                        DialogResult = true;
                    }
                    else if (header.ToString() == CompanyNameOEM.OEMLanguageString("Global_File_Open"))
                    {
                        // File open and text edit
                        name = currentPath;
                        // Opening the file hands its full path to the shell so the associated
                        // program opens it.
                        OpenFile(path, name);
                    }
                    else if (header.ToString() == CompanyNameOEM.OEMLanguageString("Global_File_Location"))
                    {
                        // file directory open
                        name = path;
                        // Passing the folder as the file name makes the shell open the folder
                        // itself.
                        OpenFile(path, name);
                    }
                    else if (header.ToString() == CompanyNameOEM.OEMLanguageString("Global_Delete"))
                    {
                        DeleteFile(currentPath, deletePath);
                    }
                    else if (header.ToString() == CompanyNameOEM.OEMLanguageString("Global_Selected_Current_Config_Compare"))
                    {
                        // Comparing needs a loaded current configuration; without it this item is
                        // not in the menu and the flag blocks it anyway.
                        if (m_isConfigLoad)
                        {
                            // Compare file and saved (2.2.0 &)
                            CompareFilewithCurrent();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. ContentItem_MenuItem_Click_1()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// Starts the given file or folder through the shell, with the selected item's folder as
        /// the argument string; start failures are logged.
        /// </summary>
        private void OpenFile(string folderPath, string filename)
        {
            try
            {
                SavedContentItemInfo info = SelectedContentItem;
                string currentPath = info.Uri;
                string currentAttachedFolder = info.AttachedDocumentID;

                string path = System.IO.Path.GetDirectoryName(currentPath);
                string deletePath = "";

                if (currentAttachedFolder != null && !String.IsNullOrEmpty(currentAttachedFolder.ToString()) && !String.IsNullOrWhiteSpace(currentAttachedFolder.ToString()))
                {
                    deletePath = System.IO.Path.Combine(path, currentAttachedFolder);
                }

                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo
                {
                    Arguments = path,
                    FileName = filename,
                    UseShellExecute = true
                };
                System.Diagnostics.Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. OpenFile()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// With an existing attachment folder, the config file is deleted first and the folder only
        /// after the user confirms; otherwise just the file goes and the list is rescanned.
        /// </summary>
        private void DeleteFile(string filename, string attachedFolder)
        {
            try
            {

                if (Directory.Exists(attachedFolder))
                {
                    // The pending file and folder are kept in fields for the asynchronous Yes/No
                    // callback.
                    m_FileToDelete = filename;
                    m_AttachedFolderToDelete = attachedFolder;
                    File.Delete(filename);
                    DoAttachDocsExistQuestion();
                }
                else
                {
                    // delete only config
                    File.Delete(filename);
                    GetContentValidFiles();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. DeleteFile()", ex.Message); // error message from library
            }
        }

        /// <summary>
        /// Closes any earlier question window, then shows one naming the attachment folder; the
        /// answer is handled by DoAttachedDocsExistQuestion.
        /// </summary>
        private void DoAttachDocsExistQuestion()
        {
            try
            {
                ClosingAllPopUpWindows();

                String message = CompanyNameOEM.OEMLanguageString("Global_Directory_AttachDocs_Delete_Question") + ": \n" + m_AttachedFolderToDelete + "?";

                ResultAttachedFolderValidation = new MessageBoxYesNoWindow(message, headerText: CompanyNameOEM.OEMLanguageString("Global_Configuration_Attachments"),
                                                                     onCloseClick: new EventHandler<YesNoResultArgs>(DoAttachedDocsExistQuestion), owner: null,
                                                                     showImage: DeviceValueEnums.ErrorType.None);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SaveConfigurationStd and func. DoFileExistQuestion()", ex.Message); // error message from library
                ClosingAllPopUpWindows();
            }

        }

        /// <summary>
        /// On Yes the folder's files are removed before the folder is deleted recursively; the list
        /// is rescanned whatever the answer, since the config file is already gone.
        /// </summary>
        private void DoAttachedDocsExistQuestion(object sender, YesNoResultArgs e)
        {
            try
            {
                if (e.IsYes)
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(m_AttachedFolderToDelete);

                    if (dirInfo.Exists)
                    {
                        DirectoryHandling.DeleteDirectoryFiles(dirInfo);
                        dirInfo.Delete(true);
                    }
                }
                GetContentValidFiles();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error  in OpenConfiguration and func. DoAttachedDocsExistQuestion()", ex.Message); // error message from library
                ClosingAllPopUpWindows();
            }
        }

        /// <summary>
        /// Closes the stored question window if one was created.
        /// </summary>
        private void ClosingAllPopUpWindows()
        {
            if (ResultAttachedFolderValidation != null) { ResultAttachedFolderValidation.Close(); }
        }


        /// <summary>
        /// Reads the selected file's product ID and XML data into the public compare properties,
        /// then opens the differences window; nothing happens when no item is selected.
        /// </summary>
        private void CompareFilewithCurrent()
        {
            try
            {
                // compare service/user confg with current config
                SavedContentItemInfo info = SelectedContentItem;
                if (info != null)
                {
                    FileProductID = m_SavedContentManager.LoadFirmwareInfo(info, false);
                    ManageTasks = ManageConfigType.CompareFileAndCurrentConfig;
                    FileDataXML = m_SavedContentManager.LoadData(info);
                    FileName = info.FileName;
                    CreateDifferencesDoc();
                }
            }

            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ManageConfigurations and func. m_CompareButton_Click()", ex.Message); // error message from library
            }


        }

        /// <summary>
        /// Builds the device ID XML from the file data, derives a settings copy with function
        /// values removed, and asks the virtual device for the changes against the file's product
        /// ID.
        /// </summary>
        public void CreateDifferencesDoc()
        {
            string reqDeltaString = CompanyNameOEM.OEMXmlExtension;
            // The compare window height is 70% of the main window minus 120: a main window 1000
            // high gives 700 - 120 = 580.
            double reqheight = Application.Current.MainWindow.ActualHeight * 0.7 - 120;
            double reqheightTruncate = Math.Truncate(reqheight);
            WaitCursor wc = new WaitCursor();
            wc.Start();

            try
            {
                var original = XMLToDeviceId.DeviceIdXML(FileDataXML);
                var deltaSettings = RemoveFunctionValues.ValueRemoveSettingsXML(original);
                var differences = m_VirtualDevice.GetChanges(original, deltaSettings, FileProductID);

                // The truncated height is passed as its text parsed back to an int, so 580.0
                // becomes 580.
                var window = new CompareWindow(differences, Int32.Parse(reqheightTruncate.ToString()));

                // The cursor is stopped before the modal window opens so the user does not get the
                // wait cursor while working in it.
                wc.Stop();

                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window.Owner = this;
                window.ShowDialog();
                CompareTask user = window.CompareTasks;

                // If the user chose save in the compare window, its difference lines are handed to
                // CompareSave.
                if (user == CompareTask.Save)
                {
                    var save = new CompareSave(window.SavePrintDiffLine);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualDevice and func. ValueRemoveSettimgs()", ex.Message); // error message from library
                // The catch also stops the wait cursor so a failed comparison does not leave it
                // showing.
                wc.Stop();
            }
        }
    }

}
