namespace Dorderex.InstrumentLink.DeviceInfo
{
    /// <summary>
    /// Data type of a device value as it is stored in the registers.
    /// </summary>
    public enum DeviceValueDataType
    {
        UInt16,
        SInt16,
        UInt32,
        SInt32,
        UInt64,
        F32,
        String8,
        String10,
        String16,
        String18,
        String20,
        String25,
        String32,
        String40,
        String64,
        String64S,
        String128,
        String128E,
        String255
    }
}
