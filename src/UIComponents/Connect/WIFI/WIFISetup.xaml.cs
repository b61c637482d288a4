using System.Collections.Generic;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System.Windows;
using System.Windows.Controls;
using System;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect.WIFI
{
    /// <summary>
    /// Interaction logic for WIFISetup.xaml
    /// </summary>
    public partial class WIFISetup : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_deviceValueSupplier;

        /// <summary>
        /// Constructor for WIFI Setup
        /// </summary>
        /// <param name="deviceValueSupplier">Data supplier - Device setup and alarm values + help</param>
        public WIFISetup(IDeviceValueSupplier deviceValueSupplier)
        {
            // InitializeComponent must run first, since every named control used below is created
            // by it.
            InitializeComponent();
            m_deviceValueSupplier = deviceValueSupplier;

            // Content is placed in one of the middle columns on the UI (Header)
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Wireless");

            m_Wifi_SSID_Label.Content = CompanyNameOEM.OEMLanguageString("WIFI_SSID") + " (aA-zZ, 0-9)";
            m_Wifi_Password_Label.Content = CompanyNameOEM.OEMLanguageString("WIFI_Password") + " " + CompanyNameOEM.OEMLanguageString("Global_Password_min") ;

            // Only non-Dorderex builds load localized texts; Dorderex builds keep the labels
            // written in the XAML.
            if(CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's change events with this control as sender, so listeners see
            // the panel rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            //Check if Type is 844200
            if (ConfigVersion.Is844200EnableParams)
            {
                //Hide SSID Label and SSID TextBox
                m_Wifi_SSID_Label.Visibility = m_Wifi_SSID.Visibility = System.Windows.Visibility.Collapsed;
                // In this mode the SSID is edited through a WIFIData element placed in this panel
                // instead of the text box, and the deactivate button is shown.
                m_Wifi_SSID_Channel.Visibility = m_DeactivateWIFI.Visibility = System.Windows.Visibility.Visible;

                //Add 844200 Setup Section & Register Device Values
                WIFIData wifiSSID = new WIFIData(deviceValueSupplier.GetCurrentValue(DeviceValueId.WIFI_SSID).ToString());
                m_Wifi_SSID_Channel.Children.Add(wifiSSID);
                m_ContainerHelper.RegisterWifiDataComponent(wifiSSID, DeviceValueId.WIFI_SSID, DeviceValueVirtualDataType.String18);
            }
            else
            {   //Register Device Values for SSID TextBox
                // Without this mode the SSID text box is bound directly; SSID and password are
                // both limited to the String18 type.
                m_ContainerHelper.RegisterUITextBoxComponent(m_Wifi_SSID, DeviceValueId.WIFI_SSID, DeviceValueVirtualDataType.String18, 1);
            }
            //Register Device Values for Password TextBox
            m_ContainerHelper.RegisterUITextBoxComponent(m_Wifi_Password, DeviceValueId.WIFI_Password, DeviceValueVirtualDataType.String18);
        }

        /// <summary>
        /// Starts with an empty handler so raising the event never needs a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        //Help - redirect to corresponding help page
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            //Help section
            String tagID;
            if (ConfigVersion.Is844200EnableParams)
            {
                // This mode always opens the same fixed help page, whatever link was clicked.
                tagID = "1502161600";
            }
            else
            {
                // The hyperlink's Tag holds the help page id; the Hyperlink in the XAML sets no
                // Tag, so the help opens at its start page.
                tagID = (sender as System.Windows.Documents.Hyperlink).Tag?.ToString();
            }
            MyHelp.GetHelp(tagID);
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                this.m_WIFI_SetupGbx.Header = CompanyNameOEM.OEMLanguageString("WIFI_Setup");
                this.m_DeactivateWIFI.Content = CompanyNameOEM.OEMLanguageString("Global_WIFI_Deactivate");
                // Errors here are only logged, so a missing language string leaves the default
                // XAML text in place.
                this.m_DeactivateWIFI.ToolTip = CompanyNameOEM.OEMLanguageString("");
            }
            catch (Exception e)
            { ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WIFISetup and func. LocalLanguageResource_Initialized()", e.Message); }

        }

        //Reset WIFI default settings
        private void m_DeactivateWIFI_Click(object sender, RoutedEventArgs e)
        {
            // Forces the SSID back to its default, which resets the wireless setup from this one
            // value.
            m_deviceValueSupplier.IsDefaultForced(DeviceValueId.WIFI_SSID, "", true);
        }

    }
}
