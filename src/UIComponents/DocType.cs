namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Format a table is exported in.
    /// </summary>
    public enum DocType
    {
        Excel,
        Csv
    }
}
