/*
 * Holds the branding, product data and access rights of the running application for the brand held
 * in xylemcompanyName. The constructor does all setup: it may compare brand string resources,
 * derives the user's rights from the admin code the App remembered, then fills the static and
 * instance fields and the WPF application resources for the brand, and finally prepares the user
 * folders. Most getters are static and read static fields, so they return null until an instance
 * has been constructed, and each new instance overwrites them for the whole process. Exceptions in
 * the constructor are caught and dropped, which leaves the later steps undone.
 */
using Microsoft.Win32;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.Common.ResourcesStringsTask;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Resources;
using Dorderex.InstrumentLink.UIComponents;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Xml;
using Dorderex.InstrumentLink.Base;
using System.Windows;
using System.Windows.Media.Imaging;
using App = InstrumentLink.App;
using Application = System.Windows.Application;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;


namespace Dorderex.InstrumentLink
{
    public class CompanyNameOEM
    {
        /// <summary>
        /// Selects which brand's settings the constructor, OEMLanguageString and OEMXmlExtension
        /// use; any value other than Veldelor gets the Dorderex settings.
        /// </summary>
        private static OEMCiaName xylemcompanyName = OEMCiaName.Dorderex;
        private static OEMProduct jaltelioProduct = OEMProduct.Connect;

        public static readonly bool IsBeta = false;

        private static string m_BuildDato = "Build: 2019-07-01 08:08";
        /// <summary>
        /// With No, the constructor first runs the interactive resource comparison in
        /// CheckResouceFile, before any other setup.
        /// </summary>
        private ReadyToDeployment companyReadyToDeployment = ReadyToDeployment.Yes;
        private static OEMState m_ConnectLinkMode = OEMState.Main;

        private OEMState m_AppMode = OEMState.Main;
        /// <summary>
        /// Starting rights. They stay Read_Only when the remember flag is off or the remembered
        /// admin code matches none of the three codes.
        /// </summary>
        private UserRights m_usrRights = UserRights.Read_Only;
        private static string m_CompanyDir;
        private static string m_ManualName;
        private static string m_ProductName;
        private string m_ProductNumber;
        private static string m_ProductVersion;
        private static bool m_AqTemplatesIsActive = false;
        /// <summary>
        /// Used as the product version only for Veldelor; the Dorderex branch takes its version
        /// from the assembly revision instead.
        /// </summary>
        private string veldelorVersion = "012";
        private static string veldelorXmlExtension = "flygtxml";
        private static string dorderexXmlExtension = "mjkxml";
        /// <summary>
        /// These codes are compared in the constructor against App.AdminModePwd to grant rights,
        /// and are exposed through the password properties below.
        /// </summary>
        private const string m_DorderexPassword = "2045";
        private const string m_DesignerPassword = "1448";
        private const string m_DorderexCustomerPassword = "1111";

        //Definition of Support Cia:
        private static bool m_isConcertor = true;
       


        /// <summary>
        /// Every key is present from the start with an empty value, so indexing by these names
        /// never misses; the constructor overwrites the values per brand.
        /// </summary>
        private Dictionary<string, string> m_CompanyInfo = new Dictionary<string, string>
            {
                {"CompanyName", ""}, {"Address", ""}, {"PostCode", ""}, {"Country", ""}, {"Tel", ""}, {"Fax", ""},
                {"Website", ""}, {"Email", ""}
            };

        private System.Windows.Controls.ControlTemplate m_Logo;
        private System.Windows.Controls.ControlTemplate m_AppHeaderTemplate;

        Dictionary<System.Collections.DictionaryEntry, object> newvalues = new Dictionary<System.Collections.DictionaryEntry, object>();
        private ResourceSet rsxFileDorderex;
        private ResourceSet rsxFileVeldelor;
        private string m_MissingResourceKey;
        private string m_MissingDesc;
        private string m_ExtraResourceKey;
        private string m_ExtraDesc;
        /// <summary>
        /// This path is relative to the working directory, so it resolves only when the process
        /// runs three levels below the folder that holds InstrumentLink.
        /// </summary>
        string VeldelorResourcepathfile = "..\\..\\..\\InstrumentLink\\Resources\\VeldelorResource\\Strings.resx";

