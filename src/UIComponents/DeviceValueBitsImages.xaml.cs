/*
 * Shows the 16 bits of a device value as 16 images. UpdateWithValue splits the value into bits and
 * picks the alarm image for each set bit and the status image for each clear bit. It stores the
 * choices in a reused array and hands that array to BitImagesStatus, which assigns entry i to the
 * image element m_bit{i} from the XAML. The identifier can be assigned only once.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Interaktionslogik für DeviceValueBitsImages.xaml
    /// </summary>
    public partial class DeviceValueBitsImages : UserControl, IUIDeviceValuePresenter
    {
        #region Konstruktor/Initialization
        private DeviceValueId? m_AttachedDeviceValueId;
        private BitmapImage m_Status;
        private BitmapImage m_StatusAlarm;
        /// <summary>
        /// Holds one entry per bit and is overwritten in full on each update, so the two image
        /// objects are shared by all slots.
        /// </summary>
        private BitmapImage[] m_StatusArray;

        public DeviceValueBitsImages()
        {
            InitializeComponent();
            m_Status = new BitmapImage(new Uri("pack://application:,,,/Images/GraaDiode.png"));
            m_StatusAlarm = new BitmapImage(new Uri("pack://application:,,,/Images/RodDiode.png"));
            m_StatusArray = new BitmapImage[16];
        }

        #endregion

        #region Methoden
        /// <summary>
        /// Bestimmung des Status des jeweiligen Bits als Bild.
        /// </summary>
        /// <param name="deviceValueId"></param>
        /// <param name="value"></param>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // This is an unboxing cast, so value must be a boxed ushort; a boxed int, short or
            // string throws InvalidCastException.
            var bitInfo = (ushort)value;
            byte[] word= BitConverter.GetBytes(bitInfo);
            // BitArray numbers bits from the least significant bit of the first byte, and GetBytes
            // writes the low byte first on little-endian machines, so bitFolge[i] is bit i of the
            // value: 5 puts the alarm image on bits 0 and 2.
            System.Collections.BitArray bitFolge = new System.Collections.BitArray(word);
            for (int i = 0; i < 16; i++)
            {
                if (bitFolge[i] == true)
                {
                    m_StatusArray[i]= m_StatusAlarm;
                }
                else
                {
                    m_StatusArray[i] = m_Status;
                }
            }

            BitImagesStatus(m_StatusArray);
              
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Setzt die DeviceValueId
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if (m_AttachedDeviceValueId == null)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }
        #endregion

        #region Public method / Funktion input into Images.Source
        //----------------------------------------------------------------
        /// <summary>	Setzt die Images.Source in einem Array. 
        /// </summary>
        //----------------------------------------------------------------
        public void BitImagesStatus(BitmapImage[] statusArray)
        {
            // The array needs at least 16 entries, or the indexing throws
            // IndexOutOfRangeException.
            m_bit0.Source = statusArray[0];
            m_bit1.Source = statusArray[1];
            m_bit2.Source = statusArray[2];
            m_bit3.Source = statusArray[3];
            m_bit4.Source = statusArray[4];
            m_bit5.Source = statusArray[5];
            m_bit6.Source = statusArray[6];
            m_bit7.Source = statusArray[7];
            m_bit8.Source = statusArray[8];
            m_bit9.Source = statusArray[9];
            m_bit10.Source = statusArray[10];
            m_bit11.Source = statusArray[11];
            m_bit12.Source = statusArray[12];
            m_bit13.Source = statusArray[13];
            m_bit14.Source = statusArray[14];
            m_bit15.Source = statusArray[15];
        }

        #endregion

        #region Events
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };
        #endregion
    }
}
