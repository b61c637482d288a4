/*
 * Holds a file's full path and two flags telling whether the file and its folder were saved, all
 * set by the constructor.
 */
namespace Dorderex.InstrumentLink.UIComponents.SavedContent
{
    public class ImportProperties
    {
        public string FileNameFullPath { get; set; }
        public bool IsFileSaved { get; set; }
        public bool IsFolderSaved { get; set; }

        public ImportProperties(string file, bool isFileSaved, bool isFolder)
        {
            FileNameFullPath = file;
            IsFileSaved = isFileSaved;
            IsFolderSaved = isFolder;
        }


    }
}
