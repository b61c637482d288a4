/*
 * Checks how HardwareDetails turns raw register values into the brand letters, product type and
 * serial number shown to the user; each case passes one register value to a static decoder and
 * compares the string it returns.
 */
using Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// Device identity as shown to the user: brand letters, product type and serial number decoded
    /// from their registers.
    /// </summary>
    public class HardwareDetailsTests
    {
        /// <summary>
        /// The cases take byte 0 from the low eight bits: 0x0102 gives "B" from its 0x02 and 0x1A00
        /// gives nothing from its 0x00, while 63 has no character and shows as "(?63)".
        /// </summary>
        [Theory]
        [InlineData(0x0102, 0, "B")]
        [InlineData(27, 0, "a")]
        [InlineData(53, 0, "0")]
        [InlineData(63, 0, "(?63)")]
        [InlineData(0x1A00, 0, "")]
        public void BrandByteGivesItsCharacter(int register, int byteNr, string expected)
        {
            Assert.Equal(expected, HardwareDetails.Brand((ushort)register, byteNr));
        }

        /// <summary>
        /// 96012 splits into 96 and 012, a zero thousands part is dropped, and null gives "0".
        /// </summary>
        [Theory]
        [InlineData(96012u, "96-012")]
        [InlineData(96000u, "96")]
        [InlineData(null, "0")]
        public void ProductTypeIsSplitIntoThousands(object register, string expected)
        {
            Assert.Equal(expected, HardwareDetails.ProductType(register));
        }

        /// <summary>
        /// The top eight bits choose the prefix: 2 puts "C" before the low 24 bits, 30 puts none.
        /// </summary>
        [Theory]
        [InlineData((2u << 24) | 12345u, "C12345")]
        [InlineData((30u << 24) | 500u, "500")]
        public void SerialNumberIsPrefixLetterAndNumber(uint register, string expected)
        {
            Assert.Equal(expected, HardwareDetails.GetSerialNo(register));
        }
    }
}
