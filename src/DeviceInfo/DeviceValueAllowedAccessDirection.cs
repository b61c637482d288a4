namespace Dorderex.InstrumentLink.DeviceInfo
{
    /// <summary>
    /// ReadOnly values are read from the device, ReadWrite values are read and written, ViewOnly values are only shown.
    /// </summary>
    public enum DeviceValueAllowedAccessDirection
    {
        ReadOnly,
        ReadWrite,
        ViewOnly
    }
}
