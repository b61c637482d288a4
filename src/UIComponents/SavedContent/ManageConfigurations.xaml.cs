/*
 * A WPF window that lists the saved items of one content type and lets the user import, export,
 * delete, refresh, jump through the list by key, or pick an item to compare. Import asks, per
 * chosen file, whether to overwrite an existing XML and whether to bring along a same-named
 * folder, then hands the accepted entries to the saved-content manager and rebinds the list.
 * Export, delete and compare all work on the list box selection read through
 * GetSelectedContentItems. Compare does not compare anything itself: it fills ManageTasks,
 * FileDataXML, FileName and FileProductID and closes the window, so the caller reads those
 * properties afterwards. Most handlers catch exceptions and write them to the program log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.SavedConfig;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System.Windows.Controls;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.FirmwareFlash;
using System.Xml.Linq;
using System.Diagnostics;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.SavedContent
{
    /// <summary>
    /// Interaction logic for ManageConfigurations.xaml
    /// </summary>
    public partial class ManageConfigurations : Window, IUICompanyLanguages
    {
        /// <summary>
        /// Paths chosen in the last import dialog; cleared before each dialog opens.
        /// </summary>
        private string[] m_ImportItems = null;
        /// <summary>
        /// Import entries still wanted after the overwrite questions; rebuilt on each confirmed
        /// import and handed to the manager by importFiles.
        /// </summary>
        private List<ImportProperties> m_ImportItemsDoNotSaved = null;

        private IDeviceValueSupplier m_DeviceValueSupplier;
        private ISavedContentManager m_SavedContentManager;
        private SavedContentItemInfo[] m_allFiles;
        private SavedContentType m_contentType;
        /// <summary>
        /// Created only when still null, so only the first failed import or export in this window's
        /// lifetime creates one; later failures leave the existing instance untouched.
        /// </summary>
        private MessageBoxSimpleWindow ResultFailedImportTask;
        private MessageBoxSimpleWindow ResultFailedExportTask;
        private DeviceValueDescription[] AllDevicesMyConnect;
        /// <summary>
        /// Starting folder of the import dialog, taken once in the constructor.
        /// </summary>
        private string OEMFolder = "";

        /// <summary>
        /// Stays None unless a compare succeeds, which tells the caller there is nothing to do
        /// after the window closes.
        /// </summary>
        public ManageConfigType ManageTasks { get; set; }
        /// <summary>
        /// Filled only by a successful compare, together with FileName and FileProductID, just
        /// before the window closes.
        /// </summary>
        public XElement FileDataXML { get; set; }
        public string FileName { get; set; }
        public ProductID FileProductID { get; set; }

        /// <summary>
        /// Init Constructor for ManageConfigurations.
        /// </summary>
        public ManageConfigurations(SavedContentType contentType, bool currentConfing, IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            // Compare is only offered when the caller reports that a current configuration exists.
            m_CompareButton.IsEnabled = currentConfing;

            m_DeviceValueSupplier = deviceValueSupplier;

            OEMFolder = CompanyNameOEM.OEMCompanyDir;

            m_contentType = contentType;
            // The manager is chosen by content type, and every later list refresh goes through it.
            m_SavedContentManager = SavedContentManagerFactory.GetManager(contentType);
            m_allFiles = m_SavedContentManager.GetSavedContent();
            m_SavedContentListBox.ItemsSource = m_allFiles;

            AllDevicesMyConnect = DeviceDescriptionConnect.DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetNewestFW());

            // Reset here so a window closed without a compare reports no task.
            ManageTasks = ManageConfigType.None;

            // For the Dorderex OEM the constructor returns early and the texts set in XAML are
            // kept; other OEMs get localized labels.
            if (CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex)
            {
                return;
            }

            this.LocalLanguageResource_Initialized();
        }

        /// <summary>
        /// Left Mouse button down, allow dragging of the window.
        /// </summary>
        private void DoDragDrop(Object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove is limited to the left button because it needs that button held down;
                // other buttons are ignored.
                if (e.ChangedButton == MouseButton.Left)
                {
                    this.DragMove();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SaveConfiguration and func. " +
                    "DoDragDrop()", ex.Message);
            }
        }

        #region IMPORT EVENTS

        /// <summary>
        /// When the Import button is pressed, open the specifed folder.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Import_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so a failed or cancelled dialog cannot leave paths from an earlier
                // import.
                m_ImportItems = null;
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = CompanyNameOEM.OEMProductName;
                dlg.Multiselect = true;
                dlg.InitialDirectory = OEMFolder;
                bool? result = dlg.ShowDialog();
                m_ImportItems = dlg.FileNames;
                if (result == true)
                {
                    m_ImportItems = dlg.FileNames;
                    m_ImportItemsDoNotSaved = new List<ImportProperties>();
                    // A multiselect dialog picks files from one folder, so the folder of the first
                    // file serves as the source folder for every item.
                    String selecetedDataName = Path.GetDirectoryName(dlg.FileName);

                    foreach (String item in m_ImportItems)
                    {
                        // For a chosen file C:\In\pump.xml this gives itemName pump, the
                        // destination path OEMCompanyDir plus pump and its XML name with the OEM
                        // extension, and the source folder C:\In\pump; the plain concatenation
                        // expects OEMCompanyDir to end with a separator.
                        String itemName = Path.GetFileNameWithoutExtension(item);
                        String destinationFileName = CompanyNameOEM.OEMCompanyDir + itemName;
                        String destinationFileNameXML = destinationFileName + "." + CompanyNameOEM.OEMXmlExtension;
                        String selectedFilesPath = selecetedDataName + "\\" + itemName;
                        // The entry starts with two true flags; the questions below can only clear
                        // them, never set them.
                        ImportProperties info = new ImportProperties(item, true, true);

                        //Ask if data is already Available
                        if (File.Exists(destinationFileNameXML))
                        {
                            MessageBoxYesNoWindowNoEvent checkIfDataExisting = new MessageBoxYesNoWindowNoEvent(itemName + " " + CompanyNameOEM.OEMLanguageString("Global_File_Exists_Question"), CompanyNameOEM.OEMLanguageString("Global_Confirmation"), DeviceValueEnums.ErrorType.None);
                            checkIfDataExisting.Owner = this;
                            checkIfDataExisting.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            checkIfDataExisting.ShowDialog();

                            // Declining the overwrite drops both the file and its folder, and the
                            // entry is left out of the import below.
                            if (checkIfDataExisting.Result == DeviceValueEnums.YesNo.No)
                            {
                                info.IsFileSaved = false;
                                info.IsFolderSaved = false;
                            }
                        }

                        //Check if files Data Already exist
                        DirectoryInfo newImportFilesMove = new DirectoryInfo(selectedFilesPath);
                        DirectoryInfo destinationFilesMove = new DirectoryInfo(destinationFileName);

                        String message = "";
                        // The folder question is asked only when a folder named after the file
                        // sits beside it and the file itself is still to be imported.
                        if (newImportFilesMove.Exists && info.IsFileSaved)
                        {
                            // An existing destination folder gets the replace wording; otherwise
                            // the user is asked whether to attach the folder.
                            if (destinationFilesMove.Exists)
                            {
                                message = CompanyNameOEM.OEMLanguageString("Global_Attachments_Replace_Question") + itemName + " " + CompanyNameOEM.OEMLanguageString("Global_Attached_Documents") + " " + CompanyNameOEM.OEMLanguageString("Global_Attachments_Replace_Imported_Question1") + " " + itemName + " " + CompanyNameOEM.OEMLanguageString("Global_Attached_Documents") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Attachments_Replace_Warning") + " " + itemName + " " + CompanyNameOEM.OEMLanguageString("Global_Attachments_Replace_Warning1");
                            }
                            else
                            {
                                message = CompanyNameOEM.OEMLanguageString("Global_Attachments_Attach_Question") + itemName;
                            }
                            MessageBoxYesNoWindowNoEvent checkIfFilesExist = new MessageBoxYesNoWindowNoEvent(message, CompanyNameOEM.OEMLanguageString("Global_Configuration_Attachments"), DeviceValueEnums.ErrorType.None);
                            checkIfFilesExist.Owner = this;
                            checkIfFilesExist.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            checkIfFilesExist.ShowDialog();

                            // Answering No keeps the file import but leaves its attached folder
                            // behind.
                            if (checkIfFilesExist.Result == DeviceValueEnums.YesNo.No)
                            {
                                info.IsFolderSaved = false;
                            }
                        }

                        // Only entries still marked for saving are passed on; declined files are
                        // skipped without any message.
                        if (info.IsFileSaved)
                        {
                            m_ImportItemsDoNotSaved.Add(info);
                        }
                    }

                    // Runs even when every file was declined, in which case an empty list reaches
                    // the manager.
                    this.importFiles();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SaveConfiguration and func. " +
                    "Import_Clicked()", ex.Message);
            }
        }
        /// <summary>
        /// Import functions
        /// </summary>
        private void importFiles()
        {
            String[] failedFiles = null;

            // The returned saved items are not used here; only the paths reported through
            // failedFiles matter.
            SavedContentItemInfo[] savedConfig = m_SavedContentManager.Import(m_ImportItemsDoNotSaved, out failedFiles);

            // Rebinding to a fresh array from the manager makes newly imported entries show in the
            // list.
            m_SavedContentListBox.ItemsSource = m_SavedContentManager.GetSavedContent();

            if (failedFiles != null && failedFiles.Length > 0)
            {
                if (ResultFailedImportTask == null) ResultFailedImportTask = new MessageBoxSimpleWindow(failedFiles.Length + CompanyNameOEM.OEMLanguageString("Global_Error_Configuration_Import"), CompanyNameOEM.OEMProductName, 10);
            }
        }

        #endregion

        #region Export

        /// <summary>
        /// Export Configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Export_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
                fbd.ShowNewFolderButton = true;
                fbd.Description = CompanyNameOEM.OEMLanguageString("Global_Configuration_Export_Destination_Folder");

                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SavedContentItemInfo[] failedExports = null;

                    // With nothing selected the manager receives an empty array; failedExports
                    // must come back as an array, because a null would throw on the next check, be
                    // logged below and skip opening the folder.
                    m_SavedContentManager.Export(GetSelectedContentItems(), fbd.SelectedPath, out failedExports);

                    //If total files failed
                    if (failedExports.Length > 0)
                    {
                        if (ResultFailedExportTask == null)
                            ResultFailedExportTask = new MessageBoxSimpleWindow(failedExports.Length + " " + CompanyNameOEM.OEMLanguageString("Global_Error_Configuration_Export"), CompanyNameOEM.OEMProductName, 10);
                    }
                    // The target folder is opened through the shell after every export attempt,
                    // even when some items failed.
                    Process.Start(new ProcessStartInfo(fbd.SelectedPath) { UseShellExecute = true });
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ManageConfigurations and func. " +
                    "Export_Clicked()", ex.Message);
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Delete saved configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Delete_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedItems = GetSelectedContentItems();
                // Items are deleted one at a time; an exception partway logs the error and skips
                // the rebind, so already deleted items stay visible until the next refresh.
                foreach (var item in selectedItems)
                {
                    m_SavedContentManager.Delete(item);
                }

                // Rebinding from the manager removes the deleted entries from the list.
                m_SavedContentListBox.ItemsSource = m_SavedContentManager.GetSavedContent();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ManageConfigurations and func. " +
                    "Delete_Clicked()", ex.Message);
            }
        }

        #endregion

        #region Get Selected Configuration Items and Close

        /// <summary>
        /// Return List of Saved Configuration from List Box
        /// </summary>
        private SavedContentItemInfo[] GetSelectedContentItems()
        {
            try
            {
                // Copies SelectedItems into an array, so the result is empty when nothing is
                // selected and null only if copying throws; callers then rely on their own catch
                // blocks.
                List<SavedContentItemInfo> list = new List<SavedContentItemInfo>();
                foreach (SavedContentItemInfo item in m_SavedContentListBox.SelectedItems)
                {
                    list.Add(item);
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ManageConfigurations and func. " +
                    "m_refresh_Click_1()", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Open Help Window and load help by tag name.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink whose Tag holds the help key; there is no try block,
            // so a wrong sender or a null Tag throws out of this handler.
            string iTag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(iTag);
        }

        #endregion

        #region Search Saved Configuration List

        /// <summary>
        /// Search other keys that added to the items. Primarily for A-Z
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContentItem_Searching(object sender, KeyEventArgs e)
        {
            try
            {
                // The key name is uppercased and split into characters: Key.A gives the single
                // character A, while Key.D1 gives D and 1 and so never triggers a search.
                char[] k = e.Key.ToString().ToUpper().ToCharArray();
                int currentIndex = -1;

                if (e.Key == Key.Up)
                {

                    // With no selection IndexOf returns -1 and the range check below ignores the
                    // key.
                    currentIndex = m_SavedContentListBox.Items.IndexOf(m_SavedContentListBox.SelectedItem);
                    // Up moves only when the selection is not already the first item, so it never
                    // wraps to the end.
                    if (currentIndex > 0 && currentIndex < m_SavedContentListBox.Items.Count)
                    {
                        m_SavedContentListBox.SelectedIndex = currentIndex - 1;
                        m_SavedContentListBox.ScrollIntoView(m_SavedContentListBox.Items[currentIndex - 1]);
                    }
                }
                else if (e.Key == Key.Down)
                {
                    currentIndex = m_SavedContentListBox.Items.IndexOf(m_SavedContentListBox.SelectedItem);
                    // Down moves only when the selection is not the last item; index 4 in a list
                    // of 5 stays where it is.
                    if (currentIndex >= 0 && currentIndex < m_SavedContentListBox.Items.Count - 1)
                    {
                        m_SavedContentListBox.SelectedIndex = currentIndex + 1;
                        m_SavedContentListBox.ScrollIntoView(m_SavedContentListBox.Items[currentIndex + 1]);
                    }
                }
                else if (k.Count() == 1)
                {
                    char oneKeyChar = k[0];
                    SearchOneKey(oneKeyChar);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. " +
                    "ContentItem_Searching()", ex.Message);
            }
        }

        /// <summary>
        /// Search the Configuration Item
        /// </summary>
        private void SearchOneKey(char oneKeyChar)
        {
            //Search entire list
            try
            {
                // The scan runs in list order and stops at the first match, so pressing the same
                // letter again selects the same item rather than the next one.
                foreach (SavedContentItemInfo item in m_SavedContentListBox.Items)
                {
                    // An empty title yields the character '\0' from FirstOrDefault, whose
                    // one-character string keeps t[0] in range; a null title throws and is logged
                    // below.
                    char[] t = item.Title.FirstOrDefault().ToString().ToUpper().ToCharArray();
                    char oneCharactor = t[0];
                    if (oneKeyChar == oneCharactor)
                    {
                        int currentIndex = m_SavedContentListBox.Items.IndexOf(item);
                        m_SavedContentListBox.ScrollIntoView(item);
                        m_SavedContentListBox.SelectedIndex = currentIndex;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OpenConfiguration and func. " +
                    "SearchOneKey()", ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// User press refreash to update any file changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_refresh_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The manager refreshes its own view of the files first, then the list is rebound
                // to what it now returns.
                m_SavedContentManager.Refresh();
                m_SavedContentListBox.ItemsSource = m_SavedContentManager.GetSavedContent();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ManageConfigurations and func. " +
                    "m_refresh_Click_1()", ex.Message);
            }
        }
        /// <summary>
        /// All UI element that need to be localized.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Each label and tooltip text is read by key from the OEM language resources.
                MainLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Configuration_Manage");
                m_ChooseConfigRadioButton.Text = CompanyNameOEM.OEMLanguageString("Global_Configuration_Available");
                m_ImportButton.Content = CompanyNameOEM.OEMLanguageString("Global_Import");
                m_ExportButton.Content = CompanyNameOEM.OEMLanguageString("Global_Export");
                m_CompareButton.Content = CompanyNameOEM.OEMLanguageString("Global_Compare");
                m_CompareButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Compare_Configuration_Current");
                m_DeleteButton.Content = CompanyNameOEM.OEMLanguageString("Global_Delete");
                m_CloseButton.Content = CompanyNameOEM.OEMLanguageString("Global_Close");
                m_refresh.Content = CompanyNameOEM.OEMLanguageString("Global_Cancel");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ManageConfigurations and func. " +
                    "LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void m_CompareButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the first selected item is compared; with nothing selected the method does
                // nothing.
                SavedContentItemInfo compareContentItem = GetSelectedContentItems().FirstOrDefault();
                if (compareContentItem != null)
                {
                    // The file's product id is loaded and its firmware id classified, so the file
                    // can be checked against the firmware type of the current configuration.
                    FileProductID = m_SavedContentManager.LoadFirmwareInfo(compareContentItem, false);
                    var typeOfCIAFile = GetFirmwareType.IsConnect(FileProductID.FirmwareID);
                    FirmwareType typeCIAConfig;
                    // The current firmware id is ConfigFirmwareConn when that exceeds
                    // LowestFirmwareID, otherwise ConfigFirmware, and it is classified the same
                    // way as the file's id.
                    if ((int)ConfigVersion.ConfigFirmwareConn > ConfigVersion.LowestFirmwareID)
                    {
                        typeCIAConfig = GetFirmwareType.IsConnect((int)ConfigVersion.ConfigFirmwareConn);
                    }
                    else
                    {
                        typeCIAConfig = GetFirmwareType.IsConnect((int)ConfigVersion.ConfigFirmware);
                    }

                    // Only a matching firmware type fills the result properties and closes the
                    // window; the caller then acts on ManageTasks.
                    if (typeOfCIAFile == typeCIAConfig)
                    {
                        ManageTasks = ManageConfigType.CompareFileAndCurrentConfig;
                        FileDataXML = m_SavedContentManager.LoadData(compareContentItem);
                        FileName = compareContentItem.FileName;
                        this.Close();
                    }
                    else
                    {
                        // On a type mismatch a message is shown and this window stays open so
                        // another item can be picked.
                        MessageBoxSimpleNoEventWindow window = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Devices_Type_Different_Message"), CompanyNameOEM.OEMLanguageString("Global_Comparison_Result"), DeviceValueEnums.ErrorType.None);
                        window.Owner = this;
                        window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                        window.Topmost = true;
                        // Shown modeless and topmost, so it stays visible above this window
                        // without blocking it.
                        window.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ManageConfigurations and func. " +
                    "m_CompareButton_Click()", ex.Message);
            }
        }
    }
}
