using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Diagnostics;
using System.Windows.Threading;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Common.FileAndDirectoryHandling;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System.Linq;
using Microsoft.Win32;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
{
    /// <summary>
    /// Interaction logic for FilebrowserExplorer.xaml
    /// </summary>
    public partial class FileBrowserExplorer : UserControl
    {
        /// <summary>
        /// Pack URIs of the icons drawn in each tree item: the first marks folders and the root,
        /// the second marks files; getFolderFileItem loads a new bitmap from them for every item it
        /// builds.
        /// </summary>
        string imageFolder = "pack://application:,,,/Images/openDocument.png";
        string imageFile = "pack://application:,,,/Images/generic_document.png";

        /// <summary>
        /// The single root node of the tree. Its Tag holds m_ContentRootPath, and FindFolderAndFile
        /// adds every subfolder and root-level file under it.
        /// </summary>
        TreeViewItem configFolder;
        /// <summary>
        /// Context menu used only by the root node (folder import and file import). It has no
        /// delete or export entries.
        /// </summary>
        ContextMenu rootActions;
        /// <summary>
        /// Menu shared by every subfolder node: delete, export and import. It is built once and
        /// attached to many items, so its handlers find their target through the tree's selection
        /// rather than through the sender.
        /// </summary>
        ContextMenu actions;
        /// <summary>
        /// Menu shared by every file node: delete, export and open.
        /// </summary>
        ContextMenu actionsFile;
        /// <summary>
        /// Set again on every scan in FindFolderAndFile and always points at m_ContentRootPath.
        /// </summary>
        DirectoryInfo root;

        /// <summary>
        /// Hold the last folder picked in the import and export folder dialogs. They are only
        /// written and read inside the same handler call.
        /// </summary>
        string m_DirectoryImportPath = "";
        string m_DirectoryExportPath = "";
        /// <summary>
        /// Folder whose content the tree shows; set once in the constructor and used for every
        /// rescan.
        /// </summary>
        string m_ContentRootPath;

        /// <summary>
        /// Builds the root node, the three context menus and the first scan. With an empty filename
        /// only the header is set, and the tree stays empty with no handlers attached.
        /// </summary>
        public FileBrowserExplorer(string filename)
        {
            InitializeComponent();
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Attached_Documents");
                if (filename != "")
                {
                    // The shared attachment directory is preferred. The per-file folder under
                    // ConnectLinkDirectory is used only when that directory does not exist, for
                    // example "report" gives ConnectLinkDirectory\report. The chosen folder need
                    // not exist yet, because FindFolderAndFile creates it.
                    m_ContentRootPath = UserVariable.AttachDocDirectory;
                    if (!Directory.Exists(m_ContentRootPath)) m_ContentRootPath = Path.Combine(UserVariable.ConnectLinkDirectory, filename);

                    // The root shows the filename argument as its label, but its Tag is the
                    // resolved folder, so handlers that act on the root use the path and not the
                    // label.
                    configFolder = getFolderFileItem(filename, imageFolder);
                    configFolder.Tag = m_ContentRootPath;
                    rootActions = new ContextMenu();

                    MenuItem folderImport = new MenuItem();
                    folderImport.Header = CompanyNameOEM.OEMLanguageString("Global_Folder_Import");
                    folderImport.Click += new RoutedEventHandler(ImportFolder_Click);
                    rootActions.Items.Add(folderImport);

                    MenuItem fileImport = new MenuItem();
                    fileImport.Header = CompanyNameOEM.OEMLanguageString("Global_File_Import");
                    fileImport.Click += new RoutedEventHandler(Import_Click);
                    rootActions.Items.Add(fileImport);

                    configFolder.ContextMenu = rootActions;

                    // The root is added and expanded before scanning, so the subfolders and files
                    // that FindFolderAndFile appends appear right away under an open root.
                    m_FolderFileHolder.Items.Add(configFolder);// root item
                    configFolder.IsExpanded = true;
                    // Right-click selection is hooked here because every menu handler reads
                    // m_FolderFileHolder.SelectedItem. Without it a menu would act on whatever
                    // item was last left-clicked.
                    m_FolderFileHolder.PreviewMouseRightButtonDown += FolderFileHolder_PreviewMouseRightButtonDown;

                    // Folder menu: Import on a subfolder copies a file into that subfolder,
                    // because Import_Click uses the selected item's Tag as the target.
                    actions = new ContextMenu();
                    MenuItem delete = new MenuItem();
                    delete.Header = CompanyNameOEM.OEMLanguageString("Global_Delete");
                    delete.Click += new RoutedEventHandler(Delete_Click);
                    actions.Items.Add(delete);

                    MenuItem export = new MenuItem();
                    export.Header = CompanyNameOEM.OEMLanguageString("Global_Export");
                    export.Click += new RoutedEventHandler(Export_Click);
                    actions.Items.Add(export);

                    MenuItem import = new MenuItem();
                    import.Header = CompanyNameOEM.OEMLanguageString("Global_Import");
                    import.Click += new RoutedEventHandler(Import_Click);
                    actions.Items.Add(import);

                    // File menu: its third entry is labelled Open and runs Open_Click, which
                    // starts the file with its associated application.
                    actionsFile = new ContextMenu();
                    MenuItem deleteFile = new MenuItem();
                    deleteFile.Header = CompanyNameOEM.OEMLanguageString("Global_Delete");
                    deleteFile.Click += new RoutedEventHandler(Delete_Click);
                    actionsFile.Items.Add(deleteFile);

                    MenuItem exportFile = new MenuItem();
                    exportFile.Header = CompanyNameOEM.OEMLanguageString("Global_Export");
                    exportFile.Click += new RoutedEventHandler(Export_Click);
                    actionsFile.Items.Add(exportFile);

                    MenuItem importFile = new MenuItem();
                    importFile.Header = CompanyNameOEM.OEMLanguageString("Global_Open");
                    importFile.Click += new RoutedEventHandler(Open_Click);
                    actionsFile.Items.Add(importFile);




                    // The first scan fills the tree from disk. If the folder is missing it is
                    // created and the tree shows only the root.
                    FindFolderAndFile(m_ContentRootPath);
                }
            }
            catch (Exception x)
            {
                // Any failure while building the control is logged and swallowed, so the control
                // can appear with a partly built tree.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FileBrowserExplorer and func. FileBrowserExplorer()", x.Message);
            }
        }

        /// <summary>
        /// Adds nodes under configFolder for two levels only: each direct subfolder with its direct
        /// files, then the root's own files. Deeper subfolders are not shown. Items are appended
        /// and never removed here, so a rescan must clear configFolder.Items first, as
        /// ImportFolder_Click does. The check uses pathStr, but the listing always reads
        /// m_ContentRootPath; every caller passes that same path.
        /// </summary>
        private void FindFolderAndFile(string pathStr)
        {
            try
            {
                if (Directory.Exists(pathStr))
                {

                    // The DirectoryInfo is kept in the root field; each call replaces it.
                    root = new DirectoryInfo(m_ContentRootPath);
                    DirectoryInfo[] subDirs = root.GetDirectories();
                    FileInfo[] rootFiles = root.GetFiles();
                    
                    if (subDirs.Count() > 0)
                    {
                        // Folders are added before root files, so for a root holding A\x.txt and
                        // y.txt the order is A (with x.txt inside), then y.txt.
                        foreach (DirectoryInfo dirInfo in subDirs)
                        {
                            TreeViewItem folderFileItem = getFolderFileItem(dirInfo.Name, imageFolder);
                            folderFileItem.Tag = dirInfo.FullName;
                            folderFileItem.ContextMenu = actions;

                            configFolder.Items.Add(folderFileItem);

                            // Only the files directly inside this subfolder are listed; its own
                            // subfolders are skipped.
                            FileInfo[] currFiles = dirInfo.GetFiles();
                            foreach (FileInfo fileInfo in currFiles)
                            {
                                if (fileInfo.Exists)
                                {
                                    TreeViewItem folderIFileItem = getFolderFileItem(fileInfo.Name, imageFile);
                                    folderIFileItem.Tag = fileInfo.FullName;
                                    folderIFileItem.ContextMenu = actionsFile;
                                    // Double-click works through Open_Click, which reads the
                                    // selection. The first click of the double-click selects this
                                    // item, so the selection is the file that was clicked.
                                    folderIFileItem.MouseDoubleClick += Open_Click;
                                    folderFileItem.Items.Add(folderIFileItem);
                                }
                            }
                        }
                    }
                    
                    // Root files are added as direct children of configFolder, beside the
                    // subfolder nodes. They get the same file menu and double-click handler.
                    if (rootFiles.Count() > 0)
                    {
                        foreach (FileInfo fileInfo in rootFiles)
                        {
                            if (fileInfo.Exists)
                            {
                                TreeViewItem folderIFileItem = getFolderFileItem(fileInfo.Name, imageFile);
                                folderIFileItem.Tag = fileInfo.FullName;
                                folderIFileItem.ContextMenu = actionsFile;
                                folderIFileItem.MouseDoubleClick += Open_Click;
                                configFolder.Items.Add(folderIFileItem);
                            }
                        }
                    }
                }
                else
                {
                    // A missing content folder is created here, so after the first scan the folder
                    // exists for later imports and exports.
                    root = new DirectoryInfo(m_ContentRootPath);
                    root.Create();
                }
            }
            catch (Exception x)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FileBrowserExplorer and func. FindFolderAndFile()", x.Message);
            }
        }

        /// <summary>
        /// Builds an untagged tree item whose header is a horizontal panel with a 16x16 icon and a
        /// label holding the name. Callers set Tag (the full path) and ContextMenu themselves; the
        /// menu handlers depend on both.
        /// </summary>
        private TreeViewItem getFolderFileItem(string fileFolderName, string image)
        {
            StackPanel sp = new StackPanel();
            sp.Orientation = Orientation.Horizontal;
            Image img = new Image();
            // BeginInit and EndInit bracket the UriSource assignment, so the bitmap loads with
            // that source already set.
            BitmapImage bi3 = new BitmapImage();
            bi3.BeginInit();
            bi3.UriSource = new Uri(image);
            bi3.EndInit();
            // Set the image source.
            img.Stretch = Stretch.Fill;
            img.Source = bi3;
            img.Width = 16;
            img.Height = 16;

            Label lable = new Label();
            lable.Content = fileFolderName;

            sp.Children.Add(img);
            sp.Children.Add(lable);

            TreeViewItem folderFileItem = new TreeViewItem()
            {
                Header = sp
            };

            return folderFileItem; ;
        }

        /// <summary>
        /// Runs in the tunnelling phase, before the context menu opens. It selects the TreeViewItem
        /// under the pointer, so the menu handlers act on the clicked item.
        /// </summary>
        private void FolderFileHolder_PreviewMouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DependencyObject source = e.OriginalSource as DependencyObject;
            // The original source is usually a part inside the header (Label, Image or text). The
            // loop climbs to the enclosing TreeViewItem, using the visual parent for Visuals and
            // the logical parent for non-visual elements such as text runs. If no item is found,
            // source ends as null.
            while (source != null && !(source is TreeViewItem))
                source = source is Visual ? VisualTreeHelper.GetParent(source) : LogicalTreeHelper.GetParent(source);
            TreeViewItem clicked = source as TreeViewItem;
            if (clicked != null)
            {
                // Right-clicking empty space finds no item, so the previous selection stays and
                // the menu acts on it.
                clicked.IsSelected = true;
            }
        }

        /// <summary>
        /// Opens the selected item's Tag path through the shell, the same as double-clicking it in
        /// the file manager. Failures such as a missing file or no associated program are logged.
        /// </summary>
        private void Open_Click(object sender, RoutedEventArgs e)
        {
            TreeViewItem item = m_FolderFileHolder.SelectedItem as TreeViewItem;
            if (item != null)
            {
                try
                {
                    object path = item.Tag;
                    if (path != null)
                    {
                        // UseShellExecute is needed because the path is a document, not an
                        // executable; the shell picks the program registered for its extension.
                        Process.Start(new ProcessStartInfo(path.ToString()) { UseShellExecute = true });
                    }
                }
                catch (Exception x)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FileBrowserExplorer and func. Open_Click()", x.Message);
                }
            }
        }

        /// <summary>
        /// Copies a file picked by the user into the folder in the selected item's Tag (the root or
        /// a subfolder), then adds a file node under that item.
        /// </summary>
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            TreeViewItem item = m_FolderFileHolder.SelectedItem as TreeViewItem;
            if (item != null)
            {
                try
                {
                    object path = item.Tag;
                    if (path != null)
                    {
                        // Several files can be selected, but only FileName, the first selection,
                        // is read below and copied.
                        OpenFileDialog openFileDialog = new OpenFileDialog();
                        openFileDialog.Title = CompanyNameOEM.OEMProductName;
                        openFileDialog.Multiselect = true;

                        openFileDialog.Filter = "IxroZo(*.aqd)|*.aqd|CSV files (*.csv)|*.csv|xml (*.xml)|*.xml|Veldelor (*.flygtxml)|*.flygtxml|Dorderex (*.mjkxml)|*.mjkxml|Text files (*.txt)|*.txt|Microsoft Excel |*.xlsx|All files(*.*)|*.*";
                        // FilterIndex is one-based, so an extension map with N entries preselects
                        // filter N+1 in the list above.
                        openFileDialog.FilterIndex = DirectoryHandling.ExtensionPos().Count() + 1;

                        openFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);

                        if (openFileDialog.ShowDialog() == true)
                        {
                            // Only the file name is kept. A pick of D:\a\spec.pdf with target
                            // C:\Docs gives copyPath C:\Docs\spec.pdf.
                            FileInfo fileName = new FileInfo(openFileDialog.FileName);
                            string fullname = fileName.Name;
                            string copyPath = Path.Combine(path.ToString(), fullname);

                            // An existing file with the same name needs a Yes from the user before
                            // it is overwritten. On No nothing is copied or added.
                            if (File.Exists(copyPath))
                            {
                                FileInfo fileReplace = new FileInfo(copyPath);
                                MessageBoxYesNoWindowNoEvent checkYN = new MessageBoxYesNoWindowNoEvent(CompanyNameOEM.OEMLanguageString("Global_File_Replace_Question") + " " + fileReplace.Name + " ?", CompanyNameOEM.OEMProductName, ErrorType.None);
                                checkYN.Focus();
                                checkYN.Topmost = true;
                                checkYN.BringIntoView();
                                checkYN.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                                checkYN.ShowDialog();
                                if (checkYN.Result == YesNo.Yes)
                                {
                                    // FileInfo.CopyTo with overwrite replaces the old file in
                                    // place. If the copy fails, the old file is kept.
                                    fileName.CopyTo(copyPath, true);
                                    TreeViewItem folderFileItem = getFolderFileItem(fileReplace.Name, imageFile);
                                    folderFileItem.Tag = copyPath;
                                    folderFileItem.ContextMenu = actionsFile;

                                    // Nodes added here get the file menu but no double-click
                                    // handler, unlike nodes built by FindFolderAndFile. Until the
                                    // next rescan, such a node opens only through its menu.
                                    item.Items.Add(folderFileItem);
                                }
                            }
                            else
                            {
                                // CopyTo without overwrite throws if the target appeared after the
                                // check above; the outer catch then logs it and no node is added.
                                fileName.CopyTo(copyPath);
                                TreeViewItem folderFileItem = getFolderFileItem(fullname, imageFile);
                                folderFileItem.Tag = copyPath;
                                folderFileItem.ContextMenu = actionsFile;

                                item.Items.Add(folderFileItem);
                            }
                        }
                    }
                }
                catch (Exception x)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FileBrowserExplorer and func. Import_Click()", x.Message);
                }
            }
        }

        /// <summary>
        /// Copies a whole folder picked by the user into the selected folder node (only the root
        /// menu offers this). It then rebuilds the tree, because the copy can add nested content
        /// that cannot be patched in by hand.
        /// </summary>
        private void ImportFolder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TreeViewItem item = m_FolderFileHolder.SelectedItem as TreeViewItem;
                bool replaceItem = false;
                if (item != null)
                {
                    // The Tag is used without a null check; a null Tag throws and the outer catch
                    // logs it.
                    object targetPath = item.Tag;
                    DirectoryInfo targetDirInfo = new DirectoryInfo(targetPath.ToString());
                    
                    // The target is created first, so the copy below always has an existing parent
                    // folder.
                    if (!Directory.Exists(targetPath.ToString()))
                    {
                        targetDirInfo.Create();
                    }
                    
                    System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                    folderBrowserDialog.ShowNewFolderButton = true;
                    folderBrowserDialog.Description = CompanyNameOEM.OEMProductName;

                    if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        m_DirectoryImportPath = folderBrowserDialog.SelectedPath;

                        DirectoryInfo sourceDirInfo = new DirectoryInfo(m_DirectoryImportPath);
                        // The copy keeps the source folder's name, for example a target of C:\Docs
                        // and a pick of D:\Manuals give C:\Docs\Manuals.
                        string copyTo = Path.Combine(targetPath.ToString(), sourceDirInfo.Name);
                        DirectoryInfo copyToDirInfo = new DirectoryInfo(copyTo);
                        
                        if (sourceDirInfo.Exists)
                        {
                            if (copyToDirInfo.Exists)
                            {
                                MessageBoxYesNoWindowNoEvent checkYN = new MessageBoxYesNoWindowNoEvent(CompanyNameOEM.OEMLanguageString("Global_Directory_Replace_Question") + " " + copyToDirInfo.Name, CompanyNameOEM.OEMLanguageString("Global_Confirmation"), ErrorType.None);
                                checkYN.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                                checkYN.ShowDialog();
                                if (checkYN.Result == YesNo.Yes)
                                {
                                    DirectoryHandling.ReplaceDirectoryContent(sourceDirInfo, copyToDirInfo);
                                    replaceItem = true;
                                }
                            }
                            else
                            {
                                copyToDirInfo.Create();
                                DirectoryHandling.ReplaceDirectoryContent(sourceDirInfo, copyToDirInfo);
                                replaceItem = true;
                            }
                            // The rescan runs only when content was copied; declining the replace
                            // prompt leaves the tree as it was.
                            if (replaceItem)
                            {
                                // Clearing first is required because FindFolderAndFile only
                                // appends; without it every node would appear twice.
                                configFolder.Items.Clear();
                                FindFolderAndFile(m_ContentRootPath);
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FileBrowserExplorer and func. ImportFolder_Click()", x.Message);
            }
        }

        /// <summary>
        /// Deletes the file or folder named by the selected item's Tag and removes its node. Files
        /// always ask first; folders ask only when they contain files or subfolders, and empty ones
        /// are removed at once.
        /// </summary>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TreeViewItem item = m_FolderFileHolder.SelectedItem as TreeViewItem;
                if (item != null)
                {

                    object path = item.Tag;
                    if (path != null)
                    {
                        // A path that is not an existing file is tried as a directory; a path that
                        // is neither does nothing.
                        if (File.Exists(path.ToString()))
                        {
                            FileInfo fileReplace = new FileInfo(path.ToString());
                            MessageBoxYesNoWindowNoEvent checkYN = new MessageBoxYesNoWindowNoEvent(CompanyNameOEM.OEMLanguageString("Global_File_Delete_Question") + " " + fileReplace.Name + " ?", CompanyNameOEM.OEMProductName, ErrorType.None);
                            checkYN.Focus();
                            checkYN.Topmost = true;
                            checkYN.BringIntoView();
                            checkYN.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            checkYN.ShowDialog();
                            if (checkYN.Result == YesNo.Yes)
                            {
                                File.Delete(path.ToString());
                                // File nodes always sit under the root or a subfolder node, so
                                // their parent is a TreeViewItem here.
                                TreeViewItem parent = item.Parent as TreeViewItem;
                                parent.Items.Remove(item);
                            }
                        }
                        else
                        {
                            // Folder deletion is passed to DirectoryHandling.DeleteDirectoryFiles,
                            // and the node is removed right after the call returns.
                            if (Directory.Exists(path.ToString()))
                            {
                                DirectoryInfo dirInfo = new DirectoryInfo(path.ToString());

                                bool isFiles = dirInfo.GetDirectories().Count() > 0 ? true : false;
                                bool isFolders = dirInfo.GetFiles().Count() > 0 ? true : false;
                                
                                // True when either listing has at least one entry; only then is
                                // the user asked before deleting.
                                if (isFiles || isFolders)
                                {
                                    MessageBoxYesNoWindowNoEvent checkYN = new MessageBoxYesNoWindowNoEvent(CompanyNameOEM.OEMLanguageString("Global_Directory_Delete_Question") + " " + dirInfo.Name+" ?", CompanyNameOEM.OEMProductName, ErrorType.None);
                                    checkYN.Focus();
                                    checkYN.Topmost = true;
                                    checkYN.BringIntoView();
                                    checkYN.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                                    checkYN.ShowDialog();
                                    if (checkYN.Result == YesNo.Yes)
                                    {
                                        DirectoryHandling.DeleteDirectoryFiles(dirInfo);
                                        TreeViewItem parent = item.Parent as TreeViewItem;
                                        // A node whose parent is not a TreeViewItem sits at the
                                        // top level of the tree, so it is removed from the
                                        // TreeView's own Items.
                                        if (parent != null)
                                        {
                                            parent.Items.Remove(item);
                                        }
                                        else
                                        {
                                            m_FolderFileHolder.Items.Remove(item);
                                        }
                                    }
                                }
                                else
                                {
                                    // An empty folder is deleted without a prompt, through the
                                    // same helper and node removal as the confirmed case.
                                    DirectoryHandling.DeleteDirectoryFiles(dirInfo);
                                    TreeViewItem parent = item.Parent as TreeViewItem;
                                    if (parent != null)
                                    {
                                        parent.Items.Remove(item);
                                    }
                                    else
                                    {
                                        m_FolderFileHolder.Items.Remove(item);
                                    }
                                    
                                }
                            }

                            
                        }
                    }

                }
            }
            catch (Exception x)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FileBrowserExplorer and func. Delete_Click()", x.Message);
            }
        }

        /// <summary>
        /// Copies the selected file or folder out of the content tree to a place picked by the
        /// user. The tree itself is not changed, so no rescan follows.
        /// </summary>
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TreeViewItem item = m_FolderFileHolder.SelectedItem as TreeViewItem;
                if (item != null)
                {
                    object path = item.Tag;
                    if (path != null)
                    {
                        // Files use a save dialog; any other Tag falls into the folder branch
                        // below.
                        if (File.Exists(path.ToString()))
                        {
                            FileInfo fileCopy = new FileInfo(path.ToString());
                            string ext = fileCopy.Extension;

                            SaveFileDialog saveFile = new SaveFileDialog();

                            saveFile.Filter = "IxroZo(*.aqd)|*.aqd|CSV files (*.csv)|*.csv|xml (*.xml)|*.xml|Veldelor (*.flygtxml)|*.flygtxml|Dorderex (*.Mjkxml)|*.Mjkxml|Text files (*.txt)|*.txt|Microsoft Excel |*.xlsx|All files(*.*)|*.*";

                            Dictionary<string, int> ExtPos = DirectoryHandling.ExtensionPos();
                            // The key is the upper-cased Extension with its leading dot, for
                            // example ".CSV". Without a match the dialog keeps its default filter.
                            if (ExtPos.ContainsKey(ext.ToUpper()))
                            {
                                saveFile.FilterIndex = ExtPos[ext.ToUpper()];
                            }

                            saveFile.FileName = fileCopy.Name;
                            saveFile.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                            // No overwrite prompt is shown and CopyTo does not overwrite, so
                            // picking an existing file makes CopyTo throw. The catch below then
                            // shows the locked-file warning.
                            saveFile.OverwritePrompt = false;

                            if (saveFile.ShowDialog() == true)
                            {
                                string fileName = saveFile.FileName;

                                string saveFilename = Path.GetFileName(fileName);

                                try
                                {
                                    // A failed copy is logged and the user is warned, then the
                                    // handler returns; nothing else runs after this branch.
                                    fileCopy.CopyTo(fileName);
                                }
                                catch (Exception x)
                                {
                                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportToExcel and func. SaveWokSheet()", x.Message);
                                    MessageBoxSimpleNoEventWindow alreadyOpen = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Error_File_Open_Locked"), CompanyNameOEM.OEMProductName, ErrorType.Warning);
                                    alreadyOpen.Focus();
                                    alreadyOpen.Topmost = true;
                                    alreadyOpen.BringIntoView();
                                    alreadyOpen.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                                    alreadyOpen.ShowDialog();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A separate try keeps folder-export errors logged under this
                            // handler's name before the outer catch is reached.
                            try
                            {
                                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                                folderBrowserDialog.ShowNewFolderButton = true;
                                folderBrowserDialog.Description = CompanyNameOEM.OEMProductName;
                                if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    m_DirectoryExportPath = folderBrowserDialog.SelectedPath;

                                    DirectoryInfo sourceDirInfo = new DirectoryInfo(path.ToString());
                                    // The exported folder keeps its name under the chosen place,
                                    // for example exporting C:\Docs\Manuals to E:\Backup gives
                                    // E:\Backup\Manuals.
                                    string copyTo = Path.Combine(m_DirectoryExportPath, sourceDirInfo.Name);
                                    DirectoryInfo copyToDirInfo = new DirectoryInfo(copyTo);

                                    // If the source folder vanished since the tree was built,
                                    // nothing is copied and nothing is reported.
                                    if (sourceDirInfo.Exists)
                                    {

                                        if (copyToDirInfo.Exists)
                                        {
                                            MessageBoxYesNoWindowNoEvent checkYN = new MessageBoxYesNoWindowNoEvent(CompanyNameOEM.OEMLanguageString("Global_Directory_Replace_Question") + " " + copyToDirInfo.Name, CompanyNameOEM.OEMLanguageString("Global_Confirmation"), ErrorType.None);
                                            checkYN.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                                            checkYN.ShowDialog();
                                            if (checkYN.Result == YesNo.Yes)
                                            {
                                                DirectoryHandling.ReplaceDirectoryContent(sourceDirInfo, copyToDirInfo);
                                            }
                                        }
                                        else
                                        {
                                            copyToDirInfo.Create();
                                            DirectoryHandling.ReplaceDirectoryContent(sourceDirInfo, copyToDirInfo);
                                        }
                                    }
                                }
                            }
                            catch (Exception x)
                            {
                                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FileBrowserExplorer and func. Export_Click()", x.Message);

                            }
                        }
                    }
                }

            }
            catch (Exception x)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FileBrowserExplorer and func. Export_Click()", x.Message);
            }
        }

        private void NewFolder_Click(object sender, RoutedEventArgs e)
        {
            TreeViewItem folderFileItem = getFolderFileItem("New Folder", imageFolder);
        }

        /// <summary>
        /// Opens the help topic named in the clicked Hyperlink's Tag.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink with a non-null Tag. Anything else throws here, and
            // this handler has no catch.
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpTopic);
        }
    }
}
