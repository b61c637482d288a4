/*
 * Switches the main window between the offline configuration tree and an online view of the
 * connected device, tells the virtual device which values to read for each view, and opens the
 * dialogs behind the settings button. The current view lives in ShowConfigTreeView, and every path
 * that changes it first calls StopBGWorker, so the background tree worker cannot undo the new
 * view's setup. Each setup method registers its element list with ElementsForOnlineSetup before
 * UpdateElementsForSetup starts the read. While a modal progress window waits on a bulk read,
 * VirtualDeviceValueChanged is detached from DeviceValuesChanged and attached again once the
 * window closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Documents;

using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.Settings;
using Dorderex.InstrumentLink.UIComponents.Connect.Counters;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.Common.Permission;
using System.Windows.Resources;

namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, UIComponents.IUICompanyLanguages
    {
        /// <summary>
        /// Chooses its direction from ShowConfigTreeView. From MainConfiguration it goes online: it
        /// swaps the toggle buttons and rebuilds the interface if the loaded firmware differs from
        /// the connected device's. It then marks the virtual device online, reads the online values
        /// and rebuilds the tree at the device overview. From any other state it marks the device
        /// offline, reopens the current configuration and enables the main buttons.
        /// </summary>
        private void m_ToggleOnlineViewTask()
        {
            try
            {
                //we need to set the buttons before entering to the new Tree,
                //because if not, the Tree running on backgroung can start to erease the setting that the new tree is performing
                StopBGWorker();

                // Every button is disabled first, and each branch enables its own set again; if
                // any step throws, the catch below only re-enables the three action controls.
                DisableAllButtons();
                // Any state other than MainConfiguration, not only OnlineConfiguration, takes the
                // else branch back to the main configuration.
                if (MainWindowState.MainConfiguration == ShowConfigTreeView)
                {
                    ShowConfigTreeView = MainWindowState.OnlineConfiguration;
                    // After the switch only the button leading back to the other view is shown.
                    Button_ToggleConfigurationBotton.Visibility = Visibility.Visible;
                    Button_ToggleOnlineViewBotton.Visibility = Visibility.Hidden;

                    // A mismatch in either the firmware number or its revision means the loaded
                    // interface does not describe the connected device, so it is rebuilt from the
                    // connected product; when both match, the loaded interface is kept.
                    if (ConfigVersion.ConfigFirmware != ConfigVersion.ConfigFirmwareConn ||
                        ConfigVersion.ConfigFirmwareRev != ConfigVersion.ConfigFirmwareRevConn)
                    {
                        // The save prompt appears only when a configuration was loaded from the
                        // device or from a file, and it is either unsaved or changed since the
                        // last save.
                        if ((ConfigWasLoadedfromDevice || ConfigWasLoaded) &&
                            (!ConfigVersion.IsConfigSaved || ConfigVersion.IsConfigChanged))
                        {
                            // The dialog shows in a blocking way, and its Result is read only
                            // after the user answers.
                            MessageBoxYesNoWindowNoEvent yildWindow = new MessageBoxYesNoWindowNoEvent(
                                CompanyNameOEM.OEMLanguageString("Global_Configuration_Save_Current"),
                                CompanyNameOEM.OEMLanguageString("Global_Configuration_Save"),
                                ErrorType.None);

                            yildWindow.Focus();
                            yildWindow.Topmost = true;
                            yildWindow.BringIntoView();
                            yildWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            yildWindow.ShowDialog();
                            if (yildWindow.Result == YesNo.Yes)
                            {
                                // Saving happens before SetupInterfaceAndRegisterPlan replaces the
                                // interface, so the current edits are written out first.
                                SaveCurrentConfig();
                            }
                            yildWindow.Close();
                        }

                        // Product information here comes from the connected device, not from the
                        // loaded configuration.
                        Devices.ProductID projectProductID = GetProductInfoConn();

                        // The FWToggle flag marks this product ID as coming from a switch to the
                        // online view before it is passed on with a null second argument.
                        projectProductID.FWToggle = OnlineFWStatus.ToggeOnline;

                        SetupInterfaceAndRegisterPlan(projectProductID, null);
                        EnableOnlineButtons();
                    }

                    // The online flag is set here and cleared in both paths that return to the
                    // main configuration.
                    m_VirtualDevice.RunningInOnlineMode = true;

                    // Blocks behind a progress window until the online values are read, so the
                    // tree built next shows device data.
                    SetupElementsForOnlineData();

                    // The online tree opens at the device overview node.
                    ReBuildTreeView(TreeNodeIdentifier.DeviceOverView);
                    EnableOnlineButtons();
                }
                else
                {
                    // Back to the offline view: the toggle buttons swap, the online flag is
                    // cleared, and then the stored configuration is reopened.
                    ShowConfigTreeView = MainWindowState.MainConfiguration;
                    Button_ToggleConfigurationBotton.Visibility = Visibility.Hidden;
                    Button_ToggleOnlineViewBotton.Visibility = Visibility.Visible;

                    m_VirtualDevice.RunningInOnlineMode = false;

                    m_OpenCurrentConfig();

                    EnableMainButtons();
                }
            }
            catch (Exception)
            {
                // The chained assignment sets all three action controls to enabled, and the
                // exception is discarded.
                m_MainWindowActions.IsEnabled = m_MainWindowActionSettings.IsEnabled = m_MainWindowActionUpdatings.IsEnabled =
                    true;
            }
        }

        /// <summary>
        /// Forces the window back to the main configuration without a save prompt and without
        /// reopening a configuration, then clears the tree in every case. If the window is already
        /// in the main configuration, only the background worker is stopped and the tree cleared.
        /// On an exception it asks the virtual device to disconnect through
        /// DisconnectIfUserDontLoadNewGui.
        /// </summary>
        private void m_RestartToMainToggleViewTask()
        {
            try
            {
                //we need to set the buttons before entering to the new Tree,
                //because if not, the Tree running on backgroung can start to erease the setting that the new tree is performing
                StopBGWorker();

                // Buttons and the online flag change only when the window is leaving a non-main
                // view.
                if (MainWindowState.MainConfiguration != ShowConfigTreeView)
                {
                    ShowConfigTreeView = MainWindowState.MainConfiguration;
                    Button_ToggleConfigurationBotton.Visibility = Visibility.Hidden;
                    Button_ToggleOnlineViewBotton.Visibility = Visibility.Visible;

                    // The chained assignment enables five buttons at once; sending from the PC to
                    // the device stays disabled.
                    Button_OpenConfig.IsEnabled = Button_OpenDeviceSettings.IsEnabled = Button_SaveConfig.IsEnabled =
                        Button_SelectLanguage.IsEnabled = Button_SyncDeviceToPCButton.IsEnabled = true;

                    m_VirtualDevice.RunningInOnlineMode = false;

                    Button_SyncPCToDeviceButton.IsEnabled = false;
                }

                // Runs whether or not the view changed.
                TreeViewClear();
            }
            catch (Exception)
            {
                m_VirtualDevice.DisconnectIfUserDontLoadNewGui();
            }
        }

        #region Setups Connections

        /// <summary>
        /// Instantiate The Proper Setup to Set Time and Date
        /// </summary>
        public void SetupElementsForSetTime()
        {
            // Only the device time and date value is registered.
            List<DeviceValueId> elements = new List<DeviceValueId> {DeviceValueId.FirmwareDetailsDeviceTimeandDate};

            // Registering the list has to come before UpdateElementsForSetup, which reads whatever
            // was registered last.
            m_VirtualDevice.ElementsForOnlineSetup(elements.ToArray());

            // Without a connection the list stays registered but nothing is read and no handler is
            // attached.
            if (m_EnsureIsConnected())
            {
                m_VirtualDevice.UpdateElementsForSetup();
                // No progress window here: the read runs and results arrive through
                // VirtualDeviceValueChanged.
                m_VirtualDevice.DeviceValuesChanged += this.VirtualDeviceValueChanged;
            }
        }

        /// <summary>
        /// Instantiate The Proper Setup for the Setting for Live View. This Help while reading from Live View
        /// </summary>
        public void SetupElementsForLiveViewData()
        {
            // Fixed part: device identity and firmware, the four IO board amounts, pump control 1
            // settings and the 4 mA and 20 mA scaling of all 16 analog inputs, 44 entries; the
            // loops below bring the total to 92.
            List<DeviceValueId> elements = new List<DeviceValueId>
            {
                DeviceValueId.WIFI_SSID,
                DeviceValueId.Name,
                DeviceValueId.FirmwareDetailsNumber,
                DeviceValueId.FirmwareDetailsRevision,
                DeviceValueId.IOBoardConfigurationAmountAI,
                DeviceValueId.IOBoardConfigurationAmountAO,
                DeviceValueId.IOBoardConfigurationAmountDI,
                DeviceValueId.IOBoardConfigurationAmountDO,

                DeviceValueId.PumpControl1InUseYesNo,
                DeviceValueId.PumpControl1MonitoringInUse,
                DeviceValueId.PumpControl1PumpsCount,
                DeviceValueId.PumpControl1AnalogInputNumber,

                DeviceValueId.AnalogInput1Scaling4mA,
                DeviceValueId.AnalogInput1Scaling20mA,
                DeviceValueId.AnalogInput2Scaling4mA,
                DeviceValueId.AnalogInput2Scaling20mA,
                DeviceValueId.AnalogInput3Scaling4mA,
                DeviceValueId.AnalogInput3Scaling20mA,
                DeviceValueId.AnalogInput4Scaling4mA,
                DeviceValueId.AnalogInput4Scaling20mA,
                DeviceValueId.AnalogInput5Scaling4mA,
                DeviceValueId.AnalogInput5Scaling20mA,
                DeviceValueId.AnalogInput6Scaling4mA,
                DeviceValueId.AnalogInput6Scaling20mA,
                DeviceValueId.AnalogInput7Scaling4mA,
                DeviceValueId.AnalogInput7Scaling20mA,
                DeviceValueId.AnalogInput8Scaling4mA,
                DeviceValueId.AnalogInput8Scaling20mA,

                DeviceValueId.AnalogInput9Scaling4mA,
                DeviceValueId.AnalogInput9Scaling20mA,
                DeviceValueId.AnalogInput10Scaling4mA,
                DeviceValueId.AnalogInput10Scaling20mA,
                DeviceValueId.AnalogInput11Scaling4mA,
                DeviceValueId.AnalogInput11Scaling20mA,
                DeviceValueId.AnalogInput12Scaling4mA,
                DeviceValueId.AnalogInput12Scaling20mA,
                DeviceValueId.AnalogInput13Scaling4mA,
                DeviceValueId.AnalogInput13Scaling20mA,
                DeviceValueId.AnalogInput14Scaling4mA,
                DeviceValueId.AnalogInput14Scaling20mA,
                DeviceValueId.AnalogInput15Scaling4mA,
                DeviceValueId.AnalogInput15Scaling20mA,
                DeviceValueId.AnalogInput16Scaling4mA,
                DeviceValueId.AnalogInput16Scaling20mA
            };

            //This are the INetIDs from the Virtual Analog Inputs that we use to Save the
            //Analog Scaling Parameters in the Device
            for (int i = 1; i <= 16; i++)
            {
                // Builds names such as INETID3 for i = 3 and parses them into DeviceValueId, so
                // the enum must hold INETID1 through INETID16.
                elements.Add(
                    EnumHelper.Parse<DeviceValueId>(string.Format("INETID{0}", i)));
            }
            //Digital Inputs for Call if Alarm
            for (int i = 1; i <= 32; i++)
            {
                // Adds DigitalInput1CallIfAlarm through DigitalInput32CallIfAlarm, 32 entries.
                elements.Add(
                    EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}CallIfAlarm", i)));
            }

            m_VirtualDevice.ElementsForOnlineSetup(elements.ToArray());

            // The read and its progress window run only with a connection; otherwise the method
            // ends after registering the list.
            if (m_EnsureIsConnected())
            {
                // The progress window gets the virtual device and localized title and message
                // texts, and it has no progress bar function.
                TaskProgressWindow progressWindow = new TaskProgressWindow(m_VirtualDevice,
                CompanyNameOEM.OEMLanguageString("Sync_Getting_From_Device"),
                CompanyNameOEM.OEMLanguageString("Global_Please_Wait"),
                ProgressBarFunction.None);
                progressWindow.Owner = this;
                progressWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                // The flag is raised before the read starts, in the same order as in
                // SetupElementsForOnlineData.
                m_WaitingForFinishSyncFromDeviceTask = true;

                // Detaching first keeps VirtualDeviceValueChanged from running for each value
                // during the bulk read, and removing before adding leaves a single subscription if
                // one existed.
                m_VirtualDevice.DeviceValuesChanged -= this.VirtualDeviceValueChanged;
                m_VirtualDevice.UpdateElementsForSetup();

                // ShowDialog blocks here, so the handler is attached again only after the progress
                // window closes.
                progressWindow.ShowDialog();

                m_VirtualDevice.DeviceValuesChanged += this.VirtualDeviceValueChanged;
            }
        }

        /// <summary>
        /// Instantiate The Proper Setup for the Setting for Online Data.
        /// </summary>
        public void SetupElementsForOnlineData()
        {
            // Fixed part: extended feature flags, the four IO board amounts, and for pump controls
            // 1 and 2 their use, monitoring, pump count, analog input, level input type and the
            // online level precision and unit code, 21 entries.
            List<DeviceValueId> elements = new List<DeviceValueId>
            {
                DeviceValueId.ExtendedFunctionalityFlags,

                DeviceValueId.IOBoardConfigurationAmountAI,
                DeviceValueId.IOBoardConfigurationAmountAO,
                DeviceValueId.IOBoardConfigurationAmountDI,
                DeviceValueId.IOBoardConfigurationAmountDO,

                DeviceValueId.PumpControl1InUseYesNo,
                DeviceValueId.PumpControl1MonitoringInUse,
                DeviceValueId.PumpControl1PumpsCount,
                DeviceValueId.PumpControl1AnalogInputNumber,
                DeviceValueId.PumpControl1LevelInputType,
                DeviceValueId.OnlinePC1LevelValuePrecision,
                DeviceValueId.OnlinePC1LevelValueUnitCode,

                DeviceValueId.PumpControl2InUseYesNo,
                DeviceValueId.PumpControl2MonitoringInUse,
                DeviceValueId.PumpControl2PumpsCount,
                DeviceValueId.PumpControl2AnalogInputNumber,
                DeviceValueId.PumpControl2LevelInputType,
                DeviceValueId.OnlinePC2LevelValuePrecision,
                DeviceValueId.OnlinePC2LevelValueUnitCode

            };

            // Three values per analog input; for i = 1 these are AnalogInput1Scaling4mA,
            // AnalogInput1Scaling20mA and AnalogInput1Label, 48 entries in total.
            for (int i = 1; i <= 16; i++)
            {
                elements.Add(
                    EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Scaling4mA", i)));

                elements.Add(
                    EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Scaling20mA", i)));

                elements.Add(
                    EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Label", i)));
            }

            // The same three values for each of the 16 analog outputs, another 48 entries.
            for (int i = 1; i <= 16; i++)
            {
                elements.Add(
                    EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Scaling4mA", i)));

                elements.Add(
                    EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Scaling20mA", i)));

                elements.Add(
                    EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Label", i)));
            }

            // Adds VirtualAnalogInput1 through VirtualAnalogInput16.
            for (int i = 1; i <= 16; i++)
            {
                elements.Add(
                    EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}", i)));
            }

            // Energy optimizing pump control 1: use, monitoring and pump count.
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1MonitoringInUse);
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1InUse);
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount);

            // Level input type with its online precision and unit code.
            elements.Add(DeviceValueId.EnergyOptimizingLevelInputType);
            elements.Add(DeviceValueId.OnlinePEOLevelValuePrecision);
            elements.Add(DeviceValueId.OnlinePEOLevelValueUnitCode);

            // Online precision and unit code of the flow value.
            elements.Add(DeviceValueId.OnlinePEOFlowValuePrecision);
            elements.Add(DeviceValueId.OnlinePEOFlowValueUnitCode);

            // Level analog input and its start, stop, minimum, maximum and preferred levels.
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelAnalogInput);
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsStart);
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsStop);
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsMinimum);
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsMaximum);
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsPreferred);

            // Volume flow input converter type and its analog input number.
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputConverterType);
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputAnalogInputNumber);

            // With this line the energy optimizing block holds 17 entries.
            elements.Add(DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType);

            //Pro Pump Smart Run
            elements.Add(DeviceValueId.SmartRunVFDInUse);
            // With SmartRunVFDInUse just above, eight smart run values: VFD use and amount, three
            // PLC firmware values and three sensor scaling maximums.
            elements.Add(DeviceValueId.SmartRunVFDAmount);
            elements.Add(DeviceValueId.SmartRunOperation1PLCfw);
            elements.Add(DeviceValueId.SmartRunOperation2PLCfw);
            elements.Add(DeviceValueId.SmartRunOperation3PLCfw);
            elements.Add(DeviceValueId.SmartRun1SensorScalingMaximum);
            elements.Add(DeviceValueId.SmartRun2SensorScalingMaximum);
            elements.Add(DeviceValueId.SmartRun3SensorScalingMaximum);


            //IxroZo - Input Protocol
            elements.Add(DeviceValueId.ModbusSlaveAmount);
            // With ModbusSlaveAmount just above, the slave amount plus one sensor type for each of
            // 16 slots, 17 entries.
            elements.Add(DeviceValueId.ModbusSensorInetType1);
            elements.Add(DeviceValueId.ModbusSensorInetType2);
            elements.Add(DeviceValueId.ModbusSensorInetType3);
            elements.Add(DeviceValueId.ModbusSensorInetType4);
            elements.Add(DeviceValueId.ModbusSensorInetType5);
            elements.Add(DeviceValueId.ModbusSensorInetType6);
            elements.Add(DeviceValueId.ModbusSensorInetType7);
            elements.Add(DeviceValueId.ModbusSensorInetType8);
            elements.Add(DeviceValueId.ModbusSensorInetType9);
            elements.Add(DeviceValueId.ModbusSensorInetType10);
            elements.Add(DeviceValueId.ModbusSensorInetType11);
            elements.Add(DeviceValueId.ModbusSensorInetType12);
            elements.Add(DeviceValueId.ModbusSensorInetType13);
            elements.Add(DeviceValueId.ModbusSensorInetType14);
            elements.Add(DeviceValueId.ModbusSensorInetType15);
            elements.Add(DeviceValueId.ModbusSensorInetType16);

            //Digital Inputs for Call if Alarm
            for (int i = 1; i <= 32; i++)
            {
                // The same 32 call-if-alarm digital inputs as the live view list; the whole online
                // list now holds 207 entries.
                elements.Add(
                    EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}CallIfAlarm", i)));
            }

            // The full list replaces whatever an earlier setup method registered.
            m_VirtualDevice.ElementsForOnlineSetup(elements.ToArray());

            // Same read sequence as in SetupElementsForLiveViewData: raise the wait flag, detach
            // the handler, start the read, block on the progress window, reattach.
            if (m_EnsureIsConnected())
            {
                TaskProgressWindow progressWindow = new TaskProgressWindow(m_VirtualDevice,
                CompanyNameOEM.OEMLanguageString("Sync_Getting_From_Device"),
                CompanyNameOEM.OEMLanguageString("Global_Please_Wait"),
                ProgressBarFunction.None);
                progressWindow.Owner = this;
                progressWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                m_WaitingForFinishSyncFromDeviceTask = true;

                m_VirtualDevice.DeviceValuesChanged -= this.VirtualDeviceValueChanged;
                m_VirtualDevice.UpdateElementsForSetup();

                progressWindow.ShowDialog();

                m_VirtualDevice.DeviceValuesChanged += this.VirtualDeviceValueChanged;
            }
        }

        #endregion Instantiate Setups Connections

        //Admin, Con, App
        private void m_OpenConnectLinkSettings(object sender, RoutedEventArgs e)
        {
            //This Stops the thread of the Agent if it's running
            StopBGWorker();

            // The settings dialog gets the company settings, the result of m_EnsureIsConnected and
            // the current view state.
            SettingsConnectLink theSettingDialog = new SettingsConnectLink(companySettings, m_EnsureIsConnected(), ShowConfigTreeView);

            theSettingDialog.Owner = this;
            theSettingDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            theSettingDialog.ShowDialog();

            // ChoiceConnectLink is read after the dialog closes; any choice not listed here does
            // nothing.
            switch (theSettingDialog.ChoiceConnectLink)
            {
                case SettingsTasksConnectLink.Set_Admin_Mode:

                    // The main components are cleared before the admin dialog opens, and
                    // ReloadAdminPage fills them again after it closes.
                    m_MainComponentsHolder.Children.Clear();

                    UserAdminMode ActiveAdminMode = new UserAdminMode(companySettings);
                    ActiveAdminMode.Owner = this;
                    ActiveAdminMode.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    ActiveAdminMode.ShowDialog();

                    // ReadAndWrite and AllPermissions show the admin abbreviation, ReadAndWriteUsr
                    // shows the super user text, and any other right clears the status text.
                    if ((companySettings.OEMUserRights == UserRights.ReadAndWrite) ||
                        (companySettings.OEMUserRights == UserRights.AllPermissions))
                    {
                        m_AdminModeStatusRun.Text = CompanyNameOEM.OEMLanguageString("Global_Administration_Mode_Abbreviation");
                    }
                    else if (companySettings.OEMUserRights == UserRights.ReadAndWriteUsr)
                    {
                        m_AdminModeStatusRun.Text = CompanyNameOEM.OEMLanguageString("Globa_Super_User");
                    }
                    else
                    {
                        m_AdminModeStatusRun.Text = "";
                    }

                    ReloadAdminPage();
                    break;

                case SettingsTasksConnectLink.Set_App_Mode:

                    m_MainComponentsHolder.Children.Clear();

                    // The app mode window gets the company settings and blocks until it closes.
                    AppMainMode AppMainModeWindow = new AppMainMode(companySettings);
                    AppMainModeWindow.Owner = this;
                    AppMainModeWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    AppMainModeWindow.ShowDialog();
                    break;

                case SettingsTasksConnectLink.Set_Aqv_Mode:

                    m_MainComponentsHolder.Children.Clear();

                    // Unlike the admin and app windows, this one is built without the company
                    // settings.
                    IxrozoMode AppIxrozoWindow = new IxrozoMode();
                    AppIxrozoWindow.Owner = this;
                    AppIxrozoWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    AppIxrozoWindow.ShowDialog();
                    break;

                case SettingsTasksConnectLink.Communication_Monitor:

                    CommunicationScheme newProtocolType;
                    
                    // The virtual device is read through INetworkConnectable to get its current
                    // communication scheme, which decides what the monitor shows.
                    INetworkConnectable CommunicationType = m_VirtualDevice;
                    newProtocolType = CommunicationType.CommunicationType;

                    Common.ListenerHelp.CommunicationMonitorGral ComMonView = new Common.ListenerHelp.CommunicationMonitorGral(newProtocolType);
                    ComMonView.Owner = this;
                    ComMonView.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    ComMonView.BringIntoView();
                    // Show is modeless, so the monitor stays open while the main window keeps
                    // running.
                    ComMonView.Show();
                    break;

                case SettingsTasksConnectLink.Modem_Local_Configuration:
                    {
                        // Also modeless; the modem window runs beside the main window.
                        Common.ModemHelp.ModemConfiguration modemConfigurationView = new Common.ModemHelp.ModemConfiguration();
                        modemConfigurationView.Owner = this;
                        modemConfigurationView.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        modemConfigurationView.BringIntoView();
                        modemConfigurationView.Show();

                        break;
                    }
                case SettingsTasksConnectLink.Counters:
                    {
                        // The counters dialog starts with CountersAction.Both, and after it closes
                        // CounterAction holds the choice made in it.
                        Counters counters = new Counters(CountersAction.Both);
                        counters.Owner = this;
                        counters.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        counters.BringIntoView();
                        counters.ShowDialog();

                        CountersAction counterAction = counters.CounterAction;

                        switch (counterAction)
                        {
                            case CountersAction.ReadAndSave:
                                // Reading and saving the counters is left to SaveCounters.
                                SaveCounters();
                                break;

                            case CountersAction.OpenSend:
                                {
                                    string fullFilNameCounters = counters.FullFilNameCounters;

                                    // A null or empty file name sends nothing.
                                    if (!string.IsNullOrEmpty(fullFilNameCounters))
                                    {
                                        //request data from the settings device form
                                        var requestedValues = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetCountersOnline());

                                        // With onlyGetValues set, the values for the online
                                        // counter descriptions are taken from the chosen file.
                                        bool onlyGetValues = true;
                                        DeviceValueDataItem[] finalDeviceValues = this.m_VirtualDevice.deviceValueCellsFromOneFile(requestedValues, fullFilNameCounters, onlyGetValues);

                                        TaskProgressWindow progressWindow = new TaskProgressWindow(m_VirtualDevice,
                                        CompanyNameOEM.OEMLanguageString("Sync_Sending_To_Device_Counters"),
                                        CompanyNameOEM.OEMLanguageString("Global_Please_Wait"),
                                        ProgressBarFunction.None);
                                        progressWindow.Owner = this;
                                        progressWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                                        // The handler is detached before the file values are sent
                                        // with SyncPCToDeviceType.OneFile, and the progress window
                                        // blocks until the send ends.
                                        this.m_VirtualDevice.DeviceValuesChanged -= this.VirtualDeviceValueChanged;
                                        this.m_VirtualDevice.SyncOneFileDevice(SyncPCToDeviceType.OneFile, finalDeviceValues);
                                        progressWindow.ShowDialog();
                                    }
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }


                case SettingsTasksConnectLink.Logs:
                    {
                        // Log information is read with the holding register read function code; no
                        // progress window is shown, and the handler is detached only for the
                        // duration of the call.
                        var requestedValues = DVDGroup.ToDeviceValueDescripton(ConnectDescriptionOperations.GetGralLogInfo());

                        this.m_VirtualDevice.DeviceValuesChanged -= this.VirtualDeviceValueChanged;
                        m_VirtualDevice.SyncOneFunctionFromConnectedDevice(requestedValues, SyncOneFunctionType.LogsInfo, ModbusFunctionCode.Read_HoldingRegister);
                        m_VirtualDevice.DeviceValuesChanged += this.VirtualDeviceValueChanged;
                        break;
                    }

                default:
                    break;
            }
        }
    }
}
