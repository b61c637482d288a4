/*
 * A combo box that shows and edits one bit of a 16-bit device value as an enum choice. BitNumber
 * picks the bit and precomputes its set and clear masks. Selecting an item reads the device's
 * current value, sets the bit when the tag is 1 and clears it otherwise, and reports the whole
 * value through DeviceValueChanged. UpdateWithValue pulls the bit back out as 0 or 1 and selects
 * the item with that tag.
 */
using System;
using System.Linq;
using System.Windows.Controls;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class EnumDeviceValueOneBitComboBox : ComboBox, IUIDeviceValuePresenter
    {
        #region IUIDeviceValuePresenter implementation

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        #endregion

        #region Private attributes

        private Type m_AttachedEnumType;
        private DeviceValueId? m_AttachedDeviceValueId;
        private ushort m_BitNumber = 0;

        /// <summary>
        /// These hold the weight of the chosen bit and its complement. Until BitNumber is set, the
        /// weight is 1 but the complement is 0, so a clear then zeroes the whole value.
        /// </summary>
        private ushort m_BitNumberValue = 1;
        private int m_BitNumberInvValue = 0;

        private IDeviceValueSupplier m_DeviceValueSupplier;      

        #endregion

        #region Ctor

        public EnumDeviceValueOneBitComboBox()
        {
            SelectionChanged += new SelectionChangedEventHandler(EnumDeviceValueOneBitComboBox_SelectionChanged);
        }

        #endregion

        #region Handler

        /// <summary>
        /// Called when the combo-box selection is changed
        /// </summary>
        private void EnumDeviceValueOneBitComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // No event is raised until the id, the enum type and a selection exist, and the
            // supplier must be set too.
            if (m_AttachedDeviceValueId.HasValue && m_AttachedEnumType != null && SelectedItem != null)
            {

                ushort useSelectValue;
                ushort iOldValue;

                // If any parse fails, the event still goes out with 65535, so listeners must
                // expect that value. If an exception is caught, no event is raised.
                ushort iReturnedValue = 65535;

                object osValue, oDeviceValue;
                int iConvert;

                try
                {
                    osValue = ((ComboBoxItem)this.SelectedItem).Tag;
                    oDeviceValue = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value);

                    if (ushort.TryParse(osValue.ToString(), out useSelectValue))
                    {

                        iConvert = 0;
                        // A current value that does not parse as a ushort counts as 0, so at most
                        // the chosen bit can end up set.
                        if (ushort.TryParse(oDeviceValue.ToString(), out iOldValue))
                        {

                        }
                        else
                        {
                            iOldValue = 0;
                        }
                       
                        // Tag 1 sets the bit and any other tag clears it. With bit 3 and an old
                        // value of 5, tag 1 gives 13 and tag 0 gives 5. With bit 2, tag 0 gives 1.
                        if (useSelectValue == 1)
                        {
                            //set
                            iConvert = iOldValue | m_BitNumberValue;
                        }
                        else
                        {
                            //clear
                            iConvert = iOldValue & m_BitNumberInvValue;
                        }

                        // Both results stay within 0 to 65535, because the old value is a ushort
                        // and the bit weight is at most 32768.
                        if (ushort.TryParse(iConvert.ToString(), out iReturnedValue))
                        {

                        }
                    }

                       
                }
                catch
                {
                    // An exception, such as a missing supplier or a null current value, ends the
                    // handler without raising an event.
                    return;
                }


                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                args.DeviceValueId = m_AttachedDeviceValueId.Value;
                args.NewValue = iReturnedValue;

                this.DeviceValueChanged(this, args);
            }
        }

        #endregion

        #region Properties

        public IDeviceValueSupplier DeviceValueSupplier
        {
            set
            {
                if (m_DeviceValueSupplier == null)
                {
                    m_DeviceValueSupplier = value;
                }
                else
                {
                    throw new InvalidOperationException("DeviceValueSupplier already set!");
                }
            }
        }

        public ushort BitNumber
        {
            set
            {
                m_BitNumber = value;
                // The weight is 1 shifted by the bit number. A weight that does not fit a ushort,
                // as for bit 16, falls back to 1, meaning bit 0. Bit 3 gives 8 and a complement of
                // -9, which has every bit set except bit 3.
                if(ushort.TryParse((1 << m_BitNumber).ToString(), out m_BitNumberValue))
                {
                
                }
                else
                {
                    m_BitNumberValue = 1;
                }

                m_BitNumberInvValue = ~(m_BitNumberValue);
               
            }
        }

        /// <summary>
        /// Get or set the attached enum type
        /// </summary>
        public Type AttachedEnumType
        {
            set
            {
                if (m_AttachedEnumType == null)
                {
                    m_AttachedEnumType = value;

                    EnumValueWithRawValue[] values = EnumHelper.GetAllValues(value);
                    Items.Clear();

                    foreach (EnumValueWithRawValue enumValue in values)
                    {
                        ComboBoxItem item = new ComboBoxItem();

                        item.Tag = (UInt16)enumValue.RawValue;
                        item.Content = EnumResolver.GetUIText(enumValue.EnumValue);

                        Items.Add(item);
                    }
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Get or sets the device value id to bind in this presenter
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

        #endregion

        /// <summary>
        /// Updates the control with the specified value from the specified
        /// device value.
        /// </summary> 
        /// <param name="deviceValueId">The device value to get the value from</param>
        /// <param name="value">The value to update the control with</param>       
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            ushort iValue;
            int iConvertValue = 0;

            if(ushort.TryParse(value.ToString(), out iValue))
            {
                // The result is 0 or 1. With bit 3, a value of 13 yields 8, which shifted down is
                // 1. An unparseable value leaves 0 and so selects the item tagged 0.
                iConvertValue = (iValue & m_BitNumberValue) >> m_BitNumber;
            }

            ComboBoxItem selectedItem = null;
            foreach (ComboBoxItem item in Items)
            {
                // Text comparison lets the int result match the UInt16 tags. With no match, the
                // selection is cleared.
                if (iConvertValue.ToString().Equals(item.Tag.ToString()))
                {
                    selectedItem = item;
                    break;
                }
            }

            if (selectedItem == null)
                this.SelectedIndex = -1;

            this.SelectedItem = selectedItem;
        }

    }
}
