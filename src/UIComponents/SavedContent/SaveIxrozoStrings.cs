using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using Dorderex.InstrumentLink.Common.UserDirectories;
using System.IO;
using DeviceValueEnumsAqT = Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;

namespace Dorderex.InstrumentLink.UIComponents.SavedContent
{
    public class SaveIxrozoStrings
    {
        /// <summary>
        /// Compute the language file name and folder, creating the folders if needed
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="language"></param>
        public SaveIxrozoStrings(string filename, DeviceValueEnumsAqT.LanguagesAQV language)
        {
            // Stored before the folder work so the language file name comes only from the
            // language, not from filename.
            m_fileName = GetFileName(language);
            // Only the bare name of filename is used, and only when the attach document folder is
            // missing.
            string opfilenameexan = Path.GetFileNameWithoutExtension(filename);
            string filenameaqv = CalculateParentFolder(opfilenameexan);            
            string mainfolderaqv = CalculateAQVFolder(filenameaqv);            
            string aqvfilename = CalculateAQVfilename(mainfolderaqv, m_fileName);

            DirectoryInfo subdirfilename = new DirectoryInfo(filenameaqv);            
            DirectoryInfo deviceIdfolder = new DirectoryInfo(mainfolderaqv);            
            // Creating the sub folder alone is not enough; the language folder under it must also
            // exist before the file can be written there.
            if (subdirfilename.Exists)
            {
                if (!deviceIdfolder.Exists)
                {
                    deviceIdfolder.Create();
                }
            }
            else
            {
                // Create on a DirectoryInfo makes missing parents too, so this also works when the
                // program directory path is deep.
                subdirfilename.Create();
                deviceIdfolder.Create();
            }

            AQVFileName = aqvfilename;
            AQVFolder = mainfolderaqv;
        }

        string m_fileName;
        /// <summary>
        /// Get file filter name, such as english.xml
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        public string GetFileName(DeviceValueEnumsAqT.LanguagesAQV language)
        {
            // The enum member name becomes the file name, so renaming a member renames the file,
            // e.g. a member English gives English.xml.
            string file = language.ToString()
                    + ".xml";
            return file;
        }

        /// <summary>
        /// Compute the folder to save file.
        /// 
        /// Default: the attach document folder.
        /// If that folder does not exist, a folder named after the file
        /// in the program directory is used.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string CalculateParentFolder(string name)
        {
            string folder = UserVariable.AttachDocDirectory;
            // Falls back to a folder named after the file inside the program directory when the
            // attach document folder is absent.
            if (!System.IO.Directory.Exists(folder))
            {
                folder = Path.Combine(UserVariable.ConnectLinkDirectory, name);
            }
            return folder;
        }

        public string CalculateAQVFolder(string name)
        {
            return Path.Combine(name, IxrozoProperties.AQVFolder);
        }

        public string CalculateAQVfilename(string name, string filename)
        {
            return Path.Combine(name, filename);
        }

        public string AQVFileName
        { get; set; }

        public string AQVFolder
        { get; set; }
    }
}
