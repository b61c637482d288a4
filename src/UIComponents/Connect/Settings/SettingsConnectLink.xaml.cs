/*
 * A WPF dialog that lets the user pick one connection-link settings task and then closes. Every
 * task button stores a SettingsTasksConnectLink value in ChoiceConnectLink and calls Close, so the
 * code that opened the window reads that property afterwards to learn what to do. The constructor
 * decides which buttons are enabled and which panel is shown, based on the connection state, the
 * main window state, the communication type, a configuration flag and the OEM tablet mode and user
 * rights. The password-reset button opens a yes/no box, and its answer is handled in
 * DoResetPassword.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Settings
{
    /// <summary>
    /// Interaction logic for SettingsConnectLink.xaml
    /// </summary>
    public partial class SettingsConnectLink :Window, IUICompanyLanguages
    {
        /// <summary>
        /// Holds the confirmation box created by m_ResetPwdAppMode_Click; the answer comes back
        /// through DoResetPassword.
        /// </summary>
        private MessageBoxYesNoWindow ResultResetPwd;

        /// <summary>
        /// Starts as None, so closing the window with the Close button, or through a password
        /// reset, reports no task.
        /// </summary>
        public SettingsTasksConnectLink ChoiceConnectLink { get; set; }

        public SettingsConnectLink(CompanyNameOEM companySettings, bool connected, MainWindowState mainWindowState)
        {
            InitializeComponent();

            // If not connected enable the Set App mode btns and disable the counters, log and monitor btns
            ChoiceConnectLink = SettingsTasksConnectLink.None;
            // When disconnected, only the app-mode buttons in both panels are usable. When
            // connected, at most one branch of the else-if chain applies. OnlineConfiguration
            // disables counters and log, USB disables only the log, and a false
            // Is844011EnableParams disables only counters.
            if (!connected)
            {
                m_SetAppMode.IsEnabled = m_SetAppMode1.IsEnabled = true;
                m_Counters.IsEnabled = m_Log.IsEnabled = m_Monitor.IsEnabled = false;
            }
            else
            {
                if (mainWindowState == MainWindowState.OnlineConfiguration)
                {
                    m_Counters.IsEnabled = false;
                    m_Log.IsEnabled = false;
                }
                else if (CommunicationGralSettings.CommunicationType == CommunicationTypes.USB)
                {
                    // USB not enable logs
                    m_Log.IsEnabled = false;
                }
                else if (!ConfigVersion.Is844011EnableParams)
                {
                    m_Counters.IsEnabled = false;
                }
            }
            // In case of App tablet mode:
            if (companySettings.OEMAppTabletMode == OEMState.App)
            {
                m_ConnectLinkSettingsMain.Visibility = System.Windows.Visibility.Collapsed;
                m_ConnectLinkSettingsLiveView.Visibility = System.Windows.Visibility.Visible;
            }
            else if (companySettings.OEMAppTabletMode == OEMState.Ixrozo)
            {

                // In case of Ixrozo display the Rest pwd btn 
                if (companySettings.OEMUserRights == UserRights.ReadAndWrite ||
                    companySettings.OEMUserRights == UserRights.AllPermissions ||
                    companySettings.OEMUserRights == UserRights.ReadAndWriteUsr)
                {
                    m_ResetPwdAppMode.Visibility = System.Windows.Visibility.Visible;
                    m_ConnectLinkSettingsMain.Height = 365;
                }
            }
            // Modem configuration is disabled whenever a modem port is already set, whether or not
            // a device is connected.
            if (CommunicationIPAddressPort.ModemPort != null)
            {
                m_ModemConfiguration.IsEnabled = false;
            }
        }
        #region EventHandler

        /// <summary>
        /// Each task handler follows the same order: record the choice first, then close. Reversing
        /// the order would let the window close with the previous value still set.
        /// </summary>
        private void SetAdminMode_Clicked(object sender, RoutedEventArgs e)
        {
            ChoiceConnectLink = SettingsTasksConnectLink.Set_Admin_Mode;
            Close();
        }

        private void m_SetAppMode_Click(object sender, RoutedEventArgs e)
        {
            ChoiceConnectLink = SettingsTasksConnectLink.Set_App_Mode;
            Close();
        }

        private void m_CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            // Leaves ChoiceConnectLink unchanged, normally None.
            Close();
        }

        private void m_ResetPwdAppMode_Click(object sender, RoutedEventArgs e)
        {
            // Passes DoResetPassword as the answer callback and this window as owner; the settings
            // window stays open until an answer arrives.
            ResultResetPwd = new MessageBoxYesNoWindow(CompanyNameOEM.OEMLanguageString("Global_Password_Reset_Question"),
                                                        CompanyNameOEM.OEMProductName,
                                                        DoResetPassword, this);
        }

        #endregion
        #region IUICompanyLanguages Members

        public void LocalLanguageResource_Initialized()
        {
            // If any lookup throws, the remaining assignments are skipped and the error is logged,
            // so later controls keep their XAML content.
            try
            {
                // Context name: SettingsConnectLink
                m_ConnectLinkSettings.Content = CompanyNameOEM.OEMLanguageString("Global_ConnectLink_Settings");
                m_SetIxrozoMode.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Mode");
                m_SetAppMode.Content = CompanyNameOEM.OEMLanguageString("Global_ConnectLink_Mode");
                m_ResetPwdAppMode.Content = CompanyNameOEM.OEMLanguageString("Global_ConnectLink_App_Password_Reset");
                m_SetAdminMode.Content = CompanyNameOEM.OEMLanguageString("Global_Administration_Mode_set");
                m_UpgradeConfiguration.Content = CompanyNameOEM.OEMLanguageString("Global_Configuration_Upgrade");
                m_Monitor.Content = CompanyNameOEM.OEMLanguageString("Global_Monitor");
                m_ModemConfiguration.Content = CompanyNameOEM.OEMLanguageString("Global_Modem_Local_Tool");
                m_Counters.Content = CompanyNameOEM.OEMLanguageString("Global_Counters");
                m_CloseBtn.Content = CompanyNameOEM.OEMLanguageString("Global_Close");

                m_ConnectLinkSettings1.Content = CompanyNameOEM.OEMLanguageString("Global_ConnectLink_Settings");
                m_SetAppMode1.Content = CompanyNameOEM.OEMLanguageString("Global_ConnectLink_Mode");
                m_Close1Btn.Content = CompanyNameOEM.OEMLanguageString("Global_Close");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Settings and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        #endregion

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag must carry the help topic key; a missing Tag makes ToString
            // throw here.
            string MyTag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(MyTag);
        }

        private void DoResetPassword(object sender, YesNoResultArgs e)
        {
            try
            {
                // On Yes, both the app-mode password and its question are cleared on App, and the
                // choice goes back to None so the opener runs no task. The window closes on either
                // answer.
                if (e.IsYes)
                {

                    global::InstrumentLink.App.AppModePwd = "";
                    global::InstrumentLink.App.AppModeQuestionPwd = "";
                    ChoiceConnectLink = SettingsTasksConnectLink.None;
                }
                Close();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FirmwareGet and func. DoResetPassword()", ex.Message);
            }
        }

        private void m_SetIxrozoMode_Click(object sender, RoutedEventArgs e)
        {
            // Uses the enum member Set_Aqv_Mode for the button labelled by Global_Ixrozo_Mode.
            ChoiceConnectLink = SettingsTasksConnectLink.Set_Aqv_Mode;
            Close();

        }

        private void m_UpgradeConfiguration_Click(object sender, RoutedEventArgs e)
        {
            ChoiceConnectLink = SettingsTasksConnectLink.Upgrade_Config;
            Close();
        }

        private void m_Monitor_Click(object sender, RoutedEventArgs e)
        {
            ChoiceConnectLink = SettingsTasksConnectLink.Communication_Monitor;
            Close();
        }

        private void m_ModemConfiguration_Click(object sender, RoutedEventArgs e)
        {
            ChoiceConnectLink = SettingsTasksConnectLink.Modem_Local_Configuration;
            Close();
        }

        private void m_Counters_Click(object sender, RoutedEventArgs e)
        {
            ChoiceConnectLink = SettingsTasksConnectLink.Counters;
            Close();
        }

        private void m_Log_Click(object sender, RoutedEventArgs e)
        {
            ChoiceConnectLink = SettingsTasksConnectLink.Logs;
            Close();
        }



    }
}
