/*
 * Connects a VirtualDevice, built from the Comms.xml communication description, to the main WPF
 * window. The constructor sets culture, OEM branding, program folders, the rights label and the
 * start mode, then subscribes handlers to the device's events. When the device reports its product
 * firmware, SetupInterfaceAndRegisterPlan or SetupLiveViewInterfaceAndRegisterPlan copy the
 * firmware ID, revision and register plan into the shared productID and the static ConfigVersion,
 * then load the matching register plans into the device. GetFirmware and GetFirmwareLiveView start
 * these flows from the UI. FirmwareDelegate and CloseConnectionWindowDelegate let waiting windows
 * react once firmware data has arrived.
 */
using Dorderex.InstrumentLink.Base.UpdateCheck;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using InstrumentLink;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Linq;

namespace Dorderex.InstrumentLink
{
    #region Main Window
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, UIComponents.IUICompanyLanguages
    {
        #region Interop structures & functions


        /// <summary>
        /// Win32 imports from user32: MonitorFromWindow returns the monitor handle for a window
        /// handle, with flags choosing the fallback when the window is on no monitor, and
        /// GetMonitorInfo fills a MONITORINFO for that handle.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetMonitorInfo")]
        internal static extern bool GetMonitorInfo(IntPtr hMonitor, MONITORINFO lpmi);

        [DllImport("User32", EntryPoint = "MonitorFromWindow")]
        internal static extern IntPtr MonitorFromWindow(IntPtr handle, int flags);
        #endregion

        #region Global constants/varilables/instances

        #region constants
        private ushort CountClosing = 0;
        /// <summary>
        /// Both events start with an empty delegate, so raising them as FirmwareDelegate(null,
        /// null) does not throw when nothing has subscribed.
        /// </summary>
        public event EventHandler FirmwareDelegate = delegate { };
        public event EventHandler CloseConnectionWindowDelegate = delegate { };
        #region Class GetDriveType
        /// <summary>
        /// Returns Network for UNC paths. Otherwise returns the type of the first drive whose root
        /// name starts the trimmed path, or Unknown when none does. For example, "  D:\data\a.xml"
        /// is trimmed and matches the drive named "D:\", giving that drive's DriveType.
        /// </summary>
        public static System.IO.DriveType GetPathDriveType(string path)
        {
            path = path.Trim();

            // The UNC test runs before the drive scan, so a path such as \\server\share never
            // enumerates the local drives.
            if (path.StartsWith(@"\\")) return System.IO.DriveType.Network;

            System.IO.DriveInfo drive = System.IO.DriveInfo.GetDrives().Where(d => path.StartsWith(d.Name)).FirstOrDefault();

            if (drive == null) return System.IO.DriveType.Unknown;

            return drive.DriveType;
        }
        #endregion
        #endregion variables

        #region instances
        /// <summary>
        /// Reads through to AppSettingFile.Settings on every access, so it always reflects the
        /// object the handler currently holds.
        /// </summary>
        private Base.AppSettingsClass AppSettings { get { return AppSettingFile.Settings; } }                                   // Holder for appsettings file

        /// <summary>
        /// While true, the progress handler added in LoadReg waits for the end of a sync task; it
        /// is cleared on success, failure or cancel.
        /// </summary>
        private bool m_WaitingForFinishSyncFromDeviceTask = false;
        /// <summary>
        /// The firmware identity last adopted. SetupInterfaceAndRegisterPlan compares each incoming
        /// register plan with it to decide whether the device's plans must be reloaded.
        /// </summary>
        private ProductID productID = new ProductID();

        /// <summary>
        /// Defaults to true, so GetFirmwareLiveView reads the WIFI_SSID value even outside the
        /// WifiProduction mode unless this is changed.
        /// </summary>
        private bool isWifi = true;
        private bool newConfigWasLoaded = false;
        /// <summary>
        /// Both this flag and OpenFileConfigWasLoaded are reset to false when a different register
        /// plan replaces the one in productID.
        /// </summary>
        private bool ConfigWasLoaded = false;
        private bool ConfigWasLoadedfromDevice = false;
        private String newSchemeLoaded = "";
        private String oldSchemeLoaded = "";
        private bool OpenFileConfigWasLoaded = false;
        private bool AttachedAllowed = true;
        /// <summary>
        /// When this is OnlineConfiguration, GetFirmware toggles the online view off before it asks
        /// for firmware.
        /// </summary>
        private UIComponents.Connect.DeviceValueEnums.MainWindowState ShowConfigTreeView = UIComponents.Connect.DeviceValueEnums.MainWindowState.MainConfiguration;
        private bool HasStateMashine = false;
        private bool HasIxrozoTemplate = false;
        private bool CanShowWindow = true;

        #region Messageboxes
        private UIComponents.MessageBoxYesNoWindow ResultClosingValidation;
        private UIComponents.MessageBoxYesNoWindow ResultFileValidation;
        private UIComponents.MessageBoxYesNoWindow ResultSaveFile;
        private UIComponents.MessageBoxYesNoWindow ResultGetAndSaveFile;
        private UIComponents.MessageBoxYesNoWindow ResultDoUpdateMessage;
        private UIComponents.MessageBoxYesNoWindow Result_DisconnectionMgLiveView;
        private UIComponents.MessageBoxSimpleWindow checkForNewUpdatesAreStartedWindow;
        private UIComponents.MessageBoxSimpleWindow ResultCommFailed;
        private UIComponents.MessageBoxSimpleWindow ResultSaveFailed;
        private UIComponents.MessageBoxSimpleWindow ResultIncompatibleDevType;
        private UIComponents.MessageBoxSimpleWindow ResultErrorUpdate;
        private UIComponents.MessageBoxSimpleWindow ResultHasAlready;
        private UIComponents.MessageBoxSimpleWindow ResultNoConfigurationAQVStrings;
        /// <summary>
        /// Runs the ResultCommFailed window on its own STA thread with its own dispatcher.
        /// </summary>
        private Thread ThreadCommFailed;
        #endregion
        #endregion

        #region Firmware Helpers
        private FirmwareFlash.FirmWare m_firmwareFlash = null;
        #endregion

        private SavedConfig.SavedContentItemInfo m_CurrentSavedContentItem = null;      // Representing the currently loaded config - not necessarily saved yet
        public Boolean m_RebuildTreeNodes = true;

        /// <summary>
        /// Element 0 is the program path, so the first user argument is args[1]; the constructor
        /// parses it as lindy_wait.
        /// </summary>
        String[] args = Environment.GetCommandLineArgs();
        private CompanyNameOEM companySettings = new CompanyNameOEM();

        private UIComponents.IxrozoTemplates.AqHelp.MCCList IxrozoMCCList = new UIComponents.IxrozoTemplates.AqHelp.MCCList();

        private Base.AppSettingsFileHandler AppSettingFile = new Base.AppSettingsFileHandler();                                        // appsettings file handler
        private VirtualDevice m_VirtualDevice;
        private List<UIComponents.IUIDeviceValuesContainer> m_UIDeviceValuesContainers;
        private UIComponents.UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer;
        private UIComponents.UnderConstruction m_UnderConstructionUIPiece;

        SerialPort PortToListen;
        #region UpdateCheckStart
        private bool isNewUpdateMessageAlreadyStarted = false;
        private String updateRootPath = "";
        private InstallUpdateInfoClass InstallUpdateInfo = null;
        #endregion
        #endregion

        #region [ MainWindow - Initialization ]
        /// <summary> Main Instrument Link window initialization - be aware that the order of the statements in this function matters </summary>
        public MainWindow()
        {
            // InitializeComponent must run first because the named XAML elements used below stay
            // null until it has loaded them.
            InitializeComponent();
            Focus();
            BringIntoView();

            // Parsed from the first command-line argument and passed to the device as
            // SetLindyWait. For example, "50" gives 50, while "abc" or no argument gives 0.
            int lindy_wait = 0;
            if (args.Length > 1)
            {
                Boolean result = Int32.TryParse(args[1], out lindy_wait);
                if (result)
                {
                }
                else
                {
                    lindy_wait = 0;
                }
            }

            #region Company and product data
            m_InstrumentLinkLogo.Template = companySettings.OEMAppHeaderTemplate;

            // Adds each non-empty company info value as its own line. Empty values are skipped, so
            // no blank lines appear.
            foreach (KeyValuePair<string, string> pS in companySettings.OEMCompanyInfo)
            {
                if (companySettings.OEMCompanyInfo[pS.Key] != "")
                {
                    m_CompanyInfo.Inlines.Add(new Run(companySettings.OEMCompanyInfo[pS.Key]));
                    m_CompanyInfo.Inlines.Add(new LineBreak());
                }
            }

            var m_Ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString();
            this.Title = CompanyNameOEM.OEMProductName;

            // Culture is set before any OEMLanguageString lookup or child window.
            // DefaultThreadCurrentCulture gives new threads this formatting culture but not this
            // UI culture, so the message-box thread sets CurrentUICulture itself.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(App.UICulture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(App.UICulture);
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo(App.UICulture);

            /**** Aditional information by local or oem company the label that shows app version ****/
            m_DisplayVersionLV.Content = m_DisplayVersion.Content = companySettings.OEMProductNumber + "-" + CompanyNameOEM.OEMProductVersion +
                                        (CompanyNameOEM.IsBeta ? " Beta" : "");
            m_DisplayVersionLV.ToolTip = m_DisplayVersion.ToolTip = CompanyNameOEM.OEMBuilDato;
            m_DisplayVersion.MouseDoubleClick += m_Version_OpenProgramLog_MouseDoubleClick;


            #endregion

            m_UIDeviceValuesContainers = new List<UIComponents.IUIDeviceValuesContainer>();            
            m_UnderConstructionUIPiece = new UIComponents.UnderConstruction();

            // The device starts with only the communication description. Register plans are added
            // later, once the firmware has reported which plan it uses.
            DeviceDescription deviceDescription = DeviceDescription.LoadFrom("Comms.xml", KindOfDeviceDescription.CommunicationType);
            m_VirtualDevice = new VirtualDevice(deviceDescription);

            /** Slow off configuration scan for lack of PC processing in special uses incase the is slow to response to incoming packets**/
            m_VirtualDevice.SetLindyWait = lindy_wait;
            /***/
            m_VirtualDevice.RebuildTree = false; // Do NOT build the treeview as the first config - we decide which one to use (connected or saved config)
            // The first tree rebuild, whenever one is requested, targets the device overview node.
            m_VirtualDevice.SelectedNodetoRebuild = UIComponents.Connect.TreeNodeIdentifier.DeviceOverView;

            // The first call, with nulls, shows the initial disconnected state. After subscribing,
            // the same method runs on each ConnectedStateChanged.
            SetConnectedView(null, null);
            m_VirtualDevice.ConnectedStateChanged += SetConnectedView;

            // Firmware, baudrate and read events are routed here; ReadOneFunction and ReadScanning
            // share one handler.
            m_VirtualDevice.ProductFirmware += SetupInterfaceAndRegisterPlan;
            m_VirtualDevice.ProductFirmwareLiveView += SetupLiveViewInterfaceAndRegisterPlan;
            m_VirtualDevice.ProductBaudrate += CheckSetBaudrate;
            m_VirtualDevice.ReadOneFunction += ReadOneFunctionAction;
            m_VirtualDevice.ReadScanning += ReadOneFunctionAction;
            m_VirtualDevice.CheckConnFirmware += USBFirwareResult;

            // SourceInitialized fires once the window handle exists, which the handle-based Win32
            // calls above need.
            SourceInitialized += win_SourceInitialized;

            /*** check and create programs folders ***/
            if (!Directory.Exists(CompanyNameOEM.OEMCompanyDir))
            { Directory.CreateDirectory(CompanyNameOEM.OEMCompanyDir); }

            // The OEM folders are created only if missing. CreateDirectory also creates any
            // missing parent folders.
            if (!Directory.Exists(CompanyNameOEM.OEMManualsDir))
            { Directory.CreateDirectory(CompanyNameOEM.OEMManualsDir); }

            /****************************************************/

            /*** Check name of the Assembly) if it is not Dorderex - Local language will be load ***/
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            { LocalLanguageResource_Initialized(); }
            /**********************************/
            /**** Check privilege from configuration file ****/
            if (companySettings.OEMUserRights == Common.Permission.UserRights.ReadAndWrite ||
                companySettings.OEMUserRights == Common.Permission.UserRights.AllPermissions)
            {
                // ReadAndWrite and AllPermissions show the administration label, ReadAndWriteUsr
                // shows the super user label, and any other right leaves the label as defined in
                // XAML.
                m_AdminModeStatusRun.Text = CompanyNameOEM.OEMLanguageString("Global_Administration_Mode_Abbreviation");
            }
            else if (companySettings.OEMUserRights == Common.Permission.UserRights.ReadAndWriteUsr)
            {
                m_AdminModeStatusRun.Text = CompanyNameOEM.OEMLanguageString("Globa_Super_User");
            }
            /*************************************************/
            /** Check state from configuration file **/
            if (companySettings.OEMAppTabletMode == OEMState.App)
            {
                // The App tablet mode opens in the live-view state; every other mode opens in the
                // main state.
                LiveViewStateMode();
            }
            else
            {
                MainStateMode();
            }
            /*****************************************/

            WindowControls.SaveAndCloseMainW += m_CloseAllProgram;
            // Lets the shared window controls close the whole program and resize this window.
            WindowControls.ResizeMainW += WindowControls_ResizeMainW;

            /** Register Name ***/ 
            Common.RegisterHandling.RegisterName registerName = new Common.RegisterHandling.RegisterName();
            // Register name tables are built once and stored in the static GetRegInfo, so other
            // code can look names up without a RegisterName instance.
            Common.RegisterHandling.GetRegInfo.AllRegisterName = registerName.AllRegisterName; 
            Common.RegisterHandling.GetRegInfo.AqvTemplatesRegisterName = registerName.AllAqTemplateRegisterName;                       
            /******************/

        }
        #endregion

        #region [ MainWindow - Firmware notation ]
        #region [ Firmware descriptions after connection ]
        public void SetupLiveViewInterfaceAndRegisterPlan(object productFirmware, EventArgs events)
        {
            try
            {
                // Raised first, so a waiting window subscribed in GetFirmware is told that
                // firmware data has arrived.
                FirmwareDelegate(null, null);

                // The tree is cleared before new plans are loaded, so no nodes from the previous
                // plan remain.
                TreeViewClear();
                // The sender must be a ProductID. Any other type throws, is caught below, is
                // logged, and the device is disconnected.
                ProductID fw_plan = (ProductID)productFirmware;
                // Only the ID, revision and plan are copied; FirstTime and the compile time in
                // productID are left as they were.
                productID.FirmwareID = fw_plan.FirmwareID;
                productID.FirmwareRev = fw_plan.FirmwareRev;
                productID.RegisterPlan = fw_plan.RegisterPlan;
                
                /*** Check Device FW com tools ***/
                
                ConfigVersion.ConfigFirmware = (uint)productID.FirmwareID;
                ConfigVersion.ConfigFirmwareRev = (ushort)productID.FirmwareRev;
                // Live view loads the value descriptions from ReturnLiveViewValueDesc, which takes
                // no productID, instead of the online, state-machine and template plans used by
                // the main flow.
                m_VirtualDevice.AddRegisterPlan(DetectFirmware.ReturnFirmware(productID));
                m_VirtualDevice.AddOnlineValueRegisterPlan(DetectFirmware.ReturnLiveViewValueDesc());
                /****************************/
                CloseConnectionWindowDelegate(null, null);

            }
            catch (Exception ex)
            {
                // Any failure is logged and then the device is disconnected, so no partly loaded
                // plan stays connected.
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. SetupLiveViewInterfaceAndRegisterPlan()", ex.Message);

                m_VirtualDevice.DisconnectIfUserDontLoadNewGui();
            }
        }

        [STAThread]
        public void SetupInterfaceAndRegisterPlan(object productFirmware, EventArgs events)
        {
            try
            {
                FirmwareDelegate(null, null);
                ProductID fw_plan = (ProductID)productFirmware;

                // A FirmwareID of 0 or an empty register plan counts as a failed reply: a failure
                // message is shown and the device is disconnected.
                if (fw_plan.FirmwareID == 0 || fw_plan.RegisterPlan == "")
                {

                    // If a failure window was created earlier, its thread is aborted before a new
                    // one is started.
                    if (ResultCommFailed != null)
                    ThreadCommFailed.Abort();

                    // The message box gets its own STA thread and dispatcher, so it can be shown
                    // from a device event thread. Dispatcher.Run keeps that thread alive to pump
                    // messages, and IsBackground lets the process exit without waiting for it.
                    ThreadCommFailed = new Thread(() =>
                    {
                        #region thread to show messagebox - ResultCommFailed
                        // New threads do not inherit the UI culture set in the constructor, so it
                        // is set here before the localized text is read.
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(App.UICulture);
                        ResultCommFailed = null;
                        ResultCommFailed = new UIComponents.MessageBoxSimpleWindow(CompanyNameOEM.OEMLanguageString("Global_Communication_Failure"),
                            CompanyNameOEM.OEMProductName, MessageShowProperties.DelayTimeInSeconds);
                        
                        ResultCommFailed.Focus();
                        ResultCommFailed.Topmost = true;
                        ResultCommFailed.BringIntoView();

                        System.Windows.Threading.Dispatcher.Run();
                        #endregion
                    });
                    ThreadCommFailed.SetApartmentState(ApartmentState.STA);
                    ThreadCommFailed.IsBackground = true;
                    ThreadCommFailed.Start();

                    // Runs straight after the thread starts, without waiting for the user to close
                    // the message.
                    m_VirtualDevice.DisconnectIfUserDontLoadNewGui();
                }
                else
                {
                    /*** Check Device FW ***/
                    if (productID.FirstTime || productID.FWToggle == OnlineFWStatus.ToggeOnline)
                    {
                        // On the first report, or when FWToggle is ToggeOnline, the full identity
                        // is adopted and every plan is loaded. The main plan goes through LoadReg,
                        // which also subscribes the progress, value and rebuild handlers.
                        productID.FirmwareID = fw_plan.FirmwareID;
                        productID.FirmwareRev = fw_plan.FirmwareRev;
                        productID.FirmwareCompileTime = fw_plan.FirmwareCompileTime;
                        productID.RegisterPlan = fw_plan.RegisterPlan;
                        productID.FirstTime = false;
                        ConfigVersion.ConfigFirmware = (uint)productID.FirmwareID;
                        ConfigVersion.ConfigFirmwareRev = (ushort)productID.FirmwareRev;
                        LoadReg(DetectFirmware.ReturnFirmware(productID));
                        m_VirtualDevice.AddOnlineValueRegisterPlan(DetectFirmware.ReturnOnlineValueDesc(productID));
                        m_VirtualDevice.AddStateMachineRegisterPlan(DetectFirmware.ReturnStateMachineDesc(productID));
                        m_VirtualDevice.AddIxroZoTemplatesRegisterPlan(DetectFirmware.ReturnIxroZoTemplatesValueDesc());
                        m_VirtualDevice.AddLogsRegisterPlan(DetectFirmware.ReturnLogsValueDesc());
                        m_VirtualDevice.AddCLinkVirtualRegisterPlan(DetectFirmware.ReturnCLinkVirtualValueDesc());
                    }

                    else
                    {

                        // Same register plan: productID is kept and only ConfigVersion follows the
                        // device. For example, with plan "X" on both sides and revision 3 stored,
                        // a report of revision 4 sets ConfigFirmwareRev to 4 while productID stays
                        // at 3.
                        if (productID.RegisterPlan == fw_plan.RegisterPlan)
                        {
                            ConfigVersion.ConfigFirmware = (uint)fw_plan.FirmwareID;
                            ConfigVersion.ConfigFirmwareRev = (ushort)fw_plan.FirmwareRev;
                        }
                        else
                        {
                            // Different plan on a firmware connection while a configuration is
                            // loaded: ConfigVersion keeps the stored identity, so the loaded
                            // configuration still matches its plans, which are not replaced.
                            if (fw_plan.IsFirmwareConn && ConfigWasLoaded)
                            {
                                ConfigVersion.ConfigFirmware = (uint)productID.FirmwareID;
                                ConfigVersion.ConfigFirmwareRev = (ushort)productID.FirmwareRev;
                            }
                            else
                            {
                                // Any other plan change adopts the new identity, reloads every
                                // plan and marks no configuration as loaded.
                                productID.FirmwareID = fw_plan.FirmwareID;
                                productID.FirmwareRev = fw_plan.FirmwareRev;
                                productID.FirmwareCompileTime = fw_plan.FirmwareCompileTime;
                                productID.RegisterPlan = fw_plan.RegisterPlan;
                                ConfigVersion.ConfigFirmware = (uint)productID.FirmwareID;
                                ConfigVersion.ConfigFirmwareRev = (ushort)productID.FirmwareRev;
                                m_VirtualDevice.AddRegisterPlan(DetectFirmware.ReturnFirmware(productID));
                                m_VirtualDevice.AddOnlineValueRegisterPlan(DetectFirmware.ReturnOnlineValueDesc(productID));
                                m_VirtualDevice.AddStateMachineRegisterPlan(DetectFirmware.ReturnStateMachineDesc(productID));
                                m_VirtualDevice.AddIxroZoTemplatesRegisterPlan(DetectFirmware.ReturnIxroZoTemplatesValueDesc());
                                m_VirtualDevice.AddLogsRegisterPlan(DetectFirmware.ReturnLogsValueDesc());
                                m_VirtualDevice.AddCLinkVirtualRegisterPlan(DetectFirmware.ReturnCLinkVirtualValueDesc());
                                ConfigWasLoaded = OpenFileConfigWasLoaded = false;
                            }
                        }
                    }
                    /**********************/

                    /*** Check if is firmware connection ***/
                    if (fw_plan.IsFirmwareConn)
                    {
                        // DeviceDescriptionConn is built from the incoming fw_plan, not from
                        // productID, so the two can differ after the branch above kept the stored
                        // plan.
                        m_VirtualDevice.DeviceDescriptionConn = DetectFirmware.ReturnFirmware(fw_plan);
                        SetConnectedView(null, null);
                    }

                    // Closes any connection window once the firmware data has been handled.
                    CloseConnectionWindowDelegate(null, null);

                    // The baudrate is queried only on a firmware connection with is844017ConnData
                    // set, while the device is on the network over the DorderexUsb scheme.
                    if (fw_plan.IsFirmwareConn && ConfigVersion.is844017ConnData)
                    {
                        // The as cast gives null when the device does not implement
                        // INetworkConnectable, which the next line checks.
                        var onlineval = this.m_VirtualDevice as DeviceCommunication.INetworkConnectable;
                        if (onlineval != null && onlineval.IsConnectedToNetwork)
                        {
                            if (onlineval.CommunicationType == DeviceInfo.CommunicationScheme.DorderexUsb)
                            {
                                m_VirtualDevice.GetBaudrate();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainChatterWindow and func. SetupInterfaceAndRegisterPlan()", ex.Message);

                // The failure window belongs to its own thread, so it is closed through that
                // window's dispatcher; BeginInvoke does not wait for the close.
                if (ResultCommFailed != null)
                {
                    ResultCommFailed.Dispatcher.BeginInvoke(new Action(ResultCommFailed.Close));
                }
                m_VirtualDevice.DisconnectIfUserDontLoadNewGui();
            }
        }


        #endregion
        #endregion

        #region Load Config
        /// <summary>
        /// Adds the main register plan, then subscribes the progress, value-change and rebuild
        /// handlers to the device.
        /// </summary>
        public void LoadReg(DeviceDescription deviceDescription)
        {
            m_VirtualDevice.AddRegisterPlan(deviceDescription);

            // Hate this kludge: Needed to update menu items when task completes, but MainWindow does not have deviceDescription (Comms.xml) etc.
            m_VirtualDevice.ProgressInfoAvailable += (sender, ea) =>
            {
                // Progress is ignored unless a sync task is awaited. Success rebuilds the tree at
                // the device overview; failure or cancel only clears the flag; any other step
                // result leaves the flag set.
                if (m_WaitingForFinishSyncFromDeviceTask)
                {
                    switch (ea.ProgressInfo.StepResult)
                    {
                        case Common.Tasks.ProgressInfoStepResult.TaskSuccessful:
                            m_WaitingForFinishSyncFromDeviceTask = false;
                            ReBuildTreeView(UIComponents.Connect.TreeNodeIdentifier.DeviceOverView);
                            break;
                        case Common.Tasks.ProgressInfoStepResult.TaskFailed:
                        case Common.Tasks.ProgressInfoStepResult.TaskCanceled:
                            m_WaitingForFinishSyncFromDeviceTask = false;
                            break;
                    }
                }
            };

            m_VirtualDevice.DeviceValuesChanged += VirtualDeviceValueChanged;

            m_VirtualDevice.RebuildTreeNeeded += new EventHandler<RebuildTreeNeededArgs>(m_VirtualDevice_RebuildTreeNeeded);

        }
        #endregion

        #region Live View Window

        /// <summary>
        /// Leaves the online view if it is shown, then, only while connected, shows a modeless wait
        /// window centred on this one and asks the device for its firmware number. The wait window
        /// listens on FirmwareDelegate, which the setup methods raise first.
        /// </summary>
        private void GetFirmware(object sender, EventArgs ea)
        {
            if (ShowConfigTreeView == UIComponents.Connect.DeviceValueEnums.MainWindowState.OnlineConfiguration)
            {
                m_ToggleOnlineView(null, null);
            }

            var onlineval = this.m_VirtualDevice as DeviceCommunication.INetworkConnectable;

            if (onlineval.IsConnectedToNetwork)
            {
                UIComponents.WaitWhileGettingDeviceInfo WaitAnimationWindow = new UIComponents.WaitWhileGettingDeviceInfo();
                FirmwareDelegate += WaitAnimationWindow.ProgressInfoAvailabbleHandler;
                WaitAnimationWindow.Owner = this;
                WaitAnimationWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                WaitAnimationWindow.Show();
                m_VirtualDevice.GetFirmwareNumber();
            }
        }

        /// <summary>
        /// Builds a ProductID from ConfigVersion's latest firmware ID and revision, loads the
        /// live-view plans through SetupLiveViewInterfaceAndRegisterPlan, and switches the device
        /// to online mode. It then checks the firmware values the device reports. Nothing happens
        /// while not connected.
        /// </summary>
        private void GetFirmwareLiveView(object sender, EventArgs ea)
        {
            var onlineval = this.m_VirtualDevice as DeviceCommunication.INetworkConnectable;

            if (onlineval.IsConnectedToNetwork)
            {

                String type = InstrumentLink.Resources.Strings.Global_Digital_Output_plural;

                Devices.ProductID FWversions = new Devices.ProductID();
                FWversions.FirmwareID = Int32.Parse(ConfigVersion.LatestFirmwareID.ToString());
                FWversions.FirmwareRev = Int32.Parse(ConfigVersion.LatestFirmwareRev.ToString());
                FWversions.FirstTime = false;
                FWversions.IsFirmwareConn = false;
                FWversions.GetFirmwareRegisterPlan();

                SetupLiveViewInterfaceAndRegisterPlan(FWversions, null);
                m_VirtualDevice.RunningInOnlineMode = true;
                SetupElementsForLiveViewData();

                /*** checking FW for mC-101 product line and connection to FW ***/
                String firmwareid = "0";
                String firmwarerev = "0";
                // If either value cannot be read, both fall back to "0", which leads to the
                // failure branch below.
                try
                {
                    firmwareid =  m_VirtualDevice.GetCurrentValue(DeviceInfo.DeviceValueId.FirmwareDetailsNumber).ToString();
                    firmwarerev = m_VirtualDevice.GetCurrentValue(DeviceInfo.DeviceValueId.FirmwareDetailsRevision).ToString();
                }
                catch (Exception ex)
                {
                    Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. GetFirmwareLiveView(), FW Values", ex.Message);
                    firmwareid = "0";
                    firmwarerev = "0";
                }

                // Either value at zero counts as a failed connection; for example, ID 5 with
                // revision 0 still shows the failure message.
                if (Int32.Parse(firmwareid) == 0 || Int32.Parse(firmwarerev) == 0)
                {

                    // The culture is set again on the current thread before the localized failure
                    // window is built.
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(App.UICulture);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(App.UICulture);
                    UIComponents.MessageBoxSimpleNoEventWindow ResultCommFailed = new UIComponents.MessageBoxSimpleNoEventWindow(
                        CompanyNameOEM.OEMLanguageString("Global_Communication_Failure"),
                        CompanyNameOEM.OEMProductName, UIComponents.Connect.DeviceValueEnums.ErrorType.Error);

                    ResultCommFailed.Owner = this;
                    ResultCommFailed.Focus();
                    ResultCommFailed.Topmost = true;
                    ResultCommFailed.BringIntoView();
                    ResultCommFailed.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    // ShowDialog blocks until the user closes the message, so the disconnect below
                    // happens only after that.
                    ResultCommFailed.ShowDialog();

                    m_VirtualDevice.DisconnectIfUserDontLoadNewGui();

                }
                else
                {
                    // The connected firmware and the config firmware are both set from the values
                    // the device reported.
                    ConfigVersion.ConfigFirmwareConn = UInt32.Parse(firmwareid);
                    ConfigVersion.ConfigFirmwareRevConn = UInt16.Parse(firmwarerev);                   
                    ConfigVersion.ConfigFirmware = UInt32.Parse(firmwareid);
                    ConfigVersion.ConfigFirmwareRev = UInt16.Parse(firmwarerev);

                    /*** setup ssid info***/
                    try
                    {
                        // The SSID is shown in WifiProduction mode or when isWifi is set. A failed
                        // read is only logged and does not stop the live view from being built.
                        if (CompanyNameOEM.ConnectLinkMode == OEMState.WifiProduction || isWifi)
                        {
                            String ssid = m_VirtualDevice.GetCurrentValue(DeviceInfo.DeviceValueId.WIFI_SSID).ToString();
                            m_Livewlb.Content = ssid;
                        }
                    }
                    catch (Exception ex)
                    {
                        Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MainWindow and func. GetFirmwareLiveView()", ex.Message);
                    }
                    /********************************/

                    /* Change connection view and upadte in main window */
                    SetConnectedView(null, null);
                    /*****/
                    /*** Build mC-101 overview window and their elements ***/
                    TreeViewMenu.LiveViewDataViewMenu(m_NavigationTreeView);
                    /*****************************************************************/
                }
            }
        }
        #endregion {GetFirmwareLiveView() }
    }
    #endregion
}
