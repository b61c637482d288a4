namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// The product the program configures.
    /// </summary>
    public enum OEMProduct
    {
        Connect
    }
}
