/*
 * Maps a 16-bit value to the code held in its low byte: when value modulo 256 equals one of ten
 * listed codes, that code is returned, otherwise 65. The high byte is ignored, so 584 (2 × 256 +
 * 72) returns 72. IxroZoMCCIGetPosition runs the same tests and returns the high byte instead.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public class IxroZoMCCIGetDataFormat
    {
        public IxroZoMCCIGetDataFormat() { }
        public ushort GetDataFormat(ushort value)
        {
            // The difference is an int; below the code it is negative with a non-zero remainder,
            // so value 47 fails here and matches the next test.
            if((value -65) % 256 == 0)
            {
                return 65;
            }
            if((value-(47)) % 256 == 0)
            {
                return 47;
            }
            if ((value - (49)) % 256 == 0)
            {
                return 49;
            }
            if ((value - (50)) % 256 == 0)
            {
                return 50;
            }
            if ((value - (51)) % 256 == 0)
            {
                return 51;
            }
            if ((value - (52)) % 256 == 0)
            {
                return 52;
            }
            if ((value - (68)) % 256 == 0)
            {
                return 68;
            }
            if ((value - (72)) % 256 == 0)
            {
                return 72;
            }
            if ((value - (84)) % 256 == 0)
            {
                return 84;
            }
            if ((value - (48)) % 256 == 0)
            {
                return 48;
            }
            else
            {
                return 65;
            }
        }
    }
}
