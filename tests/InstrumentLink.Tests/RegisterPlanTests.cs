/*
 * Checks register plans and saved configurations. For each known firmware id and revision,
 * Plans.Load fills a VirtualDevice with value descriptions. Configured builds a device from a plan
 * and writes a few values to it. That device is then saved through the content manager and
 * reopened, or its XML is compared with another device. Each load follows the same order: a new
 * VirtualDevice, then Plans.Load for the firmware, then FromPersistanceXml or writes. The tests
 * share ProgramFixture through the "Program" collection, and saved files go in its folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.CompareConfig;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.SavedConfig;
using Dorderex.InstrumentLink.UIComponents.SavedContent;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// Register plans, saving and opening configurations, standard configurations, compare. The plan is picked
    /// from the file's firmware cells (ISavedContentManager.LoadFirmwareInfo names System.Windows.MessageBox).
    /// </summary>
    [Collection("Program")]
    public class RegisterPlanTests
    {
        /// <summary>
        /// The shared fixture. Only its Folder is used, as the place to save into.
        /// </summary>
        private readonly ProgramFixture m_Program;

        public RegisterPlanTests(ProgramFixture program)
        {
            m_Program = program;
        }

        /// <summary>
        /// Each pair of register plan and online plan DetectFirmware picks by firmware id and revision, with an
        /// unknown id of each device type (844019, 844219).
        /// </summary>
        public static IEnumerable<object[]> KnownFirmware()
        {
            // Pairs of firmware id and revision. The same id appears with several revisions where
            // plans differ by revision, for example 844003 at 0, 7 and 12.
            int[][] known =
            {
                new[] { 844003, 0 }, new[] { 844003, 7 }, new[] { 844003, 12 }, new[] { 844006, 0 },
                new[] { 844007, 4 }, new[] { 844008, 0 }, new[] { 844011, 0 }, new[] { 844011, 6 },
                new[] { 844012, 0 }, new[] { 844052, 0 }, new[] { 844014, 0 }, new[] { 844014, 3 },
                new[] { 844114, 3 }, new[] { 844015, 0 }, new[] { 844017, 0 }, new[] { 844018, 0 }, new[] { 844019, 0 },
                new[] { 844200, 0 }, new[] { 844214, 0 }, new[] { 844215, 0 }, new[] { 844217, 0 },
                new[] { 844218, 0 }, new[] { 844219, 0 },
            };
            // xUnit's MemberData needs each case as an object[], here { id, revision }.
            return known.Select(k => new object[] { k[0], k[1] });
        }

        [Theory]
        [MemberData(nameof(KnownFirmware))]
        public void FirmwarePlansLoadIntoTheVirtualDeviceWithNoIdTwice(int firmwareId, int revision)
        {
            // A new device per case, so plans from earlier cases cannot add ids.
            VirtualDevice device = new VirtualDevice(null);
            // Every plan returned for the firmware is flattened into one list of value ids.
            DeviceValueId[] ids = Plans.Load(device, firmwareId, revision).SelectMany(p => p.DeviceValueDescriptions).Select(d => d.Id).ToArray();

            Assert.Contains(DeviceValueId.FirmwareDetailsNumber, ids);
            // Any id that occurs more than once is listed. The empty assertion prints those ids if
            // a plan pair repeats one.
            Assert.Empty(ids.GroupBy(id => id).Where(g => g.Count() > 1).Select(g => g.Key));
        }

        /// <summary>
        /// Saved as the save dialog does (a path with the brand's extension) and opened from the item the manager
        /// gives back.
        /// </summary>
        [Fact]
        public void SavedConfigurationOpensWithItsValues()
        {
            // Both this test and the compare test use the ConnectConfiguration manager.
            ISavedContentManager manager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);
            // Firmware 844018 revision 1, with a delay of 30, a start level of 1.25 and the label
            // "Inlet".
            VirtualDevice saved = Configured(844018, 1, 30, 1.25f, "Inlet");
            XElement before = saved.ToPersistanceXml(false, false, "Station 7");
            // The file name carries the brand's extension, as a path chosen in the save dialog
            // would.
            string path = Path.Combine(m_Program.Folder, "Station 7." + CompanyNameOEM.OEMXmlExtension);

            SavedContentItemInfo item = manager.PersistData(path, "test", before, false, false, "");

            // The title given to ToPersistanceXml ends up in the saved file's contentInfo/title.
            Assert.Equal("Station 7", XElement.Load(path).Element("contentInfo").Element("title").Value);
            VirtualDevice opened = new VirtualDevice(null);
            // The reopened device gets the same firmware's plan before its values are read in.
            Plans.Load(opened, 844018, 1);
            // The XML is read through the returned item, not straight from the path.
            // ContainsStateMachine is passed as the item reports it.
            opened.FromPersistanceXml(manager.LoadData(item), item.ContainsStateMachine);
            Assert.Equal((ushort)30, opened.GetCurrentValue(DeviceValueId.DigitalInput3Delay));
            Assert.Equal("Inlet", opened.GetCurrentValue(DeviceValueId.DigitalInput1Label));
            // The whole XML is compared as text, so any value lost or changed on the round trip
            // fails the test.
            Assert.Equal(before.ToString(), opened.ToPersistanceXml(false, false, "Station 7").ToString());
        }

        [Fact]
        public void EachStandardConfigurationOpensWithItsFirmwaresPlan()
        {
            ISavedContentManager manager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);
            // Standard configurations are the manager's built-in content, not files in the fixture
            // folder.
            SavedContentItemInfo[] standard = manager.GetStandardContent();

            Assert.NotEmpty(standard);
            foreach (SavedContentItemInfo item in standard)
            {
                XElement cells = manager.LoadData(item);
                // In these cells the firmware number and revision come back as strings, which is
                // why they are parsed with int.Parse.
                Dictionary<DeviceValueId, object> values = XMLToDeviceId.DeviceIdXML(cells);
                int firmwareId = int.Parse((string)values[DeviceValueId.FirmwareDetailsNumber]);
                // Each item's description must mention its firmware id.
                Assert.Contains(firmwareId.ToString(), item.Description);
                VirtualDevice device = new VirtualDevice(null);
                Plans.Load(device, firmwareId, int.Parse((string)values[DeviceValueId.FirmwareDetailsRevision]));

                device.FromPersistanceXml(cells, item.ContainsStateMachine);

                // Once loaded into the device, the firmware number is typed as uint, unlike the
                // string in the raw cells.
                Assert.Equal((uint)firmwareId, device.GetCurrentValue(DeviceValueId.FirmwareDetailsNumber));
            }
        }

        /// <summary>
        /// Compares a saved configuration with the one in the VirtualDevice as the open-configuration window does
        /// (XMLToDeviceId, RemoveFunctionValues, GetChanges): each changed value comes back with the file's value
        /// and the current one; SRO, WGDAmount and WGHAmount are always listed.
        /// </summary>
        [Fact]
        public void ComparingConfigurationsGivesTheChangedValues()
        {
            // The "file" side has a delay of 30 and the label "Inlet". The current device has 45
            // and "Outlet". Both have the same start level, 1.25.
            XElement file = Configured(844018, 1, 30, 1.25f, "Inlet").ToPersistanceXml(false, false, "file");
            VirtualDevice current = Configured(844018, 1, 45, 1.25f, "Outlet");
            Dictionary<DeviceValueId, object> original = XMLToDeviceId.DeviceIdXML(file);

            // The removal settings come from the file's own values, and ProductID names the
            // firmware being compared.
            List<CompareData> changes = current.GetChanges(original, RemoveFunctionValues.ValueRemoveSettingsXML(original),
                new ProductID { FirmwareID = 844018, FirmwareRev = 1 });

            // ToDictionary throws on a repeated id, so this line also checks that each change is
            // listed only once.
            Dictionary<DeviceValueId, CompareData> byId = changes.ToDictionary(c => c.ConfigurationUploaded.Description.Id);
            Assert.Equal((ushort)30, byId[DeviceValueId.DigitalInput3Delay].ConfigurationFileValue);
            Assert.Equal((ushort)45, byId[DeviceValueId.DigitalInput3Delay].ConfigurationUploaded.Value);
            Assert.Equal("Inlet", byId[DeviceValueId.DigitalInput1Label].ConfigurationFileValue);
            Assert.Equal("Outlet", byId[DeviceValueId.DigitalInput1Label].ConfigurationUploaded.Value);
            // Apart from the two changed values and the three always listed, no other id may
            // appear. This includes the unchanged start level and the firmware fields.
            Assert.Empty(byId.Keys.Except(new[] { DeviceValueId.DigitalInput3Delay, DeviceValueId.DigitalInput1Label, DeviceValueId.SRO, DeviceValueId.WGDAmount, DeviceValueId.WGHAmount }));
        }

        /// <summary>
        /// Builds a device from a plan and writes values through the user-side write. The firmware
        /// number and revision are written too, so a device saved from it carries the fields used
        /// to pick its plan. Each value is cast to the type the tests later expect back: the number
        /// as uint, the revision as ushort.
        /// </summary>
        private static VirtualDevice Configured(int firmwareId, int revision, ushort delay, float startLevel, string label)
        {
            VirtualDevice device = new VirtualDevice(null);
            Plans.Load(device, firmwareId, revision);
            device.WriteValueUserSide(DeviceValueId.FirmwareDetailsNumber, (uint)firmwareId, false);
            device.WriteValueUserSide(DeviceValueId.FirmwareDetailsRevision, (ushort)revision, false);
            device.WriteValueUserSide(DeviceValueId.DigitalInput3Delay, delay, false);
            device.WriteValueUserSide(DeviceValueId.PumpControl1Pump1StartLevel, startLevel, false);
            device.WriteValueUserSide(DeviceValueId.DigitalInput1Label, label, false);
            return device;
        }
    }
}
