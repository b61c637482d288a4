/*
 * Window that either connects the virtual device over Wifi or hands off to an IP-address
 * connection. The Wifi button sends a ModbusTcpWifi connect request using the stored route address
 * and Wifi port, then checks the connection state. On failure it shows a modal error; on success
 * it raises RunGetFirmware and closes. The IP button only records OpenConnectionIPAddress in
 * LiveViewTask and closes. Non-Dorderex brands get their texts from OEM language strings, and
 * WifiProduction mode changes which buttons are shown.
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
    public partial class ConnectionWindowLiveView : Window, IUICompanyLanguages {
        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check; it is raised
        /// with a null sender and null arguments after a successful connection.
        /// </summary>
        public event EventHandler RunGetFirmware = delegate {
        };
        // Handle connection and communication to unit
        private INetworkConnectable m_NetworkConnectable;
        private VirtualDevice m_VirtualDevice;
        private MessageBoxSimpleNoEventWindow ResultErrorConnectWifiTask = null;
        // Document folders, for brand
        private static string m_MyDocumentsFolder;
        /// <summary>
        /// Stays None unless the IP button sets OpenConnectionIPAddress; its value after closing
        /// tells which way the window was left.
        /// </summary>
        public StarUpLiveTask LiveViewTask { get; set; }


        public ConnectionWindowLiveView( VirtualDevice networkConnectable, string jaltelioBrandFolder ) {
            InitializeComponent();
            // Non-Dorderex brands swap the XAML default texts for OEM language strings. Dorderex
            // keeps the texts written in the XAML.
            if( !( CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex ) ) {
                LocalLanguageResource_Initialized();
            }
            // The folder field is static, so each new window overwrites it for every instance.
            m_MyDocumentsFolder = jaltelioBrandFolder;

            // Machine must inherit INetworkConnectable
            m_NetworkConnectable = networkConnectable;

            // The same device is kept both as its connection interface and as a VirtualDevice.
            m_VirtualDevice = networkConnectable;
            LiveViewTask = StarUpLiveTask.None;
            // In WifiProduction mode the normal close button, the IP button and its label are
            // hidden, and the alternate close button is shown instead.
            if( CompanyNameOEM.ConnectLinkMode == OEMState.WifiProduction ) {
                m_Btn_Close.Visibility = Visibility.Collapsed;
                m_OpenConnetWindowIP.Visibility = Visibility.Collapsed;
                m_IPManagerlb.Visibility = Visibility.Collapsed;
                m_Btn_CloseLV.Visibility = Visibility.Visible;
            }

        }//func ConnectionWindow

        // Open Connection WifiWindow
        private void m_OpenConnectionWifi_Click( object sender, RoutedEventArgs e ) {
            // Get the settings    
            string IP = CommunicationIPAddressPort.IPAddressRoute;
            int port = CommunicationIPAddressPort.PortNumberForWifi;

            try {
                // Any exception from the request is swallowed; the outcome is judged only from
                // IsConnectedToNetwork below.
                IAsyncTaskController task = m_NetworkConnectable.RequestConnectToNetwork(
                  CommunicationScheme.ModbusTcpWifi,
                  new System.Collections.Generic.Dictionary<string, object>{
                  { "IPAddress", IP },
                  { "PortNumber", port }
                   }
                   );
            } catch( Exception ) {
            }

            // When connection ok then perform firmware change and then close the connection windows
            if( !m_NetworkConnectable.IsConnectedToNetwork ) {
                // Show error when connection problem
                if( ResultErrorConnectWifiTask != null ) {
                    // An error window left from an earlier attempt is closed first, so only one is
                    // open at a time.
                    ResultErrorConnectWifiTask.Close();
                    ResultErrorConnectWifiTask = null;
                }

                ResultErrorConnectWifiTask = new MessageBoxSimpleNoEventWindow(
                                               CompanyNameOEM.OEMLanguageString( "Global_Error_Connect_Unit" ),
                                               CompanyNameOEM.OEMProductName,
                                               ErrorType.Error );
                ResultErrorConnectWifiTask.Focus();
                ResultErrorConnectWifiTask.Topmost = true;
                ResultErrorConnectWifiTask.BringIntoView();
                ResultErrorConnectWifiTask.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // ShowDialog blocks until the user closes the error, and the connection window
                // stays open for another try.
                ResultErrorConnectWifiTask.ShowDialog();

                return;
            } else {
                // Subscribers run before the window closes.
                RunGetFirmware( null, null );
                Close();
            }
        }//func m_OpenConnectionWifi_Click

        private void m_OpenConnetWindowIP_Click( object sender, RoutedEventArgs e ) {
            LiveViewTask = StarUpLiveTask.OpenConnectionIPAddress;
            Close();
        }

        private void m_Btn_Close_Click( object sender, RoutedEventArgs e ) {
            Close();
        }

        #region Help

        private void Help_Click( object sender, RoutedEventArgs e ) {
            // The hyperlink's Tag holds the help topic; a sender that is not a Hyperlink, or a
            // null Tag, throws.
            string tag = ( (System.Windows.Documents.Hyperlink)sender ).Tag.ToString();
            MyHelp.GetHelp( tag );
        }//function Help_Click

        #endregion Help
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

                m_WifiConnectionlb.Content = CompanyNameOEM.OEMLanguageString( "Global_Wifi" );
                m_IPManagerlb.Content = CompanyNameOEM.OEMLanguageString( "Global_IP_Address" );
                m_Btn_Close.Content = CompanyNameOEM.OEMLanguageString( "Global_Close" );

                m_Btn_CloseLV.Content = CompanyNameOEM.OEMLanguageString( "Global_Close" );
            } catch( Exception ex ) {
                ProgramLogCSVFileClass.AddToProgramLogFile( true, "Error in ConnectionWindowLiveView and func. LocalLanguageResource_Initialized()", ex.Message );
            }
        }//func LocalLanguageResource_Initialized

        #endregion Languages
    }//class ConnectionWindowLiveView
}//ns Dorderex.InstrumentLink.UIComponents
