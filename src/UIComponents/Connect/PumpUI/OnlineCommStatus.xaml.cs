/*
 * Shows a device's online connection state (modem and connection status, signal strength, IP
 * address and access point name) as labels bound to device values through a
 * UIDeviceValuesContainerHelper. The constructor may localize the captions, then registers each
 * label with the helper, and two ConfigVersion flags reveal and register extra fields. The
 * container's owner asks GetLiveElements and GetElementsOnce which values to fetch. It then feeds
 * the results to ProcessUpdatedValues, which passes them to the helper and its registered labels.
 * The helper's DeviceValuesChanged event is raised again with this control as sender.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Base;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.Connect.PumpUI
{
    /// <summary>
    /// Interaction logic for OnlineCommStatus.xaml
    /// </summary>
    public partial class OnlineCommStatus : System.Windows.Controls.UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Created in the constructor, so ProcessUpdatedValues relies on construction having
        /// finished.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        #region IUIDeviceValuesContainer Members
        /// <summary>
        /// The empty delegate default lets the event be raised without a null check when nobody has
        /// subscribed.
        /// </summary>
        public event System.EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        #endregion
        public OnlineCommStatus(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            // The Dorderex build keeps the English labels from the XAML; other OEM builds replace
            // them with localized strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {   
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Subscribers see this control as the sender rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The Enums variant also gives the helper an enum type for these UInt16 codes, while
            // the plain variant below passes only the data type.
            m_ContainerHelper.RegisterUILiveDataLabelEnums(m_ModemStatus, DeviceValueId.ModemStatus, DeviceValueVirtualDataType.UInt16, typeof(ModemStatus));
            m_ContainerHelper.RegisterUILiveDataLabelEnums(m_ConnectionStatus, DeviceValueId.ConnectionStatus, DeviceValueVirtualDataType.UInt16, typeof(ConnectionStatus));
            m_ContainerHelper.RegisterUILiveDataLabel(m_SignalStrength, DeviceValueId.GSMSignalStrength, DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUILiveDataLabel(m_IPAdress, DeviceValueId.IPAdress, DeviceValueVirtualDataType.String18);
            m_ContainerHelper.RegisterUILiveDataLabel(m_APNName, DeviceValueId.APNName, DeviceValueVirtualDataType.String18);
            if (ConfigVersion.is844015ConnData)
            {
                // These captions and value fields become visible only under this flag; otherwise
                // they keep the visibility set in the XAML.
                m_OperationModelb.Visibility = m_OperationMode.Visibility = m_ConfigurationTimeOutlb.Visibility = m_ConfigurationTimeOut.Visibility = Visibility.Visible;
                m_ContainerHelper.RegisterUILiveDataLabelEnums(m_OperationMode, DeviceValueId.OnlineServiceMode, DeviceValueVirtualDataType.UInt16, typeof(TCPServiceMode));
                m_ContainerHelper.RegisterUILiveDataLabel(m_ConfigurationTimeOut, DeviceValueId.OnlineServiceModeTimeout, DeviceValueVirtualDataType.UInt16);
            }

            if (ConfigVersion.is844017ConnData)
            {
                m_ModemInternallb.Visibility = Visibility.Visible;
                m_ModemInternal.Visibility = Visibility.Visible;
                m_ContainerHelper.RegisterUILiveDataLabelEnums(m_ModemInternal, DeviceValueId.OnlineInternalModem, DeviceValueVirtualDataType.UInt16, typeof(InternalModem));
            }
        }




        /// <summary>
        /// ProcessUpdatedValues
        /// </summary>
        public void ProcessUpdatedValues(System.Collections.Generic.Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Live update elements
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {

            // These IDs must match the constructor's live registrations and follow the same two
            // flags. APNName is registered too, but it is requested through GetElementsOnce
            // instead.
            var liveElements = new List<DeviceValueId>();
            liveElements.Add(DeviceValueId.ModemStatus);
            liveElements.Add(DeviceValueId.ConnectionStatus);
            liveElements.Add(DeviceValueId.GSMSignalStrength);
            liveElements.Add(DeviceValueId.IPAdress);
            if (ConfigVersion.is844015ConnData)
            { 
                liveElements.Add(DeviceValueId.OnlineServiceMode);
                liveElements.Add(DeviceValueId.OnlineServiceModeTimeout);
            }

            if (ConfigVersion.is844017ConnData)
                liveElements.Add(DeviceValueId.OnlineInternalModem);

            return liveElements.ToArray();
        }

        public DeviceValueId[] GetElementsOnce()
        {
            // Only the access point name is in the fetch-once list, kept apart from the live
            // values.
            var liveElements = new List<DeviceValueId>();
            liveElements.Add(DeviceValueId.APNName);
            return liveElements.ToArray();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {

            // The help key comes from the Tag of the clicked Hyperlink. The cast throws if the
            // sender is another element, and ToString throws if the Tag is unset.
            string link = ((Hyperlink)sender).Tag.ToString();

            MyHelp.GetHelp(link);
        }

         public void LocalLanguageResource_Initialized()
          {
         // Covers the header and the five base captions only. On failure the message is logged,
         // and any caption not yet set keeps its XAML text.
         try
         {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Connection_Information");
                m_ModemStatuslb.Content = CompanyNameOEM.OEMLanguageString("Global_Modem_Status");
                m_ConnectionStatuslb.Content = CompanyNameOEM.OEMLanguageString("Global_Connection_Status");
                m_SignalStrengthlb.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Strength");
                m_IPAdresslb.Content = CompanyNameOEM.OEMLanguageString("Global_IP_Address");
                m_APNNamelb.Content = CompanyNameOEM.OEMLanguageString("Global_Access_Point_Name_Acronym_Name");
          }
          catch (Exception ex) { ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OnlineCommStatus and func. LocalLanguageResource_Initialized()", ex.Message); }
          }
    }
}
