/*
 * Shows one phone-number text box for one numbered SMS alarm group, and routes device-value
 * traffic through a container helper built from the supplied value source.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for AlarmSmsGroupItem.xaml
    /// </summary>
    public partial class AlarmSmsGroupItem : UserControl, IUIDeviceValuesContainer
    {
        public AlarmSmsGroupItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's change events with this control as the sender, so listeners
            // see the item rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => { this.DeviceValuesChanged(this, ea); };
            // The device value id is built from the sequence number, so item 3 binds to
            // AlarmGroupSmsPhoneNumber3.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AlarmGroupSmsPhoneNumberTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("AlarmGroupSmsPhoneNumber{0}", sequenceNumber)), DeviceValueVirtualDataType.String18);
            m_AlarmGroupSmsNumberLabel.Content = sequenceNumber;
        }

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        UIDeviceValuesContainerHelper m_ContainerHelper;
    }
}
