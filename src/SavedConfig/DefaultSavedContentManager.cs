/*
 * Keeps an in-memory catalogue of saved configuration documents and moves those documents between
 * disk, import sources and export targets. Each document is an XML 'savedContent' root with a
 * 'contentInfo' metadata element and a 'contentData' payload. Refresh rebuilds the catalogue by
 * scanning a directory; PersistData, Import and Delete then keep the list and the files in step,
 * while Export writes copies elsewhere. GetStandardContent supplies built-in items whose XML is
 * embedded rather than stored on disk, and GetTypeStdOrUserConfig turns either kind into an
 * XElement for LoadData and LoadFirmwareInfo. The shared list m_SavedContentItems is guarded by
 * m_LockObj, and Refresh replaces both, so the constructor runs it before any locked method can be
 * used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.FileAndDirectoryHandling;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.SavedContent;

namespace Dorderex.InstrumentLink.SavedConfig
{
  /// <summary>
  /// Implements ISavedContentManager; one instance owns one catalogue, and an attached-documents
  /// folder may sit beside a configuration file and is created, copied or cleared along with it.
  /// </summary>
  internal class DefaultSavedContentManager : ISavedContentManager
  {
    /// <summary>
    /// Folder next to the executing assembly joined with Config.RootFolderName; Import copies files
    /// here and attached-documents folders are created under it.
    /// </summary>
    private readonly string m_ContentRootPath;
    /// <summary>
    /// Stored without a leading dot: CalculateFileName inserts the dot, and Refresh compares
    /// against "." + this value.
    /// </summary>
    public string m_FileExtension;
    /// <summary>
    /// Selects which set of built-in items GetStandardContent returns.
    /// </summary>
    public OEMCiaName m_CompanyName;
    /// <summary>
    /// Not readonly because Refresh assigns a new instance each time it runs.
    /// </summary>
    private object m_LockObj;
    /// <summary>
    /// The catalogue of on-disk items; standard items from GetStandardContent are never added to
    /// it.
    /// </summary>
    public List<SavedContentItemInfo> m_SavedContentItems;

    /// <summary>
    /// Cached once per process and read by IsPlainFolderName to reject attached-folder names that
    /// could hold path separators or other characters invalid in a file name.
    /// </summary>
    private static readonly char[] s_InvalidFileNameChars = Path.GetInvalidFileNameChars();

    /// <summary>
    /// Constructor defaults come from CompanyNameOEM and UserVariable; a caller may overwrite any
    /// property before passing the object to the manager's constructor, which reads it only once.
    /// </summary>
    public class Config
    {
      public Config()
      {
        FileExtension = CompanyNameOEM.OEMXmlExtension;
        RootFolderName = UserVariable.ConnectLinkDirectory;
        CompanyName = CompanyNameOEM.OEMCompany;
      }
      public string FileExtension { set; get; }
      public string RootFolderName { set; get; }
      public OEMCiaName CompanyName { set; get; }
    }

    public DefaultSavedContentManager(Config config)
    {
      // If RootFolderName is an absolute path, Path.Combine returns it unchanged and the assembly
      // directory is ignored.
      m_ContentRootPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), config.RootFolderName);
      m_FileExtension = config.FileExtension;
      m_CompanyName = config.CompanyName;
      // Must run after m_FileExtension is assigned, because the scan filters files by that
      // extension.
      Refresh();
    }

    /// <summary>
    /// Rebuilds the catalogue from scratch; entries changed in memory but not saved are lost, and
    /// files added on disk since the last scan appear.
    /// </summary>
    public void Refresh()
    {
      // The lock and the list are both replaced rather than cleared, and the scan below fills the
      // new list without taking the lock.
      m_LockObj = new object();
      m_SavedContentItems = new List<SavedContentItemInfo>();
      // The scan reads UserVariable.ConnectLinkDirectory directly rather than m_ContentRootPath; a
      // relative value resolves against the process's current directory.
      var rootDir = new DirectoryInfo(UserVariable.ConnectLinkDirectory);
      if (!rootDir.Exists)
      {
        // Creating the folder first means GetFiles below finds an empty directory on a first run
        // instead of throwing.
        rootDir.Create();
      }
      // Only the top-level files are listed, so configurations in subfolders such as
      // attached-documents folders are not scanned.
      var files = rootDir.GetFiles();
      foreach (var file in files)
      {
        try
        {
          // FileInfo.Extension includes the dot and the comparison is case-sensitive: with
          // extension "abc", "Pump.abc" is read but "Pump.ABC" is skipped silently.
          if (file.Extension == "." + m_FileExtension)
          {
            // Malformed XML throws here; the catch below logs it and moves on to the next file.
            var doc = XElement.Load(file.FullName);
            if (doc != null)
            {
              // A well-formed file without a contentInfo child is skipped without any log entry.
              var contentInfo = doc.Element("contentInfo");
              if (contentInfo != null)
              {
                bool containsStateMashine = false;
                // The presence test searches all depths, but the getter reads only a direct child,
                // so a flag nested deeper makes the getter log an error and return false.
                if(contentInfo.Descendants("containsStateMashine").Any())
                {
                    containsStateMashine = GetContainsStateMashine(contentInfo);
                }
                bool containsIxrozoTemplate = false;
                if (contentInfo.Descendants("containsIxrozoTemplate").Any())
                {
                    containsIxrozoTemplate = GetContainsIxrozoTemplate(contentInfo);
                }
                // Older files without these optional elements get false, false and "" rather than
                // failing the scan.
                string attachedDocumentsID = "";
                if (contentInfo.Descendants("AttachedDocumentsFolder").Any())
                {
                    attachedDocumentsID = GetAttachedDocumentsFolder(contentInfo);
                }
                string fileNameShow = "";
                // GetTitle returns "" when the title element is missing.
                string titleAttached = GetTitle(contentInfo);
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(file.Name);
                // FileNameShow is filled only when the file was renamed away from its title:
                // "Pump_copy" with title "Pump" gives "Pump_copy", while "Pump" with title "Pump"
                // gives "".
                if (fileNameWithoutExtension != titleAttached)
                {
                    fileNameShow = fileNameWithoutExtension;
                }

                // Uri keeps the full path with extension, while FileName drops the extension;
                // later lookups use one or the other.
                m_SavedContentItems.Add(new SavedContentItemInfo
                {
                  FileNameShow = fileNameShow,
                  FileName = fileNameWithoutExtension,
                  Id = GetId(contentInfo),
                  IsSystemContent = GetIsSystemContent(contentInfo),
                  Title = titleAttached,
                  Description = GetDescription(contentInfo),
                  DeviceTypeName = GetDeviceTypeName(contentInfo),
                  Uri = file.FullName,
                  LastModified = file.LastWriteTime,
                  ContainsStateMachine = containsStateMashine,
                  ContainsIxrozoTemplate = containsIxrozoTemplate,
                  AttachedDocumentID = attachedDocumentsID
                });
              }
            }
          }
        }
        catch
        {
          // Any exception from reading or parsing this one file is logged with the flag false, and
          // the loop continues with the remaining files.
          ProgramLogCSVFileClass.AddToProgramLogFile(false, "DefaultSavedContentManager and func. Refresh()", file.FullName + " is not a valid Configuration");
        }
      }

    }

    /// <summary>
    /// Returns a new array sorted by Title, so callers may change the array freely, but its
    /// elements are the same objects held in the catalogue.
    /// </summary>
    public SavedContentItemInfo[] GetSavedContent()
    {
      lock (m_LockObj)
      {
        // OrderBy is stable, so items with equal titles keep the order in which the scan or later
        // saves added them.
        return m_SavedContentItems.OrderBy(x => x.Title).ToArray();
      }
    }

    /// <summary>
    /// The argument is compared with Title, not FileName; the first match is returned, or null when
    /// nothing matches.
    /// </summary>
    public SavedContentItemInfo GetSavedContentOneFile(string filename)
    {
      lock (m_LockObj)
      {
        return m_SavedContentItems.Where(x => x.Title == filename).FirstOrDefault();
      }
    }

    /// <summary>
    /// Builds fresh items on every call, and they are returned in the order added, unsorted, and
    /// never stored in m_SavedContentItems.
    /// </summary>
    public SavedContentItemInfo[] GetStandardContent()
    {
        List<SavedContentItemInfo> retVal = new List<SavedContentItemInfo>();

        lock (m_LockObj)
        {
            // Veldelor builds get only their two gateway setups. All others get the full table per
            // firmware.
            if (m_CompanyName == OEMCiaName.Veldelor)
            {
                // Built-in items carry EmbeddedXML and an empty Uri, so GetTypeStdOrUserConfig
                // parses the embedded text instead of reading a file.
                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "MyConnect std 2 pumps",
                    Description = "MyConnect standard 2 pumps configuration\n" + "Version 2.0.0" + "\nUnique Id " + "22550" + "\nFirmware 844012-6",
                    Uri = "",
                    EmbeddedXML = StdConfig.MyConnect_std_2P_GSM,
                    LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "", 
                  });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "SmartRun-Gateway",
                    Description = "Standard configuration SmartRun gateway 3 pumps\n" + "Version 3.0.0" + "\nUnique Id: " + "22552" + "\nFirmware 844012-6",
                    Uri = "",
                    EmbeddedXML = StdConfig.Smartrun_Gateway,
                    LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
                });
            }
            else
            {
                // Many built-in items share the same Title and differ only in Description and
                // EmbeddedXML, so the title alone cannot pick one of them.
                retVal.Add(new SavedContentItemInfo
                {
                  FileNameShow = "",
                  Id = "",
                  IsSystemContent = true,
                  Title = "Standard Connect Configuration",
                  Description = "For Firmware 844003-001, 844003-002, 844003-003, 844003-004,844003-005, 844003-006",
                  Uri = "",
                  EmbeddedXML = StdConfig.stdConnRev1,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Connect Configuration",
                    Description = "For Firmware 844003-007, 844003-008, 844003-009, 844003-010, 844003-011",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdConnRev2,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Connect Configuration",
                    Description = "For Firmware 844003-012, 844003-013, 844003-014, 844003-015,844003-016",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdConnRev3,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Connect Configuration",
                    Description = "For Firmware 844114",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdConn114,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Connect Configuration",
                    Description = "For Firmware 844115",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdConn115Rev001,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Connect Configuration",
                    Description = "For Firmware 844116",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdConn116,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Connect Configuration",
                    Description = "For Firmware 844117",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdConn117,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Connect Configuration",
                    Description = "For Firmware 844118",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdConn118,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Mµ Connect Configuration",
                    Description = "For Firmware 844006",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdMyConn006,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Mµ Connect Configuration",
                    Description = "For Firmware 844007",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdMyConn007,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Mµ Config Connect Link",
                    Description = "For Firmware 844008",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdMyConn008,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Mµ Connect Configuration",
                    Description = "For Firmware 844011",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdMyConn011,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Mµ Connect Configuration",
                    Description = "For Firmware 844012",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdMyConn012,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Mµ Connect Configuration",
                    Description = "For Firmware 844013",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdMyConn013,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Mµ Connect Configuration",
                    Description = "For Firmware 844014",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdMyConn014,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Mµ Connect Configuration",
                    Description = "For Firmware 844015",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdMyConn015,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Mµ Connect Configuration",
                    Description = "For Firmware 844016",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdMyConn016,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Mµ Connect Configuration",
                    Description = "For Firmware 844017",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdMyConn017,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard Mµ Connect Configuration",
                    Description = "For Firmware 844018",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdMyConn018,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard nConnect Configuration",
                    Description = "For Firmware 844200",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdnConn002,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard nConnect Configuration",
                    Description = "For Firmware 844215",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdnConn215Rev001,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard nConnect Configuration",
                    Description = "For Firmware 844216",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdnConn216,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard nConnect Configuration",
                    Description = "For Firmware 844217",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdnConn217,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });

                retVal.Add(new SavedContentItemInfo
                {
                    FileNameShow = "",
                    Id = "",
                    IsSystemContent = true,
                    Title = "Standard nConnect Configuration",
                    Description = "For Firmware 844218",
                    Uri = "",
                    EmbeddedXML = StdConfig.stdnConn218,
                  LastModified = DateTime.Now.AddHours(-65),
                    AttachedDocumentID = "",
              });
            }
            // The array is built while the lock is held, although the only instance state read
            // here is m_CompanyName.
            return retVal.ToArray();
        }
    }

        /// <summary>
        /// Resolves an item to its root XElement: embedded XML first, otherwise the file at Uri;
        /// every failure path logs and yields null.
        /// </summary>
        public System.Xml.Linq.XElement GetTypeStdOrUserConfig(SavedContentItemInfo typeOfConfig)
        {
            XElement retVal = null;
            try
            {
                // An item with embedded XML is never read from disk, even if its Uri names an
                // existing file.
                if (typeOfConfig.HasEmbeddedXML())
                {
                    retVal = XElement.Parse(typeOfConfig.EmbeddedXML);
                }
                else
                {
                    // A missing file is logged with the flag false and leaves retVal null.
                    if (File.Exists(typeOfConfig.Uri))
                    {
                        retVal = XElement.Load(typeOfConfig.Uri);
                    }
                    else
                    {
                        ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in DefaultSavedContentManager and func. GetTypeStdOrUserConfig()", typeOfConfig.Uri + " does not exist");
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                // If Parse or Load throws, retVal was never assigned, so null is returned after
                // the error is logged with the flag true.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. GetTypeStdOrUserConfig()", ex.Message);
                return retVal;
            }
        }

        /// <summary>
        /// Reads firmware number and revision from the device value cells and, when setDeviceType
        /// is true, also sets the static ConfigVersion.DeviceTypeConfiguration as a side effect.
        /// </summary>
        public ProductID LoadFirmwareInfo(SavedContentItemInfo item, bool setDeviceType)
    {
      try
      {
        var doc = GetTypeStdOrUserConfig(item);
        if (doc != null)
        {
          var contentData = doc.Element("contentData");
          // A missing contentData throws NullReferenceException, and a missing deviceValueCells
          // makes First throw; both reach the catch and yield null.
          var deviceValueCells = contentData.Elements("deviceValueCells").First();
          var prodId = new ProductID();
          // The value of the cell whose id is "FirmwareDetailsNumber" must parse as an int, so
          // value "12" gives 12. A missing cell makes First throw, and any cell without an id
          // attribute throws while filtering.
          prodId.FirmwareID = int.Parse(deviceValueCells.Elements("deviceValueCell").Where(p => p.Attribute("id").Value == "FirmwareDetailsNumber").Select(p => p.Attribute("value").Value).First());
          prodId.FirmwareRev = int.Parse(deviceValueCells.Elements("deviceValueCell").Where(p => p.Attribute("id").Value == "FirmwareDetailsRevision").Select(p => p.Attribute("value").Value).First());
          // Collected into an array rather than taken with First, because a missing device-type
          // cell is allowed and handled below.
          var deviceType = deviceValueCells.Elements("deviceValueCell").Where(p => p.Attribute("id").Value == "FirmwareDeviceType").Select(p => p.Attribute("value").Value).ToArray();
          if (setDeviceType)
          {
            if (deviceType.Count() > 0)
            {
              // Compares text with the decimal form of the ushort enum value, so only an exact
              // string such as "7" matches; a value like "07" falls to the Connect default.
              if (deviceType[0] == ((ushort)(DeviceType.nConnect)).ToString() ||
                  deviceType[0] == ((ushort)(DeviceType.MyConnect3)).ToString())
              {
                // Only these two device types keep the stored value; any other value, and the case
                // with no cell, map to DeviceType.Connect.
                ConfigVersion.DeviceTypeConfiguration = (DeviceType)(ushort.Parse(deviceType[0]));
              }
              else
              {
                ConfigVersion.DeviceTypeConfiguration = DeviceType.Connect;
              }
            }
            else
            {
              ConfigVersion.DeviceTypeConfiguration = DeviceType.Connect;
            }
          }
          prodId.GetFirmwareRegisterPlan();
          prodId.IsFirmwareConn = false;
          return prodId;
        }
        else
        {
          // A null document means the file was missing or unreadable, so the catalogue is rebuilt
          // from disk before null is returned.
          Refresh();
          return null;
        }
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. LoadFirmwareInfo()", ex.Message);
        return null;
      }
    }
    /// <summary>
    /// Returns the first deviceValueCells element itself, still attached to its loaded document; an
    /// embedded item is parsed anew on each call, so edits by the caller do not persist.
    /// </summary>
    public XElement LoadData(SavedContentItemInfo item)
    {
      try
      {
        var doc = GetTypeStdOrUserConfig(item);
        if (doc != null)
        {
          var contentData = doc.Element("contentData");
          var deviceValueCells = contentData.Elements("deviceValueCells").First();
          return deviceValueCells;
        }
        else
        {
          return null;
        }
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. LoadData()", ex.Message);
        return null;
      }
    }
        /// <summary>
        /// Same extraction as LoadData but from a file path given directly, without an item or the
        /// catalogue.
        /// </summary>
        public XElement LoadDataXml(string xmlFileDta)
        {
            try
            {
                XElement doc = null;
                if (File.Exists(xmlFileDta))
                {
                    doc = XElement.Load(xmlFileDta);
                }
                else
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in DefaultSavedContentManager and func. GetTypeStdOrUserConfig()", xmlFileDta + " does not exist");
                }
                // Null means the file did not exist; a file that exists but is malformed throws
                // from Load and is handled in the catch.
                if (doc != null)
                {
                    var contentData = doc.Element("contentData");
                    var deviceValueCells = contentData.Elements("deviceValueCells").First();
                    return deviceValueCells;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. LoadData()", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Writes a new document and adds or updates the matching catalogue entry; returns that
        /// entry, or null after logging if anything throws.
        /// </summary>
        public SavedContentItemInfo PersistData(string fullFileName, string description, XElement data, bool containsStateMashine, bool containsIxrozoTemplate, string attachedDocumentsID)
    {
      try
      {
        // Taken from the static ConfigVersion state at save time, not from data, and stored as the
        // deviceType element.
        string deviceTypeInfo = ConfigVersion.DeviceTypeName + ": " + ConfigVersion.FirmwareName;
        // The bare file name becomes the id, the title and the FileName, so all three match for a
        // freshly saved item.
        var filename = Path.GetFileNameWithoutExtension(fullFileName);

        // Child order inside contentInfo is fixed by the Set calls below; the readers in this
        // class look elements up by name, so they do not depend on that order.
        var doc = new XElement("savedContent");
        var contentInfo = new XElement("contentInfo");
        var contentData = new XElement("contentData");
        doc.Add(contentInfo);
        doc.Add(contentData);
        SetId(contentInfo, filename);
        SetIsSystemContent(contentInfo, false);
        SetTitle(contentInfo, filename);
        SetDescription(contentInfo, description);
        SetDeviceInfo(contentInfo, deviceTypeInfo);
        SetContainsStateMashine(contentInfo, containsStateMashine);
        SetContainsIxrozoTemplatee(contentInfo, containsIxrozoTemplate);
        SetAttachedDocumentsFolder(contentInfo, attachedDocumentsID);
        contentData.Add(data);
        // Keeps the caller's folder but forces the configured extension: "C:\x\Pump.tmp" becomes
        // "C:\x\Pump." plus m_FileExtension.
        var filenameOEM = CalculateOEMFullFileName(fullFileName);
        // The file is written before the catalogue is touched, so a failure after this line leaves
        // the file on disk with no updated entry.
        doc.Save(filenameOEM);
        // The folder goes under m_ContentRootPath, not beside the saved file, and is created only
        // for a non-empty id.
        CreateNewAttachedDocumentsFolder(attachedDocumentsID);

        // Read after saving so LastModified reflects this write.
        var file = new FileInfo(filenameOEM);
        lock (m_LockObj)
        {
          // SingleOrDefault throws when two entries share the FileName; the catch then returns
          // null even though the file was already saved.
          var item = m_SavedContentItems.Where(x => x.FileName == filename).SingleOrDefault();
          if (item != null)
          {
            item.FileNameShow = "";
            item.FileName = filename;
            item.Title = filename;
            item.Id = filename;
            item.DeviceTypeName = deviceTypeInfo;
            item.Description = description;
            item.IsSystemContent = false;
            item.LastModified = file.LastWriteTime;
            // Uri is the path of the file actually written, carrying m_FileExtension.
            item.Uri = filenameOEM;
            item.ContainsStateMachine = containsStateMashine;
            item.ContainsIxrozoTemplate = containsIxrozoTemplate;
            item.AttachedDocumentID = attachedDocumentsID;
          }
          else
          {
            item = new SavedContentItemInfo
            {
              FileNameShow = "",
              FileName = filename,
              Id = filename,
              Title = filename,
              DeviceTypeName = deviceTypeInfo,
              Description = description,
              IsSystemContent = false,
              LastModified = file.LastWriteTime,
              Uri = filenameOEM,
              ContainsStateMachine = containsStateMashine,
              ContainsIxrozoTemplate = containsIxrozoTemplate,
              AttachedDocumentID = attachedDocumentsID
            };
            m_SavedContentItems.Add(item);
          }
          // The returned object is the live catalogue entry, so later changes by the caller show
          // up in GetSavedContent.
          return item;
        }
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. PersistData()", ex.Message);
        return null;
      }
    }

    /// <summary>
    /// Saves a document whose contentInfo holds only an id, at the exact path given with no
    /// extension change, and does not add it to the catalogue.
    /// </summary>
    public void PersistDataAQVStrings(string fullFileName, string currentFolderName, XElement data)
    {
        try
        {
            var doc = new XElement("savedContent");
            var contentInfo = new XElement("contentInfo");
            var contentData = new XElement("contentData");
            doc.Add(contentInfo);
            doc.Add(contentData);
            SetId(contentInfo, currentFolderName);
            contentData.Add(data);
            doc.Save(fullFileName);
            var file = new FileInfo(fullFileName);

        }
        catch (Exception ex)
        {
            ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. PersistDataAQVStrings()", ex.Message);
        }
    }
    
    /// <summary>
    /// Like PersistDataAQVStrings, but first adds one element per dictionary entry directly under
    /// the root, ahead of contentInfo and contentData.
    /// </summary>
    public void PersistDataOneFunction(string fullFileName, string currentFolderName, XElement data, Dictionary<string, string> nodesToAdd)
    {
        try
        {
            var doc = new XElement("savedContent");
            var contentInfo = new XElement("contentInfo");
            var contentData = new XElement("contentData");
            foreach (var nodeToAdd in nodesToAdd)
            {
                // Each key becomes an element name, so a key that is not a valid XML name throws,
                // and the error is logged with nothing saved.
                XElement aq = new XElement(nodeToAdd.Key, nodeToAdd.Value);
                doc.Add(aq);
            }
            doc.Add(contentInfo);
            doc.Add(contentData);
            SetId(contentInfo, currentFolderName);
            contentData.Add(data);
            doc.Save(fullFileName);
            var file = new FileInfo(fullFileName);

        }
        catch (Exception ex)
        {
            ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. PersistDataAQVStrings()", ex.Message);
        }
    }

    /// <summary>
    /// Removes the file and then the catalogue entry; an entry is removed only when Id, Uri and
    /// Title all equal the argument's.
    /// </summary>
    public void Delete(SavedContentItemInfo item)
    {
      // Built-in items have an empty Uri, for which File.Exists is false, so nothing on disk is
      // touched for them.
      if (File.Exists(item.Uri))
      {
        // This call sits outside any try, so an I/O error here reaches the caller and leaves the
        // catalogue entry in place.
        File.Delete(item.Uri);
      }
      lock (m_LockObj)
      {
        var tmp = m_SavedContentItems.Where(x => x.Id == item.Id && x.Uri == item.Uri && x.Title == item.Title);
        var itemToDelete = tmp.FirstOrDefault();
        try
        {
          if (itemToDelete != null)
          {
            m_SavedContentItems.Remove(itemToDelete);
          }
        }
        catch (Exception ex)
        {
          ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. Delete()", ex.Message);
        }
      }
    }

    /// <summary>
    /// Imports each source file into m_ContentRootPath independently; a failing file is logged and
    /// listed in failedUris while the rest continue.
    /// </summary>
    public SavedContentItemInfo[] Import(List<ImportProperties> uris, out string[] failedUris)
    {
      {
        List<SavedContentItemInfo> items = new List<SavedContentItemInfo>();
        List<string> failedUrisList = new List<string>();
        foreach (var impFile in uris)
        {
          try
          {
            var uri = impFile.FileNameFullPath;
            var imp_filename = Path.GetFileNameWithoutExtension(uri);
            XElement doc = XElement.Load(uri);

            // A missing contentInfo makes the getters return "", and the Descendants call below
            // then throws, so the file is reported as failed.
            var contentInfo = doc.Element("contentInfo");
            var title = GetTitle(contentInfo);
            var id = GetId(contentInfo);
            string fileNameShow = "";
            string nameFolderAttached = "";
            if (contentInfo.Descendants("AttachedDocumentsFolder").Any())
            {
              nameFolderAttached = GetAttachedDocumentsFolder(contentInfo);
            }
            else
            {
              nameFolderAttached = "";
            }
            // The attached folder name must be one plain name with no characters the platform
            // forbids in a file name and not made only of dots or whitespace: "Docs" passes, while
            // ".." and "a/b" throw.
            if ((nameFolderAttached != "") && !IsPlainFolderName(nameFolderAttached))
            {
              throw new IOException(nameFolderAttached + " is not a valid attached documents folder name");
            }
            // With IsFolderSaved set, an existing destination folder is emptied, deleted and
            // rebuilt from the source folder beside the imported file.
            if ((nameFolderAttached != "")&& (impFile.IsFolderSaved))
            {
              string folderAttached = Path.Combine(Path.GetDirectoryName(uri), nameFolderAttached);  //folder
              DirectoryInfo dirFromInfoFolderAttached = new DirectoryInfo(folderAttached);
              if (dirFromInfoFolderAttached.Exists)
              {
                string filenameMyFolder = CalculateFullAttachedDocumentsFolder(nameFolderAttached);//folder to
                DirectoryInfo dirToInfoFolderAttached = new DirectoryInfo(filenameMyFolder);
                if (dirToInfoFolderAttached.Exists)
                {
                  DirectoryHandling.DeleteDirectoryFiles(dirToInfoFolderAttached);
                  dirToInfoFolderAttached.Delete(true);
                  // A new DirectoryInfo is made because the old instance caches Exists, which is
                  // refreshed here before Create.
                  dirToInfoFolderAttached = new DirectoryInfo(filenameMyFolder);
                }
                dirToInfoFolderAttached.Create();
                DirectoryHandling.ReplaceDirectoryContent(dirFromInfoFolderAttached, dirToInfoFolderAttached);
              }
            }
            // Unlike Refresh, which compares with the title, here FileNameShow is set when the
            // file name differs from the stored id.
            if (id != imp_filename)
            {
              fileNameShow = imp_filename;
            }
                        
            SavedContentItemInfo item = null;

            lock (m_LockObj)
            {
              // Entries are matched on file name without extension, so a stored FileName "Pump.v2"
              // compares as "Pump".
              var answ = m_SavedContentItems.Where(x => Path.GetFileNameWithoutExtension(x.FileName) == imp_filename).ToArray();
              if (answ.Count() > 0)
              {
                item = answ[0];
              }
            }
            // A new entry is added to the catalogue only after the copy succeeds; an existing
            // entry was already updated above even if the copy later fails.
            bool isNew = false;
            if (item != null)
            {
              item.FileNameShow = fileNameShow;
              item.FileName = imp_filename;
              item.Id = id;
              item.IsSystemContent = GetIsSystemContent(contentInfo);
              item.Title = title;
              item.Description = GetDescription(contentInfo);
              item.ContainsStateMachine = GetContainsStateMashine(contentInfo);
              item.ContainsIxrozoTemplate = GetContainsIxrozoTemplate(contentInfo);
              item.AttachedDocumentID = nameFolderAttached;
            }
            else
            {
              isNew = true;
              item = new SavedContentItemInfo
              {
                FileNameShow = fileNameShow,
                FileName = imp_filename,
                Id = id,
                IsSystemContent = GetIsSystemContent(contentInfo),
                Title = title,
                Description = GetDescription(contentInfo),
                ContainsStateMachine = GetContainsStateMashine(contentInfo),
                ContainsIxrozoTemplate = GetContainsIxrozoTemplate(contentInfo),
                AttachedDocumentID = nameFolderAttached
              };
            }
            // The target is always m_ContentRootPath with the configured extension, and Copy
            // overwrites an existing file of that name.
            item.Uri = CalculateFullFileName(imp_filename);
            File.Copy(uri, item.Uri, true);
            item.LastModified = new FileInfo(item.Uri).LastWriteTime;

            items.Add(item);
            if (isNew == true)
            {
              lock (m_LockObj)
              {
                m_SavedContentItems.Add(item);
              }
            }
            // This second copy runs only when the destination folder is missing, so after the
            // IsFolderSaved branch it does nothing, and otherwise an existing folder is kept as
            // is.
            if (nameFolderAttached != "")
            {
              string folderAttached = Path.Combine(Path.GetDirectoryName(uri), nameFolderAttached);
              DirectoryInfo dirFromInfoFolderAttached = new DirectoryInfo(folderAttached);
              if (dirFromInfoFolderAttached.Exists)
              {
                string filenameMyFolder = CalculateFullAttachedDocumentsFolder(nameFolderAttached);
                DirectoryInfo dirToInfoFolderAttached = new DirectoryInfo(filenameMyFolder);
                if (dirToInfoFolderAttached.Exists)
                {
                }
                else
                {
                  dirToInfoFolderAttached.Create();
                  DirectoryHandling.ReplaceDirectoryContent(dirFromInfoFolderAttached, dirToInfoFolderAttached);
                }
              }
            }
          }
          catch (Exception ex)
          {
            ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. Import()", ex.Message);
            failedUrisList.Add(impFile.FileNameFullPath);
          }
        }
        // Out parameter assigned after the loop; since every per-file failure is caught, it always
        // holds the failed source paths.
        failedUris = failedUrisList.ToArray();
        return items.ToArray();
      }
    }

    /// <summary>
    /// Writes each item's document into destinationUri under a name that does not yet exist there;
    /// failed items are returned in failedItems.
    /// </summary>
    public void Export(SavedContentItemInfo[] items, string destinationUri, out SavedContentItemInfo[] failedItems)
    {
      List<SavedContentItemInfo> failedUris = new List<SavedContentItemInfo>();
      foreach (var item in items)
      {
        try
        {
          // Built-in items have an empty Uri, so Load throws and the item is reported as failed.
          var doc = XElement.Load(item.Uri);
          var contentInfo = doc.Element("contentInfo");
          var filenameExport = Path.Combine(destinationUri, CalculateFileName(item.FileName));
          string newFilename = item.FileName;
          int index = 0;
          string stra = "";
          bool isNew = false;
          // Name collisions are resolved in sequence: if "Pump" exists the next try is "Pump_New",
          // then "Pump_New1", "Pump_New2", and so on until a free name is found.
          while (File.Exists(filenameExport))
          {
            isNew = true;
            filenameExport = Path.Combine(destinationUri, CalculateFileName(item.FileName + "_New" + stra));
            newFilename = item.FileName + "_New" + stra;
            index++;
            stra = index.ToString();
          }
          // A renamed export gets matching title and id, plus the attached folder name when one is
          // set, in the exported document only; a missing element makes the Change call throw.
          if (isNew == true)
          {
            if (item.AttachedDocumentID != "")
            {
              ChangeAttachedDocumentsFolder(contentInfo, newFilename);
            }
            ChangeTitle(contentInfo, newFilename);
            ChangeId(contentInfo, newFilename);
          }
          if (item.AttachedDocumentID != "")
          {
            // The source folder is derived from the stored file's name and the target from the
            // export file's name: "...\Pump.ext" maps to "...\Pump", exported as
            // "D:\out\Pump_New".
            var filenameMyFolder = Path.Combine(Path.GetDirectoryName(item.Uri), Path.GetFileNameWithoutExtension(item.Uri));  //from Folder
            var exportFolder = Path.Combine(Path.GetDirectoryName(filenameExport), Path.GetFileNameWithoutExtension(filenameExport));  //to Folder
            DirectoryInfo dirFromInfo = new DirectoryInfo(filenameMyFolder);
            DirectoryInfo dirToInfo = new DirectoryInfo(exportFolder);
            if (dirFromInfo.Exists)
            {
              dirToInfo.Create();
              DirectoryHandling.ReplaceDirectoryContent(dirFromInfo, dirToInfo);
            }
            else
            {
              // When the source folder is absent, the attached folder reference is cleared in both
              // the exported document and the stored file, while the catalogue entry's
              // AttachedDocumentID is left as it was.
              ChangeAttachedDocumentsFolder(contentInfo, "");
              var storedDoc = XElement.Load(item.Uri);
              ChangeAttachedDocumentsFolder(storedDoc.Element("contentInfo"), "");
              storedDoc.Save(item.Uri);
            }
          }
          // Saved last, so the title, id and folder changes above are included in the written
          // file.
          doc.Save(filenameExport);
        }
        catch (Exception ex)
        {
          ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. Export()", ex.Message);
          failedUris.Add(item);
        }
      }
      failedItems = failedUris.ToArray();
    }

    /// <summary>
    /// Places a bare name in m_ContentRootPath with the configured extension.
    /// </summary>
    private string CalculateFullFileName(string name)
    {
      return Path.Combine(m_ContentRootPath, CalculateFileName(name));
    }
    /// <summary>
    /// Keeps the directory of the given path and replaces whatever extension it had with
    /// m_FileExtension.
    /// </summary>
    private string CalculateOEMFullFileName(string fullFileName)
    {
      var dir = Path.GetDirectoryName(fullFileName);
      var name = Path.GetFileNameWithoutExtension(fullFileName); 
      return Path.Combine(dir, CalculateFileName(name));
    }

    /// <summary>
    /// Does no validation: "Pump" becomes "Pump." plus m_FileExtension.
    /// </summary>
    private string CalculateFileName(string name)
    {
      return name + "." + m_FileExtension;
    }

    /// <summary>
    /// Empty strings and names of only dots or whitespace return false because Any needs at least
    /// one other character.
    /// </summary>
    private static bool IsPlainFolderName(string name)
    {
      return name.IndexOfAny(s_InvalidFileNameChars) < 0 && name.Any(c => c != '.' && !char.IsWhiteSpace(c));
    }

    /// <summary>
    /// Does no validation of its own; Import checks the name with IsPlainFolderName before calling
    /// it.
    /// </summary>
    private string CalculateFullAttachedDocumentsFolder(string idAttached)
    {

      return Path.Combine(m_ContentRootPath, idAttached);
    }

    /// <summary>
    /// An empty id would resolve to the root folder itself, so the id check keeps nothing from
    /// being created in that case.
    /// </summary>
    private void CreateNewAttachedDocumentsFolder(string idAttached)
    {
      var s_idAttachedDoc = CalculateFullAttachedDocumentsFolder(idAttached);
      DirectoryInfo dirInfo = new DirectoryInfo(s_idAttachedDoc);
      if (!(dirInfo.Exists) && (idAttached != ""))
      {
        dirInfo.Create();
      }
    }

    /// <summary>
    /// Returns true only for a non-empty id whose folder already exists under m_ContentRootPath.
    /// </summary>
    private bool CheckExistingAttachedDocumentsFolder(string idAttached)
    {
        var s_idAttachedDoc = CalculateFullAttachedDocumentsFolder(idAttached);
        DirectoryInfo dirInfo = new DirectoryInfo(s_idAttachedDoc);
        if ((dirInfo.Exists) && (idAttached != ""))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// A missing element makes Value throw NullReferenceException, which is logged and turned into
    /// ""; the other getters below follow the same pattern.
    /// </summary>
    private static string GetId(XElement contentInfo)
    {
      try
      {
        return contentInfo.Element("id").Value;
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. GetId()", ex.Message);
        return "";
      }
    }

    /// <summary>
    /// Setters always add a new element rather than replacing one, so calling them twice leaves two
    /// elements, and the getters read only the first.
    /// </summary>
    private static void SetId(XElement contentInfo, string id)
    {
      contentInfo.Add(new XElement("id", id));
    }

    /// <summary>
    /// bool.Parse accepts "true" or "false" in any case; the setter below serializes a bool as
    /// lowercase text.
    /// </summary>
    private static bool GetIsSystemContent(XElement contentInfo)
    {
      try
      {
        return bool.Parse(contentInfo.Element("isSystemContent").Value);
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. GetIsSystemContent()", ex.Message);
        return false;
      }
    }

    private static void SetIsSystemContent(XElement contentInfo, bool isSystemContent)
    {
      contentInfo.Add(new XElement("isSystemContent", isSystemContent));
    }

    public static string GetTitle(XElement contentInfo)
    {
            
      try
      {
        return contentInfo.Element("title").Value;
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. GetTitle()", ex.Message);
        return "";
      }
    }

    private static void SetTitle(XElement contentInfo, string title)
    {
      contentInfo.Add(new XElement("title", title));
    }
    private static bool GetContainsStateMashine(XElement contentInfo)
    {
      try
      {
        return bool.Parse(contentInfo.Element("containsStateMashine").Value);
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. GetContainsStateMashine()", ex.Message);
        return false;
      }
    }

    private static bool GetContainsIxrozoTemplate(XElement contentInfo)
    {
        try
        {
            return bool.Parse(contentInfo.Element("containsIxrozoTemplate").Value);
        }
        catch (Exception ex)
        {
            ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. GetContainsIxrozoTemplate()", ex.Message);
            return false;
        }
    }
    public static string GetAttachedDocumentsFolder(XElement contentInfo)
    {
      try
      {
        return contentInfo.Element("AttachedDocumentsFolder").Value;
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. GetAttachedDocumentsFolder()", ex.Message);
        return "";
      }
    }
    private static void SetContainsStateMashine(XElement contentInfo, bool containsStateMashine)
    {
      contentInfo.Add(new XElement("containsStateMashine", containsStateMashine));
    }
    private static void SetContainsIxrozoTemplatee(XElement contentInfo, bool containsIxrozoTemplate)
    {
        contentInfo.Add(new XElement("containsIxrozoTemplate", containsIxrozoTemplate));
    }
    private static void SetAttachedDocumentsFolder(XElement contentInfo, string id)
    {
      contentInfo.Add(new XElement("AttachedDocumentsFolder", id));
    }
    /// <summary>
    /// Requires the element to exist; otherwise it throws NullReferenceException, which Export
    /// catches per item.
    /// </summary>
    private static void ChangeAttachedDocumentsFolder(XElement contentInfo, string newName)
    {
      contentInfo.Element("AttachedDocumentsFolder").Value = newName;
    }
    private static void ChangeTitle(XElement contentInfo, string title)
    {
      contentInfo.Element("title").Value = title;
    }
    private static void ChangeId(XElement contentInfo, string id)
    {
      contentInfo.Element("id").Value = id;
    }
    private static string GetDescription(XElement contentInfo)
    {
      try
      {
        return contentInfo.Element("description").Value;
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. GetDescription()", ex.Message);
        return "";
      }
    }
    /// <summary>
    /// Unlike the other getters, a missing deviceType element returns "" without writing a log
    /// entry.
    /// </summary>
    private static string GetDeviceTypeName(XElement contentInfo)
    {
      try
      {
        int count = contentInfo.Elements("deviceType").Count();
        if (count > 0)
        {
          return contentInfo.Element("deviceType").Value;
        }
        else
        {
          return "";
        }
      }
      catch (Exception ex)
      {
        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DefaultSavedContentManager and func. GetDescription()", ex.Message);
        return "";
      }
    }


    private static void SetDescription(XElement contentInfo, string description)
    {
      contentInfo.Add(new XElement("description", description));
    }

    /// <summary>
    /// Writes the element that GetDeviceTypeName reads back during Refresh.
    /// </summary>
    private static void SetDeviceInfo(XElement contentInfo, string deviceTypeInfo)
    {
      contentInfo.Add(new XElement("deviceType", deviceTypeInfo));
    }
  }
}
