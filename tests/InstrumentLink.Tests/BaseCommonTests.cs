using System;
using System.Collections.Generic;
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
using Dorderex.InstrumentLink.Properties;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// Base and Common: the language setting, string lookup, Excel tables, program log, and the update check over
    /// FTP. AppConst can't be loaded in this process (its static MainWindowSize field is a System.Windows.Size, from
    /// WPF's WindowsBase), so what goes through it is reached one step further in (named in each test).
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
        /// App.UICulture's setter saves the chosen language as here (a new Settings instance, then Save()) to the
        /// user's user.config (here under the fixture's DataHome); its getter reads it back at the next start.
        /// </summary>
        [Fact]
        public void LanguageSettingIsSavedAndReadBack()
        {
            Settings settings = new Settings();
            settings.PreferedLanguage = "de-DE";
            settings.Save();

            Assert.Single(Directory.GetFiles(m_Fixture.DataHome, "user.config", SearchOption.AllDirectories));
            Assert.Equal("de-DE", new Settings().PreferedLanguage);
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
        /// The pump-control register report puts its write table's headers from column F (ColumnName 'F').
        /// </summary>
        [Fact]
        public void HeadersStartAtTheGivenColumn()
        {
            ExportToExcel export = new ExportToExcel();
            export.ExportWorkSheetNamenameXLS = "Parameter Data";
            export.CreateWorkBookAllSheets(0);
            Worksheet sheet = export.CreateWorkSheet();
            export.ColumnName = 'F';
            export.SetWorkSheetHeader(sheet, new[] { "Command", "Bit", "Dec", "Hex" });

            Assert.Equal(new object[] { null, "Command", "Bit", "Dec", "Hex" }, Enumerable.Range(5, 5).Select(c => (object)sheet.Cells[1, c].Value2));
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
        /// The __CreateUpdateFile__ start argument has MainWindow.DoCreateUpdate write the update-info file with
        /// UpdateInfoFileHandler, whose Save is XMLFileIOClass.Save with a backup (the handler's folder and name come
        /// from AppConst, which can't load here: the file's name is written out below). The file goes in the served
        /// folder where AppConst's FTP path puts it (product version folder), the check fetches it with the server's
        /// user, and the caller's steps (MainWindow.DoUpdateInfoCheck) read from it the build it compares with this
        /// build's, and the file to fetch.
        /// </summary>
        [Fact]
        public void UpdateCheckFindsTheServersBuild()
        {
            VsftpdServer ftp = m_Fixture.Ftp;
            string serverPath = CompanyNameOEM.OEMProductVersion + "/-updateinfo.xml";
            Directory.CreateDirectory(Path.Combine(ftp.Root, CompanyNameOEM.OEMProductVersion));
            UpdateInfoClass written = new UpdateInfoClass { InstallUpdateInfo = new InstallUpdateInfoClass("Install.zip", "Build: 2031-02-03 04:05", ""), FilesUpdateInfo = new List<FileUpdateInfoClass>() };
            Assert.False(new XMLFileIOClass().Save(written, Path.Combine(ftp.Root, serverPath), true));

            UpdateNotifyStatusArgs checkResult = Check(ftp.Url + serverPath, ftp.User);

            Assert.True(checkResult.IsOK, checkResult.StatusDescription);
            UpdateInfoClass updateInfo = new UpdateInfoClass();
            Assert.False(updateInfo.ConvertFromXml(XElement.Parse(checkResult.TextInFile)));
            Assert.Equal("Build: 2031-02-03 04:05", updateInfo.InstallUpdateInfo.BuildInfo);
            Assert.Equal("Install.zip", updateInfo.InstallUpdateInfo.FileName);
        }

        /// <summary>
        /// A missing update-info file comes back as a result that is not OK, carrying the server's answer (550).
        /// </summary>
        [Fact]
        public void MissingFileOnTheServerIsReportedNotThrown()
        {
            VsftpdServer ftp = m_Fixture.Ftp;

            UpdateNotifyStatusArgs checkResult = Check(ftp.Url + CompanyNameOEM.OEMProductVersion + "/-missing.xml", ftp.User);

            Assert.False(checkResult.IsOK);
            Assert.Contains("550", checkResult.StatusDescription);
            Assert.Equal("", checkResult.TextInFile);
        }

        private static UpdateNotifyStatusArgs Check(string url, string user)
        {
            UpdateCheckClass check = new UpdateCheckClass();
            UpdateNotifyStatusArgs result = null;
            using ManualResetEventSlim done = new ManualResetEventSlim();
            check.OnUpdateNotifyStatusChange += (sender, e) => { result = e; done.Set(); };
            check.Start(url, null, user, "");
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "no update-check result");
            return result;
        }

        private static object Private(object owner, string field) =>
            owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        private static void SetPrivate(object owner, string field, object value) =>
            owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
    }
}
