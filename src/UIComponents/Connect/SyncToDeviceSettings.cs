using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect {
    /// <summary>
    /// Settings if the connect link program is sending data to a device
    /// </summary>
    public partial class SyncToDeviceSettings : Window, IUICompanyLanguages {
        /// <summary>
        /// Holds the data send to the device selection
        /// This is only used if its a device
        /// </summary>
        public SyncPCToDeviceType SendToDevice { get; set; }
        /// <summary>
        /// This is true whenever the chosen option includes the state machine, whether alone or
        /// together with the configuration.
        /// </summary>
        public Boolean IsStateMachineSync { get; set; }

        /// <summary>
        /// Which string message to show while the data is uploading to the device
        /// </summary>
        public string SendingTxt { get; set; }

        /// <summary>
        /// Initializes
        /// </summary>
        public SyncToDeviceSettings() {
            this.InitializeComponent();
            // These defaults match the configuration-only option. They stay in effect if the
            // dialog is confirmed with no radio button checked, because the XAML checks none of
            // them initially.
            SendToDevice = SyncPCToDeviceType.ConfigurationOnly;
            IsStateMachineSync = false;
            SendingTxt = CompanyNameOEM.OEMLanguageString("Sync_Sending_To_Device");
        }

        /// <summary>
        /// Configuartion only thats sent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_SendConfig_Checked(object sender, RoutedEventArgs e) {
            // Each Checked handler sets all three properties together, so they always describe the
            // same option.
            SendToDevice = SyncPCToDeviceType.ConfigurationOnly;
            SendingTxt = CompanyNameOEM.OEMLanguageString("Sync_Sending_To_Device");
            IsStateMachineSync = false;
        }

        /// <summary>
        /// Send the configuration and state machine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_SendConfigSM_Checked(object sender, RoutedEventArgs e) {
            SendToDevice = SyncPCToDeviceType.ConfigurationAndStateMachine;
            SendingTxt = CompanyNameOEM.OEMLanguageString("Sync_Sending_Configuration_SM_To_Device");
            IsStateMachineSync = true;
        }

        /// <summary>
        /// Send the state machine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_SendSM_Checked(object sender, RoutedEventArgs e) {
            SendToDevice = SyncPCToDeviceType.StatemachineOnly;
            IsStateMachineSync = true;
            SendingTxt = CompanyNameOEM.OEMLanguageString("Sync_Sending_SM_To_Device");
        }

        /// <summary>
        /// OK button has been used, set dialogresult to true
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_OkButton_Click(object sender, RoutedEventArgs e) {
            // Setting DialogResult closes the dialog and makes ShowDialog return this value;
            // callers should read SendToDevice only when it returns true.
            this.DialogResult = true;
        }

        /// <summary>
        /// Cancel button has been used, set dialogresult to false
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CancelButton_Click(object sender, RoutedEventArgs e) {
            // Setting DialogResult to false closes the dialog in the same way Escape does, because
            // the button is marked IsCancel.
            this.DialogResult = false;
        }

        /// <summary>
        /// Put all the translation language changes into this function
        /// </summary>
        public void LocalLanguageResource_Initialized() {
            try {
                MainLabel.Content = CompanyNameOEM.OEMLanguageString("Sync_Send_To_Device_Settings");
                m_QuenstionLabel.Content = CompanyNameOEM.OEMLanguageString("Sync_Send_To_Device_Settings_Question");
                m_SendConfig.Content = CompanyNameOEM.OEMLanguageString("Global_Configuration");
                m_SendConfigSM.Content = CompanyNameOEM.OEMLanguageString("Global_Configuration_Statemachine");
                m_SendSM.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_All");
                m_OKButton.Content = CompanyNameOEM.OEMLanguageString("Global_OK");
                m_CancelButton.Content = CompanyNameOEM.OEMLanguageString("Global_Cancel");
            } catch (Exception ex) {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error SyncToDeviceSettings and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e) {
            String strURL = ((Hyperlink)(sender)).Tag.ToString();
            MyHelp.GetHelp(strURL);
        }


    }
}
