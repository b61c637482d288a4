namespace Dorderex.InstrumentLink.Common.FileAndDirectoryHandling
{
    /// <summary>
    /// File kinds the open and save dialogs filter for.
    /// </summary>
    public enum FileType
    {
        All,
        excel,
        xml,
        hex
    }
}
