/*
 * A WPF user control that edits a device's serial baud rate and, when a configuration flag allows
 * it, its parity, through combo boxes bound by a UIDeviceValuesContainerHelper. The constructor
 * first sets the label texts and the group header. It then registers the combo boxes with the
 * helper. Incoming device values reach the helper through ProcessUpdatedValues. Edits come back
 * out as DeviceValuesChanged events, re-raised with this control as the sender.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Communication
{
    /// <summary>
    /// Interaction logic for INETSetUp.xaml
    /// </summary>
    public partial class INETSetUp : UserControl, IUICompanyLanguages, IUIDeviceValuesContainer
    {
        public INETSetUp(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            // Labels are only reloaded from the language resources when the OEM company is not
            // Dorderex.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            
            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                // The header depends on the connected device type: Connect devices show the INET
                // setup title, and every other type shows the COM setup title.
                m_INETSetUp.Header = CompanyNameOEM.OEMLanguageString("Global_INET_Setup");
            }
            else
            {
                m_INETSetUp.Header = CompanyNameOEM.OEMLanguageString("Global_COM_Setup");
            }
            
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The helper's events are forwarded with this control as the sender, so listeners see
            // the container rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Add all INet Setups
            this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_INET_Baud_Rate, DeviceValueId.BaudRateINET, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.BaudRate));

            if (ConfigVersion.Is844014Rev3844214Rev3EnableParams)
            {
                // The parity label and combo box are made visible and registered only under this
                // flag. Without it, parity is neither shown nor bound to the device value.
                this.m_INET_Paritylb.Visibility = this.m_INET_Parity.Visibility = System.Windows.Visibility.Visible;
                this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_INET_Parity, DeviceValueId.ParityINET, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.Parity));
            }
        }

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Starts with an empty handler, so the forwarding lambdas can invoke it even when nothing
        /// has subscribed.
        /// </summary>
        public event System.EventHandler<Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            this.m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion


        private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Expects the sender to be a Hyperlink whose Tag holds the help topic key. Any other
            // sender, or a null Tag, throws here.
            string tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();

            MyHelp.GetHelp(tag);
        }


        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_INET_Baud_Ratelb.Content = CompanyNameOEM.OEMLanguageString("Global_BaudRate");
                m_INET_Paritylb.Content = CompanyNameOEM.OEMLanguageString("Global_Parity");
            }
            catch (System.Exception ex)
            {
                // A failure while loading label texts is logged rather than rethrown, so the
                // control still finishes constructing.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in INETSetUp and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

    }
}
