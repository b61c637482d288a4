using Microsoft.Win32;
using Dorderex.InstrumentLink.Common.UserDirectories;
using System;
using System.IO;
using System.Windows;

namespace Dorderex.InstrumentLink.Common.FileAndDirectoryHandling
{
    public static class FileDialogFileType
    {
        /// <summary>
        /// Open an open file browser dialog that only allows file type selected by extension 
        /// </summary>
        /// <param name="_initialDirectory">The initial directory</param>
        /// <param name="_extension">The FileType</param>
        /// <returns>An existing filename and path</returns>
        public static string OpenFileGetDirectory(string _initialDirectory, FileType _extension, string _directoryType)
        {
            string nameAndDirectory = "";

            OpenFileDialog openDialog = new OpenFileDialog();

            // An unknown or missing folder falls back to the desktop instead of leaving the
            // dialog's own default.
            if (Directory.Exists(_initialDirectory))
            {
                openDialog.InitialDirectory = _initialDirectory;
            }
            else
            {
                openDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

            openDialog.Title = CompanyNameOEM.OEMProductName;
            openDialog.Multiselect = false;

            switch (_extension)
            {
                case FileType.excel:
                    openDialog.Filter = "Microsoft Excel |*.xlsx";
                    break;
                case FileType.xml:
                    openDialog.Filter = "xml (*.xml)|*.xml";
                    break;
                case FileType.hex:
                    // The second filter entry lets the user pick a file with any extension.
                    openDialog.Filter = "HEX-fil (.hex)|*.hex|All Files (*.*)|*.*";
                    break;
                default:
                    openDialog.Filter = "All Files (*.*)|*.*";
                    break;
            }

            // Call the ShowDialog method to show the dialog box.
            bool? userClickedOK = openDialog.ShowDialog();

            // Process input if the user clicked OK.
            if (userClickedOK == true)
            {
                // GetFullPath normalises the chosen name before its folder is taken and stored.
                nameAndDirectory = Path.GetFullPath(openDialog.FileName);

                string directory = Path.GetDirectoryName(nameAndDirectory);

                // When a directory type is given, the chosen folder is stored under it and the
                // user settings are rewritten at once, so the next dialog of that type opens
                // there.
                if (!String.IsNullOrEmpty(_directoryType) && !String.IsNullOrEmpty(_directoryType))
                {
                    UserDirectoriesList.AddOnePath(_directoryType, directory);
                    CreateUserDirectories updateUsrSettingFiles = new CreateUserDirectories(UserDirectoriesList.AllListUsrList);
                }
            }

            return nameAndDirectory;
        }

        /// <summary>
        /// Open a save file browser dialog that only allows file type selected by extension 
        /// </summary>
        /// <param name="_initialDirectory">The initial directory</param>
        /// <param name="_filename">The filename</param>
        /// <param name="_extension">The FileType</param>
        /// <returns>A filename and directory to save file</returns>
        public static string SaveFileGetDirectory(string _initialDirectory, string _filename, FileType _extension, string _directoryType)
        {
            string feedbackFilename = "";

            SaveFileDialog saveDialog = new SaveFileDialog();

            if (Directory.Exists(_initialDirectory))
            {
                saveDialog.InitialDirectory = _initialDirectory;
            }
            else
            {
                saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

            // With an empty DefaultExt, no extension is added to a name that the user types
            // without one.
            saveDialog.DefaultExt = "";
            saveDialog.FileName = _filename;
            saveDialog.OverwritePrompt = true;

            switch (_extension)
            {
                case FileType.excel:
                    saveDialog.Filter = "Microsoft Excel |*.xlsx";
                    break;
                case FileType.xml:
                    saveDialog.Filter = "xml (*.xml)|*.xml";
                    break;
                case FileType.hex:
                    saveDialog.Filter = "HEX-fil (.hex)|*.hex|All Files (*.*)|*.*";
                    break;
                default:
                    saveDialog.Filter = "All Files (*.*)|*.*";
                    break;
            }

            // Call the ShowDialog method to show the dialog box.
            bool? userClickedOK = saveDialog.ShowDialog();

            // Process input if the user clicked OK.
            if (userClickedOK == true)
            {
                feedbackFilename = saveDialog.FileName;

                string directory = Path.GetDirectoryName(feedbackFilename);

                if (!String.IsNullOrEmpty(_directoryType) && !String.IsNullOrEmpty(_directoryType))
                {
                    UserDirectoriesList.AddOnePath(_directoryType, directory);
                    CreateUserDirectories updateUsrSettingFiles = new CreateUserDirectories(UserDirectoriesList.AllListUsrList);
                }
            }

            return feedbackFilename;
        }

    }
}
