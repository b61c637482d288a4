/*
 * A combo box that edits a group of bits inside a 16-bit device value through an enum list.
 * BitStart and BitStop give the bit range, and BitsMask then builds the mask from them, so those
 * setters come first. On selection, the chosen tag is shifted into the range and merged with the
 * device's current value, leaving the other bits as they were. UpdateWithValue does the reverse
 * for UInt16 values, taking the range out and shifting it down to pick the matching item. The id,
 * data type, enum type and supplier are write-once.
 */
using System;
using System.Linq;
using System.Windows.Controls;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class EnumDeviceValueBitRangeComboBox : ComboBox, IUIDeviceValuePresenter
    {
        #region IUIDeviceValuePresenter implementation

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        #endregion

        #region Private attributes

        private const byte m_BitOn = 1;

        private Type m_AttachedEnumType;
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;
        private ushort m_BitStart = 0;
        private ushort m_BitStop = 0;
        /// <summary>
        /// Set bits mark the range, and m_BitsMaskInv holds the complement used to clear that range
        /// before writing. Both stay 0 until BitsMask is called.
        /// </summary>
        private int m_BitsMask = 0;
        private int m_BitsMaskInv = 0;
        private int m_BitsValue = 0;

        private IDeviceValueSupplier m_DeviceValueSupplier;        

        #endregion

        #region Ctor

        public EnumDeviceValueBitRangeComboBox()
        {
            SelectionChanged += new SelectionChangedEventHandler(EnumDeviceValueBitRangeComboBox_SelectionChanged);
        }

        #endregion

        #region Handler

        /// <summary>
        /// Called when the combo-box selection is changed
        /// </summary>
        private void EnumDeviceValueBitRangeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_AttachedDeviceValueId.HasValue && m_AttachedEnumType != null && SelectedItem != null)
            {

                ushort useValue = 0;
                ushort iBitAffectedValue;
                ushort iOldValue;

                int iReturnedValue = 0;

                object deviceValue = null;

                try
                {
                    object osValue = ((ComboBoxItem)this.SelectedItem).Tag;
                    object oDeviceValue = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value);
                    

                    if (ushort.TryParse(osValue.ToString(), out iBitAffectedValue))
                    {
                        if (ushort.TryParse(oDeviceValue.ToString(), out iOldValue))
                        {
                            // This clears the range in the old value, then ORs in the selected
                            // value moved up into the range. With bits 2 to 4 and an old value of
                            // 255, the old value becomes 227 (0xE3), a selected 5 adds 20 (0x14),
                            // and the result is 247 (0xF7).
                            iReturnedValue = (iOldValue & (ushort)m_BitsMaskInv) | (iBitAffectedValue << m_BitStart);

                            // If the result does not fit a ushort, useValue stays 0 and 0 is sent.
                            if (ushort.TryParse(iReturnedValue.ToString(), out useValue))
                            {

                            }

                            deviceValue = useValue as object;
                        }
                    }


                }
                catch
                {

                }

                // Any exception, for instance a missing supplier or a null current value, is
                // swallowed above and leaves deviceValue null, so no event is raised. A failed
                // parse of the tag or of the old value has the same effect.
                if (deviceValue != null)
                {

                    DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                    args.DeviceValueId = m_AttachedDeviceValueId.Value;
                    args.NewValue = deviceValue;

                    this.DeviceValueChanged(this, args);
                }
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

        public ushort BitStart
        {
            set
            {
                m_BitStart = value;
            }
        }

        public ushort BitStop
        {
            set
            {
                m_BitStop = value;
            }
        }


        /// <summary>
        /// The mask comes from the values stored through BitStart and BitStop, so those must be set
        /// before this is called. Bits 2 to 4 give 28 (0x1C), with an inverse that clears only
        /// those bits, and the defaults of 0 and 0 give bit 0 alone.
        /// </summary>
        public void BitsMask(ushort start, ushort stop)
        {
            int val = 0;
            for (int i = m_BitStart; i <= m_BitStop; i++)
            {
                val |= (1 << i);
            }
            
            // An empty range, where the stop is below the start, covers the whole 16-bit word
            // instead. The mask is then 0xffff and the inverse 0, so a selection overwrites the
            // whole value.
            if (val == 0)
            {
                m_BitsMask = 0xffff;
                m_BitsMaskInv = 0x0000;
            }
            else
            {
                m_BitsMask = val;
                m_BitsMaskInv = ~val;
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
        /// Get or set the device value type of the value to attach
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

        /// <summary>
        /// Set the device value id to bind in this presenter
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
            ushort useValue, orgValue, bitsmask;

            object useObject = value;
            int iReturnedValue = 0;

            // Only UInt16 data is taken apart. For any other type, or before the type is set, the
            // raw value is matched against the tags as it is.
            if (m_AttachedDeviceValueDataType.HasValue && m_AttachedDeviceValueId != null)
            {
                switch(m_AttachedDeviceValueDataType.Value)
                {
                    case DeviceValueVirtualDataType.UInt16:
                        if (ushort.TryParse(value.ToString(), out orgValue) && ushort.TryParse(m_BitsMask.ToString(), out bitsmask))
                        {                            
                            // With bits 2 to 4, a device value of 247 gives 247 & 28 = 20, which
                            // shifted down by 2 is 5, so the item tagged 5 is selected. A mask
                            // wider than 16 bits fails the parse above and leaves the raw value.
                            iReturnedValue = (orgValue & bitsmask) >> m_BitStart;
                            
                            if (ushort.TryParse(iReturnedValue.ToString(), out useValue))
                            {
                                useObject = useValue;
                            }
                        }
                    break;

                    default:
                    break;
                }
            }


            ComboBoxItem selectedItem = null;
            foreach (ComboBoxItem item in Items)
            {
                // Comparing text lets a ushort result match the UInt16 tag, and it also lets an
                // unconverted value of another numeric type match.
                if (useObject.ToString().Equals(item.Tag.ToString()))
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