        private Uri m_Uri;
        private BitmapImage m_Icon;

        /// <summary>
        /// Set only by the constructor's brand switch; the three getters below return null before
        /// the first instance exists.
        /// </summary>
        private static string m_FtpUserName;
        private static string m_FtpPassword;
        private static string m_FtpFileUpdateInfoPath;

        public static string FtpUserName()
        {
            return m_FtpUserName;
        }
        public static string FtpPassword()
        {
            return m_FtpPassword;
        }
        public static string FtpFileUpdateInfoPath()
        {
            return m_FtpFileUpdateInfoPath;
        }

        /// <summary>
        /// Both templates come from Application.Current.Resources under brand-specific keys; when a
        /// key is absent the indexer gives null, and so does this property.
        /// </summary>
        public System.Windows.Controls.ControlTemplate OEMLogo
        {
            get
            {
                return m_Logo;
            }
        }
        public System.Windows.Controls.ControlTemplate OEMAppHeaderTemplate
        {
            get
            {
                return m_AppHeaderTemplate;
            }
        }
        /// <summary>
        /// Looks up a string in the brand's own resources when the brand is Veldelor, and falls
        /// back to the global string when that lookup gives null or empty. Returns empty when
        /// neither resource has the key.
        /// </summary>
        public static string OEMLanguageString(string globalResource)
        {
            string companyLanguageString = "";
            // The global lookup runs first for every brand. ResourceManager.GetString returns null
            // for an unknown key, and the fallback below keeps that null out of the result.
            string GlobalLanguageString = Strings.ResourceManager.GetString(globalResource);
           
            if (xylemcompanyName == OEMCiaName.Veldelor)
            {
                companyLanguageString = Resources.VeldelorResource.Strings.ResourceManager.GetString(globalResource);
            }
            else
            {
                Dorderex.InstrumentLink.Resources.Strings.ResourceManager.GetString(globalResource);
            }

            // Any brand other than Veldelor reaches this point with an empty string, so it always
            // takes the global value.
            if (((companyLanguageString == null) || (companyLanguageString == "")))
            {
                if (GlobalLanguageString != null)
                {
                    companyLanguageString = GlobalLanguageString;
                }
            }

            return companyLanguageString;
        }

        /// <summary>
        /// Returns the stored dictionary itself, so edits made by a caller change the company
        /// details every other reader sees.
        /// </summary>
        public Dictionary<string, string> OEMCompanyInfo
        {
            get
            {
                return m_CompanyInfo;
            }
        }

        //Define if Cia is ready to Deployment 
        public ReadyToDeployment XyleBrandReadyToDeployment
        {
            get { return companyReadyToDeployment; }

        }

        public static string OEMBuilDato { get { return m_BuildDato; } }

        public static OEMState ConnectLinkMode { get { return m_ConnectLinkMode; } }

        public static bool IsConcertor { get { return m_isConcertor; } }

        public static string OEMCompanyDir { get { return m_CompanyDir; } }
        public static string OEMManualsDir { get { return (m_CompanyDir + "\\Manuals and Diagrams\\"); } }
        public static string OEMManualsName { get { return m_ManualName; } }

        /// <summary>
        /// The file extension depends on the brand; every brand other than Veldelor uses the
        /// Dorderex extension.
        /// </summary>
        public static string OEMXmlExtension
        {
            get
            {
                if (xylemcompanyName == OEMCiaName.Veldelor)
                {
                    return veldelorXmlExtension;
                }
                else
                {
                    return dorderexXmlExtension;
                }
            }
        }
        public static string OEMProductName { get { return m_ProductName; } }
        /// <summary>
        /// Instance-only, unlike the product name and version, so it must be read from an object
        /// whose constructor has run.
        /// </summary>
        public string OEMProductNumber { get { return m_ProductNumber; } }
        public static string OEMProductVersion { get { return m_ProductVersion; } }

