/*
 * Checks two parts of live register read and write: converting between hex text and register
 * values, and the register list's CSV export and import. NumeralSystemConversions keeps its result
 * in static members. These are ErrorFound, TextValue and MaxValue. Each hex-entry test therefore
 * clears ErrorFound, makes one checkDataNumeralSystem call and then reads those members. The list
 * tests build the CSV text themselves and pass it to ImportRegisterList.PasteRegisterList.
 */
using System.Linq;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.OnlineHandling;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// Live register read/write: hex entry of register values and the register list's CSV file.
    /// The file dialogs of ExportRegisterList.SaveRegisterListCSV and ImportRegisterList.ReadRegisterList
    /// are WPF, so the lines are made here as the export writes them and read back through the
    /// import's own parser (PasteRegisterList, which the clipboard paste uses as well).
    /// </summary>
    public class LiveRegisterReadWriteTests
    {
        [Theory]
        [InlineData(DeviceValueVirtualDataType.UInt16, "1F", 31.0)]
        [InlineData(DeviceValueVirtualDataType.UInt32, "FFFFFFFF", 4294967295.0)]
        [InlineData(DeviceValueVirtualDataType.F32, "3FC00000", 1.5)]
        public void HexEntryGivesTheRegisterValue(DeviceValueVirtualDataType type, string hex, double expected)
        {
            // ErrorFound is static and shared by every test, so an earlier failing entry would
            // otherwise still show true here.
            NumeralSystemConversions.ErrorFound = false;

            // The limits are passed as ushort 0 and 65535. For "1F" the value is 0x1F = 31.
            // "FFFFFFFF" is 4294967295, the UInt32 maximum. "3FC00000" is read as the IEEE 754 bit
            // pattern of a float, which is 1.5.
            NumeralSystemConversions.checkDataNumeralSystem(NumeralSystem.NS_hexadecimal, type, hex, (ushort)0, (ushort)65535);

            Assert.False(NumeralSystemConversions.ErrorFound);
            // TextValue is written in the current culture.
            Assert.Equal(expected, double.Parse(NumeralSystemConversions.TextValue));
            // MaxValue comes back as hex for every type here, even F32, because the limit is an
            // integer.
            Assert.Equal("FFFF", NumeralSystemConversions.MaxValue);
        }

        [Fact]
        public void HexEntryOfAnF32WithFloatLimitsGivesTheLimitsAsBits()
        {
            NumeralSystemConversions.ErrorFound = false;

            // The same F32 entry, this time with float limits 0f and 100f.
            NumeralSystemConversions.checkDataNumeralSystem(NumeralSystem.NS_hexadecimal, DeviceValueVirtualDataType.F32, "3FC00000", 0f, 100f);

            Assert.False(NumeralSystemConversions.ErrorFound);
            Assert.Equal(1.5, double.Parse(NumeralSystemConversions.TextValue));
            // With float limits, MaxValue is the IEEE 754 bit pattern of 100f, not the integer 100
            // in hex.
            Assert.Equal("42C80000", NumeralSystemConversions.MaxValue);
        }

        [Theory]
        [InlineData(DeviceValueVirtualDataType.UInt16, "10000")]
        [InlineData(DeviceValueVirtualDataType.UInt32, "100000000")]
        [InlineData(DeviceValueVirtualDataType.F32, "1G")]
        public void HexEntryOutsideTheTypeIsAnError(DeviceValueVirtualDataType type, string hex)
        {
            NumeralSystemConversions.ErrorFound = false;

            // Each input is one past what its type holds. "10000" is 65536, just above the UInt16
            // range. "100000000" is 2^32, just above the UInt32 range. "1G" contains a non-hex
            // digit.
            NumeralSystemConversions.checkDataNumeralSystem(NumeralSystem.NS_hexadecimal, type, hex, 0u, 0xFFFFu);

            Assert.True(NumeralSystemConversions.ErrorFound);
        }

        [Fact]
        public void RegisterValueShowsAsHex()
        {
            // The output is plain uppercase hex with no padding to the type's width: 255 gives
            // "FF".
            Assert.Equal("FF", NumeralSystemConversions.showDataNumeralSystem(NumeralSystem.NS_hexadecimal, DeviceValueVirtualDataType.UInt16, (ushort)255));
            // 65536 needs five digits in a UInt32, so it gives "10000".
            Assert.Equal("10000", NumeralSystemConversions.showDataNumeralSystem(NumeralSystem.NS_hexadecimal, DeviceValueVirtualDataType.UInt32, 65536u));
        }

        [Fact]
        public void ExportedRegisterListImportsBackWithAddressesAndTypes()
        {
            // The slot with address -1 stands for an empty row. The export filter below leaves it
            // out.
            FreeRegType[] registers =
            {
                new FreeRegType(100, DeviceValueVirtualDataType.UInt32, true, "Flow"),
                new FreeRegType(-1, DeviceValueVirtualDataType.UInt16, false, ""),
                new FreeRegType(2010, DeviceValueVirtualDataType.F32, true, "Level"),
                new FreeRegType(300, DeviceValueVirtualDataType.String18, true, "Station"),
                new FreeRegType(41, DeviceValueVirtualDataType.SInt16, true, "Offset"),
            };
            // SaveRegisterListCSV's CSV layout: a header, then "address;type text;name" for every
            // slot whose address is 0..65535, the type text being EnumResolver's text of its online type.
            string csv = CompanyNameOEM.OEMLanguageString("Global_Register_Address") + ";" + CompanyNameOEM.OEMLanguageString("Global_Data_Format") + ";" + CompanyNameOEM.OEMLanguageString("Global_Name") + "\r\n"
                + string.Join("\r\n", registers.Where(r => r.StartReg >= 0)
                    .Select(r => r.StartReg + ";" + EnumResolver.GetUIText(OnlineDataFormatHandling.GetOnlineFromVirtualDataType(r.RegDataType)) + ";" + r.RegDataName)) + "\r\n";

            // PasteRegisterList parses the header and the four data lines. The header line must
            // not produce an entry.
            FreeRegType[] imported = ImportRegisterList.PasteRegisterList(csv);

            // Addresses come back in file order, and the -1 slot is absent.
            Assert.Equal(new[] { 100, 2010, 300, 41 }, imported.Select(r => r.StartReg));
            Assert.Equal(new[] { DeviceValueVirtualDataType.UInt32, DeviceValueVirtualDataType.F32, DeviceValueVirtualDataType.String18, DeviceValueVirtualDataType.SInt16 },
                imported.Select(r => r.RegDataType));
        }

        /// <summary>
        /// Rows can be separated by ';', a tab or spaces. "5 10 U64" shows that the middle number
        /// does not become the type. An address above 65535, as in "70000;U32", produces no entry.
        /// The expected address -1 marks that case.
        /// </summary>
        [Theory]
        [InlineData("300;STR 18;Station", 300, DeviceValueVirtualDataType.String18)]
        [InlineData("12\tF32{HIGH}", 12, DeviceValueVirtualDataType.UInt16)]
        [InlineData("5 10 U64", 5, DeviceValueVirtualDataType.UInt64)]
        [InlineData("70000;U32", -1, DeviceValueVirtualDataType.UInt32)]
        public void ImportedLineGivesAddressAndType(string line, int address, DeviceValueVirtualDataType type)
        {
            FreeRegType[] imported = ImportRegisterList.PasteRegisterList(line);

            // A negative expected address means the line must be rejected rather than imported.
            if (address < 0)
            {
                Assert.Empty(imported);
                return;
            }
            // Assert.Single also fails if the line was split into more than one entry.
            FreeRegType reg = Assert.Single(imported);
            Assert.Equal(address, reg.StartReg);
            Assert.Equal(type, reg.RegDataType);
        }
    }
}
