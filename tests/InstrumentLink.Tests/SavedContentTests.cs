using System.IO;
using System.Linq;
using System.Xml.Linq;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.SavedConfig;
using Dorderex.InstrumentLink.UIComponents.SavedContent;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// The saved configurations behind OpenConfiguration, SaveConfigurationStd and
    /// ManageConfigurations (those windows are WPF): saving, export, import and delete through the
    /// program's content manager, in a folder of the test's own.
    /// </summary>
    public class SavedContentTests
    {
        /// <summary>
        /// The tests share one folder, emptied before each.
        /// </summary>
        private static readonly string s_Configurations = UITempFolders.New("configurations");
        private readonly string m_Elsewhere = UITempFolders.New("elsewhere");
        private readonly ISavedContentManager m_Manager;
        private readonly string m_Extension = "." + CompanyNameOEM.OEMXmlExtension;

        public SavedContentTests()
        {
            UserVariable.ConnectLinkDirectory = s_Configurations;
            m_Manager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);
            foreach (string file in Directory.GetFiles(s_Configurations))
                File.Delete(file);
            foreach (string folder in Directory.GetDirectories(s_Configurations))
                Directory.Delete(folder, true);
            m_Manager.Refresh();
        }

        private SavedContentItemInfo Save(string name, string attachedFolder = "")
        {
            var cells = new XElement("deviceValueCells",
                new XElement("deviceValueCell", new XAttribute("id", "StationID"), new XAttribute("value", "PS " + name)));
            return m_Manager.PersistData(Path.Combine(s_Configurations, name + m_Extension), "Pump station", cells, false, false, attachedFolder);
        }

        private string[] Listed()
        {
            m_Manager.Refresh();
            return m_Manager.GetSavedContent().Select(x => x.FileName).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void AConfigurationIsSavedExportedImportedAndDeleted()
        {
            SavedContentItemInfo saved = Save("Station1");

            SavedContentItemInfo[] failed;
            m_Manager.Export(new[] { saved }, m_Elsewhere, out failed);
            m_Manager.Export(new[] { saved }, m_Elsewhere, out failed);
            string copy = Path.Combine(m_Elsewhere, "Station1_New" + m_Extension);
            Assert.Empty(failed);
            Assert.True(File.Exists(Path.Combine(m_Elsewhere, "Station1" + m_Extension)));

            string[] failedUris;
            SavedContentItemInfo[] imported = m_Manager.Import(new[] { new ImportProperties(copy, true, false) }.ToList(), out failedUris);
            Assert.Empty(failedUris);
            Assert.Equal(Path.Combine(s_Configurations, "Station1_New" + m_Extension), imported.Single().Uri);
            Assert.Equal(new[] { "Station1", "Station1_New" }, Listed());

            m_Manager.Delete(m_Manager.GetSavedContent().Single(x => x.FileName == "Station1"));
            Assert.False(File.Exists(saved.Uri));
            Assert.Equal(new[] { "Station1_New" }, Listed());
        }

        /// <summary>
        /// An export never overwrites: each copy under an existing name gets _New, _New1, _New2...,
        /// and its title and id are renamed with it.
        /// </summary>
        [Fact]
        public void EachExportUnderATakenNameGetsTheNextFreeName()
        {
            SavedContentItemInfo saved = Save("Lift");
            SavedContentItemInfo[] failed;

            for (int i = 0; i < 4; i++)
                m_Manager.Export(new[] { saved }, m_Elsewhere, out failed);

            string[] names = new[] { "Lift", "Lift_New", "Lift_New1", "Lift_New2" };
            Assert.Equal(names.Select(x => x + m_Extension).OrderBy(x => x), Directory.GetFiles(m_Elsewhere).Select(Path.GetFileName).OrderBy(x => x));
            foreach (string name in names)
            {
                XElement info = XElement.Load(Path.Combine(m_Elsewhere, name + m_Extension)).Element("contentInfo");
                Assert.Equal(name, info.Element("title").Value);
                Assert.Equal(name, info.Element("id").Value);
            }
        }

        /// <summary>
        /// A path with another extension is saved under the brand's extension, and the entry points at that file.
        /// </summary>
        [Fact]
        public void ASaveUnderAnotherExtensionIsDeletedWithItsEntry()
        {
            SavedContentItemInfo saved = m_Manager.PersistData(Path.Combine(s_Configurations, "Basin.xml"), "", new XElement("deviceValueCells"), false, false, "");

            m_Manager.Delete(saved);

            Assert.Empty(Directory.GetFiles(s_Configurations));
        }

        /// <summary>
        /// The rename of an export under a taken name stays in the copy, also when the stored
        /// configuration's attached documents folder is gone.
        /// </summary>
        [Fact]
        public void ARenamedExportLeavesTheStoredTitleAndId()
        {
            SavedContentItemInfo saved = Save("Pit", "Pit");
            Directory.Delete(Path.Combine(s_Configurations, "Pit"));
            SavedContentItemInfo[] failed;

            m_Manager.Export(new[] { saved }, m_Elsewhere, out failed);
            m_Manager.Export(new[] { saved }, m_Elsewhere, out failed);

            XElement info = XElement.Load(saved.Uri).Element("contentInfo");
            Assert.Equal("Pit", info.Element("title").Value);
            Assert.Equal("Pit", info.Element("id").Value);
        }

        /// <summary>
        /// A configuration's attached documents travel with it: out on export, in on import (where
        /// an existing folder of that name is replaced only when the folder is asked for).
        /// </summary>
        [Theory]
        [InlineData(true, "new")]
        [InlineData(false, "old")]
        public void AttachedDocumentsTravelWithTheConfiguration(bool importFolder, string kept)
        {
            SavedContentItemInfo saved = Save("Sump", "Sump");
            File.WriteAllText(Path.Combine(s_Configurations, "Sump", "drawing.txt"), "new");
            SavedContentItemInfo[] failed;
            m_Manager.Export(new[] { saved }, m_Elsewhere, out failed);
            Assert.Equal("new", File.ReadAllText(Path.Combine(m_Elsewhere, "Sump", "drawing.txt")));

            File.WriteAllText(Path.Combine(s_Configurations, "Sump", "drawing.txt"), "old");
            string[] failedUris;
            m_Manager.Import(new[] { new ImportProperties(Path.Combine(m_Elsewhere, "Sump" + m_Extension), true, importFolder) }.ToList(), out failedUris);

            Assert.Empty(failedUris);
            Assert.Equal(kept, File.ReadAllText(Path.Combine(s_Configurations, "Sump", "drawing.txt")));
        }

        /// <summary>
        /// After the open or save window picks another folder, a configuration saved through the
        /// factory's manager keeps its attached documents in that folder and is listed there.
        /// </summary>
        [Fact]
        public void AfterAFolderChangeASavedConfigurationLandsInTheNewFolder()
        {
            string folder = UITempFolders.New("picked");
            UserVariable.ConnectLinkDirectory = folder;
            ISavedContentManager manager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);

            manager.PersistData(Path.Combine(folder, "Moved" + m_Extension), "", new XElement("deviceValueCells"), false, false, "Moved");
            manager.Refresh();

            Assert.True(Directory.Exists(Path.Combine(folder, "Moved")));
            Assert.Equal(new[] { "Moved" }, manager.GetSavedContent().Select(x => x.FileName));
        }
    }
}
