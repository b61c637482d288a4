using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.FirmwareFlash;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// Firmware files, and the chatter log from the controller.
    /// </summary>
    [Collection("Program")]
    public class FirmwareTests
    {
        private static readonly DateTime BuildTime = new DateTime(2021, 3, 4, 5, 6, 0);
        private readonly ProgramFixture m_Program;

        public FirmwareTests(ProgramFixture program)
        {
            m_Program = program;
        }

        /// <summary>
        /// An Intel-HEX file at the firmware dialog's start address (1 GiB, through an extended linear address
        /// record) holding code and the version, build-number and build-time blocks between magic words.
        /// </summary>
        private static string WriteHexFile(string folder, int version, bool badChecksum, int recordLength = 16)
        {
            byte[] magic = BitConverter.GetBytes(0xA55AB66Bu);
            List<byte> image = new List<byte>(Enumerable.Range(1, 16).Select(b => (byte)b));
            image.AddRange(magic.Concat(BitConverter.GetBytes(version)).Concat(BitConverter.GetBytes(3)).Concat(magic));
            image.AddRange(magic.Concat(BitConverter.GetBytes(-1)).Concat(BitConverter.GetBytes(1234)).Concat(magic));
            image.AddRange(magic.Concat(Encoding.UTF8.GetBytes("TXTBuild time: " + BuildTime.ToString("yyyy-MM-dd HH:mm"))).Concat(magic));
            image.AddRange(Enumerable.Range(1, 16).Select(b => (byte)(0xF0 | b)));

            List<string> lines = new List<string> { Record(4, 0, new byte[] { 0x40, 0x00 }) };
            for (int offset = 0; offset < image.Count; offset += recordLength)
                lines.Add(Record(0, offset, image.Skip(offset).Take(recordLength).ToArray()));
            lines.Add(Record(1, 0, new byte[0]));
            if (badChecksum)
                lines[2] = lines[2].Substring(0, lines[2].Length - 2) + "00";

            string path = Path.Combine(folder, "firmware.hex");
            File.WriteAllLines(path, lines);
            return path;
        }

        private static string Record(int type, int address, byte[] data)
        {
            byte[] record = new[] { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type }.Concat(data).ToArray();
            return ":" + Convert.ToHexString(record) + ((byte)-record.Sum(b => b)).ToString("X2");
        }

        [Fact]
        public void HexFileGivesItsVersionRevisionAndBuildTime()
        {
            ConfigVersion.ConfigFirmwareConn = 844018;

            // As the firmware dialog opens it.
            FirmWare firmware = new FirmWare(1024 * 1024 * 1024, 256 * 1024, WriteHexFile(m_Program.Folder, 844018, false), true);

            Assert.True(firmware.IsValidConnect, firmware.ResultString);
            Assert.Equal(844018, firmware.Version);
            Assert.Equal(3, firmware.Revision);
            Assert.Contains("844018-003", firmware.ResultString);
            Assert.Contains(BuildTime.ToShortDateString() + " " + BuildTime.ToShortTimeString(), firmware.ResultString);
        }

        /// <summary>
        /// Data records of 32 bytes, as many tools write them, are read like 16-byte ones.
        /// </summary>
        [Fact]
        public void HexFileWith32ByteRecordsIsRead()
        {
            ConfigVersion.ConfigFirmwareConn = 844018;

            FirmWare firmware = new FirmWare(1024 * 1024 * 1024, 256 * 1024, WriteHexFile(m_Program.Folder, 844018, false, 32), true);

            Assert.True(firmware.IsValidConnect, firmware.ResultString);
            Assert.Equal(844018, firmware.Version);
        }

        /// <summary>
        /// A record whose checksum doesn't add up, and a file of another controller family than the connected
        /// one, are refused with their messages.
        /// </summary>
        [Theory]
        [InlineData(844018, true, "Global_Firmware_Error_CRC")]
        [InlineData(844200, false, "Global_Firmware_Flash_Allowed_Not")]
        public void HexFileIsRefused(int version, bool badChecksum, string message)
        {
            ConfigVersion.ConfigFirmwareConn = 844018;

            FirmWare firmware = new FirmWare(1024 * 1024 * 1024, 256 * 1024, WriteHexFile(m_Program.Folder, version, badChecksum), true);

            Assert.False(firmware.IsValidConnect);
            Assert.Contains(CompanyNameOEM.OEMLanguageString(message), firmware.ResultString);
        }

        /// <summary>
        /// The chatter log: 6-register entries from register 1, read as Modbus RTU frames whatever the scheme
        /// (so over RS232 here); entries starting with four zero bytes are left out. The file is named after
        /// the chip serial, in My Documents + "\DORDEREX Automation\Chatter\Log\" (on Linux a file of that
        /// name next to HOME, which the fixture points at its temp folder).
        /// </summary>
        [Fact]
        public void ChatterLogFromTheControllerLandsInItsFile()
        {
            using (Bench bench = new Bench(CommunicationScheme.DorderexModbusOverRS232))
            {
                Plans.Load(bench.Device, 844018, 1);
                bench.Device.WriteValueDeviceSide(DeviceValueId.DeviceChipSerial, 4711u);
                for (int register = 1; register <= 6; register++)
                {
                    bench.Controller[register] = (ushort)register;
                    bench.Controller[12 + register] = (ushort)(0x0A00 + register);
                }

                Assert.Equal(ProgressInfoStepResult.TaskSuccessful, bench.Run(() => bench.Device.GetChatterLog(3)));

                string file = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DORDEREX Automation\\Chatter\\Log\\4711.ChatLog";
                Assert.Equal(new[] { "0 1 0 2 0 3 0 4 0 5 0 6 ", "10 1 10 2 10 3 10 4 10 5 10 6 " }, File.ReadAllLines(file).Where(l => l.Length > 0));
                File.Delete(file);
            }
        }
    }
}
