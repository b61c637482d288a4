/*
 * Drives the shared static MCC list through MCCList. A test fills MCCList.MCC_ValuesList with
 * group headers and integer channels and has MCCList refresh, insert, remove or grow it against a
 * UIDeviceValues. It then reads back each entry's numbering and the MCCData slot values and
 * counters written to the device. The alarm code and priority parsing and checking in
 * GetaAlarmCodeValues are tested on label texts alone.
 */
using System.Linq;
using Dorderex.InstrumentLink.Common.RegisterFormat;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// The MCC list (central system alarm channels and their group headers) is one static list,
    /// shared with the template builders: the tests that touch it run one at a time.
    /// </summary>
    [CollectionDefinition("MCC list")]
    public class MCCListCollection
    {
    }

    /// <summary>
    /// Sharing the collection makes xUnit run these tests one after another with the template
    /// tests, which also fill the static list.
    /// </summary>
    [Collection("MCC list")]
    public class IxrozoMCCListTests
    {
        private readonly UIDeviceValues m_Device = new UIDeviceValues();
        private readonly MCCList m_List = new MCCList();

        /// <summary>
        /// xUnit builds a new instance for each test, so clearing here starts every test from an
        /// empty list whatever an earlier test left in it.
        /// </summary>
        public IxrozoMCCListTests()
        {
            MCCList.MCC_ValuesList.Clear();
        }

        /// <summary>
        /// Every group header in these tests gets this same value in both value fields.
        /// </summary>
        private static MCCDataAqvValues Group()
        {
            return new MCCDataAqvValues { MCCDataAqValue = 0x00550000, MCCDataValue = 0x00550000, DataType = IxrozoMCCDataType.Group };
        }

        /// <summary>A channel at menu position pos, integer type ('D'), on register reg.</summary>
        private static MCCDataAqvValues Channel(int pos, int reg)
        {
            uint value = IxrozoMCCFormat.MCCValue(pos, (int)IxrozoMCCDataType.Integer, reg);
            return new MCCDataAqvValues { MCCDataAqValue = value, MCCDataValue = value, DataType = IxrozoMCCDataType.Integer, Description = "Channel " + reg };
        }

        /// <summary>
        /// Each entry's channel number, read after every operation.
        /// </summary>
        private int[] ConnectIdPos => MCCList.MCC_ValuesList.Select(x => x.ConnectIdPos).ToArray();

        [Fact]
        public void ChannelsAreNumberedPastTheGroupHeadersAndWrittenToTheirSlots()
        {
            MCCList.MCC_ValuesList.AddRange(new[] { Group(), Channel(1, 100), Channel(2, 101), Group(), Channel(3, 102) });

            m_List.VirtualDeviceRefreshFromList(m_Device);

            // Groups get 0 and channels are numbered 1 to 3 across both groups; LastIdPos lets the
            // second group carry 2, the number of the channel before it.
            Assert.Equal(new[] { 0, 1, 2, 0, 3 }, ConnectIdPos);
            Assert.Equal(new[] { 0, 1, 2, 2, 3 }, MCCList.MCC_ValuesList.Select(x => x.LastIdPos));
            Assert.Equal(2, MCCList.MCC_ValuesList[3].GroupNumber);
            Assert.Equal((ushort)3, m_Device["MCCAmount"]);
            Assert.Equal((ushort)5, m_Device["MCCAmountAqT"]);
            Assert.Equal((ushort)2, m_Device["MCCAmountGroups"]);
            // Slot n holds list entry n-1: slot 4 is the second group, with position 0, and slot 5
            // is the third channel.
            Assert.Equal((ushort)0, m_Device["MCCData4PosDev"]);
            Assert.Equal((ushort)3, m_Device["MCCData5PosDev"]);
            Assert.Equal(MCCList.MCC_ValuesList[4].MCCDataAqValue, m_Device["MCCData5"]);
            Assert.Equal("Channel 102", m_Device["MCCData5Description"]);
        }

        [Fact]
        public void InsertingAndRemovingAChannelMovesTheLaterChannelsBetweenSlots()
        {
            MCCList.MCC_ValuesList.AddRange(new[] { Group(), Channel(1, 100), Channel(2, 101) });
            m_List.VirtualDeviceRefreshFromList(m_Device);

            // InsertState takes a 0-based list index: 2 puts an empty channel in slot 3 and pushes
            // Channel 101 from slot 3 to slot 4, renumbered 3.
            m_List.InsertState(2, m_Device);

            Assert.Equal(new[] { 0, 1, 2, 3 }, ConnectIdPos);
            Assert.Equal(0u, m_Device["MCCData3"]);
            Assert.Equal("Channel 101", m_Device["MCCData4Description"]);
            Assert.Equal((ushort)3, m_Device["MCCData4PosDev"]);
            Assert.Equal((ushort)3, m_Device["MCCAmount"]);

            // RemoveState counts lines from 1: line 3 is the channel just inserted.
            m_List.RemoveState(3, m_Device);

            // Removing shifts Channel 101 back into slot 3 with number 2, and the counters drop to
            // 2 channels and 3 entries.
            Assert.Equal(new[] { 0, 1, 2 }, ConnectIdPos);
            Assert.Equal("Channel 101", m_Device["MCCData3Description"]);
            Assert.Equal((ushort)2, m_Device["MCCData3PosDev"]);
            Assert.Equal((ushort)2, m_Device["MCCAmount"]);
            Assert.Equal((ushort)3, m_Device["MCCAmountAqT"]);
        }

        [Fact]
        public void NoGroupIsInsertedPastTheGroupLimit()
        {
            MCCList.MCC_ValuesList.AddRange(Enumerable.Range(0, 16).Select(x => Group()));
            m_List.VirtualDeviceRefreshFromList(m_Device);

            // With 16 groups already listed the insert is refused, and both the list and its group
            // counter stay at 16.
            m_List.InsertGroup(1, m_Device);

            Assert.Equal(16, MCCList.MCC_ValuesList.Count);
            Assert.Equal((ushort)16, m_Device["MCCAmountGroups"]);
        }

        /// <summary>
        /// Growing the list loads the new entries from their slots; entries that would go past the
        /// limits (here two more group headers than the 16 allowed) are dropped again.
        /// </summary>
        [Fact]
        public void EntriesLoadedPastTheGroupLimitAreDropped()
        {
            MCCList.MCC_ValuesList.AddRange(Enumerable.Range(0, 16).Select(x => Group()));
            m_List.VirtualDeviceRefreshFromList(m_Device);
            // Slots 17 and 18 are filled as group headers with each of their fields set, so
            // growing to 18 loads two more groups than the limit allows.
            foreach (int slot in new[] { 17, 18 })
            {
                m_Device["MCCData" + slot] = 0x00550000u;
                foreach (string name in new[] { "MinValue", "DefaultValue", "MaxValue" })
                    m_Device["MCCData" + slot + name] = 0f;
                foreach (string name in new[] { "MenuMinValue", "MenuDefaultValue", "MenuMaxValue", "AmoutBits", "DefaultNumeric", "NumberOfMenu" })
                    m_Device["MCCData" + slot + name] = (ushort)0;
                foreach (string name in new[] { "CentralSystemAlarm", "Description" }.Concat(Enumerable.Range(1, 16).Select(x => "Menu" + x)))
                    m_Device["MCCData" + slot + name] = "";
            }

            // Growing to 18 entries loads slots 17 and 18 and then drops both, leaving the count,
            // the entry counter and the group counter at 16.
            m_List.ChangeNumberOfRegister(18, m_Device);

            Assert.Equal(16, MCCList.MCC_ValuesList.Count);
            Assert.Equal((ushort)16, m_Device["MCCAmountAqT"]);
            Assert.Equal((ushort)16, m_Device["MCCAmountGroups"]);
        }

        /// <summary>
        /// The code is the text between two stars and the priority is everything after the closing
        /// star, leading space kept; without a closing star both come back empty.
        /// </summary>
        [Theory]
        [InlineData("Pump 1 fault *345* A", "345", " A")]
        [InlineData("Flow *345", "", "")]
        [InlineData("No code here", "", "")]
        public void TheAlarmCodeAndPriorityAreReadFromBetweenTheStars(string label, string code, string priority)
        {
            Assert.Equal(code, GetaAlarmCodeValues.GetAlarmCode(label));
            Assert.Equal(priority, GetaAlarmCodeValues.GetPriority(label));
        }

        [Theory]
        [InlineData("9999", true)]
        [InlineData("10000", false)]
        [InlineData("70000", false)]
        [InlineData("-1", false)]
        public void OnlyAlarmCodesFrom0To9999AreAccepted(string code, bool accepted)
        {
            // Each check returns null when the text is accepted; 10000, 70000 and -1 fall outside
            // 0 to 9999.
            Assert.Equal(accepted, GetaAlarmCodeValues.CheckAlarmCode(code) == null);
        }

        [Theory]
        [InlineData("A", true)]
        [InlineData("AB", false)]
        [InlineData("1", false)]
        public void APriorityIsOneLetter(string priority, bool accepted)
        {
            // A priority must be a single letter, so two letters or a digit are refused.
            Assert.Equal(accepted, GetaAlarmCodeValues.CheckPriority(priority) == null);
        }
    }
}
