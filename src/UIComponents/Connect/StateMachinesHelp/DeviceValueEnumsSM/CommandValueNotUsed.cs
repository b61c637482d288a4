/*
 * Its single member Not_Used is zero, which is also the enum's default.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM
{
    public enum CommandValueNotUsed
    {
        Not_Used = 0x00
    }
}
