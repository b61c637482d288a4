/*
 * Extracts the high byte of a 16-bit value, but only when its low byte is one of the ten codes
 * that IxroZoMCCIGetDataFormat recognises, tested in the same order. For 584, the 72 test matches
 * and (584 - 72) / 256 gives position 2. Any other low byte returns 65, the same fallback the
 * format lookup uses.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    class IxroZoMCCIGetPosition
    {
        /// <summary>
        /// Keeps the last position found between calls; each matching branch writes and returns it,
        /// and the fallback leaves it untouched.
        /// </summary>
        ushort pos = 0;
        public ushort GetPosition(ushort value)
        {
            // At most one code can match, since each test requires value modulo 256 to equal its
            // code, so the branch order never changes the result.
            if ((value - 65) % 256 == 0)
            {
                pos = (ushort)((value - 65) / 256);
                return pos;
            }
            else if ((value - (47)) % 256 == 0)
            {
                pos = (ushort)((value - (47)) / 256);
                return pos;
            }
            else if ((value - (49)) % 256 == 0)
            {
                pos = (ushort)((value - (49)) / 256);
                return pos;
            }
            else if ((value - (50)) % 256 == 0)
            {
                pos = (ushort)((value - (50)) / 256);
                return pos;
            }
            else if ((value - (51)) % 256 == 0)
            {
                pos = (ushort)((value - (51)) / 256);
                return pos;
            }
            else if ((value - (52)) % 256 == 0)
            {
                pos = (ushort)((value - (52)) / 256);
                return pos;
            }
            else if ((value - (68)) % 256 == 0)
            {
                pos = (ushort)((value - (68)) / 256);
                return pos;
            }
            else if ((value - (72)) % 256 == 0)
            {
                pos = (ushort)((value - (72)) / 256);
                return pos;
            }
            else if ((value - (84)) % 256 == 0)
            {
                pos = (ushort)((value - (84)) / 256);
                return pos;
            }
            else if ((value - (48)) % 256 == 0)
            {
                pos = (ushort)((value - (48)) / 256);
                return pos;
            }
            else
            {
                return 65;
            }
        }
    }
}