        public OEMCiaName OEMCompanyName { get { return xylemcompanyName; } }

        /// <summary>
        /// Returns the same field as the instance property OEMCompanyName, for callers that have no
        /// instance.
        /// </summary>
        public static OEMCiaName OEMCompany { get { return xylemcompanyName; } }

        public static OEMProduct OEMProduct { get { return jaltelioProduct; } }

        /// <summary>
        /// The setter lets rights change after construction, overriding what the constructor
        /// derived from the admin code.
        /// </summary>
        public UserRights OEMUserRights
        {
            get
            {
                return m_usrRights;
            }
            set
            {
                m_usrRights = value;
            }
        }

        /// <summary>
        /// Reads and writes the static flag the constructor loads from
        /// App.RememberIxrozoModeCheckBox, so a change applies to every instance.
        /// </summary>
        public static bool OEMIxrozoModeIsActive
        {
            get
            {
                return m_AqTemplatesIsActive;
            }
            set
            {
                m_AqTemplatesIsActive = value;
            }
        }

        public OEMState OEMAppTabletMode
        {
            get { return m_AppMode; }
            set
            {
                m_AppMode = value;
            }
        }

        public string DorderexPassword
        {
            get
            {
                return m_DorderexPassword;
            }
        }
        public string DorderexCustomerPassword
        {
            get
            {
                return m_DorderexCustomerPassword;
            }
        }

        public string DesignerPassword
        {
            get
            {
                return m_DesignerPassword;
            }
        }

