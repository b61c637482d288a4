/*
 * Shows the connected device's current firmware version and compile time and lets the user choose
 * what happens next: check for updates, load and validate a hex firmware file, or cancel. Each
 * choice is recorded in the public m_FirmwareTask field before the window closes, and a loaded
 * file is exposed through FirmwareToFlash. Loading a file validates it and opens a yes/no window
 * whose answer returns through DoFlashChoice. CloseFileValidatioWindow closes the stored message
 * windows on the cancel, flash and dialog-answer paths.
 */
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
namespace Dorderex.InstrumentLink.UIComponents
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;

    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.Common;
    using Dorderex.InstrumentLink.Common.FileAndDirectoryHandling;
    using Dorderex.InstrumentLink.Common.UserDirectories;
    using Dorderex.InstrumentLink.FirmwareFlash;
    using Dorderex.InstrumentLink.HelpFile;
    using Dorderex.InstrumentLink.UIComponents.CommonUI;
    using Dorderex.InstrumentLink.UIComponents.Connect;

    public partial class FirmwareGet : Window
    {
        #region Fields

        private const int m_ConnectVersion = 844003;

        private FirmWare m_firmwareToFlash;

        /// <summary>
        /// Current firmware version; checkUpdate_Click uses it to choose the kind of update check.
        /// </summary>
        private int m_CurrentVersion = (int)ConfigVersion.ConfigFirmwareConn;

        private MessageBoxYesNoWindow ResultFileValidation;

        private MessageBoxSimpleWindow ResultFileValidationFailed;

        private DirectoryLocations m_DirectoryObject;

        /// <summary>
        /// Public result of this window. It stays None unless a button or dialog answer sets it,
        /// and the close button resets it to None.
        /// </summary>
        public DeviceValueEnums.FirmwareOptions m_FirmwareTask = DeviceValueEnums.FirmwareOptions.None;

        private string m_userDirectoriesFile = string.Empty;

        #endregion

        #region Constructors and Destructors

        public FirmwareGet()
        {
            this.InitializeComponent();

            // Shown as the version followed by a three-digit revision, so version 12 revision 7
            // displays "12-007".
            this.m_FirmwareNumber.Content = 
                ConfigVersion.ConfigFirmwareConn + "-" + ConfigVersion.ConfigFirmwareRevConn.ToString("000");

            // The compile time is stored as seconds after RefDateTime; for example, 86400 displays
            // one day after it.
            this.m_FirmwareCompileTime.Content = RefDateTime + TimeSpan.FromSeconds(ConfigVersion.ConfigFirmwareCompileTimeConn);


            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                this.LocalLanguageResource_Initialized();
            }

            string DirectoryTextLabel = CompanyNameOEM.OEMLanguageString("Global_Firmware").ToLower();
            // Directory control labelled with the lowercased OEM firmware text and tied to the
            // same "FirmwareDirectory" key that the file dialog uses.
            this.m_DirectoryObject = new DirectoryLocations(DirectoryTextLabel, "FirmwareDirectory");
            this.m_DirectoryHolder.Children.Add(this.m_DirectoryObject);
        }

        #endregion

        #region Events

        private void checkUpdate_Click(object sender, RoutedEventArgs e)
        {
            // Maps the firmware type to the matching check option; if no type matches,
            // m_FirmwareTask keeps its previous value but the window still closes.
            if (GetFirmwareType.IsConnect(this.m_CurrentVersion) == FirmwareType.Connect)
            {
                this.m_FirmwareTask = DeviceValueEnums.FirmwareOptions.CheckFirmwareConnectUpdates;
            }
            else if (GetFirmwareType.IsConnect(this.m_CurrentVersion) == FirmwareType.MyConnect)
            {
                this.m_FirmwareTask = DeviceValueEnums.FirmwareOptions.CheckFirmwareUpdates;
            }
            else if (GetFirmwareType.IsConnect(this.m_CurrentVersion) == FirmwareType.nConnect)
            {
                this.m_FirmwareTask = DeviceValueEnums.FirmwareOptions.CheckFirmwarenConnectUpdates;
            }

            
            this.Close();
        }

        private void m_OpenFileDialog(object sender, RoutedEventArgs e)
        {
            // create a new OpenFileDialog
            var fileName = FileDialogFileType.OpenFileGetDirectory(
                    UserVariable.FirmwareDirectory,
                    FileType.hex,
                    "FirmwareDirectory");
            this.m_DirectoryObject.Refresh();

            // A null or empty file name means no file was chosen; in that case only the load
            // button's focusability changes.
            if (!string.IsNullOrEmpty(fileName))
            {
                // Load firmwareFile
                this.m_firmwareToFlash = new FirmWare(1024 * 1024 * 1024, 256 * 1024, fileName, true);
                if (this.m_firmwareToFlash != null && this.m_firmwareToFlash.IsValidConnect)
                {
                    // Accepts a file that is newer, or has the same version with an equal or
                    // higher revision. With current 5-010, files 5-012 and 5-010 take this branch,
                    // while 4-999 and 5-009 take the warning branch.
                    if (ConfigVersion.ConfigFirmwareConn < this.m_firmwareToFlash.Version || (ConfigVersion.ConfigFirmwareConn == this.m_firmwareToFlash.Version && ConfigVersion.ConfigFirmwareRevConn <= this.m_firmwareToFlash.Revision))
                    { 
                    this.ResultFileValidation = new MessageBoxYesNoWindow(this.m_firmwareToFlash.ResultString, CompanyNameOEM.OEMLanguageString("Global_File_Validation"), this.DoFlashChoice, this);
                    }
                    else
                    {
                        // The lower-version question also answers through DoFlashChoice, but it is
                        // held only in a local variable, so CloseFileValidatioWindow does not
                        // close it.
                        var lowerVersionQuestion = new MessageBoxYesNoWindow(this.m_firmwareToFlash.Version + "-" + this.m_firmwareToFlash.Revision.ToString("000") + " " + CompanyNameOEM.OEMLanguageString("Global_Firmware_Lower_Download_Question"), CompanyNameOEM.OEMLanguageString("Global_Firmware_Current_Is") + ": " + this.m_FirmwareNumber.Content, this.DoFlashChoice, this, showImage: DeviceValueEnums.ErrorType.Warning);
                    }
                }
                else
                {
                    // The message is the file's own validation result when the file was read but
                    // found invalid; otherwise it is the generic not-available text.
                    string mes = string.Empty;
                    if (this.m_firmwareToFlash != null && !this.m_firmwareToFlash.IsValidConnect)
                    {
                        mes = this.m_firmwareToFlash.ResultString;
                    }
                    else
                    {
                        mes = CompanyNameOEM.OEMLanguageString("Global_Firmware_Error_NotAvailable");
                    }

                    this.ResultFileValidationFailed = new MessageBoxSimpleWindow(mes, CompanyNameOEM.OEMLanguageString("Global_File_Validation"), 30);
                    this.ResultFileValidationFailed.Focus();
                    this.ResultFileValidationFailed.Topmost = true;
                    this.ResultFileValidationFailed.BringIntoView();
                }
            }

            this.m_BtnLoadFw.Focusable = false;
        }

        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.CloseFileValidatioWindow();
            this.m_FirmwareTask = DeviceValueEnums.FirmwareOptions.None;
            this.Close();
        }

        private void m_Btn_Flash_Click_1(object sender, RoutedEventArgs e)
        {
            // Sets LoadFirmware whether or not a file was loaded, so FirmwareToFlash can still be
            // null for whoever reads the result.
            this.CloseFileValidatioWindow();
            this.m_FirmwareTask = DeviceValueEnums.FirmwareOptions.LoadFirmware;
            this.Close();
        }


        /// <summary>
        /// Closes whichever validation windows were created; the fields keep their references
        /// afterwards.
        /// </summary>
        public void CloseFileValidatioWindow()
        {
            if (this.ResultFileValidation != null)
            {
                this.ResultFileValidation.Close();
            }

            if (this.ResultFileValidationFailed != null)
            {
                this.ResultFileValidationFailed.Close();
            }
        }

        #endregion

        #region Properties

        public FirmWare FirmwareToFlash
        {
            get
            {
                return this.m_firmwareToFlash;
            }
        }

        #endregion


        #region language initialization functions
        private static readonly DateTime RefDateTime = new DateTime(1970, 1, 1);

        #region public delegate 

        private StarUpTask m_TaskChoice;
        public StarUpTask GetTaskChoice
        {
            get { return this.m_TaskChoice; }
            set { this.m_TaskChoice = value; }
        }
        #endregion public delegate 


        public void LocalLanguageResource_Initialized()
        {
            try
            {
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FirmwareGet and func. LocalLanguageResource_Initialized()", err.Message);
            }
        }
        #region event
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Expects the sender to be a Hyperlink whose Tag holds the help key; any other sender,
            // or a null Tag, throws here.
            string helpString = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpString);
        }
        #endregion event


        #region start configuration method
 
        /// <summary>
        /// Callback for both yes/no windows. A "no" answer closes them but leaves this window open
        /// with the task unchanged, so another file can be chosen.
        /// </summary>
        private void DoFlashChoice(object sender, YesNoResultArgs e)
        {
            try
            {
                this.CloseFileValidatioWindow();
                if (e.IsYes)
                {
                    this.m_FirmwareTask = DeviceValueEnums.FirmwareOptions.LoadFirmware;
                    this.Close();
                }
            }
            catch (Exception err)
            {
                // Errors are logged and the message windows are closed again instead of letting
                // the exception propagate.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FirmwareGet and func. DoFlashChoice()", err.Message);
                this.CloseFileValidatioWindow();
            }
        }
        #endregion start configuration method
        #endregion  language initialization functions
    }
}
