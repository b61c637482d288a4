/*
 * Shows a grey, green or red diode image chosen from one pair of bits in a 16-bit device status
 * word. m_SignalNumber picks the pair. Signals 1 to 8 cover bits 0 to 15, and signals 9 to 16, 17
 * to 24 and 25 to 32 repeat the same mapping. m_IsAlarm decides whether a set first bit shows red
 * or green. A signal number of 0 turns updates off, and the attached device id can be set only
 * once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using System.Collections;


using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Windows.Media.Animation;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class DeviceLiveStatusImage : Image, IUIDeviceValuePresenter
    {
        private DeviceValueId? m_AttachedDeviceValueId;

        /// <summary>
        /// Backing field for m_IsAlarm. When it is false, a set first bit shows green instead of
        /// red.
        /// </summary>
        private bool m_IsAlarmValue=false;
        public bool m_IsAlarm 
        { 
          get { return m_IsAlarmValue; } 
          set { m_IsAlarmValue = value; } 
        }

        /// <summary>
        /// Backing field for m_SignalNumber. Its default of 0 makes UpdateWithValue return without
        /// changing the image.
        /// </summary>
        private int m_SignalNumberValue = 0;
        public int m_SignalNumber
        { 
            get { return m_SignalNumberValue; } 
            set { m_SignalNumberValue = value; } 
        }


        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                // The id can be assigned once; a second assignment throws
                // InvalidOperationException.
                if (!m_AttachedDeviceValueId.HasValue)
                    m_AttachedDeviceValueId = value;
                else
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
            }
        }

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // No signal is assigned, so the current image is left unchanged.
            if (m_SignalNumber == 0)
                return;
            //Convert it to an array
            ushort byte16u = (ushort)value;
            // value must be a boxed ushort or the unboxing above throws. GetBytes returns two
            // bytes in machine byte order; on a little-endian machine the low byte comes first.
            byte[] byte16a = BitConverter.GetBytes(byte16u);
            //Convert it to binary bit array       
            var satsByteArray = new BitArray(byte16a);
            bool m_AlarmSensorOne = false;
            bool m_IsSensorOneOrTwo = false;
            // Signal n reads indexes 2*((n-1) % 8) and that index plus 1. For example, signal 11
            // gives (10 % 8) = 2, so it reads indexes 4 and 5. Any number outside 1 to 32 matches
            // no case, so both flags stay false and the image turns grey.
            switch (m_SignalNumber)
            {
                case 1:
                    m_AlarmSensorOne = satsByteArray[0] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[1] ? true : false;
                    break;
                case 2:
                    m_AlarmSensorOne = satsByteArray[2] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[3] ? true : false;
                    break;
                case 3:
                    m_AlarmSensorOne = satsByteArray[4] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[5] ? true : false;
                    break;
                case 4:
                    m_AlarmSensorOne = satsByteArray[6] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[7] ? true : false;
                    break;
                case 5:
                    m_AlarmSensorOne = satsByteArray[8] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[9] ? true : false;
                    break;
                case 6:
                    m_AlarmSensorOne = satsByteArray[10] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[11] ? true : false;
                    break;
                case 7:
                    m_AlarmSensorOne = satsByteArray[12] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[13] ? true : false;
                    break;
                case 8:
                    m_AlarmSensorOne = satsByteArray[14] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[15] ? true : false;
                    break;
                case 9:
                    m_AlarmSensorOne = satsByteArray[0] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[1] ? true : false;
                    break;
                case 10:
                    m_AlarmSensorOne = satsByteArray[2] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[3] ? true : false;
                    break;
                case 11:
                    m_AlarmSensorOne = satsByteArray[4] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[5] ? true : false;
                    break;
                case 12:
                    m_AlarmSensorOne = satsByteArray[6] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[7] ? true : false;
                    break;
                case 13:
                    m_AlarmSensorOne = satsByteArray[8] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[9] ? true : false;
                    break;
                case 14:
                    m_AlarmSensorOne = satsByteArray[10] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[11] ? true : false;
                    break;
                case 15:
                    m_AlarmSensorOne = satsByteArray[12] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[13] ? true : false;
                    break;
                case 16:
                    m_AlarmSensorOne = satsByteArray[14] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[15] ? true : false;
                    break;
                case 17:
                    m_AlarmSensorOne = satsByteArray[0] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[1] ? true : false;
                    break;
                case 18:
                    m_AlarmSensorOne = satsByteArray[2] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[3] ? true : false;
                    break;
                case 19:
                    m_AlarmSensorOne = satsByteArray[4] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[5] ? true : false;
                    break;
                case 20:
                    m_AlarmSensorOne = satsByteArray[6] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[7] ? true : false;
                    break;
                case 21:
                    m_AlarmSensorOne = satsByteArray[8] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[9] ? true : false;
                    break;
                case 22:
                    m_AlarmSensorOne = satsByteArray[10] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[11] ? true : false;
                    break;
                case 23:
                    m_AlarmSensorOne = satsByteArray[12] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[13] ? true : false;
                    break;
                case 24:
                    m_AlarmSensorOne = satsByteArray[14] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[15] ? true : false;
                    break;
                case 25:
                    m_AlarmSensorOne = satsByteArray[0] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[1] ? true : false;
                    break;
                case 26:
                    m_AlarmSensorOne = satsByteArray[2] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[3] ? true : false;
                    break;
                case 27:
                    m_AlarmSensorOne = satsByteArray[4] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[5] ? true : false;
                    break;
                case 28:
                    m_AlarmSensorOne = satsByteArray[6] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[7] ? true : false;
                    break;
                case 29:
                    m_AlarmSensorOne = satsByteArray[8] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[9] ? true : false;
                    break;
                case 30:
                    m_AlarmSensorOne = satsByteArray[10] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[11] ? true : false;
                    break;
                case 31:
                    m_AlarmSensorOne = satsByteArray[12] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[13] ? true : false;
                    break;
                case 32:
                    m_AlarmSensorOne = satsByteArray[14] ? true : false;
                    m_IsSensorOneOrTwo = satsByteArray[15] ? true : false;
                    break;

            }
            // Grey is loaded whenever either bit is clear. If the first bit is set, the block
            // below replaces it, so the first bit alone decides the final image: grey when it is
            // clear, red or green when it is set.
            if (!m_AlarmSensorOne || !m_IsSensorOneOrTwo)
              this.Source = new BitmapImage(new Uri(@"pack://application:,,,/Images/GraaDiode.png"));
            // The images are pack URIs into the application's Images resources, and a new
            // BitmapImage is built on each update.
            if (m_AlarmSensorOne) {
              if(m_IsAlarm)
              this.Source = new BitmapImage(new Uri(@"pack://application:,,,/Images/RodDiode.png"));
              else
              this.Source = new BitmapImage(new Uri(@"pack://application:,,,/Images/GronDiode.png"));
            }
            return;
        }


        /// <summary>
        /// Starting with an empty delegate lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };
    }
}