        /// <summary>
        /// The steps run in a fixed order inside one try: resource check, rights, remembered modes,
        /// brand setup, then folders. A failure in any step silently skips all the later ones.
        /// </summary>
        public CompanyNameOEM()
        {
            try
            {
                //Define if Cia is ready to Deployment 
                if (companyReadyToDeployment == ReadyToDeployment.No)
                    CheckResouceFile(VeldelorResourcepathfile);

                //Define if user is DorderexType and set the Administration user Password
                if (App.AdminModePwd == m_DorderexPassword && App.RememberAdminModeCheckBox)
                {
                    // Reached only when the remembered code equals the Dorderex code and the
                    // remember flag is set. The chain stops at the first matching code, so later
                    // codes are not tested.
                    m_usrRights = UserRights.ReadAndWrite;
                }
                else if (App.AdminModePwd == m_DesignerPassword && App.RememberAdminModeCheckBox)
                {
                    // The designer code gives full permissions only in a beta build; otherwise it
                    // gives the same rights as the Dorderex code.
                    if (IsBeta)
                    {
                        m_usrRights = UserRights.AllPermissions;
                    }
                    else { m_usrRights = UserRights.ReadAndWrite; }
                    
                }
                else if (App.AdminModePwd == m_DorderexCustomerPassword && App.RememberAdminModeCheckBox)
                {
                    // The customer code is the only one that yields ReadAndWriteUsr.
                    m_usrRights = UserRights.ReadAndWriteUsr;
                }



                // Copied into a static field, so the most recently constructed instance decides
                // this flag for every reader of OEMIxrozoModeIsActive.
                m_AqTemplatesIsActive = App.RememberIxrozoModeCheckBox;

                // The remembered value is converted to OEMState with an explicit cast.
                m_AppMode = (OEMState)App.RememberAppModeCheckBox;
                // Created once and used for the OEMBrush value in whichever brand branch runs.
                System.Windows.Media.BrushConverter brushConverter = new System.Windows.Media.BrushConverter();

                // Sets the update server, theme colours and brush, logo templates, company
                // details, product data and folders for the chosen brand. Unknown brands fall
                // through to the Dorderex settings.
                switch (xylemcompanyName)
                {
                    case OEMCiaName.Veldelor:

                        // These three values are what the static FtpUserName, FtpPassword and
                        // FtpFileUpdateInfoPath methods return; each brand points at its own
                        // product-number folder.
                        m_FtpUserName = "ftpclient";
                        m_FtpPassword = "<FTP_PASSWORD>";
                        m_FtpFileUpdateInfoPath = "ftp://updates.example/840561/";

                        // Assigning through the resource indexer replaces any existing entry under
                        // the same key.
                        Application.Current.Resources["OEMColor"] = (Color)ColorConverter.ConvertFromString("#0079CF");

                        Application.Current.Resources["OEMColor"] = (Color)ColorConverter.ConvertFromString("#0079CF");

                        Application.Current.Resources["OEMBrush"] = (System.Windows.Media.Brush)brushConverter.ConvertFromString("#0079CF");

                        // If either key is missing from the application resources, the field
                        // becomes null and the matching OEMLogo or OEMAppHeaderTemplate property
                        // returns null.
                        m_Logo = (System.Windows.Controls.ControlTemplate)Application.Current.Resources["VeldelorLogo"];
                        m_AppHeaderTemplate = (System.Windows.Controls.ControlTemplate)Application.Current.Resources["VeldelorApplicationHeaderTemplate"];

                        m_CompanyInfo["CompanyName"] = "OEM Water Solutions";
                        m_CompanyInfo["Address"] = "";
                        m_CompanyInfo["PostCode"] = "";
                        m_CompanyInfo["Country"] = "";
                        m_CompanyInfo["Tel"] = "";
                        m_CompanyInfo["Fax"] = "";
                        m_CompanyInfo["Website"] = "www.oembrand.example";
                        m_CompanyInfo["Email"] = "";

                        // Veldelor takes its version from the fixed veldelorVersion string, not
                        // from the assembly.
                        m_ProductName = "MyConnect Link";
                        m_ProductNumber = "840561";
                        m_ProductVersion = veldelorVersion;
                        // This is a per-user folder under Documents (SpecialFolder.Personal),
                        // ending in a backslash so that file names can be appended directly.
                        m_CompanyDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Jaltelio\\840561 Veldelor MyConnect Link\\";
                        m_ManualName = "EN 6.05 & 6.06 Connect & Mµ Connect Manual.chm";

                        // The icon is looked for first at a source-tree path relative to the
                        // working directory, then under the 32-bit Program Files install folder.
                        var flygtimage = "..\\..\\..\\InstrumentLink\\Images\\Veldelor.ico";
                        if (!File.Exists(flygtimage))
                            flygtimage = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\Jaltelio\\840561 Veldelor MyConnect Link\\Images\\Veldelor.ico";
                        // If neither path exists, no icon is loaded, m_Icon stays null and the
                        // OEMLogo application resource keeps whatever it held before.
                        if (File.Exists(flygtimage))
                        {
                            m_Uri = new Uri(flygtimage, UriKind.RelativeOrAbsolute);
                            // BitmapImage accepts UriSource only between BeginInit and EndInit,
                            // and EndInit starts loading from that URI.
                            m_Icon = new BitmapImage();
                            m_Icon.BeginInit();
                            m_Icon.UriSource = m_Uri;
                            m_Icon.EndInit();
                            Application.Current.Resources["OEMLogo"] = m_Icon;
                        }
                        break;

                    case OEMCiaName.Dorderex:
                    // Dorderex and every brand value without its own case share this branch.
                    default:



                        m_FtpUserName = "ftpclient";
                        m_FtpPassword = "<FTP_PASSWORD>";
                        m_FtpFileUpdateInfoPath = "ftp://updates.example/840150/";


                        Application.Current.Resources["OEMColor"] = (Color)ColorConverter.ConvertFromString("#00754E");

                        Application.Current.Resources["OEMColor"] = (Color)ColorConverter.ConvertFromString("#22976F");

                        Application.Current.Resources["OEMBrush"] = (System.Windows.Media.Brush)brushConverter.ConvertFromString("#00754E");

                        m_Logo = (System.Windows.Controls.ControlTemplate)Application.Current.Resources["DorderexLogo"];
                        m_AppHeaderTemplate = (System.Windows.Controls.ControlTemplate)Application.Current.Resources["DorderexApplicationHeaderTemplate"];

                        m_CompanyInfo["CompanyName"] = "DORDEREX Automation A/S";
                        m_CompanyInfo["Address"] = "Sample Road 1";
                        m_CompanyInfo["PostCode"] = "1000 Sampletown";
                        m_CompanyInfo["Country"] = "Denmark";
                        m_CompanyInfo["Tel"] = "Tel.: +45 00 00 00 00";
                        m_CompanyInfo["Fax"] = "Fax.: +45 00 00 00 01";
                        m_CompanyInfo["Website"] = "www.instruments.example";
                        m_CompanyInfo["Email"] = "info@instruments.example";
                        m_ProductName = "Connect Link";
                        m_ProductNumber = "840150";
                        // The version is the assembly's revision number padded to at least three
                        // digits: revision 7 gives 007 and 45 gives 045, while 1234 stays 1234
                        // because PadLeft never truncates.
                        var tmp = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString();
                        m_ProductVersion = (tmp.PadLeft(3, '0'));
                        m_CompanyDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DORDEREX Automation\\Connect\\";
                        m_ManualName = "EN 6.05 & 6.06 Connect & Mµ Connect Manual.chm";


                        // Same two-step icon lookup as the Veldelor branch, using the Dorderex
                        // icon name and install folder.
                        var oemimage = "..\\..\\..\\InstrumentLink\\Images\\dorderex.ico";
                        if (!File.Exists(oemimage))
                            oemimage = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\DORDEREX Automation\\Connect\\Images\\dorderex.ico";
                        if (File.Exists(oemimage))
                        {
                            m_Uri = new Uri(oemimage, UriKind.RelativeOrAbsolute);
                            m_Icon = new BitmapImage();
                            m_Icon.BeginInit();
                            m_Icon.UriSource = m_Uri;
                            m_Icon.EndInit();
                            Application.Current.Resources["OEMLogo"] = m_Icon;
                        }
                        
                        break;

                }




                // Folder setup runs after the brand switch for every brand, but only if nothing
                // earlier threw.
                AppConst.CreateStandardLocalFolders();


                // The directory list is loaded before InitializeDirectories runs and before
                // AllListUsrList is passed on below.
                UserDirectoriesList.GetUserDirectoriesListFromXmlorDefault();

                /* Initialize Directories */
                UserDirectoriesList.InitializeDirectories();

                /*Check if a Directories Xml doesnt exist*/

                String filename = System.IO.Path.Combine(AppConst.UserFileSettingsPath(), "userDirectories.xml");
                CreateUserDirectories createuserDirectories;
                // CreateUserDirectories is constructed with the full user directory list only when
                // userDirectories.xml is absent from the user settings path.
                if (!System.IO.File.Exists(filename))
                    createuserDirectories = new CreateUserDirectories(UserDirectoriesList.AllListUsrList);

                

            }
            catch
            {
            }
        }

