using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Lamp for one pump, read from the pump's control word. The bits are those of the pump
    /// control-word read table (PumpReadCW): B11 and B14 are alarm bits, B15 is the running
    /// status. Red for an alarm, else green while running, else grey.
    /// </summary>
    public class DeviceLiveControlWordPumpImage : Image, IUIDeviceValuePresenter
    {
        private const int m_AlarmBitB11 = 11;
        private const int m_AlarmBitB14 = 14;
        private const int m_RunningBitB15 = 15;

        private DeviceValueId? m_AttachedDeviceValueId;

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        /// <summary>
        /// A value that is not an unsigned number leaves the image as it is.
        /// </summary>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            uint controlWord;
            if (value == null || !uint.TryParse(value.ToString(), out controlWord))
            {
                return;
            }

            string image = "GraaDiode.png";
            if ((controlWord & ((1u << m_AlarmBitB11) | (1u << m_AlarmBitB14))) != 0)
            {
                image = "RodDiode.png";
            }
            else if ((controlWord & (1u << m_RunningBitB15)) != 0)
            {
                image = "GronDiode.png";
            }
            this.Source = new BitmapImage(new Uri("pack://application:,,,/Images/" + image));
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
    }
}
