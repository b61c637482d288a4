namespace Dorderex.InstrumentLink.Common
{
    /// <summary>
    /// The update-info file a start argument asks to create.
    /// </summary>
    public enum CreateFileArgs
    {
        None,
        CreateUpdateFile,
        CreateUpdateFirmware,
        CreateUpdateConnectFirmware,
        CreateUpdatenConnectFirmware
    }
}
