/*
 * Hosts a single combo box for the device's primary function and connects it to the device-value
 * system through a UIDeviceValuesContainerHelper. The constructor registers the combo box with the
 * helper, updates received through ProcessUpdatedValues are passed to the helper, and the helper's
 * change events are raised again from this control.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using System.Windows;
using System.Windows.Documents;
using Dorderex.InstrumentLink.UIComponents.Connect;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1
{
    /// <summary>
    /// Interaction logic for SelectPrimaryFunction.xaml
    /// </summary>
    public partial class SelectPrimaryFunction : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        public SelectPrimaryFunction(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The helper's event is raised again with this control as sender, so listeners see the
            // control rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The combo box is bound to PrimaryFunction as a 16-bit unsigned value, with the
            // PrimaryFunction enum type describing its choices.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_PrimaryFunction, DeviceValueId.PrimaryFunction, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.PrimaryFunction));
        }

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Starting with an empty delegate lets the event be raised without a null check when
        /// nothing is subscribed.
        /// </summary>
        public event System.EventHandler<Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };


        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion

        //==========================================================================
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag must hold the help file name; a hyperlink with no Tag would
            // throw a NullReferenceException at ToString.
            string helpfilename = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpfilename);
        }

    }
}
