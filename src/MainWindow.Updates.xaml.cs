/*
 * Checks a remote server for program or firmware updates and offers the download. It also creates
 * update info files from command-line arguments and handles several device and tree-view callbacks
 * of the main window. StartCheckForUpdate picks a URL by mode, stores it in the static
 * UpdateCheckClass.UrlType and starts a check. The result arrives in
 * updateCheckFirstUrl_OnUpdateNotifyStatusChange, which retries the same URL once through
 * updateCheckSecondUrl_OnUpdateNotifyStatusChange if the first attempt fails. A successful reply
 * goes to DoUpdateInfoCheck, which parses the XML, sets InstallUpdateInfo and updateRootPath and
 * asks the user; DoUpdateChoice then downloads the file and download_OnUpdateNotifyStatusChange
 * opens its folder. The flag isNewUpdateMessageAlreadyStarted, cleared at each new check, keeps
 * one check from prompting twice.
 */
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.Base.UpdateCheck;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Devices;
using System.Xml.Linq;
using System.IO;
using Dorderex.InstrumentLink.Resources;
using System.Management;
using Dorderex.InstrumentLink.Common.FileAndDirectoryHandling;
using Dorderex.InstrumentLink.Common.Tasks;
using System.Windows.Threading;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.DeviceCommunication;
using System.Threading;
using Dorderex.InstrumentLink.Base;
using System.Diagnostics;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using Dorderex.InstrumentLink.UIComponents;
using System.Diagnostics.CodeAnalysis;
using Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite;
using Dorderex.InstrumentLink.UIComponents.IOScanning;
using Dorderex.InstrumentLink.UIComponents.INETScanning;
using Dorderex.InstrumentLink.SavedConfig;

namespace Dorderex.InstrumentLink
{
    #region MainWindon and AppGeneral
    /// <summary>
    ///     Description:
    ///     ------------
    ///     <para>Main Window of application, App program start up. Wrapping Connect application.</para>
    ///     <para>Class is partial divide into several files by actuality.</para>
    ///     <para>MainWindowAction I:  General Functions, Ini, Exit, Background Work.</para>
    ///     <para>MainWindowAction II: Create or Open File Handling.</para>
    ///     <para>MainWindowAction III:  Connect to Device, Ini, Exit, Background Handling. </para>
    ///     <para>MainWindowAction IV: TreeView Handling.</para>
    ///     <para>MainWindowAction V: Check For News updates, updates Handling.</para>
    ///     <para>MainWindowAction VI: Languages Handling.</para>
    /// </summary>
    public partial class MainWindow : Window, IUICompanyLanguages
    {
        #region CheckForNewUpdates

        /// <summary>
        /// Description:
        ///  <para>Starts to show 'Checking for New Updates' message</para>
        /// </summary>
        private void StartCheckForNewUpdatesWindow()
        {
            // Any earlier 'checking' window is closed first, so repeated user checks leave only
            // one such window open. The new box gets the localized checking text, the product name
            // as title, and 120 in the slot where the other message boxes pass
            // MessageShowProperties.DelayTimeInSeconds.
            CloseCheckForNewUpdatesWindow();
            checkForNewUpdatesAreStartedWindow = new MessageBoxSimpleWindow(CompanyNameOEM.OEMLanguageString("Global_Update_New_CheckFor"),
                                                      CompanyNameOEM.OEMProductName, 120);
            // Focus, Topmost and BringIntoView are set after construction so the notice stays
            // above the main window while the check runs.
            this.checkForNewUpdatesAreStartedWindow.Focus();
            this.checkForNewUpdatesAreStartedWindow.Topmost = true;
            this.checkForNewUpdatesAreStartedWindow.BringIntoView();
        }

