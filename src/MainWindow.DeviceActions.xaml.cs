/*
 * Runs the device actions the main window offers: syncing counters and historical logs from the
 * connected device, the settings menu (resets, module scans, restart, device time, admin mode,
 * firmware checks and flashing), and update-check helpers. Each device read follows one pattern:
 * build value descriptions, create a TaskProgressWindow, detach VirtualDeviceValueChanged, call
 * SyncOneFunctionFromConnectedDevice, block on the modal window, then reattach the handler. Logs
 * are fetched in a chain: SelectLogs asks which logs to read and calls GetLogsTimestamp; GetLogs
 * reads the log array; ResultLogs shows the parsed tables. Firmware flashing may first save
 * counters and the current configuration, and can resume through the DoSaveAndFlash callback.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.FirmwareFlash;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.Counters;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.Connect.Settings;
using Dorderex.InstrumentLink.UIComponents.HistoricalLogs;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;

namespace Dorderex.InstrumentLink
{
    public partial class MainWindow : Window, UIComponents.IUICompanyLanguages
    {
        /// <summary>
        /// Reads the online counters from the device while a modal progress window is shown. The
        /// returned values are not handled here.
        /// </summary>
        public void SaveCounters()
        {
            DeviceValueDescription[] dvd = ConnectDescriptionOperations.GetCountersOnline().ToDeviceValueDescripton();
            var setDataLoggerParaMeterWindow = new TaskProgressWindow(m_VirtualDevice, CompanyNameOEM.OEMLanguageString("Sync_Getting_From_Device_Counters"), CompanyNameOEM.OEMLanguageString("Global_Please_Wait"), ProgressBarFunction.None) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner };
            // Clears the wait flag before the sync starts, so a finished sync is not mistaken for
            // one already being waited on.
            m_WaitingForFinishSyncFromDeviceTask = false;
            // Detaching the handler keeps values arriving during the sync away from
            // VirtualDeviceValueChanged. It is reattached only after ShowDialog returns, that is,
            // after the progress window closes.
            m_VirtualDevice.DeviceValuesChanged -= VirtualDeviceValueChanged;
            m_VirtualDevice.SyncOneFunctionFromConnectedDevice(dvd, SyncOneFunctionType.CountersOnline, ModbusFunctionCode.Read_HoldingRegister);
            setDataLoggerParaMeterWindow.ShowDialog();
            m_VirtualDevice.DeviceValuesChanged += VirtualDeviceValueChanged;
        }
        /// <summary>
        /// Opens the IO signal log selection dialog. Its inputs are taken from the given items: AI
        /// count, value type and log interval.
        /// </summary>
        public void SelectLogs(DeviceValueDataItem[] logInfo)
        {
            ushort amountAINum = 0;
            ushort amountDiNum = 0;
            ushort logIntervalValue = 0;
            var logInfoToForce = new ForceDeviceValueId(m_VirtualDevice, logInfo);
            DeviceValueDataItem readAmountAiNum = logInfo.Where(x => x.Description.Id == DeviceValueId.IOBoardConfigurationAmountAI).FirstOrDefault();
            // DataLogStdAverageOnOff tells whether actual or average values are logged; the log
            // window takes it as its value type.
            DeviceValueDataItem readAmountDiNum = logInfo.Where(x => x.Description.Id == DeviceValueId.DataLogStdAverageOnOff).FirstOrDefault();
            DeviceValueDataItem readLogIntervalValue = logInfo.Where(x => x.Description.Id == DeviceValueId.DataLogExtLogInterval).FirstOrDefault();
            // A missing item or a value that does not parse as ushort leaves the count at 0, so
            // the log window opens with zero AI, actual values or a zero interval rather than failing.
            if (readAmountAiNum != null && ushort.TryParse(readAmountAiNum.Value.ToString(), out amountAINum)) { }
            if (readAmountDiNum != null && ushort.TryParse(readAmountDiNum.Value.ToString(), out amountDiNum)) { }
            if (readLogIntervalValue != null && ushort.TryParse(readLogIntervalValue.Value.ToString(), out logIntervalValue)) { }
            // Argument order is AI count, interval, value type, which differs from the order the
            // values are read above.
            UIComponents.HistoricalLogs.IOSignalLogs SelectLog = new UIComponents.HistoricalLogs.IOSignalLogs(m_VirtualDevice, companySettings, amountAINum, logIntervalValue, amountDiNum);
            // Edits made in the log window reach the virtual device through
            // SendUIValuesToVirtualDevice. The window is also registered as a value container.
            SelectLog.DeviceValuesChanged += SendUIValuesToVirtualDevice;
            m_UIDeviceValuesContainers.Add(SelectLog);
            SelectLog.Owner = this;
            SelectLog.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            SelectLog.BringIntoView();
            SelectLog.ShowDialog();
            // AreReqLogs is read only after the modal dialog closes. Only a positive request moves
            // on to reading the log timestamps.
            if (SelectLog.AreReqLogs)
                GetLogsTimestamp();
        }
        /// <summary>
        /// Reads the general log timestamp values from holding registers. It uses the same detach,
        /// sync, modal wait and reattach sequence as SaveCounters, but leaves
        /// m_WaitingForFinishSyncFromDeviceTask unchanged.
        /// </summary>
        public void GetLogsTimestamp()
        {
            DeviceValueDescription[] dvd = ConnectDescriptionOperations.GetGralLogTimeStamp().ToDeviceValueDescripton();
            var gettingLogWindow = new TaskProgressWindow(m_VirtualDevice, CompanyNameOEM.OEMLanguageString("Global_Logs_Timestamp_Getting"), CompanyNameOEM.OEMLanguageString("Global_Please_Wait"), ProgressBarFunction.None) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner };
            m_VirtualDevice.DeviceValuesChanged -= VirtualDeviceValueChanged;
            m_VirtualDevice.SyncOneFunctionFromConnectedDevice(dvd, SyncOneFunctionType.LogsTimestamp, ModbusFunctionCode.Read_HoldingRegister);
            gettingLogWindow.ShowDialog();
            m_VirtualDevice.DeviceValuesChanged += VirtualDeviceValueChanged;
        }
        /// <summary>
        /// Reads the IO log array. The given timestamp and separator items are wrapped in a
        /// ForceDeviceValueId first.
        /// </summary>
        public void GetLogs(DeviceValueDataItem[] timestampDecimalSeparetor)
        {
            var logInfoToForce = new ForceDeviceValueId(m_VirtualDevice, timestampDecimalSeparetor);
            // The descriptions to read come from the virtual device, so the set of log registers
            // follows the device's current state.
            DeviceValueDescription[] dvd = IOLogsArray.ReadIOLogsArray(m_VirtualDevice);
            var gettingLogWindow = new TaskProgressWindow(m_VirtualDevice, CompanyNameOEM.OEMLanguageString("Global_Logs_Getting"), CompanyNameOEM.OEMLanguageString("Global_Please_Wait"), ProgressBarFunction.None) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner };
            m_WaitingForFinishSyncFromDeviceTask = false;
            m_VirtualDevice.DeviceValuesChanged -= VirtualDeviceValueChanged;
            // Unlike the other syncs in this file, logs are read with the input-register function
            // code instead of holding registers.
            m_VirtualDevice.SyncOneFunctionFromConnectedDevice(dvd, SyncOneFunctionType.Logs, ModbusFunctionCode.Read_InputRegister);
            gettingLogWindow.ShowDialog();
            m_VirtualDevice.DeviceValuesChanged += VirtualDeviceValueChanged;
        }
        /// <summary>
        /// Turns the received log items into data tables and opens them in a results window.
        /// </summary>
        public void ResultLogs(DeviceValueDataItem[] result)
        {
            WaitCursor waitCursor = new WaitCursor();
            waitCursor.Start();
            var data = m_VirtualDevice.GetCurrentValue(DeviceValueId.IOLogsWithoutTimeStamp);
            // LogDataReceived parses the result against the virtual device. LogsResult receives
            // every table it built.
            LogDataReceived Data = new LogDataReceived(m_VirtualDevice, result);
            LogsResult LogsOut = new LogsResult(m_VirtualDevice, Data.AllLogDataTables);
            LogsOut.Focus();
            LogsOut.Topmost = true;
            LogsOut.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            LogsOut.BringIntoView();
            // Show is non-modal, so this method returns and the cursor is restored while the
            // results window stays open on top.
            LogsOut.Show();
            waitCursor.Stop();
        }
        /// <summary>
        /// Stops the background worker before any settings work. A device connected over
        /// DorderexUsb first has its firmware checked through the Settings action. Every other
        /// device, networked or not, goes straight to the settings menu.
        /// </summary>
        private void m_OpenDeviceSettings(object sender, RoutedEventArgs e)
        {
            StopBGWorker();
            if (m_VirtualDevice is INetworkConnectable ConnectedDevice)
            {
                if (ConnectedDevice.IsConnectedToNetwork && ConnectedDevice.CommunicationType == CommunicationScheme.DorderexUsb)
                {
                    checkCurrentConnectedFw(USBcheckActions.Settings);
                }
                else SelectedDeviceSettingTask();
            }
            else SelectedDeviceSettingTask();
        }
        private void SelectedDeviceSettingTask()
        {
            // The menu receives the product id, the result of m_EnsureIsConnected() and the config
            // tree visibility. The chosen task is read from m_Choice after the dialog closes.
            Settings SelectedSettingTask = new Settings(productID, m_EnsureIsConnected(), ShowConfigTreeView) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner };
            SelectedSettingTask.ShowDialog();
            SettingsTasks selectedTask = SelectedSettingTask.m_Choice;
            SelectedDeviceSetting(selectedTask);
        }
        /// <summary>
        /// Performs the chosen settings task. Most branches clear the displayed components before
        /// the device changes, then wait in a modal window and reload or disconnect.
        /// </summary>
        private void SelectedDeviceSetting(SettingsTasks selectedTask)
        {
            switch (selectedTask)
            {
                case SettingsTasks.Factory_Reset:
                    // After a reset, the navigation tree and content are cleared so no stale
                    // values stay visible. The wait window is given 15, and then the connection is
                    // dropped, so the user must connect again.
                    m_VirtualDevice.ResetDevice();
                    m_NavigationTreeView.Items.Clear();
                    m_MainComponentsHolder.Children.Clear();
                    new WaitWindow(15, selectedTask) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner }.ShowDialog();
                    if (m_VirtualDevice is INetworkConnectable ConnectedDevice) ConnectedDevice.DisconnectFromNetwork();
                    break;
                case SettingsTasks.Reset_AlarmList:
                    // Writes 0 as UInt16 to register 58336, waits through a window given 5, then
                    // reloads the page to show the device's new state.
                    m_VirtualDevice.WriteOneRegister(58336, (ushort)0, DeviceValueDataType.UInt16);
                    m_MainComponentsHolder.Children.Clear();
                    new WaitWindow(5, SettingsTasks.Reset_AlarmList) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner }.ShowDialog();
                    ReloadPage();
                    break;
                case SettingsTasks.Reset_INETTransactions:
                    // Same sequence as the alarm list reset, but it writes a UInt32 zero to
                    // register 1990.
                    m_VirtualDevice.WriteOneRegister(1990, (uint)0, DeviceValueDataType.UInt32);
                    m_MainComponentsHolder.Children.Clear();
                    new WaitWindow(5, SettingsTasks.Reset_INETTransactions) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner }.ShowDialog();
                    ReloadPage();
                    break;
                case SettingsTasks.Modem_Reset:
                    // Modem reset leaves the current page and connection as they are.
                    m_VirtualDevice.ResetModem();
                    break;
                case SettingsTasks.Scan_INETModules:
                    try
                    {
                        ushort inUseValue;
                        ushort VFDSmartRunValue = (ushort)6;
                        // Whether an INET scan is allowed depends on two values. Pump control 1
                        // must not be in use (value 1), and, if SmartRunVFDInUse exists, it must
                        // not equal 6. For example, InUse 0 with SmartRun 6 shows the
                        // not-available message, while InUse 0 with SmartRun 2 runs the scan.
                        var EnergyOptimizingInUseValue = m_VirtualDevice.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1InUse).ToString();

                        // If the pump control value does not parse, no message and no scan happen,
                        // but the page is still reloaded.
                        if (ushort.TryParse(EnergyOptimizingInUseValue, out inUseValue))
                        {
                            // ushort.Parse throws FormatException on a non-numeric SmartRun value.
                            // The catch below logs it and skips ReloadPage.
                            if (inUseValue == 1 || (m_VirtualDevice.IsDevicePresent(DeviceValueId.SmartRunVFDInUse) && ushort.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.SmartRunVFDInUse).ToString()) == VFDSmartRunValue))
                            {
                                new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_INETScan_NotAvaliable_Message"), CompanyNameOEM.OEMProductName, ErrorType.None) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner, Topmost = true }.Show();
                            }
                            else
                            {
                                // Writing 1 to register 55500 starts the scan. Afterwards the scan
                                // results are read back into the virtual device.
                                m_VirtualDevice.WriteOneRegister(55500, (ushort)1, DeviceValueDataType.UInt16);
                                m_MainComponentsHolder.Children.Clear();
                                // The connected firmware picks the wait window. Values 844015 to
                                // 844113 and 844115 to 844199 get WaitWindowScanning, which is
                                // given the scan register and the device. Any other value, 844114
                                // and 844200 included, gets a plain WaitWindow given 35.
                                if ((ConfigVersion.ConfigFirmwareConn >= 844015 && ConfigVersion.ConfigFirmwareConn < 844114) || (ConfigVersion.ConfigFirmwareConn >= 844115 && ConfigVersion.ConfigFirmwareConn < 844200))
                                    new WaitWindowScanning(55500, 5, SettingsTasks.Scan_INETModules, m_VirtualDevice) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner }.ShowDialog();
                                else
                                    new WaitWindow(35, SettingsTasks.Scan_INETModules) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner }.ShowDialog();
                                m_VirtualDevice.SyncOneFunctionFromConnectedDevice(ConnectDescription.GetDataINETScan().ToDeviceValueDescripton(), SyncOneFunctionType.INETScan, ModbusFunctionCode.Read_HoldingRegister);
                            }
                        }
                        ReloadPage();
                    }
                    catch (Exception ex)
                    {
                        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. m_OpenDeviceSettings()/INET Scanning", ex.Message);
                    }
                    break;
                case SettingsTasks.Scan_IOModules:
                    // IO scan writes 1 to register 49900 and also clears the navigation tree,
                    // because the module layout may change. It uses the same firmware ranges, with
                    // 8 in both windows, and ends with an IO scan sync and no page reload.
                    m_VirtualDevice.WriteOneRegister(49900, (ushort)1, DeviceValueDataType.UInt16);
                    m_NavigationTreeView.Items.Clear();
                    m_MainComponentsHolder.Children.Clear();
                    if ((ConfigVersion.ConfigFirmwareConn >= 844015 && ConfigVersion.ConfigFirmwareConn < 844114) || (ConfigVersion.ConfigFirmwareConn >= 844115 && ConfigVersion.ConfigFirmwareConn < 844200))
                        new WaitWindowScanning(49900, 8, SettingsTasks.Scan_IOModules, m_VirtualDevice) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner }.ShowDialog();
                    else
                        new WaitWindow(8, SettingsTasks.Scan_IOModules) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner }.ShowDialog();
                    DeviceValueDescription[] dvd = ConnectDescription.GetDataIOScan().ToDeviceValueDescripton();
                    m_VirtualDevice.SyncOneFunctionFromConnectedDevice(dvd, SyncOneFunctionType.IOScan, ModbusFunctionCode.Read_HoldingRegister);
                    break;

                case SettingsTasks.Device_Restart:
                    // Restart follows the factory reset sequence with a wait of 20, then
                    // disconnects.
                    m_VirtualDevice.RestartDevice();
                    m_NavigationTreeView.Items.Clear();
                    m_MainComponentsHolder.Children.Clear();
                    new WaitWindow(20, selectedTask) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner }.ShowDialog();
                    if (m_VirtualDevice is INetworkConnectable RestartedDevice) RestartedDevice.DisconnectFromNetwork();
                    break;
                case SettingsTasks.Set_Device_Time:
                    m_MainComponentsHolder.Children.Clear();
                    // The time window is registered as a value container, and its elements are
                    // requested once from the device. The background worker, stopped when the menu
                    // opened, restarts before the dialog so the window receives live values.
                    SetupElementsForSetTime();
                    var setTimeWindow = new SetDeviceTimeWindow(m_VirtualDevice, companySettings);

                    m_UIDeviceValuesContainers.Add(setTimeWindow);
                    m_VirtualDevice.ElementsOnce(setTimeWindow.GetElementsOnce());
                    StartBGWorker();
                    setTimeWindow.Owner = this;
                    setTimeWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                    setTimeWindow.ShowDialog();
                    // The new time is written only when the dialog returns a mode other than None.
                    // The page reloads in either case.
                    if (setTimeWindow.SetTime != SetDateAndTime.None)
                    {
                        m_VirtualDevice.SetDeviceTime(setTimeWindow.NewDate, setTimeWindow.SetTime);
                    }
                    ReloadPage();
                    break;
                case SettingsTasks.Set_Admin_Mode:
                    m_MainComponentsHolder.Children.Clear();
                    var userAdminSettingsPage = new Common.Permission.UserAdminMode(companySettings) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner };
                    userAdminSettingsPage.ShowDialog();
                    // The dialog changes companySettings in place. Only ReadAndWrite and
                    // AllPermissions show the admin abbreviation in the status bar, and any other
                    // right clears it.
                    if (companySettings.OEMUserRights == Common.Permission.UserRights.ReadAndWrite || companySettings.OEMUserRights == Common.Permission.UserRights.AllPermissions)
                        m_AdminModeStatusRun.Text = CompanyNameOEM.OEMLanguageString("Global_Administration_Mode_Abbreviation");
                    else
                        m_AdminModeStatusRun.Text = "";
                    ReloadAdminPage();
                    break;
                case SettingsTasks.Check_FirmwareUpdate:
                    m_MainComponentsHolder.Children.Clear();
                    FirmwareCheckUpdates CheckUpdateDialog = new FirmwareCheckUpdates() { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner };
                    CheckUpdateDialog.ShowDialog();
                    // Each check option maps to its own update-check mode. Any other result, such
                    // as a cancelled dialog, does nothing.
                    if (CheckUpdateDialog.m_FirmwareTask == FirmwareOptions.CheckFirmwareUpdates)
                    {
                        StartCheckForUpdate(UpdateCheckMode.StartedFirmwareByUser);
                    }
                    else if (CheckUpdateDialog.m_FirmwareTask == FirmwareOptions.CheckFirmwareConnectUpdates)
                    {
                        StartCheckForUpdate(UpdateCheckMode.StartedFirmwareConnectByUser);
                    }
                    else if (CheckUpdateDialog.m_FirmwareTask == FirmwareOptions.CheckFirmwarenConnectUpdates)
                    {
                        StartCheckForUpdate(UpdateCheckMode.StartedFirmwarenConnectByUser);
                    }
                    else
                    {

                    }
                    break;
                case SettingsTasks.Get_Firmware:
                    m_MainComponentsHolder.Children.Clear();
                    FirmwareGet GetFirmwareDialog = new FirmwareGet() { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner };
                    GetFirmwareDialog.ShowDialog();
                    // Loading firmware first offers to save the counters. Only a Counters dialog
                    // result of ReadAndSave reads them, through SaveCounters.
                    if (GetFirmwareDialog.m_FirmwareTask == FirmwareOptions.LoadFirmware)
                    {
                        MessageBoxYesNoWindowNoEvent countersSave = new MessageBoxYesNoWindowNoEvent(CompanyNameOEM.OEMLanguageString("Global_Counters_Save"), CompanyNameOEM.OEMProductName, ErrorType.None);
                        countersSave.Focus();
                        countersSave.Topmost = true;
                        countersSave.BringIntoView();
                        countersSave.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        countersSave.ShowDialog();
                        if (countersSave.Result == YesNo.Yes)
                        {
                            Counters changeCountersSettings = new Counters(CountersAction.ReadAndSave) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner };
                            changeCountersSettings.BringIntoView();
                            changeCountersSettings.ShowDialog();
                            var CountersSettingValue = changeCountersSettings.CounterAction;
                            switch (CountersSettingValue)
                            {
                                case CountersAction.ReadAndSave:
                                    SaveCounters();
                                    break;
                            }
                        }
                        // Stored in a field so DoSaveAndFlash, which runs later as a callback,
                        // knows which firmware to flash.
                        m_firmwareFlash = GetFirmwareDialog.FirmwareToFlash;
                        // A configuration that was loaded but is unsaved or changed triggers a
                        // save prompt. DoSaveAndFlash is its answer handler, and this branch does
                        // not flash itself.
                        if ((ConfigWasLoadedfromDevice || ConfigWasLoaded) &&
                            (!ConfigVersion.IsConfigSaved || ConfigVersion.IsConfigChanged))
                        {
                            ResultSaveFile = new MessageBoxYesNoWindow(CompanyNameOEM.OEMLanguageString("Global_Configuration_Save_Current"), CompanyNameOEM.OEMLanguageString("Global_Configuration_Save"), DoSaveAndFlash);
                            ResultSaveFile.Focus();
                            ResultSaveFile.Topmost = true;
                            ResultSaveFile.BringIntoView();
                        }
                        else if (!ConfigWasLoadedfromDevice && m_SavedContentInfoTextBlock.Text == CompanyNameOEM.OEMLanguageString("Global_Dots_Three"))
                        {
                            ResultGetAndSaveFile = new MessageBoxYesNoWindow(CompanyNameOEM.OEMLanguageString("Global_Configuration_Get_Save_Current"), CompanyNameOEM.OEMLanguageString("Global_Configuration_Get_Save"), DoSaveAndFlash);
                            ResultGetAndSaveFile.Focus();
                            ResultGetAndSaveFile.Topmost = true;
                            ResultGetAndSaveFile.BringIntoView();
                        }
                        else
                        {
                            FirmwareOptionFlash(m_firmwareFlash);
                        }
                    }
                    else if (GetFirmwareDialog.m_FirmwareTask == FirmwareOptions.CheckFirmwareUpdates)
                    {
                        StartCheckForUpdate(UpdateCheckMode.StartedFirmwareByUser);
                    }
                    else if (GetFirmwareDialog.m_FirmwareTask == FirmwareOptions.CheckFirmwareConnectUpdates)
                    {
                        StartCheckForUpdate(UpdateCheckMode.StartedFirmwareConnectByUser);
                    }
                    else if (GetFirmwareDialog.m_FirmwareTask == FirmwareOptions.CheckFirmwarenConnectUpdates)
                    {
                        StartCheckForUpdate(UpdateCheckMode.StartedFirmwarenConnectByUser);
                    }
                    else
                    {

                    }
                    break;
            }
        }
        /// <summary>
        /// Answer handler for the save prompts. Open pop-ups are closed first.
        /// </summary>
        private void DoSaveAndFlash(object sender, YesNoResultArgs e)
        {
            try
            {
                ClosingAllPopUpWindows();
                ClosingAllPopUpOKWindows();
                if (e.IsYes)
                {
                    // For "Yes", this repeats the condition of the second prompt: the device
                    // configuration is synced to the PC first so SaveCurrentConfig has content to
                    // save.
                    if (!ConfigWasLoadedfromDevice && m_SavedContentInfoTextBlock.Text == CompanyNameOEM.OEMLanguageString("Global_Dots_Three"))
                    {
                        m_SyncDeviceToPCtask();
                    }
                    SaveCurrentConfig();
                }
                // Flashing runs for both answers. An exception before this line logs it, closes
                // the pop-ups and skips the flash.
                FirmwareOptionFlash(m_firmwareFlash);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. DoSaveAndFlash()", ex.Message);
                ClosingAllPopUpWindows();
                ClosingAllPopUpOKWindows();
            }

        }
        private void m_OpenDocumentsFolder(object sender, RoutedEventArgs e)
        {
            // Nothing happens if the manuals folder does not exist.
            if (Directory.Exists(CompanyNameOEM.OEMManualsDir))
            {
                // UseShellExecute lets the shell open the folder path in the file explorer instead
                // of starting it as an executable.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(CompanyNameOEM.OEMManualsDir) { UseShellExecute = true });
            }
        }
        private void m_Version_OpenProgramLog_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ProgramLogCSVFileClass.OpenProgramLogFile();
        }
        /// <summary>
        /// Flashes the given firmware behind a modal progress window, with the main buttons
        /// disabled for the whole operation.
        /// </summary>
        private void FirmwareOptionFlash(FirmWare firmwareToFlash)
        {
            DisableAllButtons();
            SyncFirmware SyncFW;
            // Users with AllPermissions get the SyncFirmwareAdmin variant. Everyone else gets
            // SyncFirmware.
            if(companySettings.OEMUserRights == Common.Permission.UserRights.AllPermissions)
            {
                SyncFW = new SyncFirmwareAdmin();
            }
            else
            { SyncFW = new SyncFirmware(); }
            // The label joins version and revision with a hyphen. For example, version 5 and
            // revision 2 show as "5-2" between the two language strings.
            string horizontalText = CompanyNameOEM.OEMLanguageString("Global_Firmware_Downloading") + " " + firmwareToFlash.Version + "-" + firmwareToFlash.Revision + " " + CompanyNameOEM.OEMLanguageString("Global_Firmware_Downloading_2");
            var flashFirmWareWindow = new TaskProgressWindow(SyncFW, horizontalText, CompanyNameOEM.OEMLanguageString("Global_Please_Wait"), ProgressBarFunction.FlashFirmware) { Owner = this, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner };
            // Start is called before ShowDialog because ShowDialog blocks until the progress
            // window closes.
            SyncFW.Start(firmwareToFlash);
            flashFirmWareWindow.ShowDialog();
            // After flashing, the connection is dropped and the stored firmware is cleared, so a
            // later DoSaveAndFlash has nothing left from this run.
            if (m_VirtualDevice is INetworkConnectable ConnectedDevice) ConnectedDevice.DisconnectFromNetwork();
            m_firmwareFlash = null;
            EnableMainButtons();
        }
        private void m_DorderexLogo_CheckUpdate_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The button is disabled before the check starts, so it cannot start a second check
            // while this one runs.
            Button_CheckForUpdateWindow.IsEnabled = false;
            StartCheckForUpdate(UpdateCheckMode.StartedByUser);
        }

        private void checkUpdate_Click(object sender, RoutedEventArgs e)
        {
            Button_CheckForUpdateWindow.IsEnabled = false;
            StartCheckForUpdate(UpdateCheckMode.StartedByUser);
        }

        /// <summary>
        /// Returns true once more whole days have passed since the last check than the limit: 1 for
        /// beta builds, 7 otherwise. TimeSpan.Days counts only full days, so 7 days 23 hours gives
        /// 7 and returns false. A last-check time in the future gives a negative value and also
        /// returns false.
        /// </summary>
        private bool DoLastUpdateTimeCheck()
        {
            TimeSpan lastCheckTime = DateTime.Now - AppSettings.LastUpdateCheck;
            if (lastCheckTime.Days > (AppConst.IsBeta ? 1 : 7)) return true;
            return false;
        }
        private void CloseCheckForNewUpdatesWindow()
        {
            if (checkForNewUpdatesAreStartedWindow != null)
            {
                checkForNewUpdatesAreStartedWindow.Close();
                // Clearing the reference makes repeated calls do nothing and keeps a closed window
                // from being reused.
                checkForNewUpdatesAreStartedWindow = null;
            }
        }
        
    }
}
