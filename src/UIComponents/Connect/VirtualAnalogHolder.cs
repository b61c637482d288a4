using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect {
    /// <summary>
    /// Interaction logic for VirtualAnalogHolder.xaml
    /// </summary>
    public partial class VirtualAnalogHolder : UserControl, IUIDeviceValuesContainer {

        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Updates to sent out that a change has been made
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged;

        /// <summary>
        /// Contructor that builds up the user form showing status
        /// </summary>
        /// <param name="deviceValueSupplier"></param>
        /// <param name="companySettings"></param>
        public VirtualAnalogHolder(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings) {
            this.InitializeComponent();

            // The helper handles the values that belong to the holder itself, and its change
            // events are re-raised with this control as the sender.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            // Exactly two virtual analog inputs are created, numbered 1 and 2. Their change events
            // are forwarded in the same way as the helper's.
            for (int i = 1; i <= 2; i++) {
                VirtualAnalogInput analoginput = new VirtualAnalogInput(deviceValueSupplier, i, companySettings);
                analoginput.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                m_VirtualAnalogHolderInput.Children.Add(analoginput);
            }
        }
        /// <summary>
        /// Core function to update the screen if something has been detected on the bus
        /// </summary>
        /// <param name="values"></param>
        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values) {
            // Every child of the panel is cast to IUIDeviceValuesContainer, so only controls of
            // that kind may be added to m_VirtualAnalogHolderInput.
            m_ContainerHelper.ProcessUpdatedValues(values);

            foreach (IUIDeviceValuesContainer childUI in m_VirtualAnalogHolderInput.Children) {
                childUI.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// Calls the Help dll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, RoutedEventArgs e) {
            String strURL = ((Hyperlink)(sender)).Tag.ToString();
            MyHelp.GetHelp(strURL);
        }

    }

}