        /// <summary>
        /// Description:
        ///  <para>Starts to check for new updates</para>
        /// </summary>
        private void StartCheckForUpdate(UpdateCheckMode type)
        {
            // Any exception from the drive test, the settings save or the check start is logged
            // rather than thrown, so the caller is never interrupted by a failed check.
            try
            {
                // Clearing the flag lets DoUpdateInfoCheck show a prompt for this new check even
                // if an earlier check already showed one.
                isNewUpdateMessageAlreadyStarted = false;
                checkForNewUpdatesAreStartedWindow = null;

                // The check runs only when the program executable is on a fixed drive. For
                // removable, network or other drive types nothing happens and no window is shown.
                if (GetPathDriveType(AppConst.ProgramExePath()) == DriveType.Fixed)
                {
                    // An automatic start goes ahead only when DoLastUpdateTimeCheck allows it. The
                    // four user-started modes always go ahead.
                    if (DoLastUpdateTimeCheck() || type == UpdateCheckMode.StartedByUser  || type == UpdateCheckMode.StartedFirmwareByUser
                        || type == UpdateCheckMode.StartedFirmwareConnectByUser || type == UpdateCheckMode.StartedFirmwarenConnectByUser)
                    {
                        // The last-check time is stamped and saved only when the time check
                        // passes. A user-started check that runs while the time check fails leaves
                        // the stored time unchanged.
                        if (DoLastUpdateTimeCheck())
                        {
                            AppSettings.LastUpdateCheck = DateTime.Now;
                            AppSettingFile.Save(false);
                        }

                        // Create Instances
                        UpdateCheckClass updateCheckFirstUrl = new UpdateCheckClass();

                        // Set Event handling
                        updateCheckFirstUrl.OnUpdateNotifyStatusChange += updateCheckFirstUrl_OnUpdateNotifyStatusChange;

                        // Set URL
                        string url;
                        // Each firmware mode maps to its own file path, and StartedByUser and any
                        // automatic mode fall through to the general update info path. The chosen
                        // path is also written to the static UrlType, because the retry in
                        // updateCheckFirstUrl_OnUpdateNotifyStatusChange reads it from there.
                        if (type == UpdateCheckMode.StartedFirmwareByUser)
                        {
                            UpdateCheckClass.UrlType = url = AppConst.FtpFileUpdateFirmwarePath();
                        }
                        else if (type == UpdateCheckMode.StartedFirmwareConnectByUser)
                        {
                            UpdateCheckClass.UrlType = url = AppConst.FtpFileUpdateConnectFirmwarePath();
                        }
                        else if (type == UpdateCheckMode.StartedFirmwarenConnectByUser)
                        {
                            UpdateCheckClass.UrlType = url = AppConst.FtpFileUpdatenConnectFirmwarePath();
                        }
                        else
                        {
                            UpdateCheckClass.UrlType = url = AppConst.FtpFileUpdateInfoPath();
                        }

                        // The same user name and password are passed again by the retry in the
                        // first status handler.
                        string UserName = AppConst.FtpUserName();
                        string Password = AppConst.FtpPassword();

                        // The URL being checked is logged only in beta builds.
                        if (AppConst.IsBeta)
                        {
                            ProgramLogCSVFileClass.AddToProgramLogFile(false, "Update Checking for URL", url);
                        }

                        // Run with Timeout
                        updateCheckFirstUrl.Start(url, type, UserName, Password);

                        // The 'checking' window is shown only for user-started modes, so automatic
                        // checks stay silent until a result needs the user.
                        if (type == UpdateCheckMode.StartedByUser
                            || type == UpdateCheckMode.StartedFirmwareByUser
                            || type == UpdateCheckMode.StartedFirmwareConnectByUser
                            || type == UpdateCheckMode.StartedFirmwarenConnectByUser)
                        {
                            StartCheckForNewUpdatesWindow();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Info in Error log 
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and getting updates", ex.Message);
            }
        }

        /// <summary>
        /// Receives the first attempt's result. On success the reply goes to DoUpdateInfoCheck. On
        /// failure one more UpdateCheckClass is started against the same URL, read back from the
        /// static UrlType, and e.Tag is passed on as the mode so the second handler still knows
        /// what started the check.
        /// </summary>
        private void updateCheckFirstUrl_OnUpdateNotifyStatusChange(object sender, UpdateNotifyStatusArgs e)
        {
            // Make sure we're on the UI thread:
            if (Dispatcher.Thread != Thread.CurrentThread)
            {
                // Dispatcher.Invoke runs this same method on the UI thread and waits for it to
                // finish. The return stops the background call from touching the controls a second
                // time.
                this.Dispatcher.Invoke(new Action<object, UpdateNotifyStatusArgs>(updateCheckFirstUrl_OnUpdateNotifyStatusChange), sender, e);
                return;
            }

            try
            {
                // The 'checking' window is closed on either outcome, including before a retry, so
                // no waiting notice is shown during the second attempt.
                CloseCheckForNewUpdatesWindow();

                if (e.IsOK)
                {
                    DoUpdateInfoCheck(e);
                }
                else
                {
                    // Create Instances
                    UpdateCheckClass updateCheck = new UpdateCheckClass();

                    // Set Event handling
                    updateCheck.OnUpdateNotifyStatusChange += updateCheckSecondUrl_OnUpdateNotifyStatusChange;

                    // Set URL
                    string url = UpdateCheckClass.UrlType;
                    string UserName = AppConst.FtpUserName();
                    string Password = AppConst.FtpPassword();

                    if (AppConst.IsBeta)
                    {
                        ProgramLogCSVFileClass.AddToProgramLogFile(false, "Update Checking for URL", url);
                    }

                    // Run with Timeout
                    updateCheck.Start(url, e.Tag, UserName, Password);
                }
            }
            catch (Exception ex)
            {
                // Info in Error log 
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainChatterWindow and func. updateCheckExternal_OnUpdateNotifyStatusChange()", ex.Message);
            }
        }

        /// <summary>
        /// Handles the retry's result, the last step on the failure path. A success still goes to
        /// DoUpdateInfoCheck, while a second failure is reported to the user only for
        /// StartedByUser.
        /// </summary>
        private void updateCheckSecondUrl_OnUpdateNotifyStatusChange(object sender, UpdateNotifyStatusArgs e)
        {
            // Make sure we're on the UI thread:
            if (Dispatcher.Thread != Thread.CurrentThread)
            {
                this.Dispatcher.Invoke(new Action<object, UpdateNotifyStatusArgs>(updateCheckSecondUrl_OnUpdateNotifyStatusChange), sender, e);
                return;
            }

            try
            {
                CloseCheckForNewUpdatesWindow();

                if (e.IsOK)
                {
                    DoUpdateInfoCheck(e);
                }
                else
                {
                    // For automatic and firmware modes a second failure is silent. For
                    // StartedByUser the check button is re-enabled, and any earlier error box is
                    // closed before a new one opens, so ResultErrorUpdate holds at most one
                    // connection error box.
                    if (e.Tag is UpdateCheckMode)
                    {
                        UpdateCheckMode tag = (UpdateCheckMode)e.Tag;
                        if (tag != UpdateCheckMode.StartedByUser)
                        {
                            return;
                        }

                        Button_CheckForUpdateWindow.IsEnabled = true;

                        if (ResultErrorUpdate != null)
                        {
                            ResultErrorUpdate.Close();
                            ResultErrorUpdate = null;
                        }

                        ResultErrorUpdate = new MessageBoxSimpleWindow(CompanyNameOEM.OEMLanguageString("Global_Error_Update_Server_Connection"),
                                                                       CompanyNameOEM.OEMProductName, MessageShowProperties.DelayTimeInSeconds);
                        this.ResultErrorUpdate.Focus();
                        this.ResultErrorUpdate.Topmost = true;
                        this.ResultErrorUpdate.BringIntoView();
                    }
                }
            }
            catch (Exception ex)
            {
                // Info in Error log 
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainChatterWindow and func. updateCheckLocal_OnUpdateNotifyStatusChange()", ex.Message);
            }
        }

        /// <summary>
        /// Parses the received update info, decides whether to offer it and opens the yes/no
        /// prompt, whose answer goes to DoUpdateChoice. Any exception, such as from XElement.Parse
        /// on text that is not well-formed XML, re-enables the check button and is logged.
        /// </summary>
        private void DoUpdateInfoCheck(UpdateNotifyStatusArgs e)
        {
            try
            {
                // Once one reply has opened a prompt, any later reply is ignored until
                // StartCheckForUpdate clears the flag.
                if (isNewUpdateMessageAlreadyStarted)
                {
                    return;
                }

                if (AppConst.IsBeta)
                {
                    // In beta builds the raw reply text is logged before parsing.
                    ProgramLogCSVFileClass.AddToProgramLogFile(false, "Update Received info", e.TextInFile);
                }

                XElement xRoot = XElement.Parse(e.TextInFile);

                UpdateInfoClass updateInfo = new UpdateInfoClass();

                string Message = "";

                // A true result from ConvertFromXml ends the method here with no prompt and no
                // message.
                if (updateInfo.ConvertFromXml(xRoot))
                {
                    return;
                }

                // Firmware modes build the question from the file name and point the save dialog
                // at the firmware directory. Every other mode clears the save directory settings
                // and builds the text from the offered build info and the running build string.
                if (e.Tag is UpdateCheckMode)
                {
                    switch ((UpdateCheckMode)e.Tag)
                    {
                        case UpdateCheckMode.StartedFirmwareByUser:
                        case UpdateCheckMode.StartedFirmwareConnectByUser:
                        case UpdateCheckMode.StartedFirmwarenConnectByUser:
                            Message = CompanyNameOEM.OEMLanguageString("Global_Firmware_File_Downoad_Question") + Environment.NewLine +
                                      updateInfo.InstallUpdateInfo.FileName.ToString();
                            UserVariable.UpdateInfoCheckDir = UserVariable.FirmwareDirectory;
                            UserVariable.UpdateInfoDirType = "FirmwareDirectory";
                            break;
                        default:
                            UserVariable.UpdateInfoCheckDir = "";
                            UserVariable.UpdateInfoDirType = "";
                            InstallUpdateInfo = updateInfo.InstallUpdateInfo;
                            Message = CompanyNameOEM.OEMLanguageString("Global_Version_Download_Available") + Environment.NewLine +
                                      CompanyNameOEM.OEMLanguageString("Global_Version_New_Checked") + " " + InstallUpdateInfo.BuildInfo + Environment.NewLine +
                                      CompanyNameOEM.OEMLanguageString("Global_Version_Is") + " " + CompanyNameOEM.OEMBuilDato + Environment.NewLine;
                            break;
                    }
                }

                // InstallUpdateInfo is set here for every mode, because DoUpdateChoice reads its
                // FileName whichever branch above ran.
                InstallUpdateInfo = updateInfo.InstallUpdateInfo;
                
                // A prompt opens for every mode except StartedByUser, and for StartedByUser only
                // when the trimmed build strings differ. For example, a user check whose reply
                // holds the running build, apart from surrounding spaces, goes to the 'has
                // already' box instead.
                if ((((UpdateCheckMode)e.Tag == UpdateCheckMode.StartedByUser) && (InstallUpdateInfo.BuildInfo.Trim() != CompanyNameOEM.OEMBuilDato.Trim())) || 
                    ((UpdateCheckMode)e.Tag != UpdateCheckMode.StartedByUser))
                {
                    // The root path is the URL up to its last slash, with the slash kept, so
                    // DoUpdateChoice can join the file name to it: a URL ending in
                    // "updates/info.xml" yields one ending in "updates/". A URL with no slash
                    // makes Remove throw, and the catch below logs it.
                    updateRootPath = e.Url.Remove(e.Url.LastIndexOf('/')) + "/";
                    // The flag is set before the prompt opens, so a reply arriving while the
                    // prompt is shown is dropped.
                    isNewUpdateMessageAlreadyStarted = true;
                
                    ResultDoUpdateMessage = new MessageBoxYesNoWindow(Message,
                                                               CompanyNameOEM.OEMLanguageString("Global_Update_Info"), DoUpdateChoice, this, false);
                    this.ResultDoUpdateMessage.Focus();
                    this.ResultDoUpdateMessage.Topmost = true;
                    this.ResultDoUpdateMessage.BringIntoView();
                }
                else
                {
                    // This follows the same pattern as the retry failure path. Only StartedByUser
                    // gets feedback, here the 'has already' box, and an earlier such box is closed
                    // first so only one is kept in ResultHasAlready.
                    if (e.Tag is UpdateCheckMode)
                    {
                        UpdateCheckMode tag = (UpdateCheckMode)e.Tag;
                        if (tag != UpdateCheckMode.StartedByUser)
                        {
                            return;
                        }

                        Button_CheckForUpdateWindow.IsEnabled = true;

                        if (ResultHasAlready != null)
                        {
                            ResultHasAlready.Close();
                            ResultHasAlready = null;
                        }

                        ResultHasAlready = new MessageBoxSimpleWindow(CompanyNameOEM.OEMLanguageString("Global_Version_HasAlready"),
                                                                 CompanyNameOEM.OEMProductName, MessageShowProperties.DelayTimeInSeconds);
                        this.ResultHasAlready.Focus();
                        this.ResultHasAlready.Topmost = true;
                        this.ResultHasAlready.BringIntoView();
                    }
                } 
            }
            catch (Exception ex)
            {
                Button_CheckForUpdateWindow.IsEnabled = true;
                // Info in Error log 
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainChatterWindow and func. DoUpdateInfoCheck()", ex.Message);
            }
        }

        /// <summary>
        /// Runs when the user answers the update prompt. The check button is re-enabled and open
        /// pop-ups are closed on either answer; only Yes leads to the save dialog and the download.
        /// </summary>
        private void DoUpdateChoice(object sender, YesNoResultArgs e)
        {
            try
            {
                Button_CheckForUpdateWindow.IsEnabled = true;

                ClosingAllPopUpOKWindows();
                ClosingAllPopUpWindows();
                if (e.IsYes)
                {
                    // The save dialog starts in the directory set by DoUpdateInfoCheck, which is
                    // empty for program updates and the firmware directory for firmware. It offers
                    // InstallUpdateInfo.FileName as the default name.
                    string input = FileDialogFileType.SaveFileGetDirectory( UserVariable.UpdateInfoCheckDir, InstallUpdateInfo.FileName, FileType.All, UserVariable.UpdateInfoDirType);

                    // A null, empty or blank result skips the download.
                    if (!string.IsNullOrEmpty(input) && !string.IsNullOrWhiteSpace(input))
                    {
                        UpdateDownloadClass download1 = new UpdateDownloadClass();
                        // The progress window wraps the download object. It is built before Start
                        // and shown modally after it, which blocks the main window until the
                        // progress window closes.
                        TaskProgressWindow download = new TaskProgressWindow(download1, CompanyNameOEM.OEMLanguageString("Global_Update_Downloading"), CompanyNameOEM.OEMLanguageString("Global_Please_Wait"), ProgressBarFunction.None);
                        download.Owner = this;
                        download.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                        // The status handler is attached before Start, so a completion raised at
                        // any time after Start reaches it.
                        download1.OnUpdateNotifyStatusChange += download_OnUpdateNotifyStatusChange;

                        // Start the update operation (in background-worker thread)
                        string fileToDownlod = Path.Combine(updateRootPath, InstallUpdateInfo.FileName);
                        // Path.Combine places the file name straight after updateRootPath because
                        // that path already ends with '/': "updates/" and "Install.zip" give
                        // "updates/Install.zip". The third argument to Start is null.
                        download1.Start(fileToDownlod, input, null);

                        download.ShowDialog();
                    }

                    // After a Yes, whether or not a folder was chosen, the save directory falls
                    // back to the desktop and the directory type is cleared.
                    UserVariable.UpdateInfoCheckDir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    UserVariable.UpdateInfoDirType = "";
                }
            }
            catch (Exception ex)
            {
                // An error leaves the UI as a normal finish does: the button is enabled and the
                // pop-ups are closed.
                Button_CheckForUpdateWindow.IsEnabled = true;

                ClosingAllPopUpOKWindows();
                ClosingAllPopUpWindows();

                // Info in Error log 
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. DoUpdateChoice()", ex.Message);
            }
        }

        /// <summary>
        /// Called when the download ends. On success it opens the folder of the saved file through
        /// the shell; on failure it does nothing visible.
        /// </summary>
        private void download_OnUpdateNotifyStatusChange(object sender, DownloadNotifyStatusArgs e)
        {
            // Make sure we're on the UI thread:
            if (Dispatcher.Thread != Thread.CurrentThread)
            {
                this.Dispatcher.Invoke(new Action<object, DownloadNotifyStatusArgs>(download_OnUpdateNotifyStatusChange), sender, e);
                return;
            }

            try
            {
                if (e.IsOK)
                {
                    // FileInfo.DirectoryName gives the folder part of the saved path, so
                    // "D:\Updates\Install.zip" gives "D:\Updates". UseShellExecute lets the system
                    // open that directory in its file browser.
                    Process.Start(new ProcessStartInfo(new FileInfo(e.FilePath).DirectoryName) { UseShellExecute = true });
                }
            }
            catch (Exception ex)
            {

                // Info in Error log 
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainChatterWindow and func. updateCheck_OnUpdateNotifyStatusChange()", ex.Message);
            }
        }
        #endregion

        #region Program Arguments - Create Update file for Chatter 2

        /// <summary>
        /// Returns true when the process got any argument beyond the executable path, meaning the
        /// arguments were handled here; false means there were none. GetCommandLineArgs puts the
        /// program path at index 0, so a count above 1 means at least one real argument.
        /// </summary>
        private bool HasProgramArguments()
        {
            string[] args = System.Environment.GetCommandLineArgs();


            if (args != null && args.Count() > 1)
            {
                try
                {
                    // An argument list with no create tag is shown in an error box and still
                    // returns true, so any argument counts as handled.
                    if (IsCreateUpdate(args))
                    {
                        DoCreateUpdate(args);
                        // No more actions and end program
                        return true;
                    }
                    else
                    {
                        showArgError(args, "Unknow argument");
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Errors are rethrown to the caller as a new Exception, with the inner message
                    // appended after a line break.
                    throw new Exception("Error when passing arguments " + Environment.NewLine +
                                                 ex.Message);
                }
            }

            return false;
        }

        private void showArgError(string[] args, string ErrorText)
        {
            // Each argument becomes its own "Arg = value" line. For example, args {"a.exe","x"}
            // give "Arg = a.exe" and "Arg = x" on separate lines.
            string str = string.Join("", args.Select(arg => "Arg = " + arg + Environment.NewLine).ToArray());

            // A null or empty ErrorText adds no leading line.
            System.Windows.MessageBox.Show((string.IsNullOrEmpty(ErrorText) ? "" : ErrorText + Environment.NewLine) +
                                           "¤¤¤¤¤¤ Arg ¤¤¤¤¤¤" + Environment.NewLine +
                                           str + Environment.NewLine,
                                                 Strings.Global_Error_Alert);
        }

        /// <summary>
        /// Matching is case-insensitive and by substring, so an argument such as
        /// "--__createupdatefile__x" also selects CreateUpdateFile. If one argument holds several
        /// tags, the first test in this chain wins.
        /// </summary>
        private CreateFileArgs IsCreateUpdateTag(string CreateUpdateTag)
        {
            if (CreateUpdateTag.ToLower().Contains("__CreateUpdateFile__".ToLower()))
            {
                return CreateFileArgs.CreateUpdateFile;
            }
            else if (CreateUpdateTag.ToLower().Contains("__CreateUpdateFirmware__".ToLower()))
            {
                return CreateFileArgs.CreateUpdateFirmware;
            }
            else if (CreateUpdateTag.ToLower().Contains("__CreateUpdateConnectFirmware__".ToLower()))
            {
                return CreateFileArgs.CreateUpdateConnectFirmware;
            }
            else if (CreateUpdateTag.ToLower().Contains("__CreateUpdatenConnectFirmware__".ToLower()))
            {
                return CreateFileArgs.CreateUpdatenConnectFirmware;
            }
            else
            {
                return CreateFileArgs.None;
            }
        }

        /// <summary>
        /// Returns true as soon as any argument carries a tag, including the program path at index
        /// 0.
        /// </summary>
        private bool IsCreateUpdate(string[] args)
        {
            foreach (string arg in args)
            {
                if (IsCreateUpdateTag(arg) != CreateFileArgs.None)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Writes one update info file per tagged argument and opens each one with the shell, so
        /// two tagged arguments give two files. An exception stops the loop and shows a localized
        /// error box instead of being thrown.
        /// </summary>
        private void DoCreateUpdate(string[] args)
        {
            try
            {
                foreach (string arg in args)
                {
                    if (IsCreateUpdateTag(arg) != CreateFileArgs.None)
                    {
                        // Only CreateUpdateFile keeps "Install.zip"; all three firmware tags use
                        // "Connect.hex".
                        string fileName = "Install.zip";

                        if (IsCreateUpdateTag(arg) != CreateFileArgs.CreateUpdateFile)
                        {
                            fileName = "Connect.hex";
                        }

                        UpdateInfoClass updateInfo = new UpdateInfoClass();

                        // The entry holds the file name, the running build string and an empty
                        // third value, with an empty file list, so the written file names this
                        // build as the one on offer.
                        updateInfo.InstallUpdateInfo = new InstallUpdateInfoClass(fileName, CompanyNameOEM.OEMBuilDato, "");

                        updateInfo.FilesUpdateInfo = new List<FileUpdateInfoClass>();

                        // The tag kind is handed to the handler, and FilePath is read only after
                        // Save has written the file.
                        UpdateInfoFileHandler updateFile = new UpdateInfoFileHandler(IsCreateUpdateTag(arg));

                        updateFile.UpdateInfo = updateInfo;

                        updateFile.Save();

                        Process.Start(new ProcessStartInfo(updateFile.FilePath) { UseShellExecute = true });
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(CompanyNameOEM.OEMLanguageString("Global_Error_UpdateInfo_File_Creating") + Environment.NewLine +
                                              ex.Message,
                                                    CompanyNameOEM.OEMLanguageString("Global_Error_Alert"));
            }
        }
        #endregion

        #region State Machine and Device Functions

        /// <summary>
        /// Routes a state machine item action. SyncSMToDevice sends that one state machine to the
        /// device; any other action renames the selected tree node with the new header.
        /// </summary>
        private void StateMachineActionToPerform(object sender, SMSendActionToMainWindowArgs e)
        {
            try
            {
                if (e.StateMachineAction == SMItemAction.SyncSMToDevice)
                {
                    SyncOneStatemachineToDevice(e.StateMachineNumber);
                }
                else
                {
                    TreeViewItem selectedItem = m_NavigationTreeView.SelectedItem as TreeViewItem;
                    ChangeHeaderTreeView(selectedItem, TreeNodeIdentifier.StateMachineFunction, e.StateMachineNumber, e.newHeaderTreeView,
                                         CompanyNameOEM.OEMLanguageString("StateMachine").ToString(), true);
                }
            }
            catch (Exception ex)
            {
                // Info in Error log 
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. StateMachineActionToPerform()", ex.Message);
            }
        }

        /// <summary>
        /// Sends one state machine to the connected device behind a modal progress window. The
        /// background worker is stopped first in every case. Nothing is sent unless the connection
        /// check passes and a configuration is loaded.
        /// </summary>
        private void SyncOneStatemachineToDevice(ushort smNb)
        {
            try
            {
                StopBGWorker();

                if (m_EnsureIsConnected() && ConfigWasLoaded)
                {
                    // The state machine's values are prepared on the virtual device before the
                    // progress window is built on it.
                    m_VirtualDevice.StateMachineDeviceValues(smNb, HasStateMashine);

                    string progressTitle = CompanyNameOEM.OEMLanguageString("Global_Statemachine") + " " + smNb + " " +
                                           CompanyNameOEM.OEMLanguageString("Sync_Sending_To_Device");
                    TaskProgressWindow progress = new TaskProgressWindow(m_VirtualDevice, progressTitle, CompanyNameOEM.OEMLanguageString("Global_Please_Wait"), ProgressBarFunction.None);
                    progress.Owner = this;
                    progress.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                    // DeviceValuesChanged is detached for the length of the sync and attached
                    // again afterwards, so VirtualDeviceValueChanged does not run for values
                    // changed while sending.
                    m_VirtualDevice.DeviceValuesChanged -= VirtualDeviceValueChanged;
                    // The sync starts before ShowDialog. The progress window tracks
                    // m_VirtualDevice, and the lines below run only after it closes.
                    m_VirtualDevice.SyncStatemachineToConnectedDevice(HasStateMashine);

                    progress.ShowDialog();

                    // After sending, the state machine is restarted and OpenFileConfigWasLoaded is
                    // cleared before the value event is attached again.
                    m_VirtualDevice.RestartStateMachine(true);
                    OpenFileConfigWasLoaded = false;
                    m_VirtualDevice.DeviceValuesChanged += VirtualDeviceValueChanged;
                }
            }
            catch (Exception ex)
            {
                // Info in Error log 
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. StateMachineActionToPerform()", ex.Message);
            }
        }

        /// <summary>
        /// Receives the data read for one device function and dispatches on its type; null data
        /// does nothing. Dispatcher.Invoke is synchronous, so the reading thread waits until the UI
        /// work is done.
        /// </summary>
        public void ReadOneFunctionAction(object sender, ReadOneFunctioArgs ea)
        {
            // Make sure we're on the UI thread:
            if (Dispatcher.Thread != Thread.CurrentThread)
            {
                this.Dispatcher.Invoke(new Action<object, ReadOneFunctioArgs>(ReadOneFunctionAction), sender, ea);
                return;
            }

            if (ea.FunctionData == null)
            {
                return;
            }

            switch (ea.FunctionType)
            {
                // A scan result opens a view in m_MainComponentsHolder. CurrentFunctionType is
                // reset to None, and BackMainW is hooked so that leaving the view can rebuild the
                // tree.
                case SyncOneFunctionType.IOScan:
                    IOScanningType ioScan = new IOScanningType(ea.FunctionData);
                    m_MainComponentsHolder.Children.Add(ioScan);
                    m_VirtualDevice.CurrentFunctionType = SyncOneFunctionType.None;
                    ioScan.BackMainW += newScan_BackMainW;
                    break;
                case SyncOneFunctionType.INETScan:
                    INETScanningLabel inetScan = new INETScanningLabel(ea.FunctionData);
                    m_MainComponentsHolder.Children.Add(inetScan);
                    m_VirtualDevice.CurrentFunctionType = SyncOneFunctionType.None;
                    inetScan.BackMainW += newScan_BackMainW;
                    break;
                case SyncOneFunctionType.CountersOnline:
                    string deviceName = "";
                    // The device name is split off from the counters. The Name item, if present,
                    // becomes an attribute, and all other items form the counters XML; with no
                    // Name item the attribute is an empty string.
                    DeviceValueDataItem nameItem = ea.FunctionData.Where(x => x.Description.Id == DeviceValueId.Name).FirstOrDefault();
                    if (nameItem != null)
                    {
                        deviceName = nameItem.Value.ToString();
                    }

                    DeviceValueDataItem[] counterItems = ea.FunctionData.Where(x => x.Description.Id != DeviceValueId.Name).ToArray();
                    XElement xCounters = m_VirtualDevice.ToPersistanceOneFunctionXml(counterItems);

                    // The counters are saved through the connection configuration content manager,
                    // to a file chosen in a dialog that starts in the counters directory with
                    // "Counters" as the default name.
                    ISavedContentManager contentManager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);
                    string filePath = FileDialogFileType.SaveFileGetDirectory(UserVariable.CountersDirectory, "Counters", FileType.xml, "CountersDirectory");
                    string fileName = Path.GetFileName(filePath);

                    // The time attribute is written from the local clock, with the month first and
                    // the time in 24-hour form.
                    Dictionary<string, string> attributes = new Dictionary<string, string>()
                    {
                        { "time", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") },
                        { "deviceName", deviceName }
                    };

                    contentManager.PersistDataOneFunction(filePath, fileName, xCounters, attributes);
                    // The counters, LogsInfo and LogsTimestamp branches attach
                    // DeviceValuesChanged; the scan and Logs branches do not.
                    m_VirtualDevice.DeviceValuesChanged += VirtualDeviceValueChanged;
                    break;
                case SyncOneFunctionType.LogsInfo:
                    m_VirtualDevice.DeviceValuesChanged += VirtualDeviceValueChanged;
                    SelectLogs(ea.FunctionData);
                    break;
                case SyncOneFunctionType.LogsTimestamp:
                    m_VirtualDevice.DeviceValuesChanged += VirtualDeviceValueChanged;
                    GetLogs(ea.FunctionData);
                    break;
                case SyncOneFunctionType.Logs:
                    ResultLogs(ea.FunctionData);
                    break;
            }
        }

        /// <summary>
        /// Adds or removes one entry in the online free register plan, then reloads the page. Any
        /// other action value still reloads the page.
        /// </summary>
        private void RegReadWrite_AddOnlineRegisters(object sender, OnlineRegArgs e)
        {
            switch (e.ActionOnline)
            {
                case OnlineAction.Add:
                    m_VirtualDevice.AddOnlineFreeRegisterPlan(e.OnlineRegisterToAdd);
                    break;
                case OnlineAction.Remove:
                    m_VirtualDevice.RemoveOnlineFreeRegisterPlan(e.OnlineRegisterToRemove);
                    break;
            }

            ReloadPage();
        }

        /// <summary>
        /// Leaving a scan view returns to the device overview, but the tree is rebuilt only if a
        /// configuration was loaded.
        /// </summary>
        private void newScan_BackMainW(object sender, EventArgs e)
        {
            if (ConfigWasLoaded)
            {
                ReBuildTreeView(TreeNodeIdentifier.DeviceOverView);
            }
        }

        /// <summary>
        /// Renames the device overview node to Connect followed by the device name in quotes, so a
        /// device named Pump1 gives Connect "Pump1". The prefix passed with it is that header
        /// without the name.
        /// </summary>
        private void ChangeHeaderDeviceInfo(object sender, EventArgs e)
        {
            TreeViewItem selectedItem = m_NavigationTreeView.SelectedItem as TreeViewItem;
            string headerPrefix = "Connect \"";
            string newHeader = "Connect \"" + m_VirtualDevice.GetCurrentValue(DeviceValueId.Name).ToString() + "\"";
            ChangeHeaderTreeView(selectedItem, TreeNodeIdentifier.DeviceOverView, 0, newHeader, headerPrefix, false);
        }

        #endregion

    }
    #endregion

}
