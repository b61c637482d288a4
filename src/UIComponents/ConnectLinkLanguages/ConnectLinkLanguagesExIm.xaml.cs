/*
 * Moves UI strings between the brand's .resx resource files and a spreadsheet handled by
 * ExcelLanguagesCL. Export reads every data element of the English .resx. It pairs each key and
 * its English text with the current UI culture's translation from a ResourceSet, then hands the
 * rows to ExcelLanguagesCL. Both imports read rows back through ExcelLanguagesCL. For each row,
 * XmlSerializeResource writes a single-entry scratch file, and that file's data element is copied
 * onto the end of a cumulative XML file. The replace import also merges the rows into the language
 * .resx named by the sheet: keys already there get their value text overwritten, and the rest are
 * appended. The constructor picks the file paths and the resource set once, by brand, and every
 * handler depends on them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Resources;
using Dorderex.InstrumentLink.Resources.VeldelorResource;
using System.Globalization;
using Dorderex.InstrumentLink.Common.ResourcesStringsTask;
using Dorderex.InstrumentLink.Base;
using System.Xml;
using System.Resources;

namespace Dorderex.InstrumentLink.UIComponents.ConnectLinkLanguages {

    /// <summary>
    /// One spreadsheet row: a resource key, its English text and its text in the other language.
    /// </summary>
    public class CLexport {
        public string enKey {
            get;
            set;
        }
        public string enValue {
            get;
            set;
        }
        /// <summary>
        /// Translated text; export sets it to an empty string when the current culture has no entry
        /// for the key.
        /// </summary>
        public string otherValue {
            get;
            set;
        }
    }
    /// <summary>
    /// Interaction logic for ConnectLinkLanguagesExIm.xaml
    /// </summary>

    public partial class ConnectLinkLanguagesExIm : UserControl {

        ResourceSet rsxFileDorderexCurrent;
        ResourceSet rsxFileVeldelorCurrent;
        /// <summary>
        /// Resource set of the brand's Strings resources for the current UI culture; export reads
        /// the translations from it.
        /// </summary>
        ResourceSet rsxFileCurrent;

        /// <summary>
        /// Key and text of the last row an import handled; the export error message also shows this
        /// key.
        /// </summary>
        string m_MissingResourceKey;
        string m_MissingDesc;
        string m_ExtraResourceKey;
        string m_ExtraDesc;

        private XmlDocument xmlDorderexDoc = new XmlDocument();
        private XmlDocument xmlResxDoc = new XmlDocument();
        private XmlDocument DorderexAllResource = new XmlDocument();
        private XmlDocument DorderexNewResource = new XmlDocument();

        private XmlSerializeResource nodeResxCreate;

        private string DorderexResourcepathfile;
        private string Flygtresourcepathfile;
        private string OEMresourcepathfileEn;
        private string OEMresourcepathfileOther;

        /// <summary>
        /// Picks the brand's English .resx path, the prefix for per-language .resx files and the
        /// culture resource set.
        /// </summary>
        public ConnectLinkLanguagesExIm() {
            InitializeComponent();

            // The Veldelor brand reads and writes its own resource set. All paths are relative to
            // the working directory, three levels up, so they resolve only when run from a build
            // folder inside the source tree.
            if( CompanyNameOEM.OEMCompany == OEMCiaName.Veldelor ) {
                // Source path from xaml.cs
                OEMresourcepathfileEn = @"..\..\..\InstrumentLink\Resources\VeldelorResource\Strings.resx";
                // Prefix only: the replace import appends the sheet's language and ".resx", so a
                // language "sv" gives ...\Strings.sv.resx.
                OEMresourcepathfileOther = @"..\..\..\InstrumentLink\Resources\VeldelorResource\Strings.";
                // With createIfNotExists and tryParents both true, a culture without its own
                // resources yields a parent culture's set, so export may show fallback text
                // instead of an empty cell.
                rsxFileCurrent = Dorderex.InstrumentLink.Resources.VeldelorResource.Strings.ResourceManager.GetResourceSet( CultureInfo.CurrentUICulture, true, true );
            } else {
                // Source path from xaml.cs
                OEMresourcepathfileEn = @"..\..\..\InstrumentLink\Resources\Strings.resx";
                OEMresourcepathfileOther = @"..\..\..\InstrumentLink\Resources\Strings.";
                rsxFileCurrent = Dorderex.InstrumentLink.Resources.Strings.ResourceManager.GetResourceSet( CultureInfo.CurrentUICulture, true, true );
            }
        }

        /// <summary>
        /// Builds one row per data element of the English file and passes the list to
        /// ExcelLanguagesCL, created with the current UI culture name.
        /// </summary>
        private void m_ExportBtn_Click( object sender, RoutedEventArgs e ) {
            try {
                XmlDocument resxDocId = new XmlDocument();

                // Load Main One, English
                resxDocId.Load( OEMresourcepathfileEn );
                // Get All Result Nones
                XmlNodeList eventNode = resxDocId.GetElementsByTagName( "data" );
                List<CLexport> list1 = new List<CLexport>();

                for( int i = 0; i < eventNode.Count; i++ ) {
                    CLexport exportDoc = new CLexport();
                    // The name attribute is the resource key; a data element without it throws and
                    // ends the export in the catch.
                    string enKey = eventNode[i].Attributes["name"].Value;//Alst to English
                    exportDoc.enKey = enKey; 
                    XmlNodeList Nodelist = eventNode[i].ChildNodes;

                    // The English value is taken from the child at index 1, so each row depends on
                    // the child order of the data element.
                    string enValue = Nodelist[1].InnerText;
                    exportDoc.enValue = enValue;//Alst to English
                                        // Other language
                    string otherValue = rsxFileCurrent.GetString( enKey );
                    if( otherValue == null ) {
                        exportDoc.otherValue = "";//Alst to English
                    } else {
                        exportDoc.otherValue = otherValue;
                    }
                    list1.Add( exportDoc );
                }
                // Open a dialog for selecting a file.
                string LocationLanguage = CultureInfo.CurrentUICulture.ToString();
                ExcelLanguagesCL excelWrite = new ExcelLanguagesCL( LocationLanguage );
                excelWrite.ExcelExportData( list1 );
            } catch {
                // Any failure while reading the file or writing the sheet ends here with a message
                // box; nothing is logged.
                MessageBox.Show( "Define in CompanyNameGalrorenBrand.cs: " + m_MissingResourceKey + "\nYou can deactivate this feature at CompanyNameGalrorenBrand.cs, set companyReadyToDeployment to ReadyToDeploymet.Yes" );
            }
        }

        /// <summary>
        /// Reads the sheet, then writes its rows in three passes: each row into the cumulative XML
        /// file, matching keys into the existing language .resx, and new keys appended to that
        /// .resx. Each pass saves to disk as it goes.
        /// </summary>
        private void m_ImportReplaceBtn_Click( object sender, RoutedEventArgs e ) {
            try {
                Dictionary<string, string> MissingList = new Dictionary<string, string>();
                string LocationLanguage = CultureInfo.CurrentUICulture.ToString();
                ExcelLanguagesCL excelread = new ExcelLanguagesCL( LocationLanguage );
                excelread.ImportExcel();
                List<CLexport> GetList = excelread.m_list;
                string GetLanguage = excelread.m_language;

                // The language comes from the sheet, not from the current UI culture, so the
                // target file follows the imported data.
                string languageResourceFile = OEMresourcepathfileOther + GetLanguage + ".resx";
                nodeResxCreate = new XmlSerializeResource();
                string AllResourcesFile = @"..\..\..\InstrumentLink\AllMjkresx.xml";
                string OneResourceFile = @"..\..\..\InstrumentLink\OneMjkresx.xml";
                XmlDocument AllResxWithNodes = new XmlDocument();
                XmlDocument oneResxWithNodes = new XmlDocument();
                XmlDocument oneResxWithNodes1 = new XmlDocument();
                //Create begining AllResourceFile
                nodeResxCreate.CreateDorderexResource( "Dummy", "Dummy", AllResourcesFile );
                // Missing resx list Key==ResourceId, Value =Description
                List<string> oneKeyAsResourceId = new List<string>();
                // Create a list over missing
                for( int i = 0; i < GetList.Count; i++ ) {
                    string missingKey = GetList[i].enKey;
                    string missingValue = GetList[i].otherValue;

                    // Dictionary.Add throws on a key that appears twice in the sheet. The import
                    // then stops in the catch and is logged and shown, while the files written so far
                    // stay changed.
                    MissingList.Add( missingKey, missingValue );
                    // ToString on a null value from the sheet throws here, which ends the import
                    // in the catch.
                    m_MissingResourceKey = missingKey.ToString();
                    m_MissingDesc = missingValue.ToString();

                    // Contain all the missing from VC-84.1 and uploaded missing from Excel
                    nodeResxCreate.CreateDorderexResource( m_MissingResourceKey, m_MissingDesc, OneResourceFile );
                    // Loading and saving right back rewrites the scratch file through XmlDocument
                    // before its first data element is read.
                    oneResxWithNodes.Load( OneResourceFile );
                    oneResxWithNodes.Save( OneResourceFile );

                    // Only the first data element of the scratch file is used, which is the entry
                    // just written for this row.
                    XmlNode singleNode = oneResxWithNodes.GetElementsByTagName( "data" ).Item( 0 );
                    oneKeyAsResourceId.Add( singleNode.Attributes["name"].Value );

                    // The cumulative file is reloaded from disk on every row, so each save builds
                    // on the previous one and the rows are appended in sheet order.
                    AllResxWithNodes.Load( AllResourcesFile );
                    XmlNode resxChildNode = AllResxWithNodes.ImportNode( singleNode, true );
                    AllResxWithNodes.DocumentElement.AppendChild( resxChildNode );
                    AllResxWithNodes.Save( AllResourcesFile );
                }

                string oneResourcepathReplace = languageResourceFile;
                // Throws if no .resx exists for the sheet's language; by then the cumulative file
                // has already been written.
                oneResxWithNodes1.Load( oneResourcepathReplace );
                XmlNodeList eventNodeReplace1 = oneResxWithNodes1.GetElementsByTagName( "data" );

                // List for missing in the current language file
                List<string> inMissingList = new List<string>();

                // Update the file with all present LID in the language file based from VC-84.1
                for( int iii = 0; iii < eventNodeReplace1.Count; iii++ ) {
                    string Eventid = eventNodeReplace1.Item( iii ).Attributes["name"].Value;
                    // Compare on OEMName
                    if( MissingList.ContainsKey( Eventid.ToString() ) ) {
                        // Records the keys found in the file so that the next pass appends only
                        // keys that are absent.
                        inMissingList.Add( Eventid.ToString() );
                        XmlNodeList ChildNode = eventNodeReplace1.Item( iii ).ChildNodes;
                        for( int ii = 0; ii < ChildNode.Count; ii++ ) {
                            if( ChildNode[ii].Name != null ) {
                                if( ChildNode[ii].Name.ToString() == "value" ) {
                                    // Replaces the text of value. An empty value element gets the
                                    // text as its only child.
                                    ChildNode[ii].InnerText = MissingList[Eventid.ToString()];
                                }
                            }
                        }
                    }
                }
                // Save All updated languages
                oneResxWithNodes1.Save( oneResourcepathReplace );

                // Adding the not present LID in the language file based from VC-84.1
                foreach( KeyValuePair<string, string> item in MissingList ) {
                    // Keys not found in the language file are appended one at a time, and each
                    // append reloads and resaves the file.
                    if( !inMissingList.Contains( item.Key ) ) {
                        nodeResxCreate.CreateDorderexResource( item.Key, item.Value, OneResourceFile );
                        oneResxWithNodes.Load( OneResourceFile );
                        oneResxWithNodes.Save( OneResourceFile );
                        // Create node with XmlSerial
                        XmlNode xmlNode1 = oneResxWithNodes.GetElementsByTagName( "data" ).Item( 0 );
                        // Import Node data to The resource file 
                        XmlNode xmlNode2 = oneResxWithNodes1.ImportNode( xmlNode1, true );
                        oneResxWithNodes1.Load( languageResourceFile );
                        XmlNode xmlNode3 = oneResxWithNodes1.DocumentElement.LastChild;
                        oneResxWithNodes1.DocumentElement.InsertAfter( xmlNode2, xmlNode3 );
                        oneResxWithNodes1.Save( languageResourceFile );
                    }
                }
            } catch( Exception ex ) {
                // Logs the exception message, then tells the user.
                ProgramLogCSVFileClass.AddToProgramLogFile( true, "Error in Alarm and func. LocalLanguageResource_Initialized()", ex.Message );
                MessageBox.Show( "Import failed, files may be partly updated: " + ex.Message );
            }
        }//function m_ImportReplaceBtn_Click


        /// <summary>
        /// Runs the same per-row pass into the cumulative XML file as the replace import. Duplicate
        /// keys are not checked and no .resx file is touched, and failures are only logged, with no
        /// message to the user.
        /// </summary>
        private void m_ImportAddBtn_Click( object sender, RoutedEventArgs e ) {
            try {
                string LocationLanguage = CultureInfo.CurrentUICulture.ToString();
                ExcelLanguagesCL excelread = new ExcelLanguagesCL( LocationLanguage );
                excelread.ImportExcel();
                List<CLexport> GetList = excelread.m_list;

                nodeResxCreate = new XmlSerializeResource();
                string AllResourcesFile = @"..\..\..\InstrumentLink\AllMjkresx.xml";
                string OneResoureceFile = @"..\..\..\InstrumentLink\OneMjkresx.xml";
                XmlDocument AllResxWithNodes = new XmlDocument();
                XmlDocument oneResxWithNodes = new XmlDocument();
                //Create begining AllResoureceFile
                nodeResxCreate.CreateDorderexResource( "Dummy", "Dummy", AllResourcesFile );
                // Missning resx list Key==ResoureYId, Value =Description
                List<string> oneKeyAsResoureceId = new List<string>();
                // Create a list over missing
                for( int i = 0; i < GetList.Count; i++ ) {
                    string missingKey = GetList[i].enKey;
                    string missingValue = GetList[i].otherValue;

                    // As in the replace import, a null value throws here and ends the pass in the
                    // catch.
                    m_MissingResourceKey = missingKey.ToString();
                    m_MissingDesc = missingValue.ToString();

                    // Contain all the missing from VC-84.1 and uploaded missing from Excel
                    nodeResxCreate.CreateDorderexResource( m_MissingResourceKey, m_MissingDesc, OneResoureceFile );
                    oneResxWithNodes.Load( OneResoureceFile );
                    oneResxWithNodes.Save( OneResoureceFile );

                    XmlNode singleNode = oneResxWithNodes.GetElementsByTagName( "data" ).Item( 0 );
                    //Get Dorderex resource
                    oneKeyAsResoureceId.Add( singleNode.Attributes["name"].Value );

                    // Reloaded on each row, so the file grows by one data element per sheet row.
                    AllResxWithNodes.Load( AllResourcesFile );
                    XmlNode resxChildNode = AllResxWithNodes.ImportNode( singleNode, true );
                    AllResxWithNodes.DocumentElement.AppendChild( resxChildNode );
                    AllResxWithNodes.Save( AllResourcesFile );
                }
            } catch( Exception ex ) {
                ProgramLogCSVFileClass.AddToProgramLogFile( true, "Error in Alarm and func. LocalLanguageResource_Initialized()", ex.Message );
            }
        }

    }

}
