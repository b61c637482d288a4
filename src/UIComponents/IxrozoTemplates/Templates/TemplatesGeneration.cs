/*
 * Builds per-language template files for the current device configuration. For each selected
 * language it reads an XML strings file, creates an output folder and writes .seg, .rfg, .ahp and
 * .atf text files into it. All of the work runs inside the constructor. The constructor first
 * checks the name and path lengths, then calls InitialTemplatesData, which sets the content
 * manager, the device counts and the four data helpers that every later step reads. Per language,
 * CreateDirectories prepares the folder and the four Create methods fill it using the shared
 * counts and product id. Errors are either shown in a modal message box or written to the program
 * log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.FileAndDirectoryHandling;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.SavedConfig;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Templates
{
    public class TemplatesGeneration
    {
        /// <summary>
        /// Language codes to generate; each one names an XML strings file and is appended to the
        /// folder and file names.
        /// </summary>
        private List<string> m_SelectedLanguages;
        /// <summary>
        /// Folder holding the attached documents; the language strings are always read from below
        /// it, even when the output goes to another location.
        /// </summary>
        private string m_AttachedRootFolder;
        /// <summary>
        /// AQV strings folder under the attached root; it must contain at least one file before
        /// anything is generated.
        /// </summary>
        private string m_StringsRootFolder;
        /// <summary>
        /// Base folder for output; each language gets a subfolder named file name plus language
        /// code.
        /// </summary>
        private string m_DirectoryLocation; // path where the templates will be created
        private Dictionary<string, string> m_NewDirectories;

        /// <summary>
        /// Source of device values, passed on to TemplateDataGral, AHPData and ATFData.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier = null;
        /// <summary>
        /// Stays null until InitialTemplatesData runs, so no strings file can be loaded before that
        /// call.
        /// </summary>
        private ISavedContentManager contentManager = null;

        /// <summary>
        /// Result window for the latest language; it is closed and replaced for each language that
        /// gets generated.
        /// </summary>
        private MessageBoxSimpleWindow ResultAqTemplates;

        /// <summary>
        /// Reads product id, section counts and enum labels from the device; the data helpers below
        /// are built from these values.
        /// </summary>
        private TemplateDataGral TemplData;
        private SegData SegDataGral;
        private RFGData RFGDataGeneral;
        private AHPData AHPDataGeneral;
        private ATFData ATFDataGeneral;

        /// <summary>
        /// Base name for output folders and files; a name containing a dot is rejected in the
        /// constructor.
        /// </summary>
        private string m_FileName = "";
        /// <summary>
        /// Product id written after the first fixed line of every generated file.
        /// </summary>
        private string m_Productid;

        /// <summary>
        /// Section sizes copied from TemplData; they set loop counts and the count lines written
        /// into the .atf file.
        /// </summary>
        private int m_amountWGSPage1;
        private int m_amountWGSPage2;
        private int m_amountMCC; // central sytem alarms amount
        private int m_amountMCCaqv; // central sytem alarms amount for neons labels
        private int m_amountWGD;
        private int m_amountWGH;
        private int m_amountVAI;
        private int m_amountIF;
        private int m_amountAI;
        private int m_amountDI;
        private int m_amountParameter;
        private int m_amountRemoteControl;

        /// <summary>
        /// Counts passed only to the AHPData helper.
        /// </summary>
        private int m_amountPC1;
        private int m_amountPC2;
        private int m_amount_SmartRun;
        /// <summary>
        /// Enum labels from the device, passed on to AHPData.
        /// </summary>
        private EnumValueWithRawValue[] m_EnumLabels;


        /// <summary>
        /// Runs the whole generation at once; nothing is initialised when the file name is
        /// rejected, so an instance is usable only after a successful pass. Example: file name
        /// "Plant" and languages "EN" and "DE" give folders PlantEN and PlantDE, holding
        /// PlantEN.seg, PlantEN.rfg and the matching DE files.
        /// </summary>
        public TemplatesGeneration(IDeviceValueSupplier deviceValueSupplier, string fileName, List<string> selectedLanguages, string newLocation)
        {
            m_DeviceValueSupplier = deviceValueSupplier;
            m_FileName = fileName;

            // A name such as "Plant.v1" stops here with an error box, and no paths or data are
            // set.
            if(m_FileName.Contains("."))
            {
                ShowError(CompanyNameOEM.OEMLanguageString("Global_Error_AQV_Configuration_Name"));
            }
            else
            {
                m_SelectedLanguages = selectedLanguages;
                m_NewDirectories = new Dictionary<string,string>();
                m_AttachedRootFolder = UserVariable.AttachDocDirectory;
                // When the attached-documents folder is missing, a folder named after the file
                // under the Connect Link directory is used instead.
                if (!Directory.Exists(m_AttachedRootFolder))
                {
                    m_AttachedRootFolder = Path.Combine(UserVariable.ConnectLinkDirectory, fileName); // path where are the attached files are. If not exists they are saved as in old Connect Link release (V82.1) 
                }

                try
                {
                    // An empty or non-existent target location sends output to the attached root;
                    // otherwise output goes to a subfolder named after the file inside the chosen
                    // location.
                    if(newLocation == "" || !Directory.Exists(newLocation))
                    {
                        m_DirectoryLocation = m_AttachedRootFolder;
                    }
                    else
                    {
                        m_DirectoryLocation = Path.Combine( newLocation, fileName);
                    }
                }
                catch
                {
                    m_DirectoryLocation = m_AttachedRootFolder;
                }
                

                m_StringsRootFolder = Path.Combine(m_AttachedRootFolder, IxrozoProperties.AQVFolder);

                // Each path is checked against a length limit before any folder is touched: at
                // most 260 characters for the output and attached paths, and at most 257 for the
                // strings folder. If any of them is longer, the name-too-long message is shown
                // instead.
                if(m_DirectoryLocation.Length <= 260 && m_StringsRootFolder.Length <= 257 && m_AttachedRootFolder.Length <= 260)
                {
                    DirectoryInfo di = new DirectoryInfo(m_StringsRootFolder);
                    try
                    {
                        // Generation needs the strings folder to exist and hold at least one file;
                        // otherwise only the "strings do not exist" error is shown.
                        if (di.Exists && di.GetFiles().Count() > 0)
                        {
                            // verify if main attached directory exists or create it
                            DirectoryInfo di2 = new DirectoryInfo(m_AttachedRootFolder);

                            if (!di2.Exists)
                            {
                                di2.Create();
                            }

                            // Must run before the language loop, because it sets contentManager
                            // and the data helpers that the loop and the Create methods use.
                            InitialTemplatesData();

                            // An exception from any language is caught by the outer catch and
                            // logged, and the remaining languages are then skipped.
                            foreach (var element in selectedLanguages)
                            {
                                string filePath = Path.Combine(m_StringsRootFolder, element + ".xml");

                                // A language without its own XML file gets an error box, and the
                                // loop moves on to the next language.
                                if (File.Exists(filePath))
                                {
                                    var stringData = contentManager.LoadDataXml(filePath);
                                    // Dictionary of string id to text for this language; the
                                    // Create methods pick their columns out of it by id.
                                    var stringsDictionary = StringsFileHandling.ReadAllValues(stringData);
                                    // An empty path means the user declined to replace an existing
                                    // folder, or the folder could not be made, so this language
                                    // produces no files.
                                    string dirPath = CreateDirectories(element);
                                    if (dirPath != "")
                                    {
                                        WaitCursor waitCursor = new WaitCursor();
                                        waitCursor.Start();

                                        // All four files share the name file name plus language
                                        // code, for example PlantEN.seg inside PlantEN.
                                        CreateSEGfile(dirPath, m_FileName + element);
                                        CreateRFGfile(dirPath, m_FileName + element, stringsDictionary);
                                        CreateAHPfile(dirPath, m_FileName + element, stringsDictionary);
                                        CreateATFfile(dirPath, m_FileName + element, stringsDictionary);

                                        string langUIText = EnumResolver.GetUIText(element);

                                        // Closing the earlier window first leaves at most one
                                        // result window referenced at a time.
                                        if (ResultAqTemplates != null)
                                        {
                                            ResultAqTemplates.Close();
                                            ResultAqTemplates = null;
                                        }

                                        ResultAqTemplates = new MessageBoxSimpleWindow(langUIText + " " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Template_Result"), CompanyNameOEM.OEMProductName);
                                        ResultAqTemplates.Topmost = true;
                                        ResultAqTemplates.BringIntoView();

                                        waitCursor.Stop();
                                    }
                                }
                                else
                                {
                                    ShowError(element + ".xml " + CompanyNameOEM.OEMLanguageString("Global_Error_AQVStrings_Lang_Not_Exist"));
                                }
                            }
                        }
                        else
                        {
                            ShowError(CompanyNameOEM.OEMLanguageString("Global_Error_AQVStrings_Not_Exist"));
                        }
                    }
                    catch (Exception ex)
                    {
                        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in TemplatesGeneration and func. TemplatesGeneration()", ex.Message);
                    }
                }
                else 
                { 
                    ShowError( CompanyNameOEM.OEMLanguageString("Global_Error_Name_TooLong_1") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Error_Name_TooLong_2")); 
                }
            }
        }


        /// <summary>
        /// Fills every shared field from the device through TemplateDataGral, then builds the SEG,
        /// RFG, AHP and ATF data helpers from those counts. The counts must be copied before the
        /// helpers are constructed, since the helpers receive them as arguments.
        /// </summary>
        private void InitialTemplatesData()
        {
            // The configuration content manager is used later to load the language XML files.
            contentManager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);

            TemplData = new TemplateDataGral(m_DeviceValueSupplier);
            m_Productid = TemplData.WGSProductID;
            m_amountWGSPage1 = TemplData.WGSPage1amount;
            m_amountWGSPage2 = TemplData.WGSPage2amount;
            m_amountWGD = TemplData.WGDSignalAmount;
            m_amountWGH = TemplData.WGHLogAmount;
            m_amountMCCaqv = TemplData.MCCaqvAmount;
            m_amountMCC = TemplData.MCCAmount;
            m_amountAI = TemplData.AIAmount;
            m_amountDI = TemplData.DIAmount;
            m_amountVAI = TemplData.VAIAmount;
            m_amountIF = TemplData.IFAmount;
            m_amountParameter = TemplData.ParameterAmount;
            m_amountRemoteControl = TemplData.RemoteControlAmount;
            m_amountPC1 = TemplData.PC1Amount;
            m_amountPC2 = TemplData.PC2Amount;
            m_amount_SmartRun = TemplData.SRamount;
            m_EnumLabels = TemplData.EnumLabels;

            SegDataGral = new SegData();
            RFGDataGeneral = new RFGData(m_amountWGD, m_amountWGH);
            AHPDataGeneral = new AHPData(m_DeviceValueSupplier, m_amountMCCaqv, m_amountAI, m_amountDI, m_amountVAI, m_amountIF, m_amountWGD,m_amountWGH, m_amountPC1, m_amountPC2, m_amount_SmartRun, m_EnumLabels);
            ATFDataGeneral = new ATFData(m_DeviceValueSupplier, m_amountParameter, m_amountWGD, m_amountWGH, m_amountWGSPage1, m_amountWGSPage2, m_amountRemoteControl);
        }

        private void FilePathTooLong()
        {
            var lang = CompanyNameOEM.OEMLanguageString("Global_Error_Name_TooLong_1") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Error_Name_TooLong_2");

            MessageBoxSimpleNoEventWindow messageBoxWindow = new MessageBoxSimpleNoEventWindow(
                lang,
                CompanyNameOEM.OEMProductName,
                ErrorType.Error);

            messageBoxWindow.Focus();
            messageBoxWindow.Topmost = true;
            messageBoxWindow.BringIntoView();
            messageBoxWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            
            messageBoxWindow.ShowDialog();
        }

        private void StringLanguagesDoNoexist()
        {
            var lang = CompanyNameOEM.OEMLanguageString("Global_Error_AQVStrings_Not_Exist");
            MessageBoxSimpleNoEventWindow messageBoxWindow = new MessageBoxSimpleNoEventWindow(
                lang,
                CompanyNameOEM.OEMProductName,
                ErrorType.Error);

            messageBoxWindow.Focus();
            messageBoxWindow.Topmost = true;
            messageBoxWindow.BringIntoView();
            messageBoxWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            messageBoxWindow.ShowDialog();
        }

        /// <summary>
        /// Shows a modal error box, centred and topmost, with the product name as its title; the
        /// call blocks until the user closes it.
        /// </summary>
        private void ShowError(string message)
        {
            MessageBoxSimpleNoEventWindow messageBoxWindow = new MessageBoxSimpleNoEventWindow(
                message,
                CompanyNameOEM.OEMProductName,
                ErrorType.Error);

            messageBoxWindow.Focus();
            messageBoxWindow.Topmost = true;
            messageBoxWindow.BringIntoView();
            messageBoxWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            messageBoxWindow.ShowDialog();
        }

        /// <summary>
        /// Returns the output folder path for one language, or "" when the folder should not be
        /// used. An existing folder is emptied and recreated only if the user answers Yes;
        /// answering No, a too-long path, or any exception gives "", and the caller then skips that
        /// language.
        /// </summary>
        private string CreateDirectories(string lang)
        {
            try
            {
                string DirectoryName = m_FileName + lang;
                string dirpath = Path.Combine(m_DirectoryLocation, DirectoryName);
                // Example: a location of 250 characters plus "\PlantEN" reaches 258 and passes,
                // while a longer result gets the name-too-long error.
                if (dirpath.Length <= 260)
                {
                    DirectoryInfo di2 = new DirectoryInfo(dirpath);
                    try
                    {
                        if (di2.Exists)
                        {
                            // The wait cursor is stopped while the yes/no question is open and
                            // started again once it is answered.
                            WaitCursor waitCursor = new WaitCursor();
                            waitCursor.Stop();

                            MessageBoxYesNoWindowNoEvent messageBoxYesNoWindow = new MessageBoxYesNoWindowNoEvent(
                               CompanyNameOEM.OEMLanguageString("Global_Directory_Replace_Question") + " " + DirectoryName,
                               CompanyNameOEM.OEMProductName,
                               ErrorType.None);

                            messageBoxYesNoWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                            messageBoxYesNoWindow.Topmost = true;
                            messageBoxYesNoWindow.BringIntoView();
                            messageBoxYesNoWindow.Focus();
                            
                            messageBoxYesNoWindow.ShowDialog();
                            if (messageBoxYesNoWindow.Result == YesNo.Yes)
                            {
                                // Replacing removes the old files first, so the existence checks
                                // in the Create methods find no earlier files and every file is
                                // written fresh.
                                DirectoryHandling.DeleteDirectoryFiles(di2);
                                di2.Create();
                            }
                            else
                            {
                                dirpath = "";
                            }

                            waitCursor.Start();
                        }
                        else
                        {
                            di2.Create();
                        }

                        return dirpath;
                    }
                    catch (Exception ex)
                    {
                        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in TemplatesGeneration and func. CreateDirectories()", ex.Message);
                        return "";
                    }
                }
                else
                {
                    ShowError(CompanyNameOEM.OEMLanguageString("Global_Error_Name_TooLong_1") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Error_Name_TooLong_2"));
                    return "";
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in TemplatesGeneration and func. CreateDirectories()", ex.Message);
                return "";
            }
        }

        // Creation of the seg file
        public void CreateSEGfile(string dirPath, string fileName)
        {
            // Writes three fixed lines: the first followed by the product id, the second followed
            // by the file name, and the third with no trailing newline. Nothing is written if the
            // file already exists.
            string filePath = Path.Combine(dirPath, fileName + ".seg");

            if (!File.Exists(filePath))
            {
                using (var tw = new StreamWriter(filePath, false, Encoding.UTF8))
                {
                    tw.WriteLine(SegDataGral.segLines[0] + m_Productid);
                    tw.WriteLine(SegDataGral.segLines[1] + fileName);
                    tw.Write(SegDataGral.segLines[2]);
                }
            }
        }

        // Creation of the rfg file
        public void CreateRFGfile(string dirPath, string fileName, Dictionary<string, string> allData)
        {
            // Writes one row per entry of RFGDataGeneral.NumberColumn, with the header lines taken
            // from the SEG data. The three text arrays are indexed by the same row number, so each
            // must be at least that long.
            string filePath = Path.Combine(dirPath, fileName + ".rfg");

            string[] text1Column = StringsFileHandling.ReadArrayValues(allData, RFGDataGeneral.Text1ColumnID, 10, true);
            string[] text2Column = StringsFileHandling.ReadArrayValues(allData, RFGDataGeneral.Text2ColumnID, 10, true);
            string[] text3Column = StringsFileHandling.ReadArrayValues(allData, RFGDataGeneral.Text3ColumnID, 10, true);

            if (!File.Exists(filePath))
            {
                using (var tw = new StreamWriter(filePath, false, Encoding.UTF8))    // the false enables the overwrite, true is for adding
                {
                    tw.WriteLine(SegDataGral.segLines[0] + m_Productid);
                    tw.WriteLine(SegDataGral.segLines[1] + fileName);

                    // Example row: NumberColumn "1" with texts Temp, Flow and Level gives 1 "Temp"
                    // "Flow"           "Level", because the quoted "Temp" is 6 characters and is
                    // padded with 11 spaces to 17. Text longer than 17 characters is not cut.
                    for (int i = 0; i < RFGDataGeneral.NumberColumn.Count(); i++)
                    {
                        string text1 = "\"" + text1Column[i] + "\"";
                        string text2 = "\"" + text2Column[i] + "\"";
                        string text3 = "\"" + text3Column[i] + "\"";
                        // multiple pad functions are used for each file line for space with fixed stings
                        tw.WriteLine(RFGDataGeneral.NumberColumn[i] + " " + text1.PadRight(17, ' ') + text2.PadRight(17, ' ') + text3);
                    }
                }
            }
        }

        // Creation of the ahp file
        public void CreateAHPfile(string dirPath, string fileName, Dictionary<string, string> allData)
        {
            // Writes a block of three lines for each position: the position, its description from
            // the strings file, and a blank line. The descriptions are indexed by position, so the
            // description array must have at least as many entries as PosColumn.
            string filePath = Path.Combine(dirPath, fileName + ".ahp");

            string[] DescriptionColumn = StringsFileHandling.ReadArrayValues(allData, AHPDataGeneral.DescriptionColumnID, 255, true);

            if (!File.Exists(filePath))
            {
                using (var tw = new StreamWriter(filePath, false, Encoding.UTF8))
                {
                    tw.WriteLine(SegDataGral.segLines[0] + m_Productid);
                    tw.WriteLine(SegDataGral.segLines[1] + fileName);

                    for (int i = 0; i < AHPDataGeneral.PosColumn.Count(); i++)
                    {
                        tw.WriteLine(AHPDataGeneral.PosColumn[i]);
                        tw.WriteLine(DescriptionColumn[i]);
                        tw.WriteLine();
                    }
                }
            }
        }

        // Creation of the atf file
        public void CreateATFfile(string dirPath, string fileName, Dictionary<string, string> allData)
        {

            // Writes the .atf file as a fixed sequence of sections: header, parameter labels, MCC,
            // WGD signals, WGH log channels, WGS pages, remote control, central system alarm codes
            // and end lines. Each section starts with fixed lines and, for most sections, a count
            // line, followed by its data rows. The section order and the count lines follow the
            // order in which the code writes them; the count lines come from the amounts set in
            // InitialTemplatesData.
            string filePath = Path.Combine(dirPath, fileName + ".atf");

            // Read the atf text into array constants
            string[] parameterText = StringsFileHandling.ReadArrayValues(allData, ATFDataGeneral.ParameterTextId, 25, true);
            string[] csaMCCText = StringsFileHandling.ReadArrayValues(allData, ATFDataGeneral.CSAMCCid, 40, true);
            // Menu texts are read using the menu ids and the number of menus, and are then indexed
            // per MCC row below.
            string[] menu = StringsFileHandling.ReadMenuArrayValues(allData, ATFDataGeneral.AllMenu, ATFDataGeneral.NumberOfMenus, 25);
            string[] remoteControlName = StringsFileHandling.ReadArrayValues(allData, ATFDataGeneral.RemoteControlName, 8, true);
            // These two arrays come from the device data, not from the strings file; they decide
            // the position column of each remote-control row.
            string[] remoteControlMeasurementSourceParameterGroup = ATFDataGeneral.RemoteControlSource;
            string[] remoteControlMeasurementSourceChannel = ATFDataGeneral.RemoteControlSourceNr;
            string[] remoteControlField1Text = StringsFileHandling.ReadArrayValues(allData, ATFDataGeneral.RemoteControlField1, 25, true);
            string[] remoteControlField2Text = StringsFileHandling.ReadArrayValues(allData, ATFDataGeneral.RemoteControlField2, 25, true);
            string[] remoteControlField3Text = StringsFileHandling.ReadArrayValues(allData, ATFDataGeneral.RemoteControlField3, 25, true);
            string[] remoteControlField4Text = StringsFileHandling.ReadArrayValues(allData, ATFDataGeneral.RemoteControlField4, 25, true);
            string [] csaColumnText = StringsFileHandling.ReadArrayValues(allData, AHPDataGeneral.AlarmCodeCentralSystemAlarmColumnID, 40, true);// Central System Alarms (AHP) must be the same as CSA (MCC) in AQV

            

            if (!File.Exists(filePath))
            {
                using (var tw = new StreamWriter(filePath, false, Encoding.UTF8))
                {
                    // beginiinng lines
                    tw.WriteLine(ATFDataGeneral.atfFixedLines[0] + m_Productid);
                    // The first three header lines take the product id, the file name and the file
                    // name again.
                    tw.WriteLine(ATFDataGeneral.atfFixedLines[1] + fileName);
                    tw.WriteLine(ATFDataGeneral.atfFixedLines[2] + fileName);

                    // fixed lines
                    for (int i = 3; i < ATFDataGeneral.atfFixedLines.Count() - 1; i++)
                    {
                        tw.WriteLine(ATFDataGeneral.atfFixedLines[i]);
                    }

                    // last line
                    tw.WriteLine(ATFDataGeneral.atfFixedLines[ATFDataGeneral.atfFixedLines.Count()-1] + fileName + "\"");

                    // PARAMETER LABELS SECTION
                    for (int i = 0; i < m_amountParameter; i++)
                    {
                        tw.WriteLine(ATFDataGeneral.ParameterNumber[i] + " " + parameterText[i]);
                    }

                    // MCC SECTION
                    // fixed lines
                    for (int i = 0; i < ATFDataGeneral.atfMCCFixedLines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.atfMCCFixedLines[i]);
                    }

                    // The count line uses the MCC amount from the device, while the number of rows
                    // below follows MCCList, so the two are taken from different sources.
                    tw.WriteLine(m_amountMCC);

                    // fixed lines
                    for (int i = 0; i < ATFDataGeneral.atfMCC2FixedLines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.atfMCC2FixedLines[i]);
                    }

                    // data part
                    MCCDataAqvValues[] MCC_Datar = MCCList.MCC_ValuesList.ToArray();

                    // Each row joins position, channel type, min, max, formatted CSA text, default
                    // value, fixed zeros and menu text with the same index. Every one of those
                    // arrays must have at least as many entries as MCCList.
                    for (int i = 0; i < MCC_Datar.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.PosMCC[i] + ATFDataGeneral.ChannelTypeMCC[i] + ATFDataGeneral.MinValueMCC[i] + ATFDataGeneral.MaxValueMCC[i] + 
                            ATFDataGeneral.CSAStrings(csaMCCText[i],true,ATFDataGeneral.PosMCC[i]) + ATFDataGeneral.DefaultValueMCC[i] + ATFDataGeneral.FixedZerosMCC[i] + menu[i]);
                    }

                    // WGD SIGNAL SECTION
                    // fixed lines
                    for (int i = 0; i < ATFDataGeneral.WGDSignalFixedLines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.WGDSignalFixedLines[i]);
                    }

                    tw.WriteLine(m_amountWGD);

                    // half fixed lines WGD + WGH 
                    for (int i = 0; i < ATFDataGeneral.WGDWGHSignal2FixedLines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.WGDWGHSignal2FixedLines[i]);
                    }

                    // data
                    for (int i = 0; i < ATFDataGeneral.WGDdata.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.WGDdata[i]);
                    }

                    // WGH LOG CHANNEL SECTION
                    // fixed lines
                    for (int i = 0; i < ATFDataGeneral.WGHLogChannelFixedLines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.WGHLogChannelFixedLines[i]);
                    }
                    tw.WriteLine(m_amountWGH);

                    // half fixed lines. Same as WGD
                    for (int i = 0; i < ATFDataGeneral.WGDWGHSignal2FixedLines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.WGDWGHSignal2FixedLines[i]);
                    }

                    // data
                    for (int i = 0; i < ATFDataGeneral.WGHdata.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.WGHdata[i]);
                    }

                    // WGS SECTION
                    // fixed lines
                    for (int i = 0; i < ATFDataGeneral.WGSFixedLines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.WGSFixedLines[i]);
                    }

                    // amount of pages
                    int val = 1;
                    if (m_amountWGSPage2 > 0)
                    {
                        val = 2;
                    }
                    tw.WriteLine(val);

                    // half fixed lines WGS
                    for (int i = 0; i < ATFDataGeneral.WGSFixed2Lines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.WGSFixed2Lines[i]);
                    }

                    // WGS: DATA PAGE 1
                    for (int i = 0; i < ATFDataGeneral.WGSHeaderPage1.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.WGSHeaderPage1[i]);
                    }

                    for (int i = 0; i < ATFDataGeneral.WGSDataPage1.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.WGSDataPage1[i]);
                    }

                    // WGS: DATA PAGE 2
                    if (m_amountWGSPage2 > 0)
                    {
                        for (int i = 0; i < ATFDataGeneral.WGSHeaderPage2.Count(); i++)
                        {
                            tw.WriteLine(ATFDataGeneral.WGSHeaderPage2[i]);
                        }

                        for (int i = 0; i < ATFDataGeneral.WGSDataPage2.Count(); i++)
                        {
                            tw.WriteLine(ATFDataGeneral.WGSDataPage2[i]);
                        }
                    }

                    // REMOTE CONTROL SECTION
                    // fixed lines
                    for (int i = 0; i < ATFDataGeneral.RemoteControlFixedLines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.RemoteControlFixedLines[i]);
                    }

                    tw.WriteLine(m_amountRemoteControl);

                    // half fixed lines Remote Control
                    for (int i = 0; i < ATFDataGeneral.RemoteControlFixed2Lines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.RemoteControlFixed2Lines[i]);
                    }

                    // data
                    string fixedLines1 = " 1 0 ; {";

                    // Rows are driven by the remote-control amount from the device, so the name,
                    // source and four field arrays must each hold at least that many entries.
                    for (int i = 0; i < m_amountRemoteControl; i++)
                    {
                        string position;
                        // Source group "0" uses the 1-based row number as the position; for
                        // example, i = 2 gives "3". Any other group uses the channel string. The
                        // position is then padded to 4 characters.
                        if (remoteControlMeasurementSourceParameterGroup[i] == "0")
                        {
                            position = (i + 1).ToString();
                        }
                        else
                        {
                            position = remoteControlMeasurementSourceChannel[i];
                        }
                        // Empty field texts are written as a single space, so the braces always
                        // hold four comma-separated slots, for example {A, ,C, }.
                        tw.WriteLine(position.PadRight(4, ' ') + "\"" + remoteControlName[i] + "\"" + fixedLines1 +
                            ((string.IsNullOrEmpty(remoteControlField1Text[i])) ? " " : remoteControlField1Text[i].ToString()) + "," +
                            ((string.IsNullOrEmpty(remoteControlField2Text[i])) ? " " : remoteControlField2Text[i].ToString()) + "," +
                            ((string.IsNullOrEmpty(remoteControlField3Text[i])) ? " " : remoteControlField3Text[i].ToString()) + "," +
                            ((string.IsNullOrEmpty(remoteControlField4Text[i])) ? " " : remoteControlField4Text[i].ToString()) + "}");
                    }

                    // CENTRAL SYSTEM ALARM CODES SECTION
                    for (int i = 0; i < ATFDataGeneral.AlarmCodeFixedLines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.AlarmCodeFixedLines[i]);
                    }

                    // this part of code is added because in .atf file IxroZo the central system alarm codes are y from device and not from AQV template
                    // When the Central Systems Alarm amount does not machs
                    if (csaColumnText.Count() == AHPDataGeneral.AlarmCode.Count())
                    {
                        for (int i = 0; i < AHPDataGeneral.AlarmCode.Count(); i++)
                        {
                            // Each alarm row is the code padded to 5 characters, then the
                            // priority, then " ; " and the text; for example, code "12" gives "12
                            // " followed by its priority.
                            tw.WriteLine(AHPDataGeneral.AlarmCode[i].PadRight(5) + AHPDataGeneral.AlarmPriority[i] + " ; " + csaColumnText[i]);
                        }
                    }

                    // end of the file

                    for (int i = 0; i < ATFDataGeneral.EndLines.Count(); i++)
                    {
                        tw.WriteLine(ATFDataGeneral.EndLines[i]);
                    }
                }
            }
        }
    }
}
