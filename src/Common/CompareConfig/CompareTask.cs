namespace Dorderex.InstrumentLink.Common.CompareConfig
{
    /// <summary>
    /// What the user chose in the compare window.
    /// </summary>
    public enum CompareTask
    {
        none,
        Save
    }
}
