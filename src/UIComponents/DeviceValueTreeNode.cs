/*
 * Shows one device value as a tree node's header, formatted through a composite format string that
 * is fixed at construction.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class DeviceValueTreeNode : TreeViewItem, IUIDeviceValuePresenter
    {
        /// <summary>
        /// Event for when data being entered in the Text Box.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged =
            delegate(object sender, DeviceValueChangedEventArgs ea) { };

        private DeviceValueId m_DeviceValueId;
        private string m_FormatString;

        public void UpdateWithValue(DeviceValueId deviceValueId, dynamic value)
        {
            // Updates for other ids are ignored, so every update can be handed to each node. The
            // value fills placeholder {0}: the format "Value: {0}" with 12.5 gives "Value: 12.5".
            if (deviceValueId == m_DeviceValueId)
            {
                this.Header = string.Format(m_FormatString, value);
            }
        }

        public DeviceValueTreeNode(DeviceValueId deviceValueId, string formatString)
        {
            m_DeviceValueId = deviceValueId;
            m_FormatString = formatString;
        }
    }
}
