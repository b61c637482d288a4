/*
 * Lets the user pick a transport (USB, serial, modem, Wi-Fi or Modbus TCP), fills the matching
 * controls from settings kept in an XML file, and on Connect saves the chosen values and asks the
 * shared network object to connect. The nested static ConnectionSettings reads that file the first
 * time it is touched and rewrites it on every UpdateSettings, using the folder the constructor
 * stores in m_MyDocumentsFolder, so the folder must be set before that first access. USB, serial
 * and TCP connects are judged by reading IsConnectedToNetwork right after the request; the modem
 * connect runs as a task whose progress events come back here. Connection-state and progress
 * events are marshalled to the UI thread and end in ReInitialize, which sets which buttons are
 * shown or enabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Management;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Resources;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.HelpFile;
using System.Threading;
using System.Text;
using System.Xml.Linq;
using Dorderex.InstrumentLink.DeviceCommunication.Modem;
using Dorderex.InstrumentLink.Common.ListenerHelp;
using InstrumentLink;
using static System.Net.Mime.MediaTypeNames;
using ErrorType = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.ErrorType;
using TCPServiceMode = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.TCPServiceMode;

namespace Dorderex.InstrumentLink.UIComponents
{
    //Window to connect the InstrumentLink application to any device.
    public partial class ConnectionWindow : Window, IUICompanyLanguages
    {
        /// <summary>
        /// These display strings are both the items put into the connection-type combo and the keys
        /// SelectedCommunicationScheme maps back to schemes, so each must stay distinct and be used
        /// on both sides.
        /// </summary>
        private const string UsbSchemeName = "USB";
        private const string RS232SchemeName = "Serial";
        private const string ModemSchemeName = "Modem";
        private const string TCPWifiSchemeName = "Wifi";
        private const string TCPSchemeName = "Modbus TCP";
        /// <summary>
        /// The constructor assigns the same object to this field and to m_VirtualDevice; this one
        /// is used for connect, disconnect and state events, the other for device-level flags and
        /// register writes.
        /// </summary>
        private INetworkConnectable m_NetworkConnectable;
        VirtualDevice m_VirtualDevice;
        /// <summary>
        /// Each error box is kept in its own field so a repeated error can close the previous box
        /// before a new one is shown, and ClosingAllPopUpOKWindows can close them all.
        /// </summary>
        private MessageBoxSimpleNoEventWindow ResultErrorUSBTask;
        private MessageBoxSimpleNoEventWindow ResultErrorConnectUsbTask;
        private MessageBoxSimpleNoEventWindow ResultErrorConnectRS232Task;
        private MessageBoxSimpleNoEventWindow ResultErrorConnectTcpTask;
        private MessageBoxSimpleNoEventWindow ResultErrorConnectWifiTask;
        private MessageBoxSimpleNoEventWindow ResultErrorDeviceIDTask;
        private MessageBoxSimpleNoEventWindow ResultErrorFailedModemTask;
        private MessageBoxSimpleNoEventWindow ResultErrorFailedTCPTask;
        /// <summary>
        /// Raised once per modem connect attempt with the serial port taken from the modem
        /// connector, before the connect task is started.
        /// </summary>
        public event EventHandler<ModemStatusArgs> OnModemConnection = delegate { };
        /// <summary>
        /// Raised with null sender and arguments after each connection judged successful (USB,
        /// serial, Wi-Fi, Modbus TCP, and a modem task that reports success).
        /// </summary>
        public event EventHandler RunGetFirmware = delegate { };
        /// <summary>
        /// Static because the static ConnectionSettings reads it; the file name is appended by
        /// plain string concatenation, so the value needs a trailing path separator for the file to
        /// land inside the folder.
        /// </summary>
        private static string m_MyDocumentsFolder;
        /// <summary>
        /// Taken from the modem connector on each modem connect; CloseModemPorts closes and clears
        /// it at the start of every Connect click.
        /// </summary>
        public SerialPort m_ModemPortToUse;
        /// <summary>
        /// Collects the AT command traffic shown in the modem status box; cleared on every
        /// connection-type change and every Connect click.
        /// </summary>
        StringBuilder showModemResponse = new StringBuilder();
        /// <summary>
        /// One saved modem configuration; parity, stop bits and handshake are kept as the enum
        /// names shown in the combos, baud rate and data bits as ints, matching the combo item
        /// types so they can be reselected directly.
        /// </summary>
        private class ModemSettings
        {
            public string PortName { get; set; }
            public string DialString { get; set; }
            /// <summary>
            /// Index into the preset init-string combo, whose item order is fixed in the
            /// constructor; a saved index selects whatever preset sits at that position.
            /// </summary>
            public int ChooseModemIntitStringIndex { get; set; }
            public string ModemInitString { get; set; }
            public int BaudRate { get; set; }
            public int DataBits { get; set; }
            public string m_Parity { get; set; }
            public string m_StopBits { get; set; }
            public string m_Handshake { get; set; }
        }

        /// <summary>
        /// Saved serial configuration, stored in the same text and int forms as the modem settings.
        /// </summary>
        private class RS232Settings
        {
            public string PortName { get; set; }
            public int BaudRate { get; set; }
            public int DataBits { get; set; }
            public string m_Parity { get; set; }
            public string m_StopBits { get; set; }
            public string m_Handshake { get; set; }
        }

        /// <summary>
        /// Saved Modbus TCP address and port; the port is stored as text, written from the parsed
        /// number at connect time.
        /// </summary>
        private class ModbusTCPSettings
        {
            public string IPAdresse { get; set; }
            public string TCPPortNumber { get; set; }
        }

        /// <summary>
        /// Holds one copy of the saved settings per process; because the explicit static
        /// constructor runs only once, a later window with a different folder keeps the values
        /// loaded the first time, while saves go to whatever folder m_MyDocumentsFolder holds at
        /// that moment.
        /// </summary>
        private static class ConnectionSettings
        {
            private static ModemSettings s_ModemSettings;
            private static RS232Settings s_RS232Settings;
            private static ModbusTCPSettings s_ModbusTCPSettings;
            /// <summary>
            /// Never left unset by the static constructor: it is read from the file or falls back
            /// to USB.
            /// </summary>
            private static CommunicationScheme s_LastUsedScheme;

            public static ModemSettings ModemSettings
            {
                get { return s_ModemSettings; }
            }

            public static RS232Settings RS232Settings
            {
                get { return s_RS232Settings; }
            }

            public static ModbusTCPSettings ModbusTCPSettings
            {
                get { return s_ModbusTCPSettings; }
            }

            public static CommunicationScheme LastUsedScheme
            {
                get { return s_LastUsedScheme; }
            }

            /// <summary>
            /// Runs on first access to any member, which in the window constructor comes after
            /// m_MyDocumentsFolder is assigned. A missing file leaves every settings object null
            /// and selects USB.
            /// </summary>
            static ConnectionSettings()
            {
                if (File.Exists(m_MyDocumentsFolder + "connectionSettings.xml"))
                {

                    // Apart from the optional dial string and Modbus TCP section, any missing element
                    // or attribute, or any value that fails to parse, lands in
                    // the catch. The file is then deleted and the scheme falls back to USB, but
                    // settings assigned before the failure stay set.
                    try
                    {
                        XElement loadedSettings = XElement.Load(m_MyDocumentsFolder + "connectionSettings.xml");
                        XElement loadedModemSettings = loadedSettings.Element("modemSettings");
                        // The isNull flag decides whether a section carries values; SaveSettings
                        // always writes it, so a section is rebuilt only when the flag is false.
                        bool modemIsNull = bool.Parse(loadedModemSettings.Attribute("isNull").Value);
                        if (!modemIsNull)
                        {
                            s_ModemSettings = new ModemSettings();
                            s_ModemSettings.PortName = loadedModemSettings.Attribute("portName").Value;
                            s_ModemSettings.BaudRate = int.Parse(loadedModemSettings.Attribute("BaudRate").Value);
                            s_ModemSettings.m_StopBits = loadedModemSettings.Attribute("StopBits").Value;
                            s_ModemSettings.DataBits = int.Parse(loadedModemSettings.Attribute("DataBits").Value);
                            s_ModemSettings.m_Parity = loadedModemSettings.Attribute("Parity").Value;
                            s_ModemSettings.m_Handshake = loadedModemSettings.Attribute("Handshake").Value;
                            s_ModemSettings.ModemInitString = loadedModemSettings.Attribute("modemInitString").Value;
                            s_ModemSettings.ChooseModemIntitStringIndex = int.Parse(loadedModemSettings.Attribute("choosemodemInitStringindex").Value);
                            // The explicit string conversion yields null for a missing attribute,
                            // and the fallback keeps DialString non-null, so a later SaveSettings
                            // can write it back as an attribute without failing.
                            s_ModemSettings.DialString = (string)loadedModemSettings.Attribute("dialString") ?? "";

                        }
                        XElement loadedRS232Settings = loadedSettings.Element("rs232Settings");
                        bool rs232IsNull = bool.Parse(loadedRS232Settings.Attribute("isNull").Value);
                        if (!rs232IsNull)
                        {
                            s_RS232Settings = new RS232Settings();
                            s_RS232Settings.PortName = loadedRS232Settings.Attribute("portName").Value;
                            s_RS232Settings.BaudRate = int.Parse(loadedRS232Settings.Attribute("BaudRate").Value);
                            s_RS232Settings.m_StopBits = loadedRS232Settings.Attribute("StopBits").Value;
                            s_RS232Settings.DataBits = int.Parse(loadedRS232Settings.Attribute("DataBits").Value);
                            s_RS232Settings.m_Parity = loadedRS232Settings.Attribute("Parity").Value;
                            s_RS232Settings.m_Handshake = loadedRS232Settings.Attribute("Handshake").Value;
                        }
                        XElement loadedModbusTCPSettings = loadedSettings.Element("modbusTCPSettings");
                        // The Modbus TCP section may be absent entirely; then ModbusTCPSettings
                        // stays null and loading goes on to the last-used scheme.
                        if (loadedModbusTCPSettings != null && !bool.Parse(loadedModbusTCPSettings.Attribute("isNull").Value))
                        {
                            s_ModbusTCPSettings = new ModbusTCPSettings();
                            s_ModbusTCPSettings.IPAdresse = loadedModbusTCPSettings.Attribute("ipAddress").Value;
                            s_ModbusTCPSettings.TCPPortNumber = loadedModbusTCPSettings.Attribute("portNumber").Value;
                        }
                        // The element text is the enum member name written by SaveSettings; a name
                        // that is not a CommunicationScheme member makes Enum.Parse throw, which
                        // goes to the catch below.
                        s_LastUsedScheme = (CommunicationScheme)Enum.Parse(typeof(CommunicationScheme), loadedSettings.Element("lastUsedScheme").Value);
                    }
                    catch (Exception)
                    {
                        // The file is checked again before deleting so a failed load always leaves
                        // no settings file behind, and the next save writes a fresh one.
                        if (File.Exists(m_MyDocumentsFolder + "connectionSettings.xml"))
                        {
                            File.Delete(m_MyDocumentsFolder + "connectionSettings.xml");
                        }
                        s_LastUsedScheme = CommunicationScheme.DorderexUsb;
                    }
                }
                else
                {
                    s_LastUsedScheme = CommunicationScheme.DorderexUsb;
                }
            }

            /// <summary>
            /// Replaces all four values at once and saves at once; there is no merge, so callers
            /// pass the current ConnectionSettings values for every part they do not change.
            /// </summary>
            public static void UpdateSettings(ModemSettings modemSettings, RS232Settings rs232Settings, ModbusTCPSettings modbusTCPSettings, CommunicationScheme lastUsedScheme)
            {
                s_ModemSettings = modemSettings;
                s_RS232Settings = rs232Settings;
                s_ModbusTCPSettings = modbusTCPSettings;
                s_LastUsedScheme = lastUsedScheme;
                SaveSettings();
            }

            /// <summary>
            /// Builds the file in the exact shape the static constructor reads: modem and serial
            /// sections are always written, with isNull true when empty, and attribute names must
            /// match those the loader looks up.
            /// </summary>
            private static void SaveSettings()
            {
                XElement settingsToSave = new XElement("connectionSettings");
                if (s_ModemSettings != null)
                {
                    // Every string property must be non-null here, since XAttribute does not
                    // accept a null value and the save would throw.
                    settingsToSave.Add(new XElement("modemSettings", new XAttribute("isNull", false),
                        new XAttribute("portName", s_ModemSettings.PortName),
                        new XAttribute("BaudRate", s_ModemSettings.BaudRate),
                        new XAttribute("StopBits", s_ModemSettings.m_StopBits),
                        new XAttribute("DataBits", s_ModemSettings.DataBits),
                        new XAttribute("Parity", s_ModemSettings.m_Parity),
                        new XAttribute("Handshake", s_ModemSettings.m_Handshake),
                        new XAttribute("choosemodemInitStringindex", s_ModemSettings.ChooseModemIntitStringIndex),
                        new XAttribute("dialString", s_ModemSettings.DialString),
                        new XAttribute("modemInitString", s_ModemSettings.ModemInitString)));
                }
                else
                {
                    settingsToSave.Add(new XElement("modemSettings", new XAttribute("isNull", true)));
                }
                if (s_RS232Settings != null)
                {
                    settingsToSave.Add(new XElement("rs232Settings", new XAttribute("isNull", false),
                        new XAttribute("portName", s_RS232Settings.PortName),
                        new XAttribute("BaudRate", s_RS232Settings.BaudRate),
                        new XAttribute("StopBits", s_RS232Settings.m_StopBits),
                        new XAttribute("DataBits", s_RS232Settings.DataBits),
                        new XAttribute("Parity", s_RS232Settings.m_Parity),
                        new XAttribute("Handshake", s_RS232Settings.m_Handshake)));
                }
                else
                {
                    settingsToSave.Add(new XElement("rs232Settings", new XAttribute("isNull", true)));
                }
                if (s_ModbusTCPSettings != null)
                {
                    settingsToSave.Add(new XElement("modbusTCPSettings", new XAttribute("isNull", false),
                        new XAttribute("ipAddress", s_ModbusTCPSettings.IPAdresse),
                        new XAttribute("portNumber", s_ModbusTCPSettings.TCPPortNumber)));
                }
                else
                {
                    settingsToSave.Add(new XElement("modbusTCPSettings", new XAttribute("isNull", true)));
                }
                // The scheme is written as its enum name, which the loader turns back into the
                // value with Enum.Parse.
                settingsToSave.Add(new XElement("lastUsedScheme", s_LastUsedScheme));
                string strFileName =  m_MyDocumentsFolder + "connectionSettings.xml";
                // Overwrites any existing file in full.
                settingsToSave.Save(strFileName);
            }
        }
        /// <summary>
        /// Order matters: controls first, then the folder (before ConnectionSettings is first read
        /// below), then combo items, then the saved scheme, then button state and the state-change
        /// subscription.
        /// </summary>
        public ConnectionWindow(CommunicationScheme[] availableCommunicationSchemes,
            VirtualDevice networkConnectable, string jaltelioBrandFolder, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            // Labels are replaced with localized strings only when the OEM company is not
            // Dorderex.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            // Restores the run-mode checkbox from the application-wide flag its Checked and
            // Unchecked handlers keep.
            m_RememberCheckBoxRun.IsChecked = App.RunModeCheckBox;
            // The checkbox is shown only for a TCP connection in configuration mode when the
            // config flag is set; ReInitialize applies the same test whenever the state changes.
            if (CommunicationIPAddressPort.IsTCPConn && CommunicationIPAddressPort.OperationMode == TCPServiceMode.TCP_Configuration && ConfigVersion.is844015ConnData)
            {
                m_RememberCheckBoxRun.Visibility = Visibility.Visible;
            }
            m_MyDocumentsFolder = jaltelioBrandFolder;
            m_NetworkConnectable = networkConnectable;
            m_VirtualDevice = networkConnectable;
            // Index 0 is the manual entry with an empty command; the saved
            // ChooseModemIntitStringIndex refers to this order, so reordering these items changes
            // what a saved index selects.
            m_ChooseInitStringForModem.Items.Add(new ModemInitStrings(Strings.Manual_AT_Command, ""));
            m_ChooseInitStringForModem.Items.Add(new ModemInitStrings(Strings.PSNT_To_GSM_PSTN, "AT+MS=V32"));
            m_ChooseInitStringForModem.Items.Add(new ModemInitStrings(Strings.GSM_To_PSTN, "AT+CBST=0,0,1"));
            m_ChooseInitStringForModem.Items.Add(new ModemInitStrings(Strings.GSM_To_GSM, "AT+CBST=71,0,1"));
            m_ChooseInitStringForModem.SelectedIndex = 0;
            // The default TCP port is filled in only when the box is empty; a saved port from
            // PreFillModbusTCPSettings replaces it later.
            if (string.IsNullOrEmpty(m_PortTCP.Text))
            {
                m_PortTCP.Text = CommunicationIPAddressPort.PortNumberForTCP.ToString();
            }
            m_ConnectIDText.Text = CommunicationGralSettings.DeviceID.ToString();
            // Only the schemes the caller allows are offered, always in the order USB, Serial,
            // Modem, Wifi, Modbus TCP.
            if (availableCommunicationSchemes.Contains(CommunicationScheme.DorderexUsb))
            {
                m_ChooseConnectionType.Items.Add(UsbSchemeName);
            }
            if (availableCommunicationSchemes.Contains(CommunicationScheme.DorderexModbusOverRS232))
            {
                m_ChooseConnectionType.Items.Add(RS232SchemeName);
            }
            if (availableCommunicationSchemes.Contains(CommunicationScheme.ModbusOverModem))
            {
                m_ChooseConnectionType.Items.Add(ModemSchemeName);
            }
            if (availableCommunicationSchemes.Contains(CommunicationScheme.ModbusTcpWifi))
            {
                m_ChooseConnectionType.Items.Add(TCPWifiSchemeName);
            }
            if (availableCommunicationSchemes.Contains(CommunicationScheme.ModbusTcp))
            {
                m_ChooseConnectionType.Items.Add(TCPSchemeName);
            }

            // The saved scheme is selected by its display string, so it only shows as selected
            // when that string was added above; a scheme with no case here throws and the window
            // is not built.
            switch (ConnectionSettings.LastUsedScheme)
            {
                case CommunicationScheme.ModbusOverModem:
                    m_ChooseConnectionType.SelectedItem = ModemSchemeName;
                    break;
                case CommunicationScheme.DorderexUsb:
                    m_ChooseConnectionType.SelectedItem = UsbSchemeName;
                    break;
                case CommunicationScheme.DorderexModbusOverRS232:
                    m_ChooseConnectionType.SelectedItem = RS232SchemeName;
                    break;
                case CommunicationScheme.ModbusTcpWifi:
                    m_ChooseConnectionType.SelectedItem = TCPWifiSchemeName;
                    break;
                case CommunicationScheme.ModbusTcp:
                    m_ChooseConnectionType.SelectedItem = TCPSchemeName;
                    break;
                default:
                    throw new NotImplementedException("Unexpected scheme name: " + ConnectionSettings.LastUsedScheme);
            }
            // Sets Connect/Disconnect visibility from the real connection state, since the shared
            // object may already be connected when the window opens.
            ReInitialize();

            m_NetworkConnectable.ConnectedStateChanged += ConnectedStateChanged;
            
            // Unsubscribing on Closed stops the shared network object from calling back into a
            // closed window.
            Closed += (sender, ea) => m_NetworkConnectable.ConnectedStateChanged -= ConnectedStateChanged;
        }

        /// <summary>
        /// The state change may be raised on a worker thread; Invoke re-enters this method on the
        /// UI thread and waits for it, and the early return keeps the body from also running on the
        /// worker thread.
        /// </summary>
        private void ConnectedStateChanged(object sender, System.EventArgs ea)
        {
            if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
            {
                this.Dispatcher.Invoke(new EventHandler(ConnectedStateChanged), sender, ea);
                return;
            }
            ReInitialize();
        }

        private void m_ChooseConnectionType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Error boxes from the previous connection type are closed so they do not stay open
            // over a different setup.
            ClosingAllPopUpOKWindows();
            // Everything type-specific is hidden first, then the switch shows only what the
            // selected scheme needs; the device ID row is shown by default and hidden again for
            // USB.
            m_ChooseComPortLabel.Visibility = m_ChooseComPort.Visibility = m_PhoneNumberToCallLabel.Visibility = m_PhoneNumberToCall.Visibility = m_InitStringForModemLabel.Visibility = m_InitStringForModem.Visibility = m_ChooseInitStringForModem.Visibility = m_IpAddressForTCPLabel.Visibility = m_IpAddressForTCPText.Visibility = m_PortTCPLabel.Visibility =
                m_PortTCP.Visibility = m_AdvanceSettingbutton.Visibility = m_ModemAdvanceSettings.Visibility = m_ModemStatusStack.Visibility = Visibility.Hidden;
            m_DeviceIDStack.Visibility = Visibility.Visible;
            m_ConnectButton.IsEnabled = true;
            // The modem traffic listener is removed on every change; a modem connect attaches it
            // again.
            ModemTransport.Listener -= ModemTransport_ATConnection;
            showModemResponse.Clear();
            // Besides the controls, each case sets the global CommunicationTypes value that the
            // rest of the program reads.
            switch (SelectedCommunicationScheme)
            {
                case CommunicationScheme.DorderexUsb:
                    m_DeviceIDStack.Visibility = Visibility.Hidden;
                    CommunicationGralSettings.CommunicationType = CommunicationTypes.USB;
                    break;
                case CommunicationScheme.ModbusOverModem:
                    CommunicationGralSettings.CommunicationType = CommunicationTypes.Modem;
                    m_ModemStatusStack.Visibility = Visibility.Visible;
                    m_ChooseComPortLabel.Visibility = m_ChooseComPort.Visibility = m_PhoneNumberToCallLabel.Visibility = m_PhoneNumberToCall.Visibility = m_InitStringForModemLabel.Visibility =
                        m_InitStringForModem.Visibility = m_ChooseInitStringForModem.Visibility = m_AdvanceSettingbutton.Visibility = Visibility.Visible;
                    // Order matters: defaults are loaded first, then the port list, then saved
                    // values on top; reversing it would clear the saved choices.
                    // FillOutSerialPorts may also disable Connect again when no port exists.
                    FillOutSerialPortSettings();
                    FillOutSerialPorts();
                    PreFillModemSettings();
                    break;
                case CommunicationScheme.DorderexModbusOverRS232:
                    CommunicationGralSettings.CommunicationType = CommunicationTypes.Serial;
                    m_ChooseComPortLabel.Visibility = m_ChooseComPort.Visibility = m_AdvanceSettingbutton.Visibility = Visibility.Visible;
                    FillOutSerialPortSettings();
                    FillOutSerialPorts();
                    PreFillRS232Settings();
                    break;
                case CommunicationScheme.ModbusTcpWifi:
                    // Wi-Fi shows no address fields because the connect step takes address and
                    // port from CommunicationIPAddressPort instead of the text boxes.
                    CommunicationGralSettings.CommunicationType = CommunicationTypes.Wifi;
                    break;
                case CommunicationScheme.ModbusTcp:
                    CommunicationGralSettings.CommunicationType = CommunicationTypes.TCPIP;
                    m_IpAddressForTCPLabel.Visibility = m_IpAddressForTCPText.Visibility = m_PortTCPLabel.Visibility = m_PortTCP.Visibility = Visibility.Visible;
                    PreFillModbusTCPSettings();
                    break;
                default:
                    throw new NotImplementedException("Did not expect connectionSelection '" + SelectedCommunicationScheme +
                        "'");
            }
        }

        /// <summary>
        /// Rebuilds the serial combos with defaults of 9600 baud, one stop bit, 8 data bits, no
        /// parity and RequestToSend handshake. Baud and data-bit items are ints and the rest are
        /// enum names as strings; the Connect handler casts SelectedItem to int and string, so
        /// these item types must stay as they are.
        /// </summary>
        private void FillOutSerialPortSettings()
        {
            m_BaudRateCombo.Items.Clear();
            m_BaudRateCombo.Items.Add(2400);
            m_BaudRateCombo.Items.Add(4800);
            m_BaudRateCombo.Items.Add(9600);
            m_BaudRateCombo.Items.Add(19200);
            m_BaudRateCombo.Items.Add(38400);
            m_BaudRateCombo.Items.Add(57600);
            m_BaudRateCombo.Items.Add(115200);
            m_BaudRateCombo.SelectedItem = 9600;

            m_StopBitsCombo.Items.Clear();
            m_StopBitsCombo.Items.Add(StopBits.None.ToString());
            m_StopBitsCombo.Items.Add(StopBits.One.ToString());
            m_StopBitsCombo.Items.Add(StopBits.OnePointFive.ToString());
            m_StopBitsCombo.Items.Add(StopBits.Two.ToString());
            m_StopBitsCombo.SelectedItem = StopBits.One.ToString();

            m_DataBitsCombo.Items.Clear();
            m_DataBitsCombo.Items.Add(5);
            m_DataBitsCombo.Items.Add(6);
            m_DataBitsCombo.Items.Add(7);
            m_DataBitsCombo.Items.Add(8);
            m_DataBitsCombo.Items.Add(9);
            m_DataBitsCombo.SelectedItem = 8;

            m_ParityCombo.Items.Clear();
            m_ParityCombo.Items.Add(Parity.Even.ToString());
            m_ParityCombo.Items.Add(Parity.Mark.ToString());
            m_ParityCombo.Items.Add(Parity.None.ToString());
            m_ParityCombo.Items.Add(Parity.Odd.ToString());
            m_ParityCombo.Items.Add(Parity.Space.ToString());
            m_ParityCombo.SelectedItem = Parity.None.ToString();

            m_HandShakeCombo.Items.Clear();
            m_HandShakeCombo.Items.Add(Handshake.None.ToString());
            m_HandShakeCombo.Items.Add(Handshake.RequestToSend.ToString());
            m_HandShakeCombo.Items.Add(Handshake.RequestToSendXOnXOff.ToString());
            m_HandShakeCombo.Items.Add(Handshake.XOnXOff.ToString());
            m_HandShakeCombo.SelectedItem = Handshake.RequestToSend.ToString();
        }

        /// <summary>
        /// When no modem settings were saved, the defaults from FillOutSerialPortSettings and the
        /// first port stay selected; saved values are reselected by equality with the combo items.
        /// </summary>
        private void PreFillModemSettings()
        {
            if (ConnectionSettings.ModemSettings != null)
            {
                m_ChooseComPort.SelectedItem = ConnectionSettings.ModemSettings.PortName;
                m_PhoneNumberToCall.Text = ConnectionSettings.ModemSettings.DialString;
                m_InitStringForModem.Text = ConnectionSettings.ModemSettings.ModemInitString;
                m_ChooseInitStringForModem.SelectedIndex = ConnectionSettings.ModemSettings.ChooseModemIntitStringIndex;
                m_BaudRateCombo.SelectedItem = ConnectionSettings.ModemSettings.BaudRate;
                m_StopBitsCombo.SelectedItem = ConnectionSettings.ModemSettings.m_StopBits;
                m_DataBitsCombo.SelectedItem = ConnectionSettings.ModemSettings.DataBits;
                m_ParityCombo.SelectedItem = ConnectionSettings.ModemSettings.m_Parity;
                m_HandShakeCombo.SelectedItem = ConnectionSettings.ModemSettings.m_Handshake;
            }
        }

        /// <summary>
        /// Same as the modem prefill, for the serial-only fields; a saved port that is no longer
        /// present leaves the port list selection as filled in.
        /// </summary>
        private void PreFillRS232Settings()
        {
            if (ConnectionSettings.RS232Settings != null)
            {
                m_ChooseComPort.SelectedItem = ConnectionSettings.RS232Settings.PortName;
                m_BaudRateCombo.SelectedItem = ConnectionSettings.RS232Settings.BaudRate;
                m_StopBitsCombo.SelectedItem = ConnectionSettings.RS232Settings.m_StopBits;
                m_DataBitsCombo.SelectedItem = ConnectionSettings.RS232Settings.DataBits;
                m_ParityCombo.SelectedItem = ConnectionSettings.RS232Settings.m_Parity;
                m_HandShakeCombo.SelectedItem = ConnectionSettings.RS232Settings.m_Handshake;
            }
        }

        /// <summary>
        /// With no saved TCP settings the address box keeps its current text and the port keeps the
        /// default set in the constructor.
        /// </summary>
        private void PreFillModbusTCPSettings()
        {
            if (ConnectionSettings.ModbusTCPSettings != null)
            {
                m_IpAddressForTCPText.Text = ConnectionSettings.ModbusTCPSettings.IPAdresse;
                m_PortTCP.Text = ConnectionSettings.ModbusTCPSettings.TCPPortNumber;
            }
        }

        /// <summary>
        /// Maps the combo's display string back to a scheme; a null selection or unknown string
        /// throws, so callers must only read it while an item is selected.
        /// </summary>
        public CommunicationScheme SelectedCommunicationScheme
        {
            get
            {
                string connectionSelection = (string)m_ChooseConnectionType.SelectedItem;
                switch (connectionSelection)
                {
                    case UsbSchemeName:
                        return CommunicationScheme.DorderexUsb;
                    case ModemSchemeName:
                        return CommunicationScheme.ModbusOverModem;
                    case RS232SchemeName:
                        return CommunicationScheme.DorderexModbusOverRS232;
                    case TCPWifiSchemeName:
                        return CommunicationScheme.ModbusTcpWifi;
                    case TCPSchemeName:
                        return CommunicationScheme.ModbusTcp;
                    default:
                        throw new NotImplementedException("Unexpected communication scheme: " + connectionSelection);
                }
            }
        }

        /// <summary>
        /// Lists the port names the system reports, sorted with the default string comparer, so for
        /// example COM10 comes before COM2.
        /// </summary>
        private void FillOutSerialPorts()
        {
            m_ChooseComPort.Items.Clear();

            IOrderedEnumerable<string> comPortNames = SerialPort.GetPortNames().OrderBy(x => x);

            foreach (var port in comPortNames)
            {
                m_ChooseComPort.Items.Add(port);
            }

                // With no ports, a placeholder item is added and Connect is disabled so the
                // placeholder text is never sent as a port name; otherwise the first port is
                // selected and Connect is enabled again.
                if (m_ChooseComPort.Items.Count > 0)
                {
                    m_ChooseComPort.SelectedIndex = 0;
                    m_ConnectButton.IsEnabled = true;
                }
                else
                {
                    m_ChooseComPort.Items.Add(Strings.None_Found_Label);
                    m_ConnectButton.IsEnabled = false;
                }
            
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            ClosingAllPopUpOKWindows();
            this.Close();
        }

        /// <summary>
        /// Every attempt starts by clearing the TCP flag and the disconnect flag, hiding the modem
        /// advanced panel and closing any modem port left open by an earlier attempt. Any exception
        /// in the try block, including a bad device ID or a failed cast, ends in the single catch
        /// that shows an error and restores the buttons.
        /// </summary>
        private void m_ConnectButton_Click(object sender, RoutedEventArgs e)
        {
            CommunicationIPAddressPort.IsTCPConn = false;
            m_VirtualDevice.TryDisconnect = false;
                m_ModemAdvanceSettings.Visibility = Visibility.Hidden;
            showModemResponse.Clear();
            CloseModemPorts();
            try
            {
                // int.Parse throws for non-numeric text such as "abc", which the catch turns into
                // the localized device-ID message.
                CommunicationGralSettings.DeviceID = int.Parse(m_ConnectIDText.Text);
                switch (SelectedCommunicationScheme)
                {
                    case CommunicationScheme.DorderexUsb:
                      // USB needs a protocol.dat file at the root of some drive; its full path is
                      // passed to the connect request.
                      FileInfo connectProtocolFile;
                          
                        if (!TryFindConnectUsbDrive(out connectProtocolFile))
                        {
                            // Closing and clearing the previous box before creating a new one
                            // keeps at most one USB error box open; the same pattern is used for
                            // every error box below.
                            if (ResultErrorUSBTask != null)
                            {
                                ResultErrorUSBTask.Close();
                                ResultErrorUSBTask = null;
                            }
                            ResultErrorUSBTask = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("No_Connect_Over_Usb_Found"),
                            CompanyNameOEM.OEMProductName, ErrorType.Warning);
                            ResultErrorUSBTask.Focus();
                            ResultErrorUSBTask.Topmost = true;
                            ResultErrorUSBTask.BringIntoView();
                            ResultErrorUSBTask.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            ResultErrorUSBTask.ShowDialog();
                            return;
                        }
                        // Only the scheme changes for USB; the other saved sections are passed
                        // through unchanged and the file is written before the connect attempt.
                        ConnectionSettings.UpdateSettings(ConnectionSettings.ModemSettings, ConnectionSettings.RS232Settings, ConnectionSettings.ModbusTCPSettings,
                            SelectedCommunicationScheme);
                        m_NetworkConnectable.RequestConnectToNetwork(CommunicationScheme.DorderexUsb,
                            new Dictionary<string, object>
                            {
                                {"CommunicationFilePath", connectProtocolFile.FullName}
                            });
                        // Success is judged by reading IsConnectedToNetwork as soon as the request
                        // returns; on failure the method returns without raising RunGetFirmware.
                        if (!m_NetworkConnectable.IsConnectedToNetwork)
                        {
                            if (ResultErrorConnectUsbTask != null)
                            {
                                ResultErrorConnectUsbTask.Close();
                                ResultErrorConnectUsbTask = null;
                            }
                            ResultErrorConnectUsbTask = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Error_Connect") + ": " + m_IpAddressForTCPText.Text,
                            CompanyNameOEM.OEMProductName, ErrorType.Error);
                            ResultErrorConnectUsbTask.Focus();
                            ResultErrorConnectUsbTask.Topmost = true;
                            ResultErrorConnectUsbTask.BringIntoView();
                            ResultErrorConnectUsbTask.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            ResultErrorConnectUsbTask.ShowDialog();
                            return;
                        }
                        else
                        {
                            RunGetFirmware(null, null);
                        }
                        break;
                    case CommunicationScheme.DorderexModbusOverRS232:
                        // The serial settings are saved before the attempt, so the chosen values
                        // are remembered even if the connect fails.
                        ConnectionSettings.UpdateSettings(ConnectionSettings.ModemSettings,
                        new RS232Settings
                        {
                            PortName = (string)m_ChooseComPort.SelectedItem,
                            BaudRate = (int)m_BaudRateCombo.SelectedItem,
                            m_StopBits = (string)m_StopBitsCombo.SelectedItem,
                            DataBits = (int)m_DataBitsCombo.SelectedItem,
                            m_Parity = (string)m_ParityCombo.SelectedItem,
                            m_Handshake = (string)m_HandShakeCombo.SelectedItem
                        }, ConnectionSettings.ModbusTCPSettings,
                            SelectedCommunicationScheme);

                        // Every serial parameter is passed as text, including baud rate and data
                        // bits, through ToString on the selected items.
                        m_NetworkConnectable.RequestConnectToNetwork(CommunicationScheme.DorderexModbusOverRS232,
                            new Dictionary<string, object>
                            {
                                { "portName", m_ChooseComPort.SelectedItem.ToString() },
                                { "BaudRate", m_BaudRateCombo.SelectedItem.ToString() },
                                { "StopBits", m_StopBitsCombo.SelectedItem.ToString() },
                                { "DataBits", m_DataBitsCombo.SelectedItem.ToString() },
                                { "Parity", m_ParityCombo.SelectedItem.ToString() },
                                { "Handshake", m_HandShakeCombo.SelectedItem.ToString() }
                            });
                        if (!m_NetworkConnectable.IsConnectedToNetwork)
                        {
                            if (ResultErrorConnectRS232Task != null)
                            {
                                ResultErrorConnectRS232Task.Close();
                                ResultErrorConnectRS232Task = null;
                            }
                            ResultErrorConnectRS232Task = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Error_Connect_Unit"),
                            CompanyNameOEM.OEMProductName, ErrorType.Error);
                            ResultErrorConnectRS232Task.Focus();
                            ResultErrorConnectRS232Task.Topmost = true;
                            ResultErrorConnectRS232Task.BringIntoView();
                            ResultErrorConnectRS232Task.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            ResultErrorConnectRS232Task.ShowDialog();
                            return;
                        }
                        else
                        {
                            RunGetFirmware(null, null);
                        }
                        break;
                    case CommunicationScheme.ModbusOverModem:
                        {
                            // Without a dial string the click does nothing and leaves the UI
                            // unlocked.
                            if (m_PhoneNumberToCall.Text == "")
                            {
                                return;
                            }
                            // The window is locked while the modem dials; the progress handler or
                            // a later ReInitialize unlocks it.
                            m_WorkInProgressBar.Visibility = Visibility.Visible;
                            m_CancelButton.Visibility = Visibility.Visible;
                            m_DisconnectButton.Visibility = Visibility.Visible;
                            m_ConnectButton.Visibility = Visibility.Hidden;
                            m_ContentGrid.IsEnabled = false;
                            m_ControlGrid.IsEnabled = false;

                            IAsyncTaskController modemConnectionTask = m_NetworkConnectable.RequestConnectToNetwork(CommunicationScheme.ModbusOverModem,
                                new Dictionary<string, object>
                                {
                                    { "portName", m_ChooseComPort.SelectedItem.ToString() },
                                    { "dialString", m_PhoneNumberToCall.Text },
                                    { "modemInitString", m_InitStringForModem.Text },
                                    { "BaudRate", m_BaudRateCombo.SelectedItem.ToString() },
                                    { "StopBits", m_StopBitsCombo.SelectedItem.ToString() },
                                    { "DataBits", m_DataBitsCombo.SelectedItem.ToString() },
                                    { "Parity", m_ParityCombo.SelectedItem.ToString() },
                                    { "Handshake", m_HandShakeCombo.SelectedItem.ToString() }
                                });

                            // The returned controller is cast to the modem connector to reach its
                            // serial port; any other type throws InvalidCastException, which the
                            // catch below reports.
                            ModemTransport.ModemConnector modemConnector = (ModemTransport.ModemConnector)modemConnectionTask;

                            m_ModemPortToUse = modemConnector.m_SerialPort;
                            // Subscribers receive the modem port before the task starts.
                            OnModemConnection(this, new ModemStatusArgs { ModemPort = m_ModemPortToUse });

                            // Attached here and removed on connection-type change, on Disconnect
                            // and on each new selection, so AT traffic shows only for the current
                            // modem attempt.
                            ModemTransport.Listener += ModemTransport_ATConnection;

                            ConnectionSettings.UpdateSettings(
                                new ModemSettings
                                {
                                    PortName = (string)m_ChooseComPort.SelectedItem,
                                    DialString = m_PhoneNumberToCall.Text,
                                    ModemInitString = m_InitStringForModem.Text,
                                    ChooseModemIntitStringIndex = m_ChooseInitStringForModem.SelectedIndex,
                                    BaudRate = (int)m_BaudRateCombo.SelectedItem,
                                        m_StopBits = (string)m_StopBitsCombo.SelectedItem,
                                        DataBits = (int)m_DataBitsCombo.SelectedItem,
                                        m_Parity = (string)m_ParityCombo.SelectedItem,
                                        m_Handshake = (string)m_HandShakeCombo.SelectedItem
                                },
                                ConnectionSettings.RS232Settings, ConnectionSettings.ModbusTCPSettings,
                                SelectedCommunicationScheme);

                            // The progress handler is attached before StartTask so no progress
                            // event raised by the task is missed.
                            modemConnectionTask.ProgressInfoAvailable += ModemConnection_ProgressInfoAvailable;
                            modemConnectionTask.StartTask();
                            
                        }
                        break;
                    case CommunicationScheme.ModbusTcpWifi:

                        //Copy the IpAddress and PortNumber from the variables of the CommunicationIPAddressPort file
                        string wifiIPAddress = CommunicationIPAddressPort.IPAddressRoute;
                        int wifiPortNumber = CommunicationIPAddressPort.PortNumberForWifi;

                        ConnectionSettings.UpdateSettings(ConnectionSettings.ModemSettings, ConnectionSettings.RS232Settings, ConnectionSettings.ModbusTCPSettings,
                            SelectedCommunicationScheme);
                        // Exceptions from the Wi-Fi request are dropped here; a failure then shows
                        // up through IsConnectedToNetwork below.
                        try
                        {
                            IAsyncTaskController connectionTask = m_NetworkConnectable.RequestConnectToNetwork(CommunicationScheme.ModbusTcpWifi,
                            new Dictionary<string, object>
                            {
                                { "IPAddress", wifiIPAddress },
                                { "PortNumber", wifiPortNumber }
                            });
                        }
                        catch(Exception)
                        {
                            
                        }
                        
                        if (!m_NetworkConnectable.IsConnectedToNetwork)
                        {
                            if (ResultErrorConnectWifiTask != null)
                            {
                                ResultErrorConnectWifiTask.Close();
                                ResultErrorConnectWifiTask = null;
                            }
                            ResultErrorConnectWifiTask = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Error_Connect_Unit"),
                            CompanyNameOEM.OEMProductName, ErrorType.Error);
                           ResultErrorConnectWifiTask.Focus();
                            ResultErrorConnectWifiTask.Topmost = true;
                            ResultErrorConnectWifiTask.BringIntoView();
                            ResultErrorConnectWifiTask.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            ResultErrorConnectWifiTask.ShowDialog();
                            return;
                        }
                        else
                        {
                            RunGetFirmware(null, null);
                        }
                        break;
                    case CommunicationScheme.ModbusTcp:
                        //Copy the PortNumber from the view to the variables of the CommunicationIPAddressPort file.
                        int portNumber;
                        // A port that parses replaces the shared TCP port, e.g. "5020" sets 5020;
                        // text that does not parse, such as "50x", leaves the previous port in
                        // use.
                        if (int.TryParse(m_PortTCP.Text, out portNumber))
                        {
                            CommunicationIPAddressPort.PortNumberForTCP = portNumber;
                        }
                        // save last used Parameter
                        int TCPPortNumber = CommunicationIPAddressPort.PortNumberForTCP;
                        // The address text is saved as typed without being checked, together with
                        // the port actually used.
                        ConnectionSettings.UpdateSettings(ConnectionSettings.ModemSettings, ConnectionSettings.RS232Settings, 
                            new ModbusTCPSettings { IPAdresse = m_IpAddressForTCPText.Text, TCPPortNumber = TCPPortNumber.ToString() }, SelectedCommunicationScheme);
                           
                        IAsyncTaskController connectionTask1 = m_NetworkConnectable.RequestConnectToNetwork(CommunicationScheme.ModbusTcp,
                             new Dictionary<string, object>
                             {
                                { "IPAddress", m_IpAddressForTCPText.Text },
                                { "PortNumber", TCPPortNumber }
                             });

                        if (!m_NetworkConnectable.IsConnectedToNetwork)
                        {
                            if (ResultErrorConnectTcpTask != null)
                            {
                                ResultErrorConnectTcpTask.Close();
                                ResultErrorConnectTcpTask = null;
                            }
                            ResultErrorConnectTcpTask = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Error_Connect") + ": " + m_IpAddressForTCPText.Text,
                            CompanyNameOEM.OEMProductName, ErrorType.Error);
                            ResultErrorConnectTcpTask.Focus();
                            ResultErrorConnectTcpTask.Topmost = true;
                            ResultErrorConnectTcpTask.BringIntoView();
                            ResultErrorConnectTcpTask.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            ResultErrorConnectTcpTask.ShowDialog();
                            return;
                        }
                        else
                        {
                            // The TCP flag is set only after a confirmed connection and before
                            // RunGetFirmware, so its handlers and ReInitialize see it as a TCP
                            // connection.
                            CommunicationIPAddressPort.IsTCPConn = true;
                            RunGetFirmware(null, null);
                        }
                        break;
                    default:
                        CommunicationIPAddressPort.IsTCPConn = false;
                        throw new NotImplementedException("Did not expect CommunicationScheme " + SelectedCommunicationScheme);
                }
            }
            catch (Exception ex)
            {
                // Any failure clears the TCP flag and hides the progress bar, and ReInitialize
                // then unlocks the window and restores the buttons to match the real connection
                // state.
                CommunicationIPAddressPort.IsTCPConn = false;
                if (ResultErrorDeviceIDTask != null)
                {
                    ResultErrorDeviceIDTask.Close();
                    ResultErrorDeviceIDTask = null;
                }
                string strErrorResult = ex.Message;
                // A .NET format error such as "Input string was not in a correct format." contains
                // "string", so it is replaced by the localized device-ID message; any other
                // message with that word is replaced too.
                if (ex.Message.Contains("string"))
                {
                    strErrorResult = CompanyNameOEM.OEMLanguageString("Global_Error_Device_ID");
                }
                ResultErrorDeviceIDTask = new MessageBoxSimpleNoEventWindow(strErrorResult, CompanyNameOEM.OEMProductName,
                              ErrorType.Error);
                ResultErrorDeviceIDTask.Focus();
                ResultErrorDeviceIDTask.Topmost = true;
                ResultErrorDeviceIDTask.BringIntoView();
                ResultErrorDeviceIDTask.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                ResultErrorDeviceIDTask.ShowDialog();
                m_WorkInProgressBar.Visibility = Visibility.Hidden;
                ReInitialize();
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectionWindow and func. m_DisconnectButton_Click()", ex.Message);
                return;
            }
        }
        /// <summary>
        /// Handles progress from the modem connect task, re-running on the UI thread when raised
        /// elsewhere. Only failure and success change the UI directly; every call ends in
        /// ReInitialize so the buttons follow the connection state.
        /// </summary>
        private void ModemConnection_ProgressInfoAvailable(object sender, TaskProgressEventArgs ea)
        {
            if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
            {
                this.Dispatcher.Invoke(new EventHandler<TaskProgressEventArgs>(ModemConnection_ProgressInfoAvailable), sender, ea);
                return;
            }
            switch (ea.StepResult)
            {
                case StepResult.TaskFailed:
                    {
                        string errorResult = "A connection could not be established, please try again later.";
                        // StepResourceKey carries the modem's reply text when present and is added
                        // below the generic message.
                        if (!String.IsNullOrEmpty(ea.StepResourceKey))
                        {
                            errorResult = errorResult + "\r\n\r\nModem response: " + ea.StepResourceKey;
                        }
                        if (ResultErrorFailedModemTask != null)
                        {
                            ResultErrorFailedModemTask.Close();
                            ResultErrorFailedModemTask = null;
                        }
                        ResultErrorFailedModemTask = new MessageBoxSimpleNoEventWindow(errorResult, CompanyNameOEM.OEMProductName,
                                      ErrorType.Error);
                        ResultErrorFailedModemTask.Focus();
                        ResultErrorFailedModemTask.Topmost = true;
                        ResultErrorFailedModemTask.BringIntoView();
                        ResultErrorFailedModemTask.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        ResultErrorFailedModemTask.ShowDialog();
                        m_ContentGrid.IsEnabled = true;
                        m_ControlGrid.IsEnabled = true;
                        m_WorkInProgressBar.Visibility = Visibility.Hidden;
                        break;
                    }
                case StepResult.TaskSucceeded:
                    // After success the settings stay locked while the control buttons are
                    // enabled, and RunGetFirmware is raised just as for the other connection
                    // types.
                    m_ContentGrid.IsEnabled = false;
                    m_ControlGrid.IsEnabled = true;
                    m_WorkInProgressBar.Visibility = Visibility.Hidden;
                    RunGetFirmware(null, null);
                    break;
            }
            ReInitialize();
        }

        /// <summary>
        /// Same handling as the modem progress handler, without the modem reply text and without
        /// raising RunGetFirmware on success.
        /// </summary>
        private void TCPConnection_ProgressInfoAvailable(object sender, TaskProgressEventArgs ea)
        {
            if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
            {
                this.Dispatcher.Invoke(new EventHandler<TaskProgressEventArgs>(TCPConnection_ProgressInfoAvailable), sender, ea);
                return;
            }
            switch (ea.StepResult)
            {
                case StepResult.TaskFailed:
                    {
                        string errorResult = "A connection could not be established, please try again later.";
                        if (ResultErrorFailedTCPTask != null)
                        {
                            ResultErrorFailedTCPTask.Close();
                            ResultErrorFailedTCPTask = null;
                        }
                        ResultErrorFailedTCPTask = new MessageBoxSimpleNoEventWindow(errorResult, CompanyNameOEM.OEMProductName,
                                      ErrorType.Error);
                        ResultErrorFailedTCPTask.Focus();
                        ResultErrorFailedTCPTask.Topmost = true;
                        ResultErrorFailedTCPTask.BringIntoView();
                        ResultErrorFailedTCPTask.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        ResultErrorFailedTCPTask.ShowDialog();
                        m_ContentGrid.IsEnabled = true;
                        m_ControlGrid.IsEnabled = true;
                        m_WorkInProgressBar.Visibility = Visibility.Hidden;
                        break;
                    }
                case StepResult.TaskSucceeded:
                    m_ContentGrid.IsEnabled = false;
                    m_ControlGrid.IsEnabled = true;
                    m_WorkInProgressBar.Visibility = Visibility.Hidden;
                    break;
            }
            ReInitialize();
        }

        /// <summary>
        /// May be called from another thread; the call is then passed to the UI thread and run
        /// there synchronously.
        /// </summary>
        private void m_DisconnectButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
            {
                this.Dispatcher.Invoke(new Action<object, RoutedEventArgs>(m_DisconnectButton_Click), sender, e);
                return;
            }
            try
            {
                ModemTransport.Listener -= ModemTransport_ATConnection;
                // Only for a TCP connection in configuration mode with the run-mode box checked is
                // the register written before disconnecting; the two-second sleep blocks the UI
                // thread while it waits.
                if (CommunicationIPAddressPort.IsTCPConn && CommunicationIPAddressPort.OperationMode == TCPServiceMode.TCP_Configuration &&
                    m_RememberCheckBoxRun.IsChecked == true)
                {
                    m_VirtualDevice.WriteOneRegister(138, (ushort)2, DeviceValueDataType.UInt16);
                    //Give the device time to change to the RUN-Mode
                    System.Threading.Thread.Sleep(2000);

                }
                // In online mode the online data is dropped and TryDisconnect is set before the
                // network disconnect, so the device object knows this is a deliberate disconnect.
                if (m_VirtualDevice.RunningInOnlineMode)
                {
                    m_VirtualDevice.RunningInOnlineMode = false;
                    m_VirtualDevice.OnlineDataList = null;
                    m_VirtualDevice.ElementsOnceList = null;
                    m_VirtualDevice.IsOnlineValueDone = false;
                    m_VirtualDevice.TryDisconnect = true;
                    m_NetworkConnectable.DisconnectFromNetwork();
                }
                else
                {

                    m_NetworkConnectable.DisconnectFromNetwork();
                }
                // Errors during disconnect are only logged; the TCP flag is cleared only when
                // disconnect finished without one.
                CommunicationIPAddressPort.IsTCPConn = false;

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectionWindow and func. m_DisconnectButton_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Asks the shared network object to stop an ongoing connect, the same call made by the
        /// abort button handler.
        /// </summary>
        private void SetAbortButton()
        {
            m_NetworkConnectable.AbortConnect();
        }

        /// <summary>
        /// Connected: Disconnect is shown, Connect is hidden and the settings are locked. Not
        /// connected: the reverse, and the TCP flag is cleared, so every drop to disconnected
        /// resets it.
        /// </summary>
        private void ReInitialize()
        {
            if (m_NetworkConnectable.IsConnectedToNetwork)
            {
                m_CancelButton.Visibility = Visibility.Visible;
                m_DisconnectButton.Visibility = Visibility.Visible;
                m_ConnectButton.Visibility = Visibility.Hidden;
                m_ContentGrid.IsEnabled = false;
                m_ControlGrid.IsEnabled = true;

                if (CommunicationIPAddressPort.IsTCPConn && CommunicationIPAddressPort.OperationMode == TCPServiceMode.TCP_Configuration && ConfigVersion.is844015ConnData)
                {
                    m_RememberCheckBoxRun.Visibility = Visibility.Visible;
                }
                else
                {
                    m_RememberCheckBoxRun.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                m_CancelButton.Visibility = Visibility.Visible;
                m_DisconnectButton.Visibility = Visibility.Hidden;
                m_ConnectButton.Visibility = Visibility.Visible;
                m_ContentGrid.IsEnabled = true;
                m_ControlGrid.IsEnabled = true;
                m_RememberCheckBoxRun.Visibility = Visibility.Hidden;
                CommunicationIPAddressPort.IsTCPConn = false;
            }
        }

        /// <summary>
        /// Checks each drive root in the order GetDrives returns and takes the first with
        /// protocol.dat; File.Exists returns false rather than throwing for drives that cannot be
        /// read, so empty card readers are skipped.
        /// </summary>
        private static bool TryFindConnectUsbDrive(out FileInfo connectProtocolFile)
        {
            foreach (DriveInfo driveInfo in DriveInfo.GetDrives())
            {
                string connectProtocalPath = System.IO.Path.Combine(driveInfo.Name, "protocol.dat");
                if (File.Exists(connectProtocalPath))
                {
                    connectProtocolFile = new FileInfo(connectProtocalPath);
                    return true;
                }
            }
            connectProtocolFile = null;
            return false;
        }

        /// <summary>
        /// Choosing a preset replaces the init-string text with its AT command; the manual entry
        /// sets it to empty text.
        /// </summary>
        private void m_ChooseInitStringForModem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_InitStringForModem.Text = ((ModemInitStrings)m_ChooseInitStringForModem.SelectedItem).getATCommand();
        }

        private void m_ModemAdvanceSettings_Click(object sender, RoutedEventArgs e)
        {
            if (m_ModemAdvanceSettings.Visibility == Visibility.Visible)
            {
                m_ModemAdvanceSettings.Visibility = Visibility.Hidden;
            }
            else
            {
                m_ModemAdvanceSettings.Visibility = Visibility.Visible;
            }
        }

        private void m_AbortButton_Click(object sender, RoutedEventArgs e)
        {
            m_NetworkConnectable.AbortConnect();
        }

        /// <summary>
        /// The clicked Hyperlink's Tag holds the help topic suffix, so every hyperlink wired here
        /// must carry a Tag.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string linkSuffix = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(linkSuffix);
        }

        /// <summary>
        /// Public so other code can close this window from any thread; the call is moved to the UI
        /// thread first, and a failure while closing is only logged.
        /// </summary>
        public void IsAlreadyConnectedCloseWindow(object sender, System.EventArgs ea)
        {
            if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
            {
                this.Dispatcher.Invoke(new Action<object, System.EventArgs>(IsAlreadyConnectedCloseWindow), sender, ea);
                return;
            }
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WaitWhileGettingDeviceInfo and func. ProgressInfoAvailabbleHandler()", ex.Message);
            }
        }

        /// <summary>
        /// Closes every error box this window may have open; those for USB, connect and device-ID
        /// errors are also cleared so the next error creates a fresh one.
        /// </summary>
        private void ClosingAllPopUpOKWindows()
        {
            if (ResultErrorUSBTask != null)
            {
                ResultErrorUSBTask.Close();
                ResultErrorUSBTask = null;
            }
            if (ResultErrorConnectUsbTask != null)
            {
                ResultErrorConnectUsbTask.Close();
                ResultErrorConnectUsbTask = null;
            }
            if (ResultErrorConnectRS232Task != null)
            {
                ResultErrorConnectRS232Task.Close();
                ResultErrorConnectRS232Task = null;
            }
            if (ResultErrorConnectTcpTask != null)
            {
                ResultErrorConnectTcpTask.Close();
                ResultErrorConnectTcpTask = null;
            }
            if (ResultErrorConnectWifiTask != null)
            {
                ResultErrorConnectWifiTask.Close();
                ResultErrorConnectWifiTask = null;
            }
            if (ResultErrorDeviceIDTask != null)
            {
                ResultErrorDeviceIDTask.Close();
                ResultErrorDeviceIDTask = null;
            }
            if (ResultErrorFailedModemTask != null)
            {
                ResultErrorFailedModemTask.Close();
            }
            if (ResultErrorFailedTCPTask != null)
            {
                ResultErrorFailedTCPTask.Close();
            }
        }

        /// <summary>
        /// Replaces markup labels with OEM-localized strings; if one lookup throws, the remaining
        /// labels keep their markup text and the error is logged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                Title = CompanyNameOEM.OEMLanguageString("Connection_Wizard_Label");
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Connection_Wizard_Label");
                m_ChooseConnectionTypeLabel.Content = CompanyNameOEM.OEMLanguageString("Choose_Commication_Type");
                m_ChooseComPortLabel.Content = CompanyNameOEM.OEMLanguageString("Choose_Com_Port");
                m_PhoneNumberToCallLabel.Content = CompanyNameOEM.OEMLanguageString("Phone_Number_Label");
                m_InitStringForModemLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Init_String");
                m_IpAddressForTCPLabel.Content = CompanyNameOEM.OEMLanguageString("IP_Address_Connection");
                m_CancelButton.Content = CompanyNameOEM.OEMLanguageString("Global_Close");
                m_ConnectButton.Content = CompanyNameOEM.OEMLanguageString("Button_Connect_Label");
                m_DisconnectButton.Content = CompanyNameOEM.OEMLanguageString("Button_Disconnect_Label");
                m_BaudRateLabel.Content = CompanyNameOEM.OEMLanguageString("Modem_Baud_Rate");
                m_StopBitsLabel.Content = CompanyNameOEM.OEMLanguageString("Modem_Stop_Bits");
                m_DatabitsLabel.Content = CompanyNameOEM.OEMLanguageString("Modem_Data_Bits");
                m_ParityLabel.Content = CompanyNameOEM.OEMLanguageString("Modem_Parity");
                m_HandShakeLabel.Content = CompanyNameOEM.OEMLanguageString("Modem_HandShake");
                m_ConnectIDLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Device_ID");
                m_ModemStatuslb.Content = CompanyNameOEM.OEMLanguageString("Global_Modem_Status");
                m_RememberCheckBoxRun.Content = CompanyNameOEM.OEMLanguageString("Global_TCP_Mode_Run_Disconnect");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectionWindow and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        

        /// <summary>
        /// Stored application-wide so the next ConnectionWindow restores the checkbox in its
        /// constructor.
        /// </summary>
        private void m_RememberCheckBoxRun_Checked(object sender, RoutedEventArgs e)
        {
            App.RunModeCheckBox = true;
        }

        private void m_RememberCheckBoxRun_Unchecked(object sender, RoutedEventArgs e)
        {
            App.RunModeCheckBox = false;
        }

        /// <summary>
        /// Called for each AT exchange on the modem, possibly from the port's thread; each call
        /// adds a Tx line and an Rx line, and the box shows the whole collected text scrolled to
        /// the end.
        /// </summary>
        private void ModemTransport_ATConnection(object sender, ModemRxTxArgs e)
        {
            try
            {
                if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
                {
                    this.Dispatcher.Invoke(new Action<object, ModemRxTxArgs>(ModemTransport_ATConnection), sender, e);
                    return;
                }
                showModemResponse.AppendLine("Tx:" + e.Tx + "\nRx:" + e.Rx);
                m_ModemStatus.Text = showModemResponse.ToString();
                m_ModemStatus.ScrollToEnd();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ConnectionWindow and func. ModemTransport_ATConnection()", ex.Message);
            }
        }

        /// <summary>
        /// Hides the modem traffic box and shows the expand button; the traffic keeps being
        /// collected while hidden.
        /// </summary>
        private void m_ReduceBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                m_ReduceBtn.Visibility = m_ModemStatus.Visibility = Visibility.Hidden;
                m_ExpandBtn.Visibility = Visibility.Visible;

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusLineLabel and func. m_ReduceBtn_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Shows the modem traffic box again, with everything collected so far, and hides the
        /// expand button.
        /// </summary>
        private void m_ExpandBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                m_ReduceBtn.Visibility = m_ModemStatus.Visibility = Visibility.Visible;
                m_ExpandBtn.Visibility = Visibility.Hidden;

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusLineLabel and func. m_ExpandBtn_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Closes both this window's modem port and the shared one and clears both references, so
        /// the next modem attempt can open the port again.
        /// </summary>
        private void CloseModemPorts()
        {
            if (m_ModemPortToUse != null)
            {
                m_ModemPortToUse.Close();
            }
            if (CommunicationIPAddressPort.ModemPort != null)
            {
                CommunicationIPAddressPort.ModemPort.Close();
            }
            m_ModemPortToUse = null;
            CommunicationIPAddressPort.ModemPort = null;
        }

        /// <summary>
        /// TryParse assigns deviceAddress in every case, so only text that parses as 0 to 65535
        /// updates the shared device ID; other text leaves it unchanged until Connect parses it.
        /// </summary>
        private void m_ConnectIDText_TextChanged(object sender, TextChangedEventArgs e)
        {
            ushort deviceAddress = 247;
            if (ushort.TryParse(this.m_ConnectIDText.Text, out deviceAddress))
            {
                CommunicationGralSettings.DeviceID = deviceAddress;
            }
        }

        /// <summary>
        /// Adds one using int arithmetic: "5" becomes 6, and "65535" becomes 65536, which no longer
        /// parses as ushort on later edits but still passes int.Parse on Connect.
        /// </summary>
        private void m_Increment_Click(object sender, RoutedEventArgs e)
        {
            ushort deviceAddress = 247;
            if (ushort.TryParse(this.m_ConnectIDText.Text, out deviceAddress))
            {
                CommunicationGralSettings.DeviceID = deviceAddress + 1;
                m_ConnectIDText.Text = (deviceAddress + 1).ToString();
            }
        }

        /// <summary>
        /// Stops at 1: text "1" or "0" is left as it is, and "5" becomes 4.
        /// </summary>
        private void m_Decrement_Click(object sender, RoutedEventArgs e)
        {
            ushort deviceAddress = 247;
            if (ushort.TryParse(this.m_ConnectIDText.Text, out deviceAddress))
            {
                if (deviceAddress > 1)
                {
                    CommunicationGralSettings.DeviceID = deviceAddress - 1;
                    m_ConnectIDText.Text = (deviceAddress - 1).ToString();
                }
            }
        }
    }
}
