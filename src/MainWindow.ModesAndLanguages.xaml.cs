/*
 * Partial MainWindow code that puts localized text on the toolbar and switches the window between
 * its configuration view and its live view. It enables buttons to match the connection and
 * configuration state, and it handles closing with a prompt to save an unsaved configuration. It
 * also swaps the template language strings of the current saved configuration. CountClosing makes
 * only the first close request build the save prompt, and DoClosing receives its answer. Language
 * changes read and write per-language XML files, derived from the current saved item's file name,
 * through the connect-configuration manager and load them into m_VirtualDevice. USB firmware
 * results arrive in USBFirwareResult, which moves to the UI thread and runs the task that matches
 * the requested action.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceCommunication.Usb.DorderexUsbHelpFile;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.SavedConfig;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.SavedContent;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// Main window with launch all instance of company Ixrozo
    /// </summary>
    public partial class MainWindow : Window, IUICompanyLanguages
    {
        /// <summary>
        /// This for load language if localization has data last time
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // Each label and tooltip is looked up by key in order. If a lookup or assignment
            // throws, the remaining assignments are skipped and the error is only logged, so those
            // controls keep their previous text.
            try
            {
                m_CurrentConfig.Text = CompanyNameOEM.OEMLanguageString("Current_Configuration_Label");
                Button_OpenConfig.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Configuration_Open");
                Button_SaveConfig.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Configuration_Save");
                Button_OpenDocumentsFolder.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Manuals_Diagrams");
                Button_SyncDeviceToPCButton.ToolTip = CompanyNameOEM.OEMLanguageString("Sync_Get_From_Device");
                Button_SyncPCToDeviceButton.ToolTip = CompanyNameOEM.OEMLanguageString("Sync_Send_To_Device");
                Button_OpenConnectionDialog.ToolTip = CompanyNameOEM.OEMLanguageString("Open_Connection_Manager");
                Button_SelectLanguage.ToolTip = CompanyNameOEM.OEMLanguageString("Select_Language");
                Button_ToggleOnlineViewBotton.ToolTip = CompanyNameOEM.OEMLanguageString("Toggle_Online_Setup");
                // Both toggle buttons take their tooltip from the same key, so they always show
                // identical text.
                Button_ToggleConfigurationBotton.ToolTip = CompanyNameOEM.OEMLanguageString("Toggle_Online_Setup");
                Button_OpenDeviceSettings.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Device_Settings");
                Button_CheckForUpdateWindow.ToolTip = CompanyNameOEM.OEMLanguageString("Global_ToolTip_CheckForUpdates");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Main Window and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        void m_Splitter_MouseEnter(object sender, MouseEventArgs e)
        {
            // Mouse.OverrideCursor applies to the whole application, not just the splitter, until
            // it is assigned again by the MouseLeave handler below.
            Mouse.OverrideCursor = Cursors.SizeWE;
        }

        void m_Splitter_MouseLeave(object sender, MouseEventArgs e)
        {
            // Arrow is assigned as the override rather than null, so the arrow shape stays forced
            // application-wide after the pointer leaves the splitter.
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        //Disable all buttons till connected Device to the Connect interface
        private void DisableAllButtons()
        {
            // Ten toolbar buttons are turned off. Button_OpenDeviceSettings is not touched here
            // and keeps whatever state it had.
            Button_CheckForUpdateWindow.IsEnabled = false;
            Button_ToggleOnlineViewBotton.IsEnabled = false;
            Button_ToggleConfigurationBotton.IsEnabled = false;
            Button_SelectLanguage.IsEnabled = false;
            Button_OpenConnectionDialog.IsEnabled = false;
            Button_SyncPCToDeviceButton.IsEnabled = false;
            Button_SyncDeviceToPCButton.IsEnabled = false;
            Button_OpenDocumentsFolder.IsEnabled = false;
            Button_SaveConfig.IsEnabled = false;
            Button_OpenConfig.IsEnabled = false;
        }

        //Enable buttons for the online view
        private void EnableOnlineButtons()
        {
            // Online view set: only the documents folder, connection dialog, both toggles and
            // update check are enabled. Opening, saving, both sync directions and language
            // selection are off.
            Button_OpenConfig.IsEnabled = false;
            Button_SaveConfig.IsEnabled = false;
            Button_OpenDocumentsFolder.IsEnabled = true;
            Button_SyncDeviceToPCButton.IsEnabled = false;
            Button_SyncPCToDeviceButton.IsEnabled = false;
            Button_OpenConnectionDialog.IsEnabled = true;
            Button_SelectLanguage.IsEnabled = false;
            Button_ToggleConfigurationBotton.IsEnabled = true;
            Button_ToggleOnlineViewBotton.IsEnabled = true;
            Button_CheckForUpdateWindow.IsEnabled = true;
        }
        /// <summary>
        /// Starts from a fixed base state and then adds buttons by condition. Save needs a loaded
        /// configuration, from file or from the device. Receiving from the device and the online
        /// toggle need m_EnsureIsConnected to return true. Sending to the device needs both.
        /// Example: connected with nothing loaded gives receive and toggle enabled, send and save
        /// disabled.
        /// </summary>
        private void EnableMainButtons()
        {
            Button_CheckForUpdateWindow.IsEnabled = true;
            Button_ToggleConfigurationBotton.IsEnabled = true;
            Button_SelectLanguage.IsEnabled = true;
            Button_OpenConnectionDialog.IsEnabled = true;
            Button_OpenDocumentsFolder.IsEnabled = true;
            Button_OpenConfig.IsEnabled = true;
            Button_ToggleOnlineViewBotton.IsEnabled = false;
            Button_SyncPCToDeviceButton.IsEnabled = false;
            Button_SyncDeviceToPCButton.IsEnabled = false;
            // Save is reset to disabled first so that a state left from an earlier call cannot
            // keep it enabled.
            Button_SaveConfig.IsEnabled = false;
            if (ConfigWasLoadedfromDevice || ConfigWasLoaded)
            {
                Button_SaveConfig.IsEnabled = true;
            }

            // The connection check runs on every call, so the sync buttons always reflect the
            // connection at the moment the buttons are refreshed.
            if (m_EnsureIsConnected())
            {
                Button_SyncDeviceToPCButton.IsEnabled = true;
                Button_ToggleOnlineViewBotton.IsEnabled = true;
                if (ConfigWasLoadedfromDevice || ConfigWasLoaded)
                {
                    Button_SyncPCToDeviceButton.IsEnabled = true;
                }
            }
        }

        //Closing ConnectLinkApp
        private void m_CloseAllProgram(object sender, EventArgs e)
        {
            try
            {
                // If the save prompt already exists, a repeated close request brings it back to
                // the front instead of creating a second prompt.
                if (ResultClosingValidation != null)
                {
                    ResultClosingValidation.Focus();
                    ResultClosingValidation.Topmost = true;
                    ResultClosingValidation.BringIntoView();
                }
                // CountClosing counts close requests. Only the request that brings it to 1 is
                // acted on; later calls stop after the refocus above.
                CountClosing++;
                if (CountClosing== 1)
                {
                    // The prompt appears only when a configuration is loaded and it is either not
                    // saved or changed since saving. Example: loaded from the device with
                    // IsConfigSaved false leads to the prompt; nothing loaded leads to an
                    // immediate close.
                    if ((ConfigWasLoadedfromDevice || ConfigWasLoaded) && (!ConfigVersion.IsConfigSaved || ConfigVersion.IsConfigChanged))
                    {
                        // The three action panels are disabled while the prompt waits, so no other
                        // action can start against the configuration in question.
                        m_MainWindowActions.IsEnabled = m_MainWindowActionSettings.IsEnabled = m_MainWindowActionUpdatings.IsEnabled = false;
                        // The answer is delivered to DoClosing, which saves on Yes and closes the
                        // main window for either answer.
                        ResultClosingValidation = new MessageBoxYesNoWindow(CompanyNameOEM.OEMLanguageString("Global_Configuration_Save_Current"),
                                                                                    CompanyNameOEM.OEMLanguageString("Global_Configuration_Save"),
                                                                                    DoClosing);

                        ResultClosingValidation.Focus();
                        ResultClosingValidation.Topmost = true;
                        ResultClosingValidation.BringIntoView();
                    }
                    else
                    {
                        ClosingAllPopUpWindows();
                        ClosingAllPopUpOKWindows();
                        WindowControls.CloseThisMainWindow();//close current window
                    }
                }

            }
            catch (Exception ex)
            {
                // After logging, the window still closes, so a failure while building the prompt
                // does not leave the application open. Only the Yes/No popups are closed on this
                // path.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. DoClosing()", ex.Message);
                ClosingAllPopUpWindows();
                WindowControls.CloseThisMainWindow();//close current window
            }
        }

        //Main window change action
        void WindowControls_ResizeMainW(object sender, EventArgs e)
        {
            // The content holder is emptied and rebuilt from the selected tree item. With no
            // selection, or an item without a Tag, the holder stays empty.
            m_MainComponentsHolder.Children.Clear();
            TreeViewItem item = m_NavigationTreeView.SelectedItem as TreeViewItem;
            if (item != null && item.Tag != null)
            {
                m_MainHolderChild(item);
            }
        }

        //Closing the action in function of save the configuration 
        private void DoClosing(object sender, YesNoResultArgs e)
        {
            try
            {
                // Closing every popup also closes ResultClosingValidation, the prompt whose answer
                // led here, before the save starts.
                ClosingAllPopUpOKWindows();
                ClosingAllPopUpWindows();
                if (e.IsYes)
                {
                    // The save runs before the window closes. If SaveCurrentConfig throws, the
                    // catch below logs the error and still closes the window.
                    SaveCurrentConfig();
                }
                WindowControls.CloseThisMainWindow();//close current window
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. DoClosing()", ex.Message);
                ClosingAllPopUpWindows();
                ClosingAllPopUpOKWindows();
                WindowControls.CloseThisMainWindow();//close current window
            }
        }

        //Closing all main popup window
        private void ClosingAllPopUpWindows()
        {
            // Each popup is closed only if its field is set. The fields keep referencing the
            // closed windows afterwards.
            if (ResultSaveFile != null) { ResultSaveFile.Close(); }
            if (ResultGetAndSaveFile != null) { ResultGetAndSaveFile.Close(); }
            if (ResultFileValidation != null) { ResultFileValidation.Close(); }
            if (ResultClosingValidation != null) { ResultClosingValidation.Close(); }
            if (ResultDoUpdateMessage != null) { ResultDoUpdateMessage.Close(); }
        }

        //Closing all main popup window with OK button
        private void ClosingAllPopUpOKWindows()
        {
            if (ResultSaveFailed != null) { ResultSaveFailed.Close(); }
            if (ResultIncompatibleDevType != null) { ResultIncompatibleDevType.Close(); }
            if (checkForNewUpdatesAreStartedWindow != null) { checkForNewUpdatesAreStartedWindow.Close(); }
            if (ResultErrorUpdate != null) { ResultErrorUpdate.Close(); }
            if (ResultHasAlready != null) { ResultHasAlready.Close(); }
            if(ResultNoConfigurationAQVStrings != null) { ResultNoConfigurationAQVStrings.Close(); }
        }

        //Action main window
        //Closing everything and go to Live View
        private void LiveViewStateMode()
        {
            try
            {
                // The online flag is set before any visibility change. If a later step throws, the
                // flag remains set while the layout may be only partly switched.
                m_VirtualDevice.RunningInOnlineMode = true;

                // Hides the configuration panels, the configuration name and label, the
                // saved-content info and the main version text. Only the live-view panel, its
                // label and its own version text stay visible.
                m_ViewBxSettings.Visibility = m_ViewBxActions1.Visibility = m_ViewBxUpdating.Visibility = m_CurrentConfigurationName.Visibility = m_CurrentConfigurationlb.Visibility = m_SavedContentInfoTextBlock.Visibility = m_DisplayVersion.Visibility = Visibility.Collapsed;
                m_ViewBxLiveView.Visibility = m_Livewlb.Visibility = m_DisplayVersionLV.Visibility= Visibility.Visible;

                // In WifiProduction mode the live-view settings button is hidden; in every other
                // mode it is shown.
                if (CompanyNameOEM.ConnectLinkMode == OEMState.WifiProduction)
                    Button_OpenMyConnectLinkSettingsLV.Visibility = Visibility.Collapsed;
                    else
                    Button_OpenMyConnectLinkSettingsLV.Visibility = Visibility.Visible;

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. LiveViewStateMode()", ex.Message);
            }
        }

        //Opening main after closing it
        //Closing everything and go to Main View
        private void MainStateMode()
        {
            try
            {
                // Reverses the flag and the panel visibility set by LiveViewStateMode.
                // m_DisplayVersion and Button_OpenMyConnectLinkSettingsLV are not assigned here.
                m_VirtualDevice.RunningInOnlineMode = false;

                m_ViewBxSettings.Visibility = m_ViewBxActions1.Visibility = m_ViewBxUpdating.Visibility = m_CurrentConfigurationName.Visibility = m_CurrentConfigurationlb.Visibility = m_SavedContentInfoTextBlock.Visibility = Visibility.Visible;
                m_ViewBxLiveView.Visibility = m_Livewlb.Visibility = m_DisplayVersionLV.Visibility = Visibility.Collapsed;

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. MainStateMode()", ex.Message);
            }
        }

        //Open the connection window in live view
        private void m_OpenLieViewConnectionDialog(object sender, RoutedEventArgs e)
        {
            // The background worker is stopped before either branch, so it is not running while
            // the dialog or the disconnect question is shown.
            StopBGWorker();
                INetworkConnectable networkDevice = m_VirtualDevice;
                // Without a network connection the connection dialogs open directly. Otherwise the
                // user is first asked whether to disconnect, and the answer goes to DoDisconnect.
                if (!networkDevice.IsConnectedToNetwork)
                {
                    OpenLiveDialog();
                }
                else
                {
                  Result_DisconnectionMgLiveView = new MessageBoxYesNoWindow(CompanyNameOEM.OEMLanguageString("Global_ConnectLink_App_Disconnect_Question"),
                                                                        CompanyNameOEM.OEMLanguageString("OEMProductName"),
                                                                        DoDisconnect);
                  Result_DisconnectionMgLiveView.Focus();
                  Result_DisconnectionMgLiveView.Topmost = true;
                  Result_DisconnectionMgLiveView.BringIntoView();
                }
        }

        //disconnect if the user want to disconnect
        private void DoDisconnect(object sender, YesNoResultArgs e)
        {
            try
            {
                // Only Yes acts: the device is disconnected and the connection dialogs are shown
                // again. No keeps the existing connection and does nothing more.
                if (e.IsYes)
                {
                    StopBGWorker();
                    m_VirtualDevice.DisconnectIfUserDontLoadNewGui();
                    OpenLiveDialog();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. DoDisconnect()", ex.Message);
            }
        }

        
        //live view open connection dialog
        private void OpenLiveDialog()
        {
            // A disconnect question still open is closed and set to null, so a later null check
            // finds no stale window.
            if (Result_DisconnectionMgLiveView != null) { Result_DisconnectionMgLiveView.Close(); Result_DisconnectionMgLiveView = null; }

            try
            {
                string oemHelpFilesfolder = CompanyNameOEM.OEMCompanyDir;
                // Both dialogs are modal with this window as owner. Firmware requests raised
                // inside either dialog run GetFirmwareLiveView.
                ConnectionWindowLiveView result = new ConnectionWindowLiveView(m_VirtualDevice, oemHelpFilesfolder);
                result.RunGetFirmware += GetFirmwareLiveView;
                result.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                result.Owner = this;
                result.ShowDialog();
                // isWifi is set to true once the first dialog closes. It becomes false only when
                // that dialog reports OpenConnectionIPAddress, which opens the second, IP-address
                // dialog. Example: the user picks the IP route, so isWifi is false and the IP
                // dialog is shown.
                isWifi = true;
                if (result.LiveViewTask == StarUpLiveTask.OpenConnectionIPAddress)
                {
                    isWifi = false;
                    ConnectionWindowLiveViewIPAdr result2 = new ConnectionWindowLiveViewIPAdr(m_VirtualDevice, oemHelpFilesfolder);
                    result2.RunGetFirmware += GetFirmwareLiveView;
                    result2.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    result2.Owner = this;
                    result2.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. OpenLiveDialog()", ex.Message);
            }
        }

        //When a dfferent item is selectet in Ixrozo Template and it open order 
        public void LanguageListLink(object sender, LanguageListLinkArgs e)
        {
            // The node id carried by the event selects the matching item in the navigation tree.
            SelectNodeTreeView(e.IdNode);
        }

        /// <summary>
        /// With a current saved item, the method may first save the strings of the current language
        /// after a modal Yes/No question. It then loads the strings of the requested language into
        /// m_VirtualDevice. Without a saved item, it only shows a warning, because the per-language
        /// file names are derived from the saved item's file name.
        /// </summary>
        public void AqViewLanguages_NotifyLanguageChanged(object sender, NotifyChangeLanguageArgs e)
        {
            // check that we could save Ixrozo Strings
            if (CurrentSavedContentItem != null)
            {
                // This base file name, combined with a language, gives SaveIxrozoStrings the
                // per-language file path used below.
                string filename = CurrentSavedContentItem.FileName;
                ISavedContentManager manager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);

                // if current language is present, then check to save it first
                if (e.IsCurrentLanguagePresent)
                {

                    // The no-event variant is read synchronously: ShowDialog blocks, and Result is
                    // checked after the window closes.
                    MessageBoxYesNoWindowNoEvent result = new MessageBoxYesNoWindowNoEvent(CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Template_Languages_Save_Question") + " " + EnumResolver.GetUIText(e.LanguageCurrent),
                                                                                           CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Template_Languages"), DeviceValueEnums.ErrorType.None);
                    result.Owner = this;
                    result.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    result.ShowDialog();

                    if (result.Result == DeviceValueEnums.YesNo.Yes)
                    {
                        // On Yes, the device's current strings are exported as XML and written to
                        // the file for the current language, so switching away does not lose them.
                        XElement data = m_VirtualDevice.ToPersistanceAQVStringsXml();
                        SaveIxrozoStrings ixroZoName = new SaveIxrozoStrings(filename, e.LanguageCurrent);
                        manager.PersistDataAQVStrings(ixroZoName.AQVFileName, filename, data);
                    }
                }
                // The wait cursor covers creating and loading the requested language and is
                // stopped after the strings have been applied.
                WaitCursor cursor = new WaitCursor();
                cursor.Start();
                // 2. Load/reset language that wants to be changed
                SaveIxrozoStrings ixroZoNameLoadFile = new SaveIxrozoStrings(filename, e.LanguageRequired);
                // If the requested language has no file yet, reset strings are written first, so
                // the load below always reads an existing file. Example: choosing a language never
                // saved creates its file with reset values and then loads those values.
                if (!File.Exists(ixroZoNameLoadFile.AQVFileName))
                {
                    XElement data = m_VirtualDevice.ToPersistanceAQVStringsResetXml();
                    manager.PersistDataAQVStrings(ixroZoNameLoadFile.AQVFileName, CurrentSavedContentItem.FileName, data);
                }
                XElement loadedData = manager.LoadDataXml(ixroZoNameLoadFile.AQVFileName);
                m_VirtualDevice.FromPersistanceXmlLanguages(loadedData);

                cursor.Stop();
            }
            else
            {
                // Any earlier warning is closed first, so only one copy of this warning is open at
                // a time.
                if (ResultNoConfigurationAQVStrings != null) { ResultNoConfigurationAQVStrings.Close(); }

                ResultNoConfigurationAQVStrings = new MessageBoxSimpleWindow(
                    CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Template_Languages_FileName_Warning"),
                      CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Template_Languages"), 120);
                ResultNoConfigurationAQVStrings.Focus();
                ResultNoConfigurationAQVStrings.Topmost = true;
                ResultNoConfigurationAQVStrings.BringIntoView();
            }

        }

        #region ReloadLanguageChanged

        /// <summary>
        /// Requires CurrentSavedContentItem to be set, because its FileName is read without a null
        /// check. With ReloadCurrentLanguageFromImported, the saved file for the current language
        /// is loaded into the device, and it is created from reset values first if missing.
        /// Otherwise the file is overwritten with reset values.
        /// </summary>
        public void AqViewLanguagesExc_ReloadLanguageChanged(object sender, ReloadCurrentLanguageArgs e)
        {
            string filename = CurrentSavedContentItem.FileName;
            ISavedContentManager manager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);
            // 2. Reload language from existing saved data or to factory settings
            SaveIxrozoStrings ixroZoNameLoadFile = new SaveIxrozoStrings(filename, e.LanguageCurrent);
            if (e.ReloadCurrentLanguageFromImported)
            {
                if (!File.Exists(ixroZoNameLoadFile.AQVFileName))
                {
                    XElement data = m_VirtualDevice.ToPersistanceAQVStringsResetXml();
                    manager.PersistDataAQVStrings(ixroZoNameLoadFile.AQVFileName, CurrentSavedContentItem.FileName, data);
                }
                XElement loadedData = manager.LoadDataXml(ixroZoNameLoadFile.AQVFileName);
                m_VirtualDevice.FromPersistanceXmlLanguages(loadedData);
            }
            else
            {
                // This branch only writes reset strings to the file; m_VirtualDevice is not
                // reloaded from it here.
                XElement data = m_VirtualDevice.ToPersistanceAQVStringsResetXml();
                manager.PersistDataAQVStrings(ixroZoNameLoadFile.AQVFileName, CurrentSavedContentItem.FileName, data);
            }
        }
        #endregion

        /// <summary>
        /// Check if still connected CLi
        /// </summary>
        /// <param name="mainaction">Current main action</param>
        public void checkCurrentConnectedFw(USBcheckActions mainaction)
        {
            // If the USB link is gone, the tree is cleared, the device disconnected and the
            // connection dialog opened. Otherwise the firmware query is sent with mainaction, and
            // USBFirwareResult later switches on e.mainAction to choose the follow-up task.
            bool exist = CheckUsbDrive.UsbConnected;
            if (!exist)
            {
                TreeViewClear();
                m_VirtualDevice.DisconnectIfUserDontLoadNewGui();
                m_OpenConnectionDialogTask();
            }
            else
            {
                m_VirtualDevice.GetConnectedFirmware(mainaction);
            }
        }

        /// <summary>
        /// Receives the firmware check result, possibly on a worker thread, and either forces a
        /// disconnect or runs the task for the requested action.
        /// </summary>
        private void USBFirwareResult(object sender, USBFirmwareArgs e)
        {
            // if call from other thread remap it with dispatcher
            if (this.Dispatcher.Thread != Thread.CurrentThread)
            {
                // Dispatcher.Invoke blocks the calling thread until this same handler has run on
                // the UI thread, where it takes the else branch.
                this.Dispatcher.Invoke(new Action<object, USBFirmwareArgs>(USBFirwareResult), sender, e);
            }
            else
            {
                // On a required disconnect the view is returned to the main mode first, then the
                // device is disconnected and the connection dialog opened.
                if (e.NeedtoDisconnect)
                {
                    m_RestartToMainToggleViewTask();
                    m_VirtualDevice.DisconnectIfUserDontLoadNewGui();
                    m_OpenConnectionDialogTask();
                }
                else
                {
                    // Each action runs its matching task. ChangeToOnline and ChangeToMain share
                    // the toggle task, and any action not listed does nothing.
                    switch (e.mainAction)
                    {
                        case USBcheckActions.ConnectToDevice:
                            m_OpenConnectionDialogTask();
                            break;
                        case USBcheckActions.GetFromDevice:
                            m_SyncDeviceToPCtask();
                            break;
                        case USBcheckActions.SendTotheDevice:
                            m_SyncPCToDeviceTask();
                            break;
                        case USBcheckActions.Settings:
                            SelectedDeviceSettingTask();
                            break;
                        case USBcheckActions.ChangeToOnline:
                        case USBcheckActions.ChangeToMain:
                            m_ToggleOnlineViewTask();
                            break;
                    }
                }
            }
        }

        #region POINT structure


        /// <summary>
        /// A pair of int coordinates with public fields. As a struct without a layout attribute it
        /// has sequential layout, x followed by y.
        /// </summary>
        public struct POINT
        {
            public POINT(int x, int y) { this.x = x; this.y = y; }
            public int x;
            public int y;
        }


        #endregion

        /// <summary>
        /// Static, so this lock object is shared by every MainWindow instance rather than owned by
        /// one window.
        /// </summary>
        private static object m_LockThread = new object();

    }
}
