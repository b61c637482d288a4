/*
 * A combo box that offers only the enum values whose bit is set in a reference device value, and
 * reports the chosen one as a device value change. DeviceValueSupplier and
 * AttachedDeviceValueRefId have to be set before AttachedEnumType, because that setter reads the
 * reference value from the supplier to build the list. A selection raises DeviceValueChanged with
 * the item's UInt16 tag for the attached id. UpdateWithValue selects the item whose tag equals an
 * incoming value.
 */
using System;
using System.Linq;
using System.Windows.Controls;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class EnumDeviceValueBitComboBox : ComboBox, IUIDeviceValuePresenter
    {
        #region IUIDeviceValuePresenter implementation

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        #endregion

        #region Private attributes

        bool m_DefaultValue = false;

        Type m_AttachedEnumType;
        DeviceValueId? m_AttachedDeviceValueId;
        /// <summary>
        /// Id of the value whose bits decide which enum values are offered. It is read once, when
        /// the enum type is set.
        /// </summary>
        DeviceValueId? m_AttachedDeviceValueRefId;
        IDeviceValueSupplier m_DeviceValueSupplier;

        #endregion

        #region Ctor

        public EnumDeviceValueBitComboBox()
        {
            SelectionChanged += new SelectionChangedEventHandler(EnumDeviceValueBitComboBox_SelectionChanged);
        }   

        #endregion

        #region Handler

        /// <summary>
        /// Called when the combo-box selection is changed
        /// </summary>
        private void EnumDeviceValueBitComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // No event is raised until the id, the enum type and a selection all exist, so
            // clearing the selection reports nothing.
            if (m_AttachedDeviceValueId.HasValue && m_AttachedEnumType != null && SelectedItem != null)
            {

                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();

                args.DeviceValueId = m_AttachedDeviceValueId.Value;                
                args.NewValue =  ((ComboBoxItem)SelectedItem).Tag;
                this.DeviceValueChanged(this, args);

            }
        }   

        #endregion

        #region Properties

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

                    UInt64 iValue;
                    UInt64 tempValue;
                    // This throws if the supplier or the reference id has not been set yet, which
                    // is why those setters must be called first.
                    object obj = this.m_DeviceValueSupplier.GetCurrentValue(this.m_AttachedDeviceValueRefId.Value);

                    // If the reference value is null or is not a non-negative whole number, the
                    // item list is left untouched.
                    if ((obj != null) && UInt64.TryParse(obj.ToString(), out iValue))
                    {
                        Items.Clear();
                        foreach (EnumValueWithRawValue enumValue in values)
                        {
                            // Each enum raw value is taken as a bit position. For a reference
                            // value of 5 (binary 101), raw values 0 and 2 get items, while raw
                            // value 1 is skipped.
                            double itemValue = Math.Pow(2, enumValue.RawValue);
                            tempValue = iValue & (UInt64)itemValue;

                            if (tempValue != (UInt64)0)
                            {
                                ComboBoxItem item = new ComboBoxItem();

                                // The tag stores the raw value, that is the bit position and not
                                // the bit weight, so choosing bit 2 reports 2.
                                item.Tag = (UInt16)enumValue.RawValue;
                                item.Content = EnumResolver.GetUIText(enumValue.EnumValue);

                                Items.Add(item);
                            }
                        }
                    }
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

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

        /// <summary>
        /// Get or sets the device value id to bind in this presenter
        /// </summary>
        public DeviceValueId AttachedDeviceValueRefId
        {
            set
            {
                if (!m_AttachedDeviceValueRefId.HasValue)
                {
                    m_AttachedDeviceValueRefId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        #endregion

        /// <summary>
        /// Updates the control with the specified value from the specified device value.
        /// </summary> 
        /// <param name="deviceValueId">The device value to get the value from</param>
        /// <param name="value">The value to update the control with</param>       
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            ComboBoxItem selectedItem = null;
            foreach (ComboBoxItem item in Items)
            {
                // Matching uses object Equals, so the value must be a boxed UInt16 to hit a tag.
                // An int 2 does not match a UInt16 2, and in that case the selection is cleared.
                if (value.Equals(item.Tag))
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
