/*
 * A modal settings window in which the user picks one device service task. Each button handler
 * stores its SettingsTasks value in m_Choice and closes the window, and the caller reads m_Choice
 * afterwards. The constructor decides which buttons are enabled from the connection flag, the main
 * window state and several ConfigVersion flags. When the device is not connected it also closes
 * and clears the shared modem port. The task reported by the firmware button is fixed at
 * construction, depending on whether a USB drive is reported.
 */
using Dorderex.InstrumentLink.DeviceCommunication.Usb.DorderexUsbHelpFile;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Settings
{
    /// <summary>
    /// Interaction logic for Settings.xaml
    /// </summary>
    public partial class Settings : Window, IUICompanyLanguages
    {
        /// <summary>
        /// The task the caller acts on after the window closes. If the window is closed without one
        /// of the task buttons, it keeps whatever value it already had, which starts as the enum
        /// default.
        /// </summary>
        public SettingsTasks m_Choice;
        /// <summary>
        /// The task that the firmware button reports. The constructor sets Get_Firmware only when
        /// the device is connected in main configuration and a USB drive is present; otherwise this
        /// stays Check_FirmwareUpdate.
        /// </summary>
        public SettingsTasks m_FirmwareConnectionStatus = SettingsTasks.Check_FirmwareUpdate;

        public Settings(ProductID productID, bool connected, MainWindowState mainWindowState)
        {
            InitializeComponent();

            // Button labels are swapped for language strings only when the OEM company differs
            // from the one tested here.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // Without a connection, the shared static modem port is closed and set to null, so any
            // code that checks ModemPort afterwards finds no open port.
            if (connected == false)
            {
                if (CommunicationIPAddressPort.ModemPort != null)
                {
                    CommunicationIPAddressPort.ModemPort.Close();
                    CommunicationIPAddressPort.ModemPort = null;
                }
            }    


            // Only a connected device in main configuration gets every service button. The
            // ConfigVersion checks below run afterwards and can still switch single buttons off,
            // so they must stay after this block.
            if ((connected == true) && (mainWindowState == MainWindowState.MainConfiguration))
            {
                
                    // Do all services
                m_FacReset.IsEnabled = m_Modemreset.IsEnabled = m_ResetAlarmList.IsEnabled = m_ScanIO.IsEnabled = m_ScanINET.IsEnabled = m_RestartDevice.IsEnabled = m_SetDeviceTime.IsEnabled = m_ResetInetTransactions.IsEnabled = true;

                    if (CheckUsbDrive.UsbConnected == true)
                        m_FirmwareConnectionStatus = SettingsTasks.Get_Firmware;
                    else
                        m_FirmwareConnectionStatus = SettingsTasks.Check_FirmwareUpdate;
 
            }
            else
            {
                // Outside main configuration, modem reset stays usable whenever the device is
                // connected; every other service button is disabled.
                m_Modemreset.IsEnabled = connected == true ? true : false;

                m_FacReset.IsEnabled = m_ResetAlarmList.IsEnabled = m_ScanIO.IsEnabled = m_ScanINET.IsEnabled = m_RestartDevice.IsEnabled = m_SetDeviceTime.IsEnabled = m_ResetInetTransactions.IsEnabled  = false;
            }
            // The firmware button is only ever disabled here, so in main configuration it keeps
            // the state set in XAML whether or not the device is connected.
            if (mainWindowState != MainWindowState.MainConfiguration)
            {
                m_GetFirmware.IsEnabled = false;
            }

            // These version flags can only turn buttons off, never on, which is why they come
            // after the connection checks.
            if (ConfigVersion.Is844011Rev06EnableParams == false)
            {
                m_ResetAlarmList.IsEnabled = false;
            }

            if (ConfigVersion.Is844014Rev3EnableParams == false)
            {
                m_ResetInetTransactions.IsEnabled = false;
            }

            // Modem reset is removed only for an nConnect device that lacks Is844214EnableParams;
            // other device types keep the earlier decision.
            if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect &&
                ConfigVersion.Is844214EnableParams == false)
            {
                m_Modemreset.IsEnabled = false;
            }
        }

        #region Events handlers

        private void ResetDevice_Clicked(object sender, RoutedEventArgs e)
        {
            // Factory reset needs confirmation. If the user answers No, the window stays open and
            // m_Choice is left unchanged.
            MessageBoxResult result = MessageBox.Show(CompanyNameOEM.OEMLanguageString("Factory_reset_part3") + Environment.NewLine + CompanyNameOEM.OEMLanguageString("Factory_reset_part2"), CompanyNameOEM.OEMLanguageString("Factory_reset_part1"), MessageBoxButton.YesNo,MessageBoxImage.Warning);

            if (result == System.Windows.MessageBoxResult.Yes)
            {
                m_Choice = SettingsTasks.Factory_Reset;
                Close();
            }     
        }

        private void ResetModem_Clicked(object sender, RoutedEventArgs e)
        {
            m_Choice = SettingsTasks.Modem_Reset;
            Close();
        }

        /// <summary>
        /// Lets the user move the window by dragging with the left mouse button.
        /// </summary>
        private void DoDragDrop(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                this.DragMove();
            }
        }

        private void ScanIO_Clicked(object sender, RoutedEventArgs e)
        {
            m_Choice = SettingsTasks.Scan_IOModules;
            Close();
        }

        private void ScanINET_Clicked(object sender, RoutedEventArgs e)
        {
            m_Choice = SettingsTasks.Scan_INETModules;
            Close();
        }

        private void RestartDevice_Clicked(object sender, RoutedEventArgs e)
        {
            m_Choice = SettingsTasks.Device_Restart;
            Close();
        }

        /// <summary>
        /// Sets DialogResult to false and records None, so the caller can tell a cancelled window
        /// apart from one that recorded a task.
        /// </summary>
        private void Close_Clicked(object sender, RoutedEventArgs e)
        {
            m_Choice = SettingsTasks.None;
            this.DialogResult = false;

            Close();
        }

        private void SetDeviceTime_Clicked(object sender, RoutedEventArgs e)
        {
            m_Choice = SettingsTasks.Set_Device_Time;
            Close();
        }

        private void SetAdminMode_Clicked(object sender, RoutedEventArgs e)
        {
            m_Choice = SettingsTasks.Set_Admin_Mode;
            Close();
        }

        /// <summary>
        /// Reports the firmware task chosen in the constructor, so the USB state is the one from
        /// when the window opened.
        /// </summary>
        private void GetFirmware_Click(object sender, RoutedEventArgs e)
        {
            m_Choice = m_FirmwareConnectionStatus;
            Close();
        }

        /// <summary>
        /// Replaces the labels with OEM language strings. If any lookup throws, the exception is
        /// logged and the labels not yet assigned keep their XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_DeviceSettings.Content = CompanyNameOEM.OEMLanguageString("Global_Device_Settings");
                m_FacReset.Content = CompanyNameOEM.OEMLanguageString("Global_Device_Factory_Reset");
                 m_GetFirmware.Content = CompanyNameOEM.OEMLanguageString("Global_Firmware");
                 m_Modemreset.Content = CompanyNameOEM.OEMLanguageString("Global_Device_Modem_Reset");
                 m_ScanIO.Content = CompanyNameOEM.OEMLanguageString("Global_IO_Modules_Scan");
                 m_ScanINET.Content = CompanyNameOEM.OEMLanguageString("Global_INET_Devices_Scan");
                 m_ResetAlarmList.Content = CompanyNameOEM.OEMLanguageString("Global_AlarmList_Reset");
                 m_RestartDevice.Content = CompanyNameOEM.OEMLanguageString("Global_Device_Restart");
                 m_ResetInetTransactions.Content = CompanyNameOEM.OEMLanguageString("Global_INET_Transactions_Reset");
                 m_SetDeviceTime.Content = CompanyNameOEM.OEMLanguageString("Global_Device_Time_Set");
                 m_CancelButton.Content = CompanyNameOEM.OEMLanguageString("Global_Close");

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Settings and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink whose Tag holds the help key; neither the cast nor
            // the ToString call is guarded.
            String _tag = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(_tag);
        }

        private void m_ResetAlarmList_Click(object sender, RoutedEventArgs e)
        {
            m_Choice = SettingsTasks.Reset_AlarmList;
            Close();
        }

        private void m_ResetInetTransactions_Click(object sender, RoutedEventArgs e)
        {
            m_Choice = SettingsTasks.Reset_INETTransactions;
            Close();
        }
        #endregion
    }
}