        /// <summary>
        /// Development-time tool. It compares the Dorderex and Veldelor string resources, collects
        /// keys missing in either, and, after the user confirms in a window, edits the Veldelor
        /// resx on disk through relative source-tree paths.
        /// </summary>
        private void CheckResouceFile(string OEMresourcepathfile)
        {

            try
            {
                // Nothing is read or written unless the user answers Yes to this prompt.
                var result = System.Windows.Forms.MessageBox.Show("Do you want to Check missing Resources on VeldelorResource\\Strings.resx", "ReadyToDeployment.No",
                System.Windows.Forms.MessageBoxButtons.YesNo);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {

                    XmlSerializeResource xmlSerializeResource = new XmlSerializeResource();

                    string globalsresourcepathfile = @"..\..\..\InstrumentLink\Resources\Strings.resx";
                    string s_inputPathfileName = @"..\..\..\InstrumentLink\OneMjkresx.xml"; //one of the missing resources
                    string xmlPathfileName = @"..\..\..\InstrumentLink\AllMjkresx.xml";
                    XmlDocument xmlSourceDoc = new XmlDocument();
                    XmlDocument xmlDestinationDoc = new XmlDocument();
                    XmlDocument xmlPathfileDoc = new XmlDocument();
                    XmlDocument xmlinputPathfileDoc = new XmlDocument();
                    // Writing a placeholder entry first makes sure the collecting file exists
                    // before it is loaded inside the loop below.
                    xmlSerializeResource.CreateDorderexResource("Dummy", "Dummy", xmlPathfileName); // in case file resource doesnt exist

                    //Assing Files

                    rsxFileDorderex = Dorderex.InstrumentLink.Resources.Strings.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
                    // Both sets use the current UI culture. With tryParents true, the lookup falls
                    // back through parent cultures to the neutral resources.
                    rsxFileVeldelor = Resources.VeldelorResource.Strings.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);



                    // Names of Dorderex keys that Veldelor lacks, and of Veldelor keys that
                    // Dorderex lacks. Both lists are shown to the user before the Veldelor resx is
                    // edited.
                    List<string> addMissingResources = new List<string>();
                    List<string> delExtraMissingResources = new List<string>();

                    //Check if Dorderex has more resources then Veldelor
                    foreach (System.Collections.DictionaryEntry item in rsxFileDorderex)
                    {
                        var key = item.Key;
                        var value = item.Value;
                        // The key is kept in a field so that the catch block can name the last key
                        // reached when something fails.
                        m_MissingResourceKey = key.ToString();
                        m_MissingDesc = value.ToString();

                        // A key counts as missing when the Veldelor manager returns null for it;
                        // each missing entry is written to a one-entry file and then appended to
                        // the collecting file.
                        if (Resources.VeldelorResource.Strings.ResourceManager.GetString(m_MissingResourceKey) == null)
                        {
                            xmlSerializeResource.CreateDorderexResource(m_MissingResourceKey, m_MissingDesc, s_inputPathfileName);
                            // The one-entry file is loaded back so that its data element is
                            // available as an XML node for import.
                            xmlinputPathfileDoc.Load(s_inputPathfileName);
                            xmlinputPathfileDoc.Save(s_inputPathfileName);
                            // The name added to the list is read back from the written data
                            // element, not taken from the key directly.
                            XmlNode node = xmlinputPathfileDoc.GetElementsByTagName("data").Item(0);
                            addMissingResources.Add(node.Attributes["name"].Value);
                            // Load the source document and Get Strings.resx Resource to * Standard template *
                            xmlPathfileDoc.Load(xmlPathfileName);
                            // A node owned by another document cannot be appended directly, so
                            // ImportNode first copies it, with its children, into the collecting
                            // document.
                            XmlNode xnode = xmlPathfileDoc.ImportNode(node, true);

                            // merge the new attribute 
                            xmlPathfileDoc.DocumentElement.AppendChild(xnode);
                            // Saving after each append means the collecting file keeps every
                            // missing entry found so far, even if a later step fails.
                            xmlPathfileDoc.Save(xmlPathfileName);
                        }
                    }
                    //Check if Veldelor has more resources then Dorderex

                    xmlDestinationDoc.Load(OEMresourcepathfile);
                    // The Veldelor and global resx files are loaded as XML here; zNodeList is read
                    // again before the delete pass.
                    XmlNodeList zNodeList = xmlDestinationDoc.GetElementsByTagName("data");
                    xmlSourceDoc.Load(globalsresourcepathfile);
                    XmlNodeList xysNodeList = xmlSourceDoc.GetElementsByTagName("data");
                    foreach (System.Collections.DictionaryEntry item in rsxFileVeldelor)
                    {
                        var key = item.Key;
                        var value = item.Value;
                        m_ExtraResourceKey = key.ToString();
                        m_ExtraDesc = value.ToString();
                        // Keys that exist only in the Veldelor resources are gathered here for
                        // deletion.
                        if (Strings.ResourceManager.GetString(m_ExtraResourceKey) == null)
                        {
                            delExtraMissingResources.Add(m_ExtraResourceKey);
                        }
                    }

                    // The window opens only when at least one list is non-empty; with both lists
                    // empty, the method ends without changing anything.
                    if ((addMissingResources != null && addMissingResources.Count > 0) || (delExtraMissingResources != null && delExtraMissingResources.Count > 0))
                    {
                        var MissingResourcewin = new MissingResourceWindow(addMissingResources, delExtraMissingResources);
                        MissingResourcewin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        MissingResourcewin.ShowDialog();
                        // The Veldelor resx is edited only when the window reports IsChanged after
                        // it closes.
                        if (MissingResourcewin.IsChanged)
                        {
                            xmlPathfileDoc.Load(xmlPathfileName);
                            XmlNodeList zlistNodeList = xmlPathfileDoc.GetElementsByTagName("data");
                            // The index starts at 1, so the first data element of the collecting
                            // file is never copied.
                            for (int i = 1; i < zlistNodeList.Count; i++)
                            {
                                string Resource = zlistNodeList[i].Attributes["name"].Value;
                                // The compiled Veldelor resources decide which collected entries
                                // still count as missing.
                                if (Resources.VeldelorResource.Strings.ResourceManager.GetString(Resource) == null)
                                {
                                    XmlNode item = zlistNodeList.Item(i);

                                    // Load the source document and Get Strings.resx Resource to * Standard template *
                                    XmlNode xnode = xmlDestinationDoc.ImportNode(item, true);
                                    // The destination is reloaded from disk before each insert so
                                    // that it includes entries saved on earlier iterations. The
                                    // node imported just before belongs to the same document
                                    // object, so it can still be inserted after the reload.
                                    xmlDestinationDoc.Load(OEMresourcepathfile);

                                    var itemdata = xmlDestinationDoc.DocumentElement.LastChild;
                                    // Each copied entry goes after the root's current last child,
                                    // so new entries land at the end of the file in the order they
                                    // were found.
                                    xmlDestinationDoc.DocumentElement.InsertAfter(xnode, itemdata);
                                    xmlDestinationDoc.Save(OEMresourcepathfile);
                                }
                            }

                            // The delete pass reloads the file so that it works on the version
                            // that already includes the additions.
                            if (delExtraMissingResources.Count > 0)
                            {
                                xmlDestinationDoc.Load(OEMresourcepathfile);
                                zNodeList = xmlDestinationDoc.GetElementsByTagName("data");

                                for (int i = 1; i < zNodeList.Count; i++)
                                {
                                    string Resource = zNodeList[i].Attributes["name"].Value;
                                    if (delExtraMissingResources.Contains(Resource))
                                    {
                                        // Each removal is saved to disk immediately.
                                        zNodeList[i].ParentNode.RemoveChild(zNodeList[i]);
                                        xmlDestinationDoc.Save(OEMresourcepathfile);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure in the check, from the prompt to the last save, ends here. The
                // message names the last Dorderex key read, which is null if the failure came
                // before the first key.
                System.Windows.MessageBox.Show("Define in CompanyNameXykemBrand.cs: " + m_MissingResourceKey + "\nYou can deactivate this feature at CompanyNameXykemBrand.cs, set companyReadyToDeployment to ReadyToDeploymet.Yes");
            }
        }
    }
}
