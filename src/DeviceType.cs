namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// Controller family, as read from register 0.
    /// </summary>
    public enum DeviceType
    {
        Connect,
        nConnect,
        MyConnect3
    }
}
