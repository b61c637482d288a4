namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// The brand the program is built for.
    /// </summary>
    public enum OEMCiaName
    {
        Dorderex,
        Veldelor
    }
}
