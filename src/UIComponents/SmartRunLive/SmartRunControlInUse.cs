/*
 * None is 0; each SRControlN has the value N, from 1 to 3.
 */
namespace Dorderex.InstrumentLink.UIComponents.SmartRunLive
{
    public enum SmartRunControlInUse
    {
        None = 0x00,
        SRControl1 = 0x01,
        SRControl2 = 0x02,
        SRControl3 = 0x03
    }
}
