namespace Dorderex.InstrumentLink.Devices
{
    /// <summary>
    /// The action that waits for the USB firmware check before it runs.
    /// </summary>
    public enum USBcheckActions
    {
        None,
        ConnectToDevice,
        GetFromDevice,
        SendTotheDevice,
        Settings,
        ChangeToOnline,
        ChangeToMain
    }
}
