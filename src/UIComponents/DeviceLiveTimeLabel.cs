using System;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.RegisterFormat;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Read-only label for a running time, shown as hh:mm (the page's "Running time (hh:mm)"). The
    /// device value counts seconds (the pump-control register report names these registers "Run
    /// time ... (sec)"); a value that is not a UInt32 is shown as TimeFormatMinHHMM shows it.
    /// </summary>
    public class DeviceLiveTimeLabel : Label, IUIDeviceValuePresenter
    {
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            Content = TimeFormatMinHHMM.GetHHMM(value is uint seconds ? (object)(seconds / 60) : value);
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
