using System;
using System.Text;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Collections;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class DeviceLiveBitsValues : Label, IUIDeviceValuePresenter
    {
        #region IUIDeviceValueComponent Members
        private DeviceValueId? m_AttachedDeviceValueId;

        public bool hasRun = false;
        public int m_SignalNumber { get; set; }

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

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            hasRun = true;
            // The value must be a boxed ushort holding the status word for a group of eight
            // inputs.
            ushort tempvalue = (ushort)value;
            var valueAsBytes = BitConverter.GetBytes(tempvalue);
            // BitArray numbers bits from the lowest bit of the first byte. That gives 16 flags,
            // two per input: an even bit and the odd bit above it.
            BitArray bits = new BitArray(valueAsBytes);

            bool off = false;
            bool on = false;

            // The input's position within its group of eight picks its bit pair. For example,
            // signal 11 is third in 9..16, so it uses bits 4 and 5; a word of 0x0020 sets only
            // bits[5]. Numbers outside 1..32 match no case, so both flags stay false.
            switch (this.m_SignalNumber)
            {
                //DI1_17 DI25
                case 1:
                case 9:
                case 17:
                case 25:
                    off = bits[0];      //bit0 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    on = bits[1];       //bit1 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32      
                    break;

                //DI2_18 DI26
                case 2:
                case 10:
                case 18:
                case 26:
                    off = bits[2];      //bit2 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    on = bits[3];       //bit3 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    break;

                //DI3_19 DI27
                case 3:
                case 11:
                case 19:
                case 27:
                    off = bits[4];      //bit4 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    on = bits[5];       //bit5 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    break;

                //DI4_20 DI28
                case 4:
                case 12:
                case 20:
                case 28:
                    off = bits[6];      //bit6 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    on = bits[7];       //bit7 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    break;

                //DI5_21 DI29
                case 5:
                case 13:
                case 21:
                case 29:
                    off = bits[8];      //bit8 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    on = bits[9];       //bit9 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32    
                    break;

                //DI6_22 DI30
                case 6:
                case 14:
                case 22:
                case 30:
                    off = bits[10];     //bit10 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    on = bits[11];      //bit11 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    break;

                //DI7_23 DI31
                case 7:
                case 15:
                case 23:
                case 31:
                    off = bits[12];     //bit12 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    on = bits[13];      //bit13 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    break;

                //DI8_24 DI32
                case 8:
                case 16:
                case 24:
                case 32:
                    off = bits[14];     //bit14 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    on = bits[15];      //bit15 Status DI1..8      ///DI9..16          ///DI17..24        ///DI25..32
                    break;
            }

            // These checks do not exclude each other. When both bits are set, the last assignment
            // decides the text.
            if (!off && !on) // (off == 0 && on == 0)
            {
                this.Content = "Off";
            }
            if (off)
            {
                this.Content = "On";
            }
            if (on)
            {
                this.Content = "På vej On";
            }
        }
        #endregion
    }
}
