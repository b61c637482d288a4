/*
 * Three codes, 0 to 2, with Not_Used as the default zero.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM
{
    public enum SMSignalNr
    {
        Not_Used = 0x00,
        Command_SignalNo = 0x01,
        SignalType_SignalNo = 0x02
    }
}
