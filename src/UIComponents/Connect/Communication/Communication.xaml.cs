/*
 * A WPF user control that builds the communication settings page for a connected device. It hosts
 * child setup panels and relays their change events and incoming value updates. The constructor
 * always adds a CommSetup panel. For Connect devices, or when Is844214EnableParams is set, it
 * reads the device's communication unit type and adds GSM/GPRS, serial-link or INET panels to
 * match. ProcessUpdatedValues later pushes each batch of values to the helper and then to every
 * hosted panel, under the same device condition the constructor used. Panels also re-raise their
 * DeviceValuesChanged through this control's event.
 */
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Communication
{
    public partial class Communication : UserControl, IUIDeviceValuesContainer,IUICompanyLanguages
    {
        /// <summary>
        /// Stays Pstn unless the condition in the constructor reads the real unit type from the
        /// device.
        /// </summary>
        private ConnectCommunicationUnitType m_CommunicationUnitType = ConnectCommunicationUnitType.Pstn; 
        /// <summary>
        /// Gets every value batch first in ProcessUpdatedValues, and its change events are
        /// re-raised with this control as sender.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        public Communication(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;

            // For any OEM other than the one compared here, the localized header routine runs
            // before the header is set below.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Communication");
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_Communication_Setup.Visibility = Visibility.Visible;
            // Clears the panel, including any children declared in XAML, so only the CommSetup
            // created next is hosted.
            m_Communication_Setup.Children.RemoveRange(0, m_Communication_Setup.Children.Count);
            CommSetup commSetup = new CommSetup(m_DeviceValueSupplier);
            commSetup.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_Communication_Setup.Children.Add(commSetup);
            VerifyScrollViewState();
            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect || ConfigVersion.Is844214EnableParams)
            {
                // The value is unboxed as ushort before the enum cast, so it throws
                // InvalidCastException if the supplier returns a boxed value of any other type.
                m_CommunicationUnitType = (ConnectCommunicationUnitType)((ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.CommunicationUnitType));
                switch (m_CommunicationUnitType)
                {
                    case ConnectCommunicationUnitType.Gsm:
                    case ConnectCommunicationUnitType.Gprs:
                        m_GSM_GPRS_Setup.Children.RemoveRange(0, m_GSM_GPRS_Setup.Children.Count);
                        GSMGPRS gsmgprs = new GSMGPRS(m_DeviceValueSupplier);
                        gsmgprs.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        m_GSM_GPRS_Setup.Children.Add(gsmgprs);
                        VerifyScrollViewState();
                        break;
                    // Serial unit types get a panel only when Is844007Rev4EnableParams is set. Any
                    // other device type then leaves the RS link holder empty. Unit types not
                    // listed here, Pstn included, add no sub-panel.
                    case ConnectCommunicationUnitType.RS232:
                    case ConnectCommunicationUnitType.RS485:
                    case ConnectCommunicationUnitType.RS485NoRepeat:
                        if (ConfigVersion.Is844007Rev4EnableParams)
                        {
                            m_RSLinkHolder.Children.RemoveRange(0, m_RSLinkHolder.Children.Count);
                            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
                            {
                                RSLink rslink = new RSLink(m_DeviceValueSupplier);
                                rslink.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                                m_RSLinkHolder.Children.Add(rslink);
                                VerifyScrollViewState();
                            }
                            else if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect && ConfigVersion.Is844016EnableParams)
                            {
                                nConnectSerialSetup rslink = new nConnectSerialSetup(m_DeviceValueSupplier);
                                rslink.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                                m_RSLinkHolder.Children.Add(rslink);
                                VerifyScrollViewState();
                            }
                            else if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect && !ConfigVersion.Is844016EnableParams)
                            {
                                m_GSM_GPRS_Setup.Children.RemoveRange(0, m_GSM_GPRS_Setup.Children.Count);
                                GSMGPRS gsmgprs1 = new GSMGPRS(m_DeviceValueSupplier);
                                gsmgprs1.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                                m_GSM_GPRS_Setup.Children.Add(gsmgprs1);
                                VerifyScrollViewState();
                            }
                        }
                        break;
                }
                if (ConfigVersion.Is844011EnableParams || ConfigVersion.Is844214EnableParams)
                {
                    // Added without clearing m_INETSetup first and without re-checking the scroll
                    // state.
                    INETSetUp inet = new INETSetUp(m_DeviceValueSupplier);
                    inet.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    m_INETSetup.Children.Add(inet);
                }
            }

        }
        #region Event handlers

        /// <summary>
        /// A no-op subscriber keeps the event non-null, so the forwarding lambdas above can call it
        /// without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };
       
        #endregion
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The clicked Hyperlink's Tag names the help topic. A Tag of null would throw here.
            string tag = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tag);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string tag = ((Hyperlink)sender).Tag.ToString();
            // Fixed id passed as the second argument to GetHelp along with the tag.
            string id = "1311210824"; 
            MyHelp.GetHelp(tag,id);
        }
        /// <summary>
        /// Verifies if the scroll view bar is required or it should be disabled
        /// </summary>
        private void VerifyScrollViewState()
        {
            try
            {
                // With neither flag set, the scroll bar setting is left as it is.
                if (ConfigVersion.Is844011Rev06EnableParams || ConfigVersion.Is844214EnableParams)
                {
                    // Horizontal scrolling turns on only when the interface type equals 6 and
                    // there are more than five modem strings. For example, 6 and 7 give Auto,
                    // while 6 and 5 give Disabled.
                    if ((ushort)m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.RSLinkInterfaceType) == 6 && (ushort)m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.ModemStringsNumberOf) > 5)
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
               // A failure here, such as a value that cannot be unboxed as ushort, is logged and
               // not rethrown, so building the page continues.
               ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Communication and func. VerifyScrollViewState()", ex.Message);
            }
        }
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper is updated before the child panels, and each panel receives the same
            // dictionary.
            m_ContainerHelper.ProcessUpdatedValues(values);
            IUIDeviceValuesContainer container;
            foreach (Control child in m_Communication_Setup.Children)
            {
                // A direct cast, so any child that does not implement IUIDeviceValuesContainer
                // throws InvalidCastException.
                container = (IUIDeviceValuesContainer)child;
                container.ProcessUpdatedValues(values);
            }
            // Matches the constructor's condition, so the GSM/GPRS, RS link and INET holders are
            // only walked when the constructor may have filled them.
            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect || ConfigVersion.Is844214EnableParams)
            {
                foreach (Control child in m_GSM_GPRS_Setup.Children)
                {
                    container = (IUIDeviceValuesContainer)child;
                    container.ProcessUpdatedValues(values);
                }
                foreach (Control child in m_RSLinkHolder.Children)
                {
                    container = (IUIDeviceValuesContainer)child;
                    container.ProcessUpdatedValues(values);
                }
                foreach (Control child in m_INETSetup.Children)
                {
                    container = (IUIDeviceValuesContainer)child;
                    container.ProcessUpdatedValues(values);
                }
            }

        }
        public void LocalLanguageResource_Initialized()
        {
            try
            {


                // Any exception while fetching the localized string is logged instead of being
                // thrown to the constructor.
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Communication");
            }
            catch (Exception ex)
            {
               ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Communication and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }

}
