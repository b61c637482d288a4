/*
 * Checks how scan results are read. IOModuleID is built from the signal kinds of a slot's rear and
 * front boards. From these it gives per-kind signal counts, an in-use flag and a display string.
 * Part of that string uses localized acronyms, looked up through Acronym. INETDevicesGetData turns
 * a flat array of data items into one row per INET slot. The last test takes that array from a
 * read over ModbusTcp against a simulated controller that has been loaded with register values.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.INETScanning;
using Dorderex.InstrumentLink.UIComponents.IOScanning;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// The results of an IO module scan (one IOModuleID per slot, from the boards at its rear and
    /// front) and of an INET scan (16 network slots).
    /// </summary>
    [Collection("Program")]
    public class ScanningTests
    {
        /// <summary>
        /// Localized language strings give the analog input and output acronyms. The digital "DI"
        /// and "DO" are expected as written.
        /// </summary>
        private static string Acronym(string key)
        {
            return CompanyNameOEM.OEMLanguageString(key);
        }

        [Theory]
        [InlineData(IOsignals.DI, IOsignals.AO, 6, 0, 0, 3, "6 DI/3 AO")]
        [InlineData(IOsignals.DI, IOsignals.DI, 12, 0, 0, 0, "12 DI")]
        [InlineData(IOsignals.None, IOsignals.DO, 0, 6, 0, 0, "6 DO")]
        [InlineData(IOsignals.AI, IOsignals.None, 0, 0, 3, 0, "3 AI")]
        public void AModuleCountsTheSignalsOfBothBoards(IOsignals rear, IOsignals front, int di, int dout, int ai, int ao, string text)
        {
            // The third constructor argument is not checked by this test.
            var module = new IOModuleID(rear, front, 4);

            Assert.True(module.IsModuleInUse);
            // The counts follow the board kinds. A DI board gives 6, a DO board 6, an AI board 3
            // and an AO board 3. Two DI boards add up to 12, and a None board adds nothing.
            Assert.Equal(new[] { di, dout, ai, ao }, new int[] { module.DIamount, module.DOamount, module.AIamount, module.AOamount });
            // Counts are joined by '/' in DI, DO, AI, AO order. "AI" and "AO" in the expected text
            // are swapped for the localized acronyms before comparing.
            Assert.Equal(text.Replace("AI", Acronym("Global_Analog_Input_Acronym")).Replace("AO", Acronym("Global_Analog_Output_Acronym")), module.IOstr);
        }

        [Fact]
        public void ASlotWithoutAKnownBoardIsNotInUse()
        {
            // This pair of boards gives a module that is not in use and has an empty display
            // string.
            var module = new IOModuleID(IOsignals.IOConnect, IOsignals.None, 1);

            Assert.False(module.IsModuleInUse);
            Assert.Equal("", module.IOstr);
        }

        private static DeviceValueDataItem Item(string id, object value)
        {
            // Every item gets a UInt16 description, whatever its value. Value is an object, so
            // float and string readings pass through unchanged.
            return new DeviceValueDataItem { Description = DVDInit.Single(0, UIDeviceValues.Id(id), DeviceValueDataType.UInt16), Value = value };
        }

        [Fact]
        public void TheINETListHasOneRowPerSlotWithTheReadingsItsDeviceTypeCarries()
        {
            var items = new List<DeviceValueDataItem>();
            // All 16 slots start as NotInUse. Then slots 1 to 3 are set to three different device
            // types.
            for (int slot = 1; slot <= 16; slot++)
                items.Add(Item("INETID" + slot, (ushort)INETDevices.NotInUse));
            items[0].Value = (ushort)INETDevices.Magflux;
            items[1].Value = (ushort)INETDevices.SuSix;
            items[2].Value = (ushort)INETDevices.HartSensor;
            // Slots 1 to 3 all get full primary and secondary readings. Slot 1 gets 12.5 and 100,
            // slot 2 gets 25 and 200, and so on. What each row shows then depends only on the
            // device type.
            foreach (int slot in new[] { 1, 2, 3 })
            {
                items.Add(Item("INETDeviceValuePrimary" + slot, 12.5f * slot));
                items.Add(Item("INETDeviceUnitPrimary" + slot, (ushort)slot));
                items.Add(Item("INETDeviceNamePrimary" + slot, "Flow " + slot));
                items.Add(Item("INETDeviceValueSecondary" + slot, 100f * slot));
                items.Add(Item("INETDeviceUnitSecondary" + slot, (ushort)(10 + slot)));
                items.Add(Item("INETDeviceNameSecondary" + slot, "Volume " + slot));
            }

            INETDeviceData[] rows = new INETDevicesGetData(items.ToArray()).INETDeviceDataArray;

            // DeviceID is the slot number, 1 to 16, in order.
            Assert.Equal(Enumerable.Range(1, 16).Select(x => (ushort)x), rows.Select(x => x.DeviceID));
            // A Magflux slot carries both readings. Its primary unit is 1 and its secondary unit
            // is 10 + 1 = 11.
            Assert.Equal(("Flow 1", 12.5f, (ushort)1, "Volume 1", 100f, (ushort)11),
                (rows[0].PrimaryDeviceName, rows[0].PrimaryValue, rows[0].PrimaryUnit, rows[0].SecondaryDeviceName, rows[0].SecondaryValue, rows[0].SecondaryUnit));
            // A SuSix slot shows its primary reading only. Its secondary name and value are blank
            // even though items were supplied.
            Assert.Equal(("Flow 2", 25f, "", 0f), (rows[1].PrimaryDeviceName, rows[1].PrimaryValue, rows[1].SecondaryDeviceName, rows[1].SecondaryValue));
            // A HART sensor keeps its type but shows no primary reading.
            Assert.Equal(((ushort)INETDevices.HartSensor, "", 0f), (rows[2].DeviceType, rows[2].PrimaryDeviceName, rows[2].PrimaryValue));
            Assert.All(rows.Skip(3), x => Assert.Equal((ushort)INETDevices.NotInUse, x.DeviceType));
        }

        /// <summary>
        /// Settings -> Scan INET modules: after the wait, the INET scan block is read from the controller and the
        /// read-one-function result carries the scanned devices (slot 1 Magflux, slot 2 SuSix; F32 low word first,
        /// strings two characters a register, low byte first).
        /// </summary>
        [Fact]
        public void TheINETScanResultCarriesTheDevicesTheControllerHolds()
        {
            // The bench is disposed at the end of the block.
            using (Bench bench = new Bench(CommunicationScheme.ModbusTcp))
            {
                // The file is a list of "address=value" lines. Values are decimal or 0x-prefixed
                // hex.
                string registers = Path.Combine(bench.Folder, "inet.txt");
                File.WriteAllLines(registers, new[]
                {
                    "18301=2", "18318=0x4148", "18349=3", "18365=0x6C46", "18366=0x776F", "18526=0x42C8", "18557=5", "18573=0x7553", "18574=0x006D",
                    "18302=9", "18320=0x40E8", "18350=1", "18375=0x324F",
                });
                bench.Controller.LoadRegisters(registers);

                // The first delegate hooks ReadOneFunction to the report callback. The second
                // starts a read of the whole INET scan block as holding registers. The result is
                // the event's arguments.
                ReadOneFunctioArgs result = Bench.Await<ReadOneFunctioArgs>(report => bench.Device.ReadOneFunction += (sender, e) => report(e),
                    () => bench.Device.SyncOneFunctionFromConnectedDevice(ConnectDescription.GetDataINETScan().ToDeviceValueDescripton(), SyncOneFunctionType.INETScan, ModbusFunctionCode.Read_HoldingRegister));

                // The event says which kind of single-function read it answers.
                Assert.Equal(SyncOneFunctionType.INETScan, result.FunctionType);
                // The read returns the same kind of item array as the offline test, so the same
                // parser turns it into rows.
                INETDeviceData[] rows = new INETDevicesGetData(result.FunctionData).INETDeviceDataArray;
                // Slot 1 reads as Magflux with primary "Flow" 12.5 in unit 3 and secondary "Sum"
                // 100 in unit 5.
                Assert.Equal(((ushort)INETDevices.Magflux, "Flow", 12.5f, (ushort)3, "Sum", 100f, (ushort)5),
                    (rows[0].DeviceType, rows[0].PrimaryDeviceName, rows[0].PrimaryValue, rows[0].PrimaryUnit, rows[0].SecondaryDeviceName, rows[0].SecondaryValue, rows[0].SecondaryUnit));
                // Slot 2 reads as SuSix with primary "O2" 7.25 in unit 1.
                Assert.Equal(((ushort)INETDevices.SuSix, "O2", 7.25f, (ushort)1), (rows[1].DeviceType, rows[1].PrimaryDeviceName, rows[1].PrimaryValue, rows[1].PrimaryUnit));
                // Every slot after the first two shows no device.
                Assert.All(rows.Skip(2), x => Assert.Equal((ushort)INETDevices.NotInUse, x.DeviceType));
            }
        }
    }
}
