/*
 * Shows the nConnect serial port baud rate as a combo box bound to the device's BaudRate value.
 * The constructor translates the label for non-Dorderex builds, then creates a
 * UIDeviceValuesContainerHelper. It registers the combo box over the BaudRate enum and re-raises
 * the helper's change events with this control as sender. Device updates go straight to the helper
 * through ProcessUpdatedValues.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Communication
{
    /// <summary>
    /// User interface for nConnect Serial port
    /// </summary>
    public partial class nConnectSerialSetup : UserControl, IUICompanyLanguages, IUIDeviceValuesContainer
    {
        private readonly UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceValueSupplier"></param>
        public nConnectSerialSetup(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
            // Dorderex builds keep the XAML text. Other OEMs get translated labels.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // Any translation failure is caught and logged inside the method, so the
                // constructor always goes on to set up the helper.
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Registered without index bounds, unlike the GSM/GPRS panel's narrowed range.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_nConnect_Baud_Rate, DeviceValueId.BaudRate, DeviceValueVirtualDataType.UInt16, typeof(BaudRate));
        }

        /// <summary>
        /// The empty default delegate lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Process new values from device
        /// </summary>
        /// <param name="values"></param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag must hold the help topic; it is passed to MyHelp.GetHelp.
            var url = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(url);
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // If the lookup throws, the error is logged and the label keeps its XAML text.
                m_nConnect_Baud_Ratelb.Content = CompanyNameOEM.OEMLanguageString("Global_BaudRate");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in nConnectSetUp and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
