/*
 * Copies a chosen file into the attachment folder, with all of the work done inside the
 * constructor. The target folder is the user's attachment directory when that is set and exists.
 * Otherwise it is a subfolder named after the current configuration under the link directory,
 * which is created if it is missing. The file keeps its own name, and an existing file with that
 * name is replaced only after the user answers Yes in a modal dialog.
 */
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System.IO;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
{
    public class SaveFileAttchDocs
    {
        public SaveFileAttchDocs(string impfullfilename, string currentconfig)
        {
            string folder = "";

            //User folder
            if (Common.UserDirectories.UserVariable.AttachDocDirectory != null)
            {
                folder = Common.UserDirectories.UserVariable.AttachDocDirectory;
            }

            if(folder == null || !Directory.Exists(folder))
            {
                folder = Path.Combine(Common.UserDirectories.UserVariable.ConnectLinkDirectory, currentconfig);
            }

            FileInfo impfile = new FileInfo(impfullfilename);

            string newfilename = impfile.Name;
            // Determine whether the directory exists.
            DirectoryInfo di = new DirectoryInfo(folder);


            if (!di.Exists)
            {
                // Try to create the directory.
                di.Create();
            }

            string newpath = Path.Combine(folder, newfilename);
            if (File.Exists(newpath))
            {
                FileInfo destFile = new FileInfo(newpath);
              
                // Replaced file?
                MessageBoxYesNoWindowNoEvent reschild = new MessageBoxYesNoWindowNoEvent(CompanyNameOEM.OEMLanguageString("Global_File_Replace_Question") + " " + destFile.Name +" ?", CompanyNameOEM.OEMProductName, UIComponents.Connect.DeviceValueEnums.ErrorType.None);
                reschild.Focus();
                reschild.Topmost = true;
                reschild.BringIntoView();
                reschild.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                reschild.ShowDialog();
                // The replacement deletes the target first and then copies, so the target must not
                // be the source itself. If the import file already sits at the target path
                // (compared case-insensitively), deleting it would leave nothing to copy, so
                // nothing is done. A No answer also leaves the existing file in place.
                if (reschild.Result == YesNo.Yes && !string.Equals(Path.GetFullPath(newpath), impfile.FullName, System.StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(newpath);
                    impfile.CopyTo(newpath);
                }
            }

            else
            {
                // add file. none file exist in path
                impfile.CopyTo(newpath);
            }
        }

    }
}
