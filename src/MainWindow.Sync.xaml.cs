using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Devices;
using Microsoft.Win32;
using System.Security.Cryptography;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.SavedConfig;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Base;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceCommunication;
using System.Resources;
using Dorderex.InstrumentLink.Common.Restrictions;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using System.IO.Ports;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.Connect;

namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IUICompanyLanguages
    {
        /// <summary>
        /// check if virtual device is ready, start background thread
        /// start also the second background thread for submissing one DeviceValueItem to the device
        /// </summary>
        private void StartBGWorker()
        {
            if(m_EnsureIsConnected())
            {
               // This is set before startAll, so the first cycle after a start reads the online
               // values once.
               m_VirtualDevice.RunFirstTimeOnlineValues = true;
                m_VirtualDevice.startAll();
            }
        }

        /// <summary>
        /// Stop the virtual devices task which sends the periodic Online Job messages.
        /// Stop all communication activities possible on the main window
        /// </summary>
        private void StopBGWorker()
        {
                // This only cancels the virtual device's periodic task. Nothing restarts it here;
                // StartBGWorker has to be called again.
                m_VirtualDevice.CancelRunningTask();
        }

        /// <summary>
        /// Get the user changed device values and send it to the device with the virtual device
        /// </summary>
        /// <param name="sender">device values object</param>
        /// <param name="ea">arguments</param>
        private void SendUIValuesToVirtualDevice(object sender, DeviceValuesChangedEventArgs ea)
        {
            foreach (KeyValuePair<DeviceValueId, object> pair in ea.ChangedDeviceValues)
            {
                // Only the user-side copy is written here. Nothing is sent to the device from this
                // method.
                m_VirtualDevice.WriteValueUserSide(pair.Key, pair.Value, false);
            }
        }

        /// <summary>
        /// Sends the current UI value and send it directly to the connected Device
        /// The connection need to be online
        /// </summary>
        /// <param name="sender">device value</param>
        /// <param name="ea">argument</param>
        private void SendLiveConnectedDevice(object sender, DeviceValuesChangedEventArgs ea)
        {
            try
            {
                // This flag is set and never cleared in this method. The background worker is
                // stopped so that live writes do not compete with the periodic online messages.
                m_VirtualDevice.WriteLiveValueToDevice = true;
                // Stop background worker while doing priority writes
                StopBGWorker();

                foreach (KeyValuePair<DeviceValueId, object> pair in ea.ChangedDeviceValues)
                {
                        // Each value is tried on its own, so one failed write is logged and the
                        // remaining values are still sent.
                        try
                        {
                            m_VirtualDevice.SendLiveDVD(pair.Key, pair.Value);
                        }
                        catch (Exception err)
                        {
                            ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandTranslation and func. SendLiveConnectedDevice()", err.Message);
                        }
                }
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "TEST Pumps writting", err.Message);
            }
        }
        /// <summary>
        /// Event function for the Device > Sync From Device button
        /// Checks if it is already connected to the Device
        /// If Connected the function for getting the syncronisation should be started, otherwise
        /// the connection dialog window must be open
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_SyncDeviceToPC(object sender, RoutedEventArgs e)
        {
            try
            {
                StopBGWorker();
                DisableAllButtons();

                INetworkConnectable connectable = m_VirtualDevice;
                // When offline, any modem port is disconnected first and the connection wizard is
                // opened. The sync itself runs later, after the connection is made.
                if (connectable != null && connectable.IsConnectedToNetwork)
                {

                    //// if getConfigFromDevice is started before getting the fw... try to sync from a modem device it will communicate through String Commands and also that will take a lot of time in BT mode
                    if (connectable.CommunicationType == CommunicationScheme.DorderexUsb)
                        checkCurrentConnectedFw(USBcheckActions.GetFromDevice);
                    else 
                    m_SyncDeviceToPCtask();

                }
                else
                {
                    //In this order, first the disconnect of port if there is a modem connected then the connection scheme in order to make it online again
                    m_VirtualDevice.DisconnectIfUserDontLoadNewGui();
                    this.m_OpenConnectionDialogTask();
                }
                // The buttons are enabled again right away, even while the USB firmware check or
                // the wizard is still open.
                EnableMainButtons();
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. DoSending()", err.Message);
                EnableMainButtons();
            }

        }

        /// <summary>
        /// After virtual device communication feedback (connection or read / write error)
        /// continue with the synchronisation part from the device
        /// </summary>
        private void m_SyncDeviceToPCtask()
        {
            OpenFileConfigWasLoaded = false;
            if (m_EnsureIsConnected())
            {
                bool HasSync = false;

                // Only users with write rights on a Connect device are asked whether to include
                // the state machine. An nConnect never includes it. Any other device follows the
                // state-machine flag the virtual device already holds.
                if ((companySettings.OEMUserRights == UserRights.ReadAndWrite || companySettings.OEMUserRights == UserRights.AllPermissions) && ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
                {
                    UseStateMachine theMachine = new UseStateMachine();
                    theMachine.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    theMachine.ShowDialog();
                    // DialogResult is a nullable bool, and .Value throws if the dialog closed
                    // without setting it.
                    if (theMachine.DialogResult.Value)
                    {
                        HasSync = true;
                        HasStateMashine = true;
                    }
                    else
                    {
                        HasSync = false;
                        HasStateMashine = false;
                    }
                }
                else
                {
                    if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect)
                    {
                        HasSync = false;
                        HasStateMashine = false;
                    }
                    else
                    {
                        HasSync = m_VirtualDevice.HasDeviceStatemachine;
                        HasStateMashine = m_VirtualDevice.HasDeviceStatemachine;
                    }
                }
                // Reached only when the configuration's firmware id or revision differs from the
                // connected device's. The interface and register plan are rebuilt from the
                // connected firmware before values are read, so the tree matches what the device
                // reports.
                if (ConfigVersion.ConfigFirmware != ConfigVersion.ConfigFirmwareConn || ConfigVersion.ConfigFirmwareRev != ConfigVersion.ConfigFirmwareRevConn)
                {
                    // This result is unused. The helper is called again in the next line, so it
                    // runs twice.
                    ProductID pinfo = GetProductInfoConn();
                    ConfigVersion.DeviceTypeConfiguration = ConfigVersion.DeviceTypeConnected; //After checking product information new interface application is needed
                    SetupInterfaceAndRegisterPlan(GetProductInfoConn(), null);
                }
                // clear the current saved content item
                CurrentSavedContentItem = null;
                // The template file name is cleared because the values now come from the device
                // and not from a saved file.
                m_VirtualDevice.IsDefaultForced(DeviceValueId.FileNameTemplate, "", true);

                TaskProgressWindow result = new TaskProgressWindow(m_VirtualDevice, CompanyNameOEM.OEMLanguageString("Sync_Getting_From_Device"), CompanyNameOEM.OEMLanguageString("Global_Please_Wait"), ProgressBarFunction.None);
                result.Owner = this;
                result.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                // Set the flag to signify that the sync was actually requested by the user.
                m_WaitingForFinishSyncFromDeviceTask = true;
                // The change handler is detached for the whole read so values arriving from the
                // device are not echoed back as user edits. It is attached again after the dialog
                // closes, whether or not the read succeeded.
                m_VirtualDevice.DeviceValuesChanged -= VirtualDeviceValueChanged;
                m_VirtualDevice.SyncFromConnectedDevice(HasSync);
                // ShowDialog blocks here until the progress window closes. Everything below it
                // sees the finished result of SyncFromConnectedDevice.
                result.ShowDialog();

                if (result.Success)
                {
                    newConfigWasLoaded = true;
                    ConfigWasLoaded = true;
                    ConfigWasLoadedfromDevice = true;
                    Button_SyncPCToDeviceButton.IsEnabled = true;
                    // The configuration now comes from the connected device, so its firmware id
                    // and revision are copied over. A later send then finds no version difference
                    // and shows no warning.
                    ConfigVersion.ConfigFirmware = ConfigVersion.ConfigFirmwareConn;
                    ConfigVersion.ConfigFirmwareRev = ConfigVersion.ConfigFirmwareRevConn;

                    m_VirtualDevice.initialStateMachine(HasSync);

                    if ((CompanyNameOEM.OEMIxrozoModeIsActive && ConfigVersion.DeviceTypeConnected == DeviceType.Connect) || (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect && ConfigVersion.Is844214EnableParams))
                    {
                        InitializeLanguageTemplates Aql = new InitializeLanguageTemplates(m_VirtualDevice);
                        IxrozoMCCList.InitializeListFromConnect(m_VirtualDevice);
                    }
                      HasIxrozoTemplate = false;
                    // User Restriction 
                    if (CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex && companySettings.OEMUserRights != UserRights.AllPermissions)
                        foreach (RestrictedValues value in RestrictedRegistersIds.ListRestrictedValues())
                        {
                            RestrictionIDStatus valueR = new RestrictionIDStatus(this.m_VirtualDevice, value);
                        }

                    object objMode = m_VirtualDevice.GetCurrentValue(DeviceValueId.SRO);
                    UInt16 intmode = 0;
                    UInt16 NoStatementSelected = 0;
                    UInt16 Customizing = 0;
                    if(objMode != null && UInt16.TryParse(objMode.ToString(), out intmode))
                    {
                        // Mode 7 cannot work together with a status telegram count or a custom
                        // register list. If either of these reads nonzero, both are reset to zero
                        // in the local values and also written straight to the device registers.
                        if (intmode == 7)
                        {
                            object objNoStatementSelected = m_VirtualDevice.GetCurrentValue(DeviceValueId.NoStatusTLG);
                            object objCustomizing = m_VirtualDevice.GetCurrentValue(DeviceValueId.CustomizedRegisterlisteYesNo);
                            if (objNoStatementSelected != null && UInt16.TryParse(objNoStatementSelected.ToString(), out NoStatementSelected) && objCustomizing != null && UInt16.TryParse(objCustomizing.ToString(), out Customizing))
                            {
                                if (NoStatementSelected != 0 || Customizing != 0)
                                {
                                    // Tree rebuilding is turned off before the two forced values
                                    // are set, so the two resets do not trigger a rebuild of the
                                    // tree.
                                    m_VirtualDevice.RebuildTree = false;

                                    m_VirtualDevice.IsDefaultForced(DeviceValueId.NoStatusTLG, (UInt16)0, true);
                                    m_VirtualDevice.IsDefaultForced(DeviceValueId.CustomizedRegisterlisteYesNo, (UInt16)0, true);

                                    m_VirtualDevice.WriteOneRegister(64405, (UInt16)0, DeviceValueDataType.UInt16);//NoStatusTelegram
                                    m_VirtualDevice.WriteOneRegister(64422, (UInt16)0, DeviceValueDataType.UInt16);//UseCustomRegister

                                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(global::InstrumentLink.App.UICulture);
                                    string MessageSQNumber = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_1") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_ConfigDevice") + "\n" + CompanyNameOEM.OEMLanguageString("SRO_NumberStatusTelegram") + " " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_2") + "\n" + CompanyNameOEM.OEMLanguageString("SRO_UseCustomRegister") + " " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Wrong_Message_3");

                                    // The message window is created but not opened as a dialog, so
                                    // the sync finishes without waiting for the user.
                                    checkForNewUpdatesAreStartedWindow = new MessageBoxSimpleWindow(MessageSQNumber, CompanyNameOEM.OEMProductName, 10);
                                    checkForNewUpdatesAreStartedWindow.Focus();
                                    checkForNewUpdatesAreStartedWindow.Topmost = true;
                                    checkForNewUpdatesAreStartedWindow.BringIntoView();
                                }
                            }
                        }
                    }

                    // Values just read from the device count as neither changed nor saved.
                    ConfigVersion.IsConfigSaved = false;
                    ConfigVersion.IsConfigChanged = false;
                }

                m_VirtualDevice.DeviceValuesChanged += VirtualDeviceValueChanged;
            }
            EnableMainButtons();
        }

        private ProductID GetProductInfoConn()
        {
            try
            {
                ProductID prInfo = new ProductID();
                prInfo.FirmwareID = (int)ConfigVersion.ConfigFirmwareConn;
                prInfo.FirmwareRev = ConfigVersion.ConfigFirmwareRevConn;
                // FirstTime is true here and false in GetProductInfo. Both methods return null on
                // any failure, after it has been logged.
                prInfo.FirstTime = true;
                prInfo.IsFirmwareConn = false;
                prInfo.GetFirmwareRegisterPlan();
                return prInfo;
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. GetProductInfoConn()", err.Message);
                return null;
            }
        }
        private ProductID GetProductInfo()
        {
            try
            {
                ProductID prInfo = new ProductID();
                prInfo.FirmwareID = (int)ConfigVersion.ConfigFirmware;
                prInfo.FirmwareRev = ConfigVersion.ConfigFirmwareRev;
                prInfo.FirstTime = false;
                prInfo.IsFirmwareConn = false;
                prInfo.GetFirmwareRegisterPlan();
                return prInfo;
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. GetProductInfoConn()", err.Message);
                return null;
            }
        }
        /// <summary>
        /// Event function for the Device > Sync To Device button
        /// Checks if it is already connected to the Device
        /// If Connected the function for sending values to the connected Device should started
        /// Else open the connection dialog window to open a new connection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_SyncPCToDevice(object sender, RoutedEventArgs e)
        {
            try
            {
                StopBGWorker();
                DisableAllButtons();

                INetworkConnectable connectable = m_VirtualDevice;
                if (connectable != null && connectable.IsConnectedToNetwork)
                {

                    //// if getConfigFromDevice is started before getting the fw... try to sync from a modem device it will communicate through String Commands and also that will take a lot of time in BT mode
                    if (connectable.CommunicationType == CommunicationScheme.DorderexUsb)
                        checkCurrentConnectedFw(USBcheckActions.SendTotheDevice);
                    else
                        m_SyncPCToDeviceTask();
                }
                else
                {
                    // When offline, the tree is cleared before the wizard opens, so stale values
                    // cannot be sent after reconnecting.
                    TreeViewClear();
                    //In this order, first the disconnect of port if there is a modem connected then the connection scheme in order to make it online again
                    m_VirtualDevice.DisconnectIfUserDontLoadNewGui();
                    this.m_OpenConnectionDialogTask();
                }
                EnableMainButtons();
            }
            catch (Exception)
            {
                EnableMainButtons();
            }

        }
        /// <summary>
        /// After virtual device communication feedback (connection or read / write error)
        /// continue with the SyncToDevice task if device is confirmed connected
        /// </summary>
        private void m_SyncPCToDeviceTask()
        {
            StopBGWorker();
            if (m_EnsureIsConnected() && ConfigWasLoaded)
            {
                // Check if some config is already loaded
                if ((OpenFileConfigWasLoaded || m_SavedContentInfoTextBlock.Text != CompanyNameOEM.OEMLanguageString("Global_Dots_Three")) && (ConfigVersion.ConfigFirmware != ConfigVersion.ConfigFirmwareConn || ConfigVersion.ConfigFirmwareRev != ConfigVersion.ConfigFirmwareRevConn))
                {
                    try
                    {
                        string messageForUser = "";
                        // The firmware is compared first and the revision only breaks a tie. For
                        // example, config 5.3 against device 5.2 shows the "newer config" text,
                        // while config 5.1 against device 6.0 shows the "older config" text.
                        if (ConfigVersion.ConfigFirmware > ConfigVersion.ConfigFirmwareConn || (ConfigVersion.ConfigFirmware == ConfigVersion.ConfigFirmwareConn && ConfigVersion.ConfigFirmwareRev > ConfigVersion.ConfigFirmwareRevConn))
                        {
                            messageForUser = CompanyNameOEM.OEMLanguageString("Global_Firmware_Different_Version_Newer_Confg_1") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Firmware_Different_Version_Newer_Confg_2") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Firmware_Different_Version_Newer_Confg_3") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Firmware_Different_Version_Question");
                        }
                        else
                        {
                            messageForUser = CompanyNameOEM.OEMLanguageString("Global_Firmware_Different_Version_Older_Config_1") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Firmware_Different_Version_Older_Config_2") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Firmware_Different_Version_Question");
                        }
                        UIComponents.Connect.DeviceValueEnums.ErrorType finishInfoSetting = UIComponents.Connect.DeviceValueEnums.ErrorType.None;
                        // The Yes/No window does not block. The write continues later in
                        // DoSending, so this method returns with the buttons still disabled.
                        this.ResultFileValidation = new MessageBoxYesNoWindow(messageForUser, CompanyNameOEM.OEMLanguageString("Global_Firmware_Different_Version"), this.DoSending, null, false, 0, false, finishInfoSetting);
                        this.ResultFileValidation.Focus();
                        ResultFileValidation.Topmost = true;
                        this.ResultFileValidation.BringIntoView();
                    }
                    catch (Exception err)
                    {
                        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. m_SyncPCToDevice()", err.Message);
                        if (this.ResultFileValidation != null)
                        {
                            ResultFileValidation.Close();
                        }
                    }
                }
                else
                {
                    m_SyncPCToDevicePerform();
                }
            }
        }
        /// <summary>
        /// Warning window about the different device versions. 
        /// Reason for the pop-up just for the personal care devices, user could start the config from different device to the one on the app and can create different setup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoSending(object sender, YesNoResultArgs e)
        {
            // All popups are closed first, including the version warning that called this method,
            // so none stay on screen during the write or after cancelling.
            ClosingAllPopUpWindows();
            ClosingAllPopUpOKWindows();
            try
            {
                if (e.IsYes)
                {
                    m_SyncPCToDevicePerform();
                }
                else
                {
                    // On No, the buttons disabled by the sync handler are enabled again, because
                    // nothing else would do it on this path.
                    EnableMainButtons();
                }
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. DoSending()", err.Message);
                ClosingAllPopUpWindows();
                ClosingAllPopUpOKWindows();
                EnableMainButtons();
            }
        }
        /// <summary>
        /// function to write the current uservalues to the device
        /// </summary>
        private void m_SyncPCToDevicePerform()
        {
            StopBGWorker();

            if (m_EnsureIsConnected() && ConfigWasLoaded)
            {
                INetworkConnectable connectable = m_VirtualDevice;
                // The baud rate is checked only over the USB link, and only when the connected
                // firmware has the 844017 connection data. Over a modem link the current rate is
                // what carries the connection, so it is left alone.
                if (connectable != null && connectable.IsConnectedToNetwork && ConfigVersion.is844017ConnData)
                {
                    //in usb only it will be checked if the baudrate is correct. This way the user should just log in by usb and sync from device the correct baudrate and use it in additional modem output if needed

                    if (connectable.CommunicationType == CommunicationScheme.DorderexUsb)
                    {
                        // Check the baudrate
                        UInt16 valueBaudRate = 6;
                        object baudRate = m_VirtualDevice.GetCurrentValue(DeviceValueId.BaudRate);
                        if (baudRate != null && UInt16.TryParse(baudRate.ToString(), out valueBaudRate))
                        {
                            // The value is an index into the BaudRate enum, not bits per second.
                            // If it falls outside the range the connected device accepts, the user
                            // can have it set to the lowest allowed index before sending.
                            if (valueBaudRate < ConfigVersion.BaudRateMinConnected || valueBaudRate > ConfigVersion.BaudRateMaxConnected)
                            {
                                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(global::InstrumentLink.App.UICulture);
                                string messageForUser = CompanyNameOEM.OEMLanguageString("Global_Baudrate_ExtCom_Modem") + " " + EnumResolver.GetUIText((UIComponents.Connect.DeviceValueEnums.BaudRate)valueBaudRate) + " " + CompanyNameOEM.OEMLanguageString("Global_BaudRate") + CompanyNameOEM.OEMLanguageString("Global_Baudrate_Wrong_Message_1") + "\n" + CompanyNameOEM.OEMLanguageString("Global_Baudrate_Wrong_Message_2") + " " + EnumResolver.GetUIText((UIComponents.Connect.DeviceValueEnums.BaudRate)ConfigVersion.BaudRateMinConnected) + "-" + EnumResolver.GetUIText((UIComponents.Connect.DeviceValueEnums.BaudRate)ConfigVersion.BaudRateMaxConnected) + "\n" + CompanyNameOEM.OEMLanguageString("Global_Baudrate_Wrong_Message_3");

                                MessageBoxYesNoRestartCheckBox ResultBaudrateMessage = new MessageBoxYesNoRestartCheckBox(messageForUser, false);
                                ResultBaudrateMessage.Focus();
                                ResultBaudrateMessage.Topmost = true;
                                ResultBaudrateMessage.BringIntoView();
                                ResultBaudrateMessage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                                ResultBaudrateMessage.ShowDialog();
                                if (ResultBaudrateMessage.Result == UIComponents.Connect.DeviceValueEnums.YesNo.Yes)
                                {
                                    m_VirtualDevice.IsDefaultForced(DeviceValueId.BaudRate, ConfigVersion.BaudRateMinConnected, true);
                                }
                            }
                        }

                    }
                   
                }
                bool HasSync = false;
                bool SendCancelled = false;
                UIComponents.Connect.DeviceValueEnums.SyncPCToDeviceType SendingToDeviceType = UIComponents.Connect.DeviceValueEnums.SyncPCToDeviceType.ConfigurationOnly;
                String DoSend = CompanyNameOEM.OEMLanguageString("Sync_Sending_To_Device");
                
                if ((CompanyNameOEM.OEMIxrozoModeIsActive && ConfigVersion.DeviceTypeConnected == DeviceType.Connect) || (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect && ConfigVersion.Is844214EnableParams))
                {
                    IxrozoMCCList.MCCListRefresh(m_VirtualDevice);
                    IxrozoMCCList.SetConnectLastIDPos(m_VirtualDevice);
                    m_VirtualDevice.IxrozoMCCAllDeviceValues();
                }
                if ((companySettings.OEMUserRights == UserRights.ReadAndWrite || companySettings.OEMUserRights == UserRights.AllPermissions) && ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
                {
                    SyncToDeviceSettings SyncSendingTo = new SyncToDeviceSettings();
                    SyncSendingTo.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    SyncSendingTo.ShowDialog();
                    if (SyncSendingTo.DialogResult.Value)
                    {
                        HasSync = SyncSendingTo.IsStateMachineSync;
                        SendingToDeviceType = SyncSendingTo.SendToDevice;
                        DoSend = SyncSendingTo.SendingTxt;

                        // The state-machine values are marked according to whether the last read
                        // included a state machine, not according to the choice made in this
                        // dialog.
                        m_VirtualDevice.StateMachineAllDeviceValues(HasStateMashine);

                    }
                    else
                    {
                        // Cancelling the send dialog sets this flag, which means "skip the write".
                        SendCancelled = true;
                    }
                }
                else
                {
                    HasSync = HasStateMashine;
                    if (HasStateMashine)
                    {
                        SendingToDeviceType = UIComponents.Connect.DeviceValueEnums.SyncPCToDeviceType.ConfigurationAndStateMachine;
                        m_VirtualDevice.StateMachineAllDeviceValues(HasStateMashine);
                    }
                }
                if (!SendCancelled)
                {
                    bool inRestart = false;
                    object resultIR = m_VirtualDevice.GetCurrentValue(DeviceValueId.IsRestartNeeded);
                    if (resultIR != null)
                        inRestart = Convert.ToBoolean((UInt16)resultIR);
                    TaskProgressWindow progressWindow = new TaskProgressWindow(this.m_VirtualDevice, DoSend, CompanyNameOEM.OEMLanguageString("Global_Please_Wait"), ProgressBarFunction.None);
                    progressWindow.SetRestartRequested(inRestart);
                    progressWindow.Owner = this;
                    progressWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    // The change handler is detached during the write so the echoed values do not
                    // go back to the device.
                    m_VirtualDevice.DeviceValuesChanged -= VirtualDeviceValueChanged;

                        m_VirtualDevice.SyncToConnectedDevice(SendingToDeviceType, OpenFileConfigWasLoaded, HasStateMashine);
                        progressWindow.ShowDialog();
                        // The state machine is restarted only after the progress dialog closes,
                        // meaning once the write has finished.
                        m_VirtualDevice.RestartStateMachine(HasSync);
                        // A config opened from a file is treated as written once it has been sent,
                        // so the next send no longer counts it as file-loaded.
                        OpenFileConfigWasLoaded = false;

                    m_VirtualDevice.DeviceValuesChanged += VirtualDeviceValueChanged;

                    UIComponents.Connect.StateMachinesHelp.CheckStatemachineInUse checkSM = new UIComponents.Connect.StateMachinesHelp.CheckStatemachineInUse();
                    // The state-machine flag is recomputed from the values now on the device,
                    // because the write may have added or removed one.
                    m_VirtualDevice.HasDeviceStatemachine = checkSM.CheckDeviceValuesIds(this.m_VirtualDevice);

                    // The restart request is cleared locally after every send. If a restart was
                    // requested, it is carried out as a device setting task.
                    m_VirtualDevice.IsDefaultForced(DeviceValueId.IsRestartNeeded, Convert.ToUInt16(false), true);
                    if (ConfigVersion.IsRestartRequested)
                    {
                        ConfigVersion.IsRestartRequested = false;
                        SelectedDeviceSetting(UIComponents.Connect.DeviceValueEnums.SettingsTasks.Device_Restart);
                    }
                }
            }
            EnableMainButtons();
        }
        

        /// <summary>
        /// Called when the user clicks on the "connection wizard" button
        /// It shows the connection dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_OpenConnectionDialog(object sender, RoutedEventArgs e)
        {
            // WPF windows must be created on the UI thread, so calls from other threads are
            // marshalled there with a blocking Invoke.
            if (Dispatcher.Thread != Thread.CurrentThread)
            {
                Dispatcher.Invoke(new Action<object, RoutedEventArgs>(m_OpenConnectionDialog), sender, e);
                return;
            }
            m_OpenConnectionDialogTask();
        }
        private void m_OpenConnectionDialogTask()
        {
            StopBGWorker();

            string CompDir = CompanyNameOEM.OEMCompanyDir;
            ConnectionWindow dialog = new ConnectionWindow(m_VirtualDevice.AvailableCommunicationSchemes, m_VirtualDevice, CompDir, companySettings);

            //////////////Part that records the differences between the new scheme loaded and compares it with the old scheme
            if (newSchemeLoaded == "") //Checks for the profile name for the first time
            {
                oldSchemeLoaded = newSchemeLoaded;
            }
            else
            {
                if (oldSchemeLoaded == "")  //Checks if old profile name is void
                {
                    oldSchemeLoaded = newSchemeLoaded;
                }

            }
            // This records the scheme preselected when the dialog is built, not the one the user
            // finally picks.
            newSchemeLoaded = dialog.SelectedCommunicationScheme.ToString();
            ///////////////END OF Part that records the differences between the new scheme loaded and compares it with the old scheme

            dialog.RunGetFirmware += this.GetFirmware;
            dialog.OnModemConnection += this.connectDialog_OnModemConnection;
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            if (newConfigWasLoaded)
            {
                newConfigWasLoaded = false;
            }
            dialog.Owner = this;
            // Show does not block, so the device id below is set while the wizard is still open.
            dialog.Show();
            m_VirtualDevice.Slave_ID = CommunicationGralSettings.DeviceID;

            // The handler is added again every time the wizard opens, so earlier dialogs stay
            // subscribed to this delegate.
            CloseConnectionWindowDelegate += dialog.IsAlreadyConnectedCloseWindow;
        }
        /// <summary>
        /// Moodem stuff
        /// Get the modems port to use and store it in this variable.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void connectDialog_OnModemConnection(object sender, ModemStatusArgs e)
        {
            PortToListen = e.ModemPort;
        }

        private void UpdateUI(Dictionary<DeviceValueId, object> values)
        {
            // Values may arrive from communication threads, so they are forwarded to the UI thread
            // before any container is touched.
            if (Dispatcher.Thread != Thread.CurrentThread)
            {
                Dispatcher.Invoke(new Action<Dictionary<DeviceValueId, object>>(UpdateUI), values);
                return;
            }
            foreach (IUIDeviceValuesContainer container in m_UIDeviceValuesContainers)
            {
                container.ProcessUpdatedValues(values);
            }
            if (m_TreeNodeDeviceValueContainer != null)
            {
                m_TreeNodeDeviceValueContainer.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// Save the current window visualized content to file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_SaveConfig(object sender, RoutedEventArgs e)
        {
            SaveCurrentConfig();
        }
    }
}
