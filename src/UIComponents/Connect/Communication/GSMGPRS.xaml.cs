/*
 * Builds the GSM/GPRS communication settings panel. The constructor binds text boxes and a
 * baud-rate combo box to device values through a UIDeviceValuesContainerHelper, and shows or hides
 * optional sections based on ConfigVersion flags and current device values. Edits in the bound
 * controls and in the nested ModemString and ServiceMode controls are re-raised as this control's
 * DeviceValuesChanged event. ProcessUpdatedValues passes new device values to the helper and the
 * child containers, then re-reads the init string, APN name and interface type to update the port
 * box, the scroll bar and the service mode section. Choosing whether an external modem is used
 * swaps the modem-strings and service mode sections and sends the chosen interface type to the
 * supplier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Communication
{
    /// <summary>
    /// User interface for GSM GPRS
    /// </summary>
    public partial class GSMGPRS : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Holds the bindings between controls and device value ids. It is created outside the try
        /// below, so the controls still get bound even if label translation throws.
        /// </summary>
        private readonly UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Cached interface type, compared against InterfaceType.Modem_External. It is refreshed in
        /// the constructor and in ProcessUpdatedValues.
        /// </summary>
        private ushort m_InterfaceType;
        /// <summary>
        /// Cached init string. An '@' in it enables the port box and keeps service mode hidden. In
        /// the constructor it is read only under the Is844007Rev4EnableParams or
        /// Is844214EnableParams flag; otherwise it stays empty until the first update.
        /// </summary>
        private string m_InitString = "";
        /// <summary>
        /// Cached APN name. While it is empty, the service mode section is not shown.
        /// </summary>
        private string m_APNname = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceValueSupplier"></param>
        public GSMGPRS(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
            // A failure while translating labels is logged rather than thrown, so construction
            // continues.
            try
            {
                m_DeviceValueSupplier = deviceValueSupplier;
                // Dorderex builds keep the labels written in the XAML; only OEM builds swap in
                // translated strings.
                if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                {
                    LocalLanguageResource_Initialized();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Communication and func. Communication() first part", ex.Message);
            }
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises helper events with this control as sender, so listeners see the panel
            // rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            var values = Enum.GetValues(typeof(BaudRate));
            // The range covers every baud rate unless the device is on the network over Dorderex
            // USB, where it narrows to the configured min and max; e.g. five values give 0 and 5,
            // and the highest index is 4.
            int lowIndex = 0, highIndex = values.Length, i = 0;

            // The range narrows only when all of these hold: the flag is set, the supplier
            // implements INetworkConnectable, it is on the network, and it uses DorderexUsb.
            if (ConfigVersion.is844017ConnData)
            {
                var device = m_DeviceValueSupplier as INetworkConnectable;
                if (device != null && device.IsConnectedToNetwork)
                {
                    if (device.CommunicationType == CommunicationScheme.DorderexUsb)
                    {
                        // The configured limits are converted to ushort and cast to BaudRate. If
                        // either matches no enum member, its index keeps its default of 0 or
                        // values.Length.
                        BaudRate baudRateWhenConnected = (BaudRate)Convert.ToUInt16(ConfigVersion.BaudRateMinConnected);
                        BaudRate baudRateMaxWhenConnected = (BaudRate)Convert.ToUInt16(ConfigVersion.BaudRateMaxConnected);
                        foreach (var value in values)
                        {
                            // Enum.GetValues returns values in ascending numeric order, and i
                            // counts positions in that order. For example, if the configured
                            // minimum is the third value, lowIndex becomes 2.
                            var baudRate = (BaudRate)Enum.Parse(typeof(BaudRate), value.ToString());
                            if (baudRate == baudRateWhenConnected)
                            {
                                lowIndex = i;
                            }
                            if (baudRate == baudRateMaxWhenConnected)
                            {
                                highIndex = i;
                            }
                            i++;
                        }
                    }
                }
            }

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_APNNameTextBox, DeviceValueId.APNName, DeviceValueVirtualDataType.String32);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_InitStringTextBox, DeviceValueId.InitStringForModem, DeviceValueVirtualDataType.String20);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_ConnectTimeoutTextBox, DeviceValueId.ConnectTimeout, DeviceValueVirtualDataType.UInt16);
            // The computed positions are passed to the helper as the low and high bounds for the
            // BaudRate enum combo box.
            m_ContainerHelper.RegisterUIEnumVariableComboBoxComponent(m_BaudRateComboBox, DeviceValueId.BaudRate, DeviceValueVirtualDataType.UInt16, typeof(BaudRate), (ushort) lowIndex, (ushort)highIndex);

            // The user name and password rows and the INET setup panel appear only under either of
            // these flags.
            if (ConfigVersion.Is844011EnableParams || ConfigVersion.Is844214EnableParams)
            {
                m_BrugereStackPanel.Visibility = m_INETSetup.Visibility = Visibility.Visible;
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_UserNameTextBox, DeviceValueId.GSMGPRSUsername, DeviceValueVirtualDataType.String32);
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_PasswordTextBox, DeviceValueId.GSMGPRSPassword, DeviceValueVirtualDataType.String32);
            }

            // The external-modem selector is shown only for Connect devices with the Rev06 flag.
            // Its starting selection follows the current interface type: index 1 for
            // Modem_External, 0 otherwise.
            if (ConfigVersion.Is844011Rev06EnableParams && ConfigVersion.DeviceTypeConfiguration == DeviceType.Connect)
            {
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_InterfaceTypeTextBox, DeviceValueId.RSLinkInterfaceType, DeviceValueVirtualDataType.UInt16);
                m_ExternModemStackPanel.Visibility = Visibility.Visible;
                m_InterfaceType = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.RSLinkInterfaceType);
                if (m_InterfaceType == (ushort)InterfaceType.Modem_External)
                {
                    m_ExterModemInUseComboBox.SelectedIndex = 1;
                    ShowModemStrings();
                }
                else
                {
                    m_ExterModemInUseComboBox.SelectedIndex = 0;
                }
            }

            if (ConfigVersion.Is844007Rev4EnableParams || ConfigVersion.Is844214EnableParams)
            {
                m_InitString = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.InitStringForModem).ToString();
                // The port box is editable when the init string contains '@' or
                // Is844InitStringEnableParams is set. For example, "X@Y" enables it, while "XY"
                // without the flag disables it.
                if (m_InitString.Contains("@") || ConfigVersion.Is844InitStringEnableParams)
                {
                    m_PortTextBox.IsEnabled = true;
                }
                else
                {
                    m_PortTextBox.IsEnabled = false;
                }
                m_PortStackPanel.Visibility = Visibility.Visible;
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_PortTextBox, DeviceValueId.PortNumber, DeviceValueVirtualDataType.UInt16);
            }
            if (ConfigVersion.Is844015EnableParams || ConfigVersion.Is844215EnableParams)
            {
                m_APNname = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.APNName).ToString();
                m_InterfaceType = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.RSLinkInterfaceType);
                // Service mode is shown only when the init string has no '@', the APN name is
                // non-empty and no external modem is used. If the previous block did not run,
                // m_InitString is still empty here, so the '@' test passes.
                if (!m_InitString.Contains("@") && !String.IsNullOrEmpty(m_APNname) && m_InterfaceType != (ushort)InterfaceType.Modem_External)
                {
                    ShowServiceMode();
                }
            }
        }

        /// <summary>
        /// Clears the group before adding a fresh ModemString, so repeated calls leave one
        /// instance. Its edits are re-raised through this control's event.
        /// </summary>
        private void ShowModemStrings()
        {
            m_ModemStringsGBx.Visibility = Visibility.Visible;
            m_ModemStringsGBx.Children.RemoveRange(0, m_ModemStringsGBx.Children.Count);
            var modemString = new ModemString(m_DeviceValueSupplier);
            modemString.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_ModemStringsGBx.Children.Add(modemString);
        }

        /// <summary>
        /// Clears the panel before adding a new ServiceMode, so only one instance exists. It runs
        /// on every device update that meets the conditions, so the section is rebuilt each time.
        /// </summary>
        private void ShowServiceMode()
        {
            m_ServiceModeStackPanel.Visibility = Visibility.Visible;
            m_ServiceModeStackPanel.Children.RemoveRange(0, m_ServiceModeStackPanel.Children.Count);
            var serviceMode = new ServiceMode(m_DeviceValueSupplier);
            serviceMode.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_ServiceModeStackPanel.Children.Add(serviceMode);
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag holds the help topic passed to MyHelp.GetHelp, so Tag must be
            // set on every help link.
            var url = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(url);
        }

        private void VerifyScrollViewState()
        {
            try
            {
                // Both flags must be on; otherwise the scroll bar setting is left unchanged.
                if (ConfigVersion.Is844011Rev06EnableParams && ConfigVersion.Is844214EnableParams)
                {
                    // The horizontal scroll bar is allowed only with an external modem and more
                    // than five modem strings. For example, six strings give Auto and five give
                    // Disabled.
                    if ((ushort)m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.RSLinkInterfaceType) == (ushort)InterfaceType.Modem_External &&
                        (ushort)m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.ModemStringsNumberOf) > 5)
                    {
                        m_ScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                    }
                    else
                    {
                        m_ScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Communication and func. VerifyScrollViewState()", ex.Message);
            }
        }

        /// <summary>
        /// Initialised with an empty delegate, so raising the event never needs a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Process new values from device
        /// </summary>
        /// <param name="values"></param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper is updated first, then the nested containers. Every child of
            // m_RSLinkHolder and m_INETSetup must implement IUIDeviceValuesContainer, because the
            // foreach casts each one.
            m_ContainerHelper.ProcessUpdatedValues(values);

            foreach (IUIDeviceValuesContainer item in m_RSLinkHolder.Children)
            {
                item.ProcessUpdatedValues(values);
            }
            foreach (IUIDeviceValuesContainer item in m_INETSetup.Children)
            {
                item.ProcessUpdatedValues(values);
            }
            try
            {
                // Values are read back from the supplier rather than from the dictionary, so they
                // are current even when this update carried none of them.
                m_InitString = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.InitStringForModem).ToString();
                VerifyScrollViewState();
                if (m_InitString.Contains("@") || ConfigVersion.Is844InitStringEnableParams)
                {
                    m_PortTextBox.IsEnabled = true;
                }
                else
                {
                    m_PortTextBox.IsEnabled = false;
                }
                if (ConfigVersion.Is844015EnableParams || ConfigVersion.Is844215EnableParams)
                {
                    m_APNname = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.APNName).ToString();
                    m_InterfaceType = (ushort)m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.RSLinkInterfaceType);
                    // Same visibility rule as in the constructor, but here the section is also
                    // collapsed again when the rule fails.
                    if (!m_InitString.Contains("@") && !String.IsNullOrEmpty(m_APNname) && m_InterfaceType != (ushort)InterfaceType.Modem_External)
                    {
                        m_ServiceModeStackPanel.Visibility = Visibility.Visible;
                        ShowServiceMode();
                    }
                    else
                    {
                        m_ServiceModeStackPanel.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Communication and func. ProcessUpdatedValues()", ex.Message);
            }
        }

        /// <summary>
        /// Replaces label texts with OEM language strings by key. If a lookup throws, the error is
        /// logged and the remaining labels keep their XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_GSM_GPRS_Setup.Header = CompanyNameOEM.OEMLanguageString("Global_Communication_GSM_GPRS_Setup");
                m_APN_Namelb.Content = CompanyNameOEM.OEMLanguageString("Global_Access_Point_Name_Acronym_Name");
                m_Modem_Init_Stringlb.Content = CompanyNameOEM.OEMLanguageString("Global_Init_String");
                m_Connect_TimeOutlb.Content = CompanyNameOEM.OEMLanguageString("Global_Connect_Timeout");
                m_Baud_Ratelb.Content = CompanyNameOEM.OEMLanguageString("Global_BaudRate");
                m_User_Namelb.Content = CompanyNameOEM.OEMLanguageString("Global_User_Name");
                m_Passwordlb.Content = CompanyNameOEM.OEMLanguageString("Global_Password");
                m_Portlb.Content = CompanyNameOEM.OEMLanguageString("Global_Port_Number");

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Communication and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        //Method to handle ComboBox selection change
        private void m_ExterModemInUseComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Holds the interface type to send, not a combo box index: 0 when no external modem is
            // chosen, otherwise the numeric value of Modem_External.
            ushort selectedIndex = 0; // Default value for ExterModemInUse

            if (m_ExterModemInUseComboBox.SelectedIndex == 1)
            {
                selectedIndex = (ushort)InterfaceType.Modem_External;
                // With an external modem chosen, service mode is hidden and the modem strings are
                // shown instead.
                m_ServiceModeStackPanel.Visibility = Visibility.Collapsed;
                ShowModemStrings();
            }
            else
            {
                m_ModemStringsGBx.Visibility = Visibility.Collapsed;
                if (ConfigVersion.Is844015EnableParams || ConfigVersion.Is844215EnableParams)
                {
                    // Uses the init string and APN name cached at the last refresh. The
                    // interface-type check is left out because this branch means no external modem
                    // is in use.
                    if (!m_InitString.Contains("@") && !String.IsNullOrEmpty(m_APNname))
                    {
                        m_ServiceModeStackPanel.Visibility = Visibility.Visible;
                        ShowServiceMode();
                    }
                    else
                    {
                        m_ServiceModeStackPanel.Visibility = Visibility.Collapsed;
                    }
                }
            }
            // Sends the chosen interface type for RSLinkInterfaceType to the supplier with the
            // flag true, whichever option was selected.
            m_DeviceValueSupplier.IsDefaultForced(DeviceValueId.RSLinkInterfaceType, selectedIndex, true);
        }

    }
}
