/*
 * Checks the lines the Ixrozo template builders produce from a device configuration and the shared
 * MCC list. The constructor resets the static list to one group header and one two-decimal
 * channel. Each test then sets device values and builds TemplateDataGral, RFGData, AHPData and
 * ATFData, where the general data supplies the counts the other builders are given, and compares
 * their columns. Texts are looked up by id in a language element read by StringsFileHandling, and
 * one test checks every id the builders ask for against that reader's key list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.RegisterFormat;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Templates;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// TemplatesGeneration writes a language's .seg/.rfg/.ahp/.atf files from its constructor, which
    /// shows WPF message boxes and a wait cursor, so it can't run here: these tests go through the
    /// builders it writes the files from (TemplateDataGral, SegData, RFGData, AHPData, ATFData) and
    /// the language strings reader (StringsFileHandling).
    /// </summary>
    [Collection("MCC list")]
    public class IxrozoTemplatesTests
    {
        private readonly UIDeviceValues m_Device = new UIDeviceValues();

        /// <summary>
        /// Runs before each test, and the shared collection keeps the other MCC list class from
        /// changing the list meanwhile. The channel sits at menu position 3 on register 100, with
        /// limits 0 to 12.5 and default 2.
        /// </summary>
        public IxrozoTemplatesTests()
        {
            MCCList.MCC_ValuesList.Clear();
            MCCList.MCC_ValuesList.Add(new MCCDataAqvValues { MCCDataAqValue = 0x00550000, MCCDataValue = 0x00550000, DataType = IxrozoMCCDataType.Group });
            uint channel = IxrozoMCCFormat.MCCValue(3, (int)IxrozoMCCDataType.Float_numberDecimals_2, 100);
            MCCList.MCC_ValuesList.Add(new MCCDataAqvValues { MCCDataAqValue = channel, MCCDataValue = channel, DataType = IxrozoMCCDataType.Float_numberDecimals_2, MinValue = 0f, MaxValue = 12.5f, DefaultValue = 2f });
        }

        [Fact]
        public void TheBuildersMakeTheTemplateLinesFromTheConfiguration()
        {
            m_Device["MCCAmount"] = (ushort)1;
            m_Device["MCCAmountAqT"] = (ushort)2;
            m_Device["IOBoardConfigurationAmountAI"] = (ushort)1;
            m_Device["AnalogInput1HighAlarmLabel"] = "Level high *345* A";
            m_Device["ParameterNumberOf"] = (ushort)1;
            m_Device["ParameterTextNumber1"] = "01";
            m_Device["WGDAmount"] = 1u;
            m_Device["WGDSignal1MinValue"] = 0f;
            m_Device["WGDSignal1MaxValueAQV"] = 12.5f;
            m_Device["WGDSignal1MaxValueRTU"] = 4000f;
            m_Device["WGDSignal1Name"] = "Level PS1";
            m_Device["WGHAmount"] = 0u;
            // The upper 16 bits give the product id 7, which the seg header line ends with.
            m_Device["WGSPage1Amount"] = (7u << 16) | 1u;
            m_Device["Picture1FileName"] = "P1";
            m_Device["Picture1Name"] = "Main";
            m_Device["WGSData1MinValue"] = 0f;
            m_Device["WGSData1MaxValueAQV"] = 10f;
            m_Device["WGSData1MaxValueRTU"] = 4000f;
            m_Device["WGSData1SignalName"] = "Pump run";
            m_Device["RemoteControlNumberOf"] = (ushort)1;
            m_Device["RemoteControlSource1"] = (ushort)0;
            m_Device["RemoteControlSourceNr1"] = (ushort)5;

            var general = new TemplateDataGral(m_Device);
            var rfg = new RFGData(general.WGDSignalAmount, general.WGHLogAmount);
            var ahp = new AHPData(m_Device, general.MCCaqvAmount, general.AIAmount, general.DIAmount, general.VAIAmount, general.IFAmount,
                general.WGDSignalAmount, general.WGHLogAmount, general.PC1Amount, general.PC2Amount, general.SRamount, general.EnumLabels);
            var atf = new ATFData(m_Device, general.ParameterAmount, general.WGDSignalAmount, general.WGHLogAmount,
                general.WGSPage1amount, general.WGSPage2amount, general.RemoteControlAmount);

            Assert.Equal("7", general.WGSProductID);
            Assert.Equal("; Unique id 7", new SegData().segLines[0] + general.WGSProductID);
            Assert.Equal(new[] { "1001" }, rfg.NumberColumn);
            // L0345 is the analog input high alarm line, numbered by the code between the stars of
            // its label; that code and the priority after it fill the next two columns.
            Assert.Equal(new[] { "M0001", "M0003", "L0345", "R0001" }, ahp.PosColumn);
            Assert.Equal(new[] { "345" }, ahp.AlarmCode);
            Assert.Equal(new[] { " A" }, ahp.AlarmPriority);
            Assert.Equal(new[] { "; $PARAM01" }, atf.ParameterNumber);
            // The group entry is written as ";G" with no channel type, and the channel as its
            // position 3 padded to four columns.
            Assert.Equal(new[] { ";G", "3   " }, atf.PosMCC);
            Assert.Equal(new[] { "", "2" }, atf.ChannelTypeMCC);
            // Limits are written with three decimals, right-aligned in 17 columns.
            Assert.Equal("12.500".PadLeft(17), atf.MaxValueMCC[1]);
            // The report point line starts with point number 1 and id 1001, holds the min, AQV and
            // RTU limits, and ends with the name, its spaces removed, behind "; {DC} Rp".
            Assert.Equal(new[] { "1   1001   1          0       12.5   4000 ; {DC} RpLevelPS1" }, atf.WGDdata);
            Assert.Equal(new[] { "; Picture 1 P1", "1 7 1 \"P1.PIC;Main\" \"P1.DYN\"" }, atf.WGSHeaderPage1);
            // The page data line puts "St" before the signal name, with its spaces likewise
            // removed.
            Assert.Equal(new[] { "1    -20   1" + "0.000".PadLeft(17) + "10.000".PadLeft(17) + "   4000    0    0    0 ; StPumprun" }, atf.WGSDataPage1);
            Assert.Equal(new[] { "0" }, atf.RemoteControlSource);

            // The language's texts, read as TemplatesGeneration reads them, cut to the column widths.
            var strings = StringsFileHandling.ReadAllValues(new XElement("deviceValueCells",
                Cell("WGDSignal1Text1", "Level in the sump"),
                Cell("ParameterText1", "Start level"),
                Cell("MCCData2CentralSystemAlarm", "High level (m)"),
                Cell("AlarmCodeAIHigh1CentralSystemAlarm", "Level high")));
            // Each text is cut to its column width: the 17 characters of "Level in the sump"
            // become 10, while the 11 of "Start level" fit in 25.
            Assert.Equal(new[] { "Level in t" }, StringsFileHandling.ReadArrayValues(strings, rfg.Text1ColumnID, 10, true));
            Assert.Equal(new[] { "Start level" }, StringsFileHandling.ReadArrayValues(strings, atf.ParameterTextId, 25, true));
            // CSAMCCid follows the list, so slot 2, the channel, gets its text and the group entry
            // gets an empty column.
            Assert.Equal(new[] { "", "High level (m)" }, StringsFileHandling.ReadArrayValues(strings, atf.CSAMCCid, 40, true));
            Assert.Equal(new[] { "Level high" }, StringsFileHandling.ReadArrayValues(strings, ahp.AlarmCodeCentralSystemAlarmColumnID, 40, true));
        }

        /// <summary>
        /// Every text the builders look up in a language file must be one of the language file's
        /// keys (the Ixrozo strings the language tables export and import); a key outside that set
        /// can never hold a text, and its column in the file stays empty.
        /// </summary>
        [Fact]
        public void EveryTextTheBuildersLookUpIsALanguageFileKey()
        {
            // Every alarm source gets a label with its own code, so AHPData makes a line for each
            // of them and every id it can ask for is produced.
            m_Device["IOBoardConfigurationAmountAI"] = (ushort)16;
            m_Device["IOBoardConfigurationAmountDI"] = (ushort)32;
            foreach (int n in Enumerable.Range(1, 16))
            {
                m_Device["AnalogInput" + n + "HighAlarmLabel"] = "AI high *" + n + "* A";
                m_Device["AnalogInput" + n + "LowAlarmLabel"] = "AI low *" + (100 + n) + "* A";
                m_Device["VirtualAnalogInput" + n + "HighAlarmSignalName"] = "VAI high *" + (200 + n) + "* A";
                m_Device["VirtualAnalogInput" + n + "LowAlarmSignalName"] = "VAI low *" + (300 + n) + "* A";
                m_Device["LogicalExpression" + n + "Label"] = "IF *" + (400 + n) + "* A";
            }
            foreach (int n in Enumerable.Range(1, 32))
                m_Device["DigitalInput" + n + "Label"] = "DI *" + (500 + n) + "* A";
            m_Device["RainIntensityLabel"] = "Rain *600* A";
            for (int n = 1; n <= 16; n++)
            {
                m_Device["RemoteControlSource" + n] = (ushort)0;
                m_Device["RemoteControlSourceNr" + n] = (ushort)n;
            }
            for (int n = 1; n <= 110; n++)
                m_Device["ParameterTextNumber" + n] = n.ToString("00");
            // 250 blank entries make the builders ask for the MCC menu and central system alarm
            // ids over that many entries.
            MCCList.MCC_ValuesList.AddRange(Enumerable.Range(0, 250).Select(x => new MCCDataAqvValues()));

            // The builders get the maximum counts from ConfigVersion instead of counts from a
            // TemplateDataGral.
            var rfg = new RFGData(ConfigVersion.WGDAmountMax, ConfigVersion.WGHAmountMax);
            var ahp = new AHPData(m_Device, MCCList.MCC_ValuesList.Count, 16, 32, 16, 16, ConfigVersion.WGDAmountMax, ConfigVersion.WGHAmountMax, 0, 0, 0, new Dorderex.InstrumentLink.Common.Reflection.EnumValueWithRawValue[0]);
            var atf = new ATFData(m_Device, 110, ConfigVersion.WGDAmountMax, ConfigVersion.WGHAmountMax, 0, 0, 16);

            var keys = new HashSet<string>(StringsFileHandling.KeyValues());
            var looked = rfg.Text1ColumnID.Concat(rfg.Text2ColumnID).Concat(rfg.Text3ColumnID)
                .Concat(ahp.DescriptionColumnID).Concat(ahp.AlarmCodeCentralSystemAlarmColumnID)
                .Concat(atf.ParameterTextId).Concat(atf.CSAMCCid).Concat(atf.AllMenu.Cast<string>())
                .Concat(atf.RemoteControlName).Concat(atf.RemoteControlField1).Concat(atf.RemoteControlField4);
            // 113 alarm lines: 16 each for the AI high, AI low, VAI high and VAI low alarms, 32
            // for the digital inputs, 16 for the logical expressions and 1 for rain intensity.
            Assert.Equal(16 * 4 + 32 + 16 + 1, ahp.AlarmCode.Length);
            // Distinct reports each unknown id once, however many columns ask for it.
            Assert.Empty(looked.Where(x => !keys.Contains(x)).Distinct());
        }

        /// <summary>
        /// A report point whose limits are missing gets the default "0" limits, not those of the
        /// point before it.
        /// </summary>
        [Fact]
        public void AReportPointWithoutLimitsGetsTheDefaultLimits()
        {
            m_Device["WGDSignal1MinValue"] = 5f;
            m_Device["WGDSignal1MaxValueAQV"] = 12.5f;
            m_Device["WGDSignal1MaxValueRTU"] = 4000f;
            m_Device["WGDSignal1Name"] = "Level PS1";
            m_Device["WGDSignal2Name"] = "Flow";

            // Two report points, of which only the first has limits; the second has just a name.
            var atf = new ATFData(m_Device, 0, 2, 0, 0, 0, 0);

            // The missing min, AQV and RTU limits show as "0" in 11, 11 and 7 columns instead of
            // point 1's 5, 12.5 and 4000.
            Assert.Equal("2   1002   2" + "0".PadLeft(11) + "0".PadLeft(11) + "0".PadLeft(7) + " ; {DC} RpFlow", atf.WGDdata[1]);
        }

        /// <summary>
        /// A central system alarm text fills 42 columns between its quotes; a unit in brackets
        /// stays next to the closing quote, and a group header is written as it is.
        /// </summary>
        [Theory]
        [InlineData("Flow", false, "3   ", " \"Flow                                    \"")]
        [InlineData("Min(sek)", false, "3   ", " \"Min                                (sek)\"")]
        [InlineData("Pumps", true, ";G", " Pumps")]
        public void CentralSystemAlarmTextsAreLaidOutInFixedColumns(string text, bool checkGroup, string position, string expected)
        {
            var atf = new ATFData(m_Device, 0, 0, 0, 0, 0, 0);

            // Texts are padded to 40 columns inside the quotes, with a bracketed unit moved to the
            // right end; with checkGroup set, the text is written unpadded after a space.
            string line = atf.CSAStrings(text, checkGroup, position);

            Assert.Equal(expected, line);
            // One space, two quotes and 40 text columns make 43.
            if (!checkGroup)
                Assert.Equal(43, line.Length);
        }

        /// <summary>
        /// Builds a cell in the shape ReadAllValues is given here: a deviceValueCell element with
        /// id and value attributes.
        /// </summary>
        private static XElement Cell(string id, string value)
        {
            return new XElement("deviceValueCell", new XAttribute("id", id), new XAttribute("value", value));
        }
    }
}
