using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceCommunication.Modem;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Stubs.Controller;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// These tests set the program's static state (ConfigVersion, CommunicationSchemeTime, the saved
    /// configurations' folder, HOME ...), so they run one after the other, and not alongside other tests.
    /// </summary>
    [CollectionDefinition("Program", DisableParallelization = true)]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }

    /// <summary>
    /// What the program's start would have set up, done without WPF:
    /// - the CP1252 code-page provider, registered as App does (DeviceValueEncoder encodes strings in CP1252);
    /// - CompanyNameOEM's company folder: its constructor (which needs WPF) sets the private static m_CompanyDir
    ///   to a folder ending in a separator; here it is set by reflection to a temp folder. The program's log
    ///   calls still can't run here: ProgramLogCSVFileClass.GetLogFilePath calls AppConst, and AppConst holds a
    ///   static System.Windows.Size, so loading it needs WindowsBase (FileNotFoundException). Every path that
    ///   logs is therefore out of reach of these tests;
    /// - HOME (My Documents on Linux) points at the temp folder, where ChatterLogHandel writes;
    /// - UserVariable.ConnectLinkDirectory (the saved configurations' folder, set by UserDirectoriesList at
    ///   start) is a temp folder;
    /// - Comms.xml and Statemachine.xml: DeviceDescription.LoadFrom reads the assembly's folder + "\\" + name.
    ///   On Linux that is a file literally named "&lt;leaf&gt;\Comms.xml" in the parent folder, so the copies
    ///   the build puts next to the assembly are copied there too.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public static readonly string AssemblyFolder = Path.GetDirectoryName(typeof(VirtualDevice).Assembly.Location);

        public string Folder { get; } = Directory.CreateTempSubdirectory("instrumentlink-tests-").FullName;

        public ProgramFixture()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            typeof(CompanyNameOEM).GetField("m_CompanyDir", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Folder + Path.DirectorySeparatorChar);
            Environment.SetEnvironmentVariable("HOME", Path.Combine(Folder, "home"));
            UserVariable.ConnectLinkDirectory = Directory.CreateDirectory(Path.Combine(Folder, "configs")).FullName;
            if (Path.DirectorySeparatorChar != '\\')
            {
                foreach (string name in new[] { "Comms.xml", "Statemachine.xml" })
                    File.Copy(Path.Combine(AssemblyFolder, name), AssemblyFolder + "\\" + name, true);
            }
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// A controller stand-in and a VirtualDevice connected to it over one scheme through
    /// INetworkConnectable.RequestConnectToNetwork, with the details the connection window passes.
    /// RS232 and the modem run over a pseudo-terminal pair made by socat: the test fails if socat isn't installed.
    /// The modem's connect is asynchronous: Connector is the task the program returned, not yet started. A pty
    /// has no modem control lines: System.IO.Ports' Open fails setting RTS/DTR there (IOException "Inappropriate
    /// ioctl for device"), and ModemTransport turns both on, so they are turned off on the connector's port.
    /// </summary>
    public sealed class Bench : IDisposable
    {
        public ControllerStandIn Controller { get; } = new ControllerStandIn();
        public DeviceDescription Description { get; } = DeviceDescription.LoadFrom("Comms.xml", KindOfDeviceDescription.CommunicationType);
        public VirtualDevice Device { get; }
        public string Folder { get; } = Directory.CreateTempSubdirectory("instrumentlink-bench-").FullName;
        public IAsyncTaskController Connector { get; }
        private Process m_Socat;

        public Bench(CommunicationScheme scheme)
        {
            Device = new VirtualDevice(Description);
            Dictionary<string, object> details;
            switch (scheme)
            {
                case CommunicationScheme.ModbusTcp:
                    Controller.Start(0, null, null);
                    details = new Dictionary<string, object> { { "IPAddress", "127.0.0.1" }, { "PortNumber", Controller.TcpPort } };
                    break;
                case CommunicationScheme.DorderexUsb:
                    Controller.Start(-1, Folder, null);
                    details = new Dictionary<string, object> { { "CommunicationFilePath", Path.Combine(Folder, "protocol.dat") } };
                    break;
                default:
                    string programSide = Path.Combine(Folder, "program"), deviceSide = Path.Combine(Folder, "device");
                    m_Socat = Process.Start(new ProcessStartInfo("socat", "-d -d pty,raw,echo=0,link=" + programSide + " pty,raw,echo=0,link=" + deviceSide) { RedirectStandardError = true });
                    for (int i = 0; i < 100 && !(File.Exists(programSide) && File.Exists(deviceSide)); i++)
                        Thread.Sleep(50);
                    Controller.Modem = scheme == CommunicationScheme.ModbusOverModem;
                    Controller.Start(-1, null, deviceSide, 115200);
                    details = new Dictionary<string, object>
                    {
                        { "portName", programSide }, { "BaudRate", "115200" }, { "StopBits", "One" }, { "DataBits", "8" }, { "Parity", "None" }, { "Handshake", "None" }
                    };
                    if (Controller.Modem)
                    {
                        details["dialString"] = "5551234";
                        details["modemInitString"] = "AT+MS=V32";
                    }
                    break;
            }
            Connector = ((INetworkConnectable)Device).RequestConnectToNetwork(scheme, details);
            if (Controller.Modem)
            {
                SerialPort port = ((ModemTransport.ModemConnector)Connector).m_SerialPort;
                port.RtsEnable = port.DtrEnable = false;
            }
        }

        public bool IsConnected
        {
            get { return ((INetworkConnectable)Device).IsConnectedToNetwork; }
        }

        /// <summary>
        /// Runs a VirtualDevice task and waits for its final progress report.
        /// </summary>
        public ProgressInfoStepResult Run(Action start)
        {
            ProgressInfoStepResult result = ProgressInfoStepResult.TaskStepFailed;
            // Not disposed: the program's worker thread may still report after the wait.
            ManualResetEventSlim done = new ManualResetEventSlim();
            EventHandler<ProgressInfoAvailableEventArgs> handler = (sender, e) =>
            {
                if (e.ProgressInfo.StepResult != ProgressInfoStepResult.TaskStepSuccessful && e.ProgressInfo.StepResult != ProgressInfoStepResult.TaskStepFailed)
                {
                    result = e.ProgressInfo.StepResult;
                    done.Set();
                }
            };
            Device.ProgressInfoAvailable += handler;
            start();
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "no end of task reported");
            Device.ProgressInfoAvailable -= handler;
            return result;
        }

        /// <summary>
        /// Waits for the first report of an event raised on the program's worker thread (later reports, e.g.
        /// the read task's final one without data, are ignored); the wait object is left undisposed since the
        /// program may still raise the event after the wait.
        /// </summary>
        public static T Await<T>(Action<Action<T>> subscribe, Action start) where T : class
        {
            T value = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            subscribe(v => { Interlocked.CompareExchange(ref value, v, null); done.Set(); });
            start();
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "the program reported nothing");
            return value;
        }

        public void Dispose()
        {
            if (IsConnected)
                ((INetworkConnectable)Device).DisconnectFromNetwork();
            Controller.Stop();
            if (m_Socat != null)
            {
                m_Socat.Kill();
                m_Socat.WaitForExit();
            }
            Directory.Delete(Folder, true);
        }
    }

    public static class Plans
    {
        /// <summary>
        /// Loads the plans of a firmware into a VirtualDevice the way MainWindow.SetupInterfaceAndRegisterPlan
        /// does (AddRegisterPlan first), with ConfigVersion set as for a device of that firmware.
        /// </summary>
        public static DeviceDescription[] Load(VirtualDevice device, int firmwareId, int revision)
        {
            DeviceType type = firmwareId >= 844200 ? DeviceType.nConnect : DeviceType.Connect;
            ConfigVersion.DeviceTypeConfiguration = ConfigVersion.DeviceTypeConnected = type;
            ConfigVersion.ConfigFirmware = ConfigVersion.ConfigFirmwareConn = (uint)firmwareId;
            ConfigVersion.ConfigFirmwareRev = ConfigVersion.ConfigFirmwareRevConn = (ushort)revision;
            ProductID id = new ProductID { FirmwareID = firmwareId, FirmwareRev = revision };
            DeviceDescription[] plans =
            {
                DetectFirmware.ReturnFirmware(id), DetectFirmware.ReturnOnlineValueDesc(id), DetectFirmware.ReturnStateMachineDesc(id),
                DetectFirmware.ReturnIxroZoTemplatesValueDesc(), DetectFirmware.ReturnLogsValueDesc(), DetectFirmware.ReturnCLinkVirtualValueDesc()
            };
            device.AddRegisterPlan(plans[0]);
            device.AddOnlineValueRegisterPlan(plans[1]);
            device.AddStateMachineRegisterPlan(plans[2]);
            device.AddIxroZoTemplatesRegisterPlan(plans[3]);
            device.AddLogsRegisterPlan(plans[4]);
            device.AddCLinkVirtualRegisterPlan(plans[5]);
            return plans;
        }
    }
}
