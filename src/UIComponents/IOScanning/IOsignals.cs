/*
 * IOConnect is 0x12C (300), beyond one byte, unlike the other codes 0–4.
 */
namespace Dorderex.InstrumentLink.UIComponents.IOScanning
{
    public enum IOsignals
    {
        None = 0x00,
        DI = 0x01,
        DO = 0x02,
        AI = 0x03,
        AO = 0x04,
        IOConnect = 0x12C
    }
}
