using System;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.RegisterFormat;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Read-only label for a running time. The device value counts seconds (the pump-control
    /// register report names these registers "Run time ... (sec)"), so it is shown through
    /// TimeFormatHHMMSS; text that is not an integer is shown as it is.
    /// </summary>
    public class DeviceLiveTimeLabel : Label, IUIDeviceValuePresenter
    {
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            Content = TimeFormatHHMMSS.GetHHMMSS(value);
        }

        /// <summary>
        /// Write-once: a second assignment throws InvalidOperationException.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if (!m_AttachedDeviceValueId.HasValue)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Write-once: a second assignment throws InvalidOperationException.
        /// </summary>
        public DeviceValueVirtualDataType AttachedDeviceValueDataType
        {
            set
            {
                if (!m_AttachedDeviceValueDataType.HasValue)
                {
                    m_AttachedDeviceValueDataType = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueDataType already set!");
                }
            }
        }
    }
}
