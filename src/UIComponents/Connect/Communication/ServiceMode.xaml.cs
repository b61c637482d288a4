/*
 * Edits the TCP service-mode settings: port choice, custom port number, timeout and alarm call.
 * Each setting is registered with a UIDeviceValuesContainerHelper, which handles display, range
 * limits and change notification. The port configuration value is bound twice, to a range combo
 * and to a number text box. The text box and its label are visible only while that value is at
 * least minPortNumber. The constructor sets that visibility from the device's current value and
 * the combo's SelectionChanged handler keeps it in step. Helper changes are re-raised as this
 * control's DeviceValuesChanged, and ProcessUpdatedValues hands incoming values back to the
 * helper.
 */
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueStructures;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Communication
{
    /// <summary>
    /// Interaction logic for ServiceMode.xaml
    /// </summary>
    public partial class ServiceMode : IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Range given to the timeout text box, which its label key gives in seconds.
        /// </summary>
        private const ushort minAlarmCallTimeout = 120;
        private const ushort maxAlarmCallTimeout = 1800;

        // This is the lowest possible value
        private const ushort minPortNumber = 1025;
        /// <summary>
        /// Equals ushort.MaxValue, so any UInt16 from minPortNumber upward is accepted.
        /// </summary>
        private const ushort maxPortNumber = 65535;

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Initializes a new instance of the ServiceMode class.
        /// </summary>
        public ServiceMode(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                this.LocalLanguageResource_Initialized();
            }

            m_DeviceValueSupplier = deviceValueSupplier;

            // Starts at 0 so a null or unparsable value counts as below minPortNumber and hides
            // the number box.
            ushort m_TCPSvrModePortConfig = 0;
            object customCfgObj = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.ServiceModePortConfiguration);
            // Parsing the ToString text accepts whatever boxed type the supplier returns, and
            // TryParse writes 0 on failure, so the empty body is enough; for example "8080" gives
            // 8080 and the box is shown, null gives 0 and it is hidden.
            if ((customCfgObj != null) && (UInt16.TryParse(customCfgObj.ToString(), out m_TCPSvrModePortConfig)))
            { }

            if (m_TCPSvrModePortConfig < minPortNumber)
            {
                m_TCP_ServiceModePortNrlb.Visibility = m_TCP_ServiceModePortNr.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                m_TCP_ServiceModePortNrlb.Visibility = m_TCP_ServiceModePortNr.Visibility = System.Windows.Visibility.Visible;
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) =>
                this.DeviceValuesChanged(this, ea);

            // This combo and the text box below write the same value id; the combo lists the
            // entries from ServiceModeTCPPortValues.TCPPortValues().
            m_ContainerHelper.RegisterUIEnumRangeComboBoxComponent(m_TCP_ServiceModePort,
                DeviceValueId.ServiceModePortConfiguration,
                DeviceValueVirtualDataType.UInt16,
                ServiceModeTCPPortValues.TCPPortValues());

            // The text box limits a typed port to 1025 through 65535.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_TCP_ServiceModePortNr,
                DeviceValueId.ServiceModePortConfiguration,
                DeviceValueVirtualDataType.UInt16, minPortNumber, maxPortNumber);

            // The helper limits the timeout to 120 through 1800.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_TCP_ServiceModeTimeout,
                DeviceValueId.ServiceModeTimeout,
                DeviceValueVirtualDataType.UInt16, minAlarmCallTimeout, maxAlarmCallTimeout);

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_AlarmYesNoComboBox,
                DeviceValueId.ServiceModeCallOnAlarm,
                DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));

        }
        #region IUIDeviceValuesContainer

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged =
                (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }
        #endregion IUIDeviceValuesContainer

        #region Local Language Resource

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                this.m_TCP_ServiceModePortlb.Content = CompanyNameOEM.OEMLanguageString("Global_TCP_Service_Mode_Port");
                this.m_TCP_ServiceModePortNrlb.Content = CompanyNameOEM.OEMLanguageString("Global_TCP_Service_Mode_Port_Number");
                this.m_TCP_ServiceModeTimeoutlb.Content = CompanyNameOEM.OEMLanguageString("Global_TCP_Service_Mode_timeout_sec");
                this.m_TCP_AlarmCalllb.Content = CompanyNameOEM.OEMLanguageString("Global_TCP_Alarm_Call_Activated");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ServiceMode and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        #endregion Local Language Resource

        /// <summary>
        /// Applies the constructor's visibility rule to the newly chosen item, so picking an entry
        /// below 1025 hides the custom number box.
        /// </summary>
        private void m_TCP_ServiceModePort_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // When nothing is selected or the item has no Tag, the visibility stays as it was.
                if (this.m_TCP_ServiceModePort.SelectedItem != null)
                {
                    if (((System.Windows.Controls.ComboBoxItem)m_TCP_ServiceModePort.SelectedItem).Tag != null)
                    {
                        // The Tag must be a boxed ushort; any other type throws
                        // InvalidCastException, which the catch logs.
                        ushort nSelVal = (ushort)((System.Windows.Controls.ComboBoxItem)m_TCP_ServiceModePort.SelectedItem).Tag;
                        if (nSelVal < minPortNumber)
                        {
                            m_TCP_ServiceModePortNrlb.Visibility = m_TCP_ServiceModePortNr.Visibility = System.Windows.Visibility.Hidden;
                        }
                        else
                        {
                            m_TCP_ServiceModePortNrlb.Visibility = m_TCP_ServiceModePortNr.Visibility = System.Windows.Visibility.Visible;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ServiceMode and func. m_TCP_ServiceModePort_SelectionChanged()", ex.Message);
            }
        }
    }
}
