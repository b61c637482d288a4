namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// Program mode: the full configuration view (Main) or the live view (App); the values are the mode combo box's indexes.
    /// </summary>
    public enum OEMState
    {
        Main = 0,
        App = 1,
        Ixrozo,
        WifiProduction
    }
}
