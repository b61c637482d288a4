namespace Dorderex.InstrumentLink.Base.XML
{
    /// <summary>
    /// An XML data file: where it lives, and reading (Refresh) and writing (Save) its data.
    /// </summary>
    public interface IXmlFileData
    {
        string FilePath { get; set; }
        string FileDir { get; set; }
        string FileName { get; set; }
        string FilePrefix { get; set; }

        void ClearDataToDefault();
        bool Refresh();
        bool Save();
        bool Save(bool doBackup);
    }
}
