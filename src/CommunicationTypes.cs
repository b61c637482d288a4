namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// Connection kind chosen in the connection window.
    /// </summary>
    public enum CommunicationTypes
    {
        USB,
        Serial,
        Modem,
        TCPIP,
        Wifi
    }
}
