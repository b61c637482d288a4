/*
 * Data type codes for state-machine values, 0x00 to 0x08 with no gaps; NetDataType_UInt_U16 is
 * 0x03 here, unlike in the other enums.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM
{
    public enum SMDataType
    {
        NotUsed = 0x00,
        Goto_Line_Number = 0x01,
        IO_Line_Number = 0x02,
        NetDataType_UInt_U16 = 0x03,
        NetDataType_UInt_U32 = 0x04,
        NetDataType_Float_F32 = 0x05,
        Register_Number_Abbreviation = 0x06,
        SignalData = 0x07,
        Time_HHMMSS = 0x08
    }
}
