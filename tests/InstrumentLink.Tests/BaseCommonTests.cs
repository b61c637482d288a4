using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Linq;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Base.UpdateCheck;
using Dorderex.InstrumentLink.Base.XML;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.OnlineHandling;
using Dorderex.InstrumentLink.Properties;
using Dorderex.InstrumentLink.UIComponents;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// Base and Common: user settings, string lookup, register-list text file, Excel tables, program log, the app
    /// settings file, and the update check over FTP. AppConst can't be loaded in this process (its static
    /// MainWindowSize field is a System.Windows.Size, from WPF's WindowsBase), so what goes through it is reached
    /// one step further in, or not at all (named in each test).
    /// </summary>
    [Collection("BaseCommon")]
    public class BaseCommonTests
    {
        private readonly BaseCommonFixture m_Fixture;

        public BaseCommonTests(BaseCommonFixture fixture)
        {
            m_Fixture = fixture;
        }

        /// <summary>
        /// App reads and writes each setting through a new Settings instance and Save(); the values go to the user's
        /// user.config (here under the fixture's DataHome).
        /// </summary>
        [Theory]
        [InlineData("PreferedLanguage", "de-DE")]
        [InlineData("AppModeCheckBox", (ushort)1)]
        [InlineData("AppModeStatus", true)]
        [InlineData("AppModePwd", "pump")]
        [InlineData("AdminModeCheckBox", true)]
        [InlineData("AdminModePwd", "2045")]
        [InlineData("LastRegListSaved", "/tmp/OnlineRegisterList.csv")]
        public void SettingIsSavedAndReadBack(string name, object value)
        {
            PropertyInfo property = typeof(Settings).GetProperty(name);
            Settings settings = new Settings();
            property.SetValue(settings, value);
            settings.Save();

            Assert.Single(Directory.GetFiles(m_Fixture.DataHome, "user.config", SearchOption.AllDirectories));
            Assert.Equal(value, property.GetValue(new Settings()));
        }

        /// <summary>
        /// On a first start every setting has its default: each must read as its property's type (App casts them),
        /// and the language must be a culture name (App's constructor makes a CultureInfo of it).
        /// </summary>
        [Fact]
        public void SettingDefaultsReadAsTheirTypes()
        {
            foreach (SettingsProperty property in new Settings().Properties)
                Assert.IsType(property.PropertyType, new SettingsPropertyValue(property).PropertyValue);

            CultureInfo.GetCultureInfo((string)new SettingsPropertyValue(new Settings().Properties["PreferedLanguage"]).PropertyValue, true);
        }

        /// <summary>
        /// The brand is a private static field (Dorderex in this build); the Veldelor rows switch it for the call.
        /// </summary>
        [Theory]
        [InlineData(OEMCiaName.Dorderex, "AI_Signal_Label", "AI-signal")]
        [InlineData(OEMCiaName.Veldelor, "AI_Signal_Label", "AI Signal")]
        [InlineData(OEMCiaName.Veldelor, "Global_Active", "Active")]
        [InlineData(OEMCiaName.Dorderex, "No_Such_Key", "")]
        public void OEMLanguageStringGivesTheBrandsTextElseTheGlobalText(OEMCiaName brand, string key, string expected)
        {
            FieldInfo brandField = typeof(CompanyNameOEM).GetField("xylemcompanyName", BindingFlags.NonPublic | BindingFlags.Static);
            object before = brandField.GetValue(null);
            brandField.SetValue(null, brand);
            try
            {
                Assert.Equal(expected, CompanyNameOEM.OEMLanguageString(key));
            }
            finally
            {
                brandField.SetValue(null, before);
            }
        }

        /// <summary>
        /// ExportRegisterList.SaveRegisterListCSV and ImportRegisterList.ReadRegisterList open WPF file dialogs.
        /// The .txt table is written here line by line as SaveRegisterListCSV writes it (empty slots left out), and
        /// read back as ReadRegisterList reads a .txt: File.ReadAllLines, then GetFreeRegLines, which drops the
        /// header and rule lines because they hold no address. (The .csv layout: LiveRegisterReadWriteTests.)
        /// </summary>
        [Fact]
        public void RegisterListTxtFileReadsBackItsRegisters()
        {
            FreeRegType[] registers =
            {
                new FreeRegType(2010, DeviceValueVirtualDataType.F32, true, "Level"),
                new FreeRegType(-1, DeviceValueVirtualDataType.UInt16, false, ""),
                new FreeRegType(7, DeviceValueVirtualDataType.UInt16, true, "Pump"),
                new FreeRegType(300, DeviceValueVirtualDataType.String18, true, "Station"),
                new FreeRegType(65535, DeviceValueVirtualDataType.UInt64, true, "Hours"),
            };
            string position = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation");
            List<string> lines = new List<string>
            {
                string.Format("{0, -10}|{1, -18}|{2, -15}| ", position, CompanyNameOEM.OEMLanguageString("Global_Register_Address"), CompanyNameOEM.OEMLanguageString("Global_Data_Format")),
                "----------|" + "------------------|" + "----------------",
            };
            int row = 1;
            foreach (FreeRegType register in registers.Where(r => r.StartReg >= 0 && r.StartReg <= ushort.MaxValue))
                lines.Add(string.Format("{0, -10}| {1, -17}| {2, -14}|", position + "_" + row++, register.StartReg,
                    EnumResolver.GetUIText(OnlineDataFormatHandling.GetOnlineFromVirtualDataType(register.RegDataType))));
            lines.Add("-----------" + "-------------------" + "----------------");
            string path = Path.Combine(m_Fixture.CompanyDir, "OnlineRegisterList.txt");
            File.WriteAllLines(path, lines);

            List<FreeRegType> imported = ImportRegisterList.GetFreeRegLines(File.ReadAllLines(path));

            Assert.Equal(new[] { 2010, 7, 300, 65535 }, imported.Select(r => r.StartReg));
            Assert.Equal(new[] { DeviceValueVirtualDataType.F32, DeviceValueVirtualDataType.UInt16, DeviceValueVirtualDataType.String18, DeviceValueVirtualDataType.UInt64 },
                imported.Select(r => r.RegDataType));
        }

        /// <summary>
        /// A table goes out as the pages export it (CreateWorkBookAllSheets, CreateWorkSheet, SetWorkSheetHeader,
        /// SetWorkSheetData per column) and comes back through ImportFromExcel's readers. Both ends pass through
        /// code that can't run here: SaveWokSheet takes the name from a WPF save dialog, and ImportFromExcel's
        /// constructor from a WPF open dialog whose failure it logs (the log needs AppConst). So the workbook is
        /// saved as SaveWokSheet saves an .xlsx, and the importer is given the opened workbook and its flag as its
        /// constructor sets them after the dialog.
        /// </summary>
        [Theory]
        [InlineData(3)]
        [InlineData(27)]
        public void ExcelTableExportedIsImportedBack(int columns)
        {
            string[] headers = Enumerable.Range(1, columns).Select(c => "Column " + c).ToArray();
            string[][] data = Enumerable.Range(1, columns).Select(c => Enumerable.Range(1, 4).Select(r => "r" + r + "c" + c).ToArray()).ToArray();
            data[0] = new[] { "1", "2", "3", "4" };
            data[1][2] = "";
            string path = Path.Combine(m_Fixture.CompanyDir, "Table" + columns + ".xlsx");

            ExportToExcel export = new ExportToExcel();
            export.ExportWorkSheetNamenameXLS = "Parameter Data";
            export.CreateWorkBookAllSheets(0);
            Worksheet sheet = export.CreateWorkSheet();
            export.SetWorkSheetHeader(sheet, headers);
            for (int c = 0; c < columns; c++)
                export.SetWorkSheetData(sheet, c + 1, data[c], c == 2);
            Workbook book = (Workbook)Private(export, "wkBook");
            book.ReadOnlyRecommended = false;
            book.SaveAs(path, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            book.Close(true, Missing.Value, Missing.Value);

            ImportFromExcel import = (ImportFromExcel)RuntimeHelpers.GetUninitializedObject(typeof(ImportFromExcel));
            SetPrivate(import, "wkBook", new Application().Workbooks.Open(path));
            SetPrivate(import, "m_isFileGotten", true);

            Assert.Equal(headers, import.GetHeaders());
            Assert.Equal(columns, import.getColNumber(headers[columns - 1], columns));
            List<string> keys = import.getDataKeyColumn(import.getColNumber(headers[0], columns));
            Assert.Equal(data[0], keys);
            Assert.Equal(new[] { "r1c2", "r2c2", "-", "r4c2" }, import.getDataColumn(2, keys.Count, "-"));
            Assert.Equal(data[columns - 1], import.getDataColumn(columns, keys.Count, "-"));
            import.CloseWorkbook();
        }

        /// <summary>
        /// Each entry is a header line "¤¤¤ name "time" ¤¤¤" and the text. A log past 10 000 bytes (1 000 000 while
        /// time stamps are on) is deleted before the entry is written. AddToProgramLogFile takes the path from
        /// AppConst, which can't load here, so the entry goes through AddToLogFile to the same path
        /// (OEMCompanyDir + "ProgramLog.txt").
        /// </summary>
        [Theory]
        [InlineData(false, -1, false)]
        [InlineData(false, 10000, false)]
        [InlineData(false, 10001, true)]
        [InlineData(true, 10001, false)]
        [InlineData(true, 1000001, true)]
        public void ProgramLogIsWrittenAndTrimmedPastItsSize(bool doTimeStamp, int sizeBefore, bool trimmed)
        {
            string path = Path.Combine(CompanyNameOEM.OEMCompanyDir, "ProgramLog.txt");
            File.Delete(path);
            if (sizeBefore >= 0)
                File.WriteAllText(path, new string('x', sizeBefore));

            ProgramLogCSVFileClass.DoTimeStamp = doTimeStamp;
            try
            {
                ProgramLogCSVFileClass.AddToLogFile(true, path, "  Pump 1 ", "first line" + Environment.NewLine + "second line");
            }
            finally
            {
                ProgramLogCSVFileClass.DoTimeStamp = false;
            }

            string text = File.ReadAllText(path);
            string entry = text.TrimStart('x');
            Assert.Equal(trimmed || sizeBefore < 0 ? 0 : sizeBefore, text.Length - entry.Length);
            Assert.Matches("^¤¤¤ Pump 1 \"[^\"]+\" ¤¤¤ " + Environment.NewLine + "first line" + Environment.NewLine + "second line" + Environment.NewLine + "$", entry);
        }

        /// <summary>
        /// AppSettingsFileHandler keeps the time of the last update check in AppSettings.xml through XMLFileIOClass
        /// (Save, and Read in Refresh); the handler itself takes its folder from AppConst, which can't load here,
        /// so its two calls are made directly. The times are stored in UTC.
        /// </summary>
        [Fact]
        public void AppSettingsAreSavedAndReadBackThroughTheXmlFile()
        {
            string path = Path.Combine(m_Fixture.CompanyDir, "AppSettings.xml");
            AppSettingsClass settings = new AppSettingsClass { LastUpdateCheck = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Local) };
            XMLFileIOClass xmlIO = new XMLFileIOClass();

            Assert.False(xmlIO.Save(settings, path, false));
            List<AppSettingsClass> read = xmlIO.Read<AppSettingsClass>(path);

            Assert.Equal(settings.LastUpdateCheck.ToUniversalTime(), Assert.Single(read).LastUpdateCheck);
            Assert.Equal(settings.TimeUTC, read[0].TimeUTC, TimeSpan.FromSeconds(1));
        }

        /// <summary>
        /// Each __CreateUpdate*__ start argument has MainWindow.DoCreateUpdate write an update-info file with
        /// UpdateInfoFileHandler, whose Save is XMLFileIOClass.Save with a backup (the handler's folder and name come
        /// from AppConst, which can't load here: the name of each argument's file is written out below). The file
        /// goes in the served folder where AppConst's FTP path puts it (product version folder), the check fetches
        /// it with the server's user, and the caller's steps (MainWindow.DoUpdateInfoCheck) read it: a BuildInfo
        /// other than this build's means a new version, whose file is the one named.
        /// </summary>
        [Theory]
        [InlineData("-updateinfo", "Install.zip", true)]
        [InlineData("-updateinfo", "Install.zip", false)]
        [InlineData("-updateFirmwareFile", "Connect.hex", true)]
        [InlineData("-updateFirmwareConnectFile", "Connect.hex", true)]
        [InlineData("-updateFirmwarenConnectFile", "Connect.hex", true)]
        public void UpdateCheckFindsTheServersBuild(string infoFile, string installFile, bool newerBuild)
        {
            VsftpdServer ftp = m_Fixture.Ftp;
            string serverPath = CompanyNameOEM.OEMProductVersion + "/" + infoFile + ".xml";
            Directory.CreateDirectory(Path.Combine(ftp.Root, CompanyNameOEM.OEMProductVersion));
            string buildInfo = newerBuild ? "Build: 2031-02-03 04:05" : CompanyNameOEM.OEMBuilDato;
            UpdateInfoClass written = new UpdateInfoClass { InstallUpdateInfo = new InstallUpdateInfoClass(installFile, buildInfo, ""), FilesUpdateInfo = new List<FileUpdateInfoClass>() };
            Assert.False(new XMLFileIOClass().Save(written, Path.Combine(ftp.Root, serverPath), true));

            UpdateNotifyStatusArgs checkResult = Check(ftp.Url + serverPath, infoFile, ftp.User);

            Assert.True(checkResult.IsOK, checkResult.StatusDescription);
            Assert.Equal(infoFile, checkResult.Tag);
            UpdateInfoClass updateInfo = new UpdateInfoClass();
            Assert.False(updateInfo.ConvertFromXml(XElement.Parse(checkResult.TextInFile)));
            Assert.Equal(installFile, updateInfo.InstallUpdateInfo.FileName);
            Assert.Equal(newerBuild, updateInfo.InstallUpdateInfo.BuildInfo.Trim() != CompanyNameOEM.OEMBuilDato.Trim());
        }

        /// <summary>
        /// A missing update-info file comes back as a result that is not OK, carrying the server's answer (550).
        /// </summary>
        [Fact]
        public void MissingFileOnTheServerIsReportedNotThrown()
        {
            VsftpdServer ftp = m_Fixture.Ftp;

            UpdateNotifyStatusArgs checkResult = Check(ftp.Url + CompanyNameOEM.OEMProductVersion + "/-missing.xml", "-missing", ftp.User);

            Assert.False(checkResult.IsOK);
            Assert.Contains("550", checkResult.StatusDescription);
            Assert.Equal("", checkResult.TextInFile);
        }

        private static UpdateNotifyStatusArgs Check(string url, object tag, string user)
        {
            UpdateCheckClass check = new UpdateCheckClass();
            UpdateNotifyStatusArgs result = null;
            using ManualResetEventSlim done = new ManualResetEventSlim();
            check.OnUpdateNotifyStatusChange += (sender, e) => { result = e; done.Set(); };
            check.Start(url, tag, user, "");
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "no update-check result");
            return result;
        }

        private static object Private(object owner, string field) =>
            owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        private static void SetPrivate(object owner, string field, object value) =>
            owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
    }
}
