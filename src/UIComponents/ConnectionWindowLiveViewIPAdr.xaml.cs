/*
 * Window for connecting the virtual device over Modbus TCP to a typed IP address and port. The
 * connect button stores the port in CommunicationIPAddressPort and the address and port in a
 * static settings holder. It then sends a ModbusTcp connect request and checks the connection
 * state. Failure shows a modal error naming the address; success raises RunGetFirmware and closes.
 * Because the holder is static, the next window opened in the same process is pre-filled with the
 * last values tried, whether or not they connected.
 */
using System;
using System.Windows;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Base;
// Company Language


namespace Dorderex.InstrumentLink.UIComponents {
    public partial class ConnectionWindowLiveViewIPAdr : Window, IUICompanyLanguages {
        // Handle connection and communication to unit
        private INetworkConnectable m_NetworkConnectable;
        private VirtualDevice m_VirtualDevice;
        /// <summary>
        /// Error window from the last failed attempt; it is closed before a new one is shown.
        /// </summary>
        private MessageBoxSimpleNoEventWindow ResultErrorConnectTcpTask = null;
        // Document folders, for brand
        private static string m_MyDocumentsFolder;
        // Start up Live View
        public event EventHandler RunGetFirmware = delegate {
        };


        public ConnectionWindowLiveViewIPAdr( VirtualDevice networkConnectable, string jaltelioBrandFolder ) {
            InitializeComponent();
            // Only non-Dorderex brands replace the XAML texts with OEM strings.
            if( !( CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex ) ) {
                LocalLanguageResource_Initialized();
            }
            m_MyDocumentsFolder = jaltelioBrandFolder;

            // Machine must inherit INetworkConnectable
            m_NetworkConnectable = networkConnectable;

            m_VirtualDevice = networkConnectable;
            // Runs after the language setup and fills the boxes only if an earlier window stored
            // settings.
            PreFillModbusTCPSettings();
        }
        /// <summary>
        /// The port is kept as text so it can be written straight back into the port box.
        /// </summary>
        private class ModbusTCPSettings {
            public string IPAdresse {
                get;
                set;
            }

            public string TCPPortNumber {
                get;
                set;
            }
        }

        /// <summary>
        /// Static, so the last settings outlive the window and are shared by all its instances in
        /// the process; the holder is null until the first connect click.
        /// </summary>
        private static class ConnectionSettings {
            private static ModbusTCPSettings s_ModbusTCPSettings;

            public static ModbusTCPSettings ModbusTCPSettings {
                get {
                    return s_ModbusTCPSettings;
                }
            }

            public static void UpdateSettings( ModbusTCPSettings modbusTCPSettings ) {
                s_ModbusTCPSettings = modbusTCPSettings;
            }
        }

        private void PreFillModbusTCPSettings() {
            if( ConnectionSettings.ModbusTCPSettings != null ) {
                m_IpAddressForTCPText.Text = ConnectionSettings.ModbusTCPSettings.IPAdresse;
                m_PortTCP.Text = ConnectionSettings.ModbusTCPSettings.TCPPortNumber;
            }
        }


        private void m_ConnectButton_Click( object sender, RoutedEventArgs e ) {
            // Port settings
            if( Int32.TryParse( m_PortTCP.Text, out int tcpPortConv ) ) {
                CommunicationIPAddressPort.PortNumberForTCP = tcpPortConv;
            }

            // Get the settings    
            int port = CommunicationIPAddressPort.PortNumberForTCP;

            // Saved before the attempt, so addresses that failed are also pre-filled next time.
            // The IP text is stored and sent exactly as typed.
            ConnectionSettings.UpdateSettings( new ModbusTCPSettings {
                IPAdresse = m_IpAddressForTCPText.Text,
                TCPPortNumber = port.ToString()
            } );

            // The outcome is read from IsConnectedToNetwork right after this request returns.
            IAsyncTaskController task = m_NetworkConnectable.RequestConnectToNetwork(
              CommunicationScheme.ModbusTcp,
              new System.Collections.Generic.Dictionary<string, object>{
                  { "IPAddress", m_IpAddressForTCPText.Text },
                  { "PortNumber", port }
               }
               );

            // When connection ok then perform firmware change and then close the connection window
            if( !m_NetworkConnectable.IsConnectedToNetwork ) {
                // Show error when connection problem
                if( ResultErrorConnectTcpTask != null ) {
                    ResultErrorConnectTcpTask.Close();
                    ResultErrorConnectTcpTask = null;
                }

                // The message puts the typed address after the localized error text.
                ResultErrorConnectTcpTask = new MessageBoxSimpleNoEventWindow(
                                                CompanyNameOEM.OEMLanguageString( "Global_Error_Connect" ) + ": " + m_IpAddressForTCPText.Text,
                                                CompanyNameOEM.OEMProductName,
                                                ErrorType.Error );
                ResultErrorConnectTcpTask.Focus();
                ResultErrorConnectTcpTask.Topmost = true;
                ResultErrorConnectTcpTask.BringIntoView();
                ResultErrorConnectTcpTask.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                ResultErrorConnectTcpTask.ShowDialog();

                return;
            } else {
                // Raised with a null sender and null arguments before the window closes.
                RunGetFirmware( null, null );
                Close();
            }
        }//func m_ConnectButton_Click

        // Close Window
        private void m_CancelButton_Click( object sender, RoutedEventArgs e ) {
            Close();
        }

        #region Languages
        /// <summary>
        /// An exception stops the remaining assignments: texts set before it stay, the rest keep
        /// their XAML defaults, and the error is logged.
        /// </summary>
        public void LocalLanguageResource_Initialized() {
            try {
                Title = CompanyNameOEM.OEMLanguageString( "Connection_Wizard_Label" );
                // Common header texts
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString( "Connection_Wizard_Label" );
                // labels text
                m_PortTCPLabel.Content = CompanyNameOEM.OEMLanguageString( "Global_Port_Number" );
                m_IpAddressForTCPLabel.Content = CompanyNameOEM.OEMLanguageString( "IP_Address_Connection" );
                // Buttons text
                m_CancelButton.Content = CompanyNameOEM.OEMLanguageString( "Global_Close" );
                m_ConnectButton.Content = CompanyNameOEM.OEMLanguageString( "Button_Connect_Label" );

            } catch( Exception ex ) {
                ProgramLogCSVFileClass.AddToProgramLogFile( true, "Error in ConnectionWindowLiveView and func. LocalLanguageResource_Initialized()", ex.Message );
            }
        }//func LocalLanguageResource_Initialized
        #endregion Languages

        #region Help

        private void Help_Click( object sender, RoutedEventArgs e ) {
            // The hyperlink's Tag holds the help topic; a sender that is not a Hyperlink, or a
            // null Tag, throws.
            string tag = ( (System.Windows.Documents.Hyperlink)sender ).Tag.ToString();
            MyHelp.GetHelp( tag );
        }//function Help_Click

        #endregion Help
    }//class ConnectionWindowLiveViewIPAdr
}//ns Dorderex.InstrumentLink.UIComponents
