using System;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Interaction logic for WIFIData.xaml. Holds the Wi-Fi SSID box used in place of the page's
    /// own SSID box: it starts with the SSID it is given, shows each value the helper pushes, and
    /// passes the box's edits on as this control's DeviceValueChanged.
    /// </summary>
    public partial class WIFIData : UserControl, IUIDeviceValuePresenter
    {
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// The box sends nothing until the helper has attached the id and data type, so setting
        /// the first text here raises no change.
        /// </summary>
        public WIFIData(string ssid)
        {
            InitializeComponent();

            m_SSIDTextBox.Text = ssid;
            m_SSIDTextBox.DeviceValueChanged += (sender, ea) => DeviceValueChanged(this, ea);
        }

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            m_SSIDTextBox.UpdateWithValue(deviceValueId, value);
        }

        /// <summary>
        /// The three properties below are write-once, like the box they are passed on to; a
        /// second assignment throws InvalidOperationException.
        /// </summary>
        public IDeviceValueSupplier DeviceValueSupplier
        {
            set
            {
                if (m_DeviceValueSupplier == null)
                {
                    m_DeviceValueSupplier = value;
                    m_SSIDTextBox.DeviceValueSupplier = value;
                }
                else
                {
                    throw new InvalidOperationException("DeviceValueSupplier already set!");
                }
            }
        }

        public DeviceValueVirtualDataType AttachedDeviceValueDataType
        {
            set
            {
                if (!m_AttachedDeviceValueDataType.HasValue)
                {
                    m_AttachedDeviceValueDataType = value;
                    m_SSIDTextBox.AttachedDeviceValueDataType = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueDataType already set!");
                }
            }
        }

        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if (!m_AttachedDeviceValueId.HasValue)
                {
                    m_AttachedDeviceValueId = value;
                    m_SSIDTextBox.AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }
    }
}
