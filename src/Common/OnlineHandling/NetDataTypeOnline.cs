namespace Dorderex.InstrumentLink.Common.OnlineHandling
{
    /// <summary>
    /// Data types offered for a live register.
    /// </summary>
    public enum NetDataTypeOnline
    {
        NetDataType_UInt_U16,
        NetDataType_Int_S16,
        NetDataType_UInt_U32,
        NetDataType_UInt_U64,
        NetDataType_Float_F32,
        NetDataType_String_18,
        NetDataType_String_20,
        NetDataType_String_32,
        NetDataType_String_40
    }
}
