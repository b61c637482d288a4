/*
 * None is 0 and the default; the other three take 1 to 3.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM
{
    public enum DataTypeUI
    {
        None = 0x00,
        txtbox = 0x01,
        cmbbox = 0x02,
        timehhmmss = 0x03
    }
}
