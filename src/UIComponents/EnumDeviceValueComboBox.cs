/*
 * Shows the values of an enum as a WPF combo box and reports the user's choice as a device value.
 * The owner must set the write-once properties first: the data type, the device value id, and
 * optionally the compatibility filter and the extra values. Setting AttachedEnumType must come
 * last, because that setter builds every item from what the other fields hold at that moment. Each
 * item's Tag holds the raw value, cast to the device value's integer type. UpdateWithValue selects
 * an item by comparing against those Tags. A selection change then raises DeviceValueChanged with
 * the Tag of the selected item.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Resources;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class EnumDeviceValueComboBox : ComboBox, IUIDeviceValuePresenter
    {
        /// <summary>
        /// When true, UpdateWithValue selects the first item for a value that matches no item; when
        /// false, such a value leaves the box with no selection.
        /// </summary>
        private bool m_DefaultValue = false;// "object value" is set to zero automatic, Default must be active so click by user is defined
        private Type m_AttachedEnumType;
        private Nullable<DeviceValueId> m_AttachedDeviceValueId;
        private Nullable<DeviceValueVirtualDataType> m_AttachedDeviceValueDataType;

        /// <summary>
        /// Entries removed from the enum's values while items are built, used only when
        /// m_CompatibilityRequired is true.
        /// </summary>
        private EnumValueWithRawValue[] m_NotallowedValues;

        private Nullable<Boolean> m_CompatibilityRequired;

        /// <summary>
        /// These two fields work as a pair: when both are set and m_AddExtraValue is true,
        /// m_ValuesToAdd becomes extra items appended after the enum's own values.
        /// </summary>
        private Nullable<bool> m_AddExtraValue;
        private EnumValueWithRawValue[] m_ValuesToAdd;

        /// <summary>
        /// Holds ALL registered handlers for the DeviceValue changed event.
        /// </summary>
        private EventHandler<DeviceValueChangedEventArgs> m_deviceValueChanged = delegate { };

        public EnumDeviceValueComboBox()
        {
            this.SelectionChanged += new SelectionChangedEventHandler(EnumDeviceValueComboBox_SelectionChanged);
        }

        void EnumDeviceValueComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The event fires only after the data type, the id and the enum type are all set, and
            // only while an item is selected, so a selection that is cleared raises nothing.
            if (this.m_AttachedDeviceValueDataType != null && this.m_AttachedDeviceValueId != null && this.m_AttachedEnumType != null && this.SelectedItem != null)
            {
                var eventValues = new DeviceValueChangedEventArgs();
                eventValues.DeviceValueId = m_AttachedDeviceValueId.Value;
                // The Tag already holds the raw value in the device value's own integer type, so
                // listeners receive a typed value and not the display text.
                eventValues.NewValue = ((System.Windows.Controls.ComboBoxItem)SelectedItem).Tag; // Inserts Dev.val.ID and New value in eventValues struct
                m_deviceValueChanged(this, eventValues);
            }
        }

        public Type AttachedEnumType
        {
            set
            {
                // AttachedEnumType can be set once; a second assignment throws. Any filter or
                // extra-value property set after this point has no effect on the items.
                if (m_AttachedEnumType == null)
                {
                    m_AttachedEnumType = value;

                    var enumValues = EnumHelper.GetAllValues(value);

                    System.Windows.Controls.ComboBoxItem newComboBoxItem;
                    // If either the flag or the list is unset, all enum values are kept.
                    if (m_CompatibilityRequired != null && m_NotallowedValues != null)
                    {
                        if ((bool)m_CompatibilityRequired)
                        {
                            for (int i = 0; i < m_NotallowedValues.Count(); i++)
                            {
                                // An item is kept only if both its raw value and its enum name
                                // differ from the entry. For example, a not-allowed entry with raw
                                // value 3 removes the item with raw value 3 and also any item with
                                // the same name.
                                enumValues = enumValues.Where(x => x.RawValue != m_NotallowedValues[i].RawValue && x.EnumValue.ToString() != m_NotallowedValues[i].EnumValue.ToString()).ToArray(); // Removes combobox items that are not compatible with different devices
                            }
                        }
                    }

                    // Clears combobox if it lived before
                    this.Items.Clear();
                    

                    // Adds items from enum values from enumValues 
                    foreach (var enumValue in enumValues)
                    {
                        newComboBoxItem = new ComboBoxItem();
                        // If AttachedDeviceValueDataType was never set, reading .Value throws
                        // InvalidOperationException as soon as there is at least one item to
                        // build. Types other than the three listed throw with the type's name.
                        switch (m_AttachedDeviceValueDataType.Value)
                        {
                            case DeviceValueVirtualDataType.UInt16:
                                // The cast fixes the boxed type of Tag, and UpdateWithValue
                                // depends on it, because a boxed UInt16 never equals a boxed
                                // UInt32 or Int16 holding the same number.
                                newComboBoxItem.Tag = (UInt16)enumValue.RawValue;
                                break;
                            case DeviceValueVirtualDataType.UInt32:
                                newComboBoxItem.Tag = (UInt32)enumValue.RawValue;
                                break;
                            case DeviceValueVirtualDataType.SInt16:
                                newComboBoxItem.Tag = (Int16)enumValue.RawValue;
                                break;
                            default:
                                throw new InvalidOperationException(m_AttachedDeviceValueDataType.Value.ToString());
                        }
                        // The display text comes from the enum value's resource key, or from the
                        // key itself when no text is found.
                        newComboBoxItem.Content = EnumResolver.GetUIText(enumValue.EnumValue);
                        this.Items.Add(newComboBoxItem);
                    }

                    
                    // Extra values skip the not-allowed filter and have a yellow background, so
                    // they stand out from the enum's own values.
                    if (m_AddExtraValue != null && m_ValuesToAdd != null)
                    {
                        if ((bool)m_AddExtraValue)
                        {
                            foreach (var enumValue in m_ValuesToAdd)
                            {
                                newComboBoxItem = new ComboBoxItem();
                                newComboBoxItem.Background = System.Windows.Media.Brushes.Yellow;
                                switch (m_AttachedDeviceValueDataType.Value)
                                {
                                    case DeviceValueVirtualDataType.UInt16:
                                        newComboBoxItem.Tag = (UInt16)enumValue.RawValue;
                                        break;
                                    case DeviceValueVirtualDataType.UInt32:
                                        newComboBoxItem.Tag = (UInt32)enumValue.RawValue;
                                        break;
                                    case DeviceValueVirtualDataType.SInt16:
                                        newComboBoxItem.Tag = (Int16)enumValue.RawValue;
                                        break;
                                    default:
                                        throw new InvalidOperationException(m_AttachedDeviceValueDataType.Value.ToString());
                                }
                                newComboBoxItem.Content = EnumResolver.GetUIText(enumValue.EnumValue);
                                this.Items.Add(newComboBoxItem);
                            }
                        }
                    }
                }
                else
                {
                    throw new InvalidOperationException("AttachedEnumType already set!");
                }
            }
        }

        /// <summary>
        /// Like the other setters here, this one accepts a single assignment; a second one throws
        /// even if the value is the same.
        /// </summary>
        public bool CompatibilityRequired
        {
            set
            {
                if (m_CompatibilityRequired == null)
                {
                    m_CompatibilityRequired = value;
                }
                else
                {
                    throw new InvalidOperationException("CompatibilityRequired already set!");
                }
            }
        }

        public EnumValueWithRawValue[] NotallowedValues
        {
            set
            {
                if (m_NotallowedValues == null)
                {
                    m_NotallowedValues = value;
                }
                else
                {
                    throw new InvalidOperationException("NotallowedValues already set!");
                }
            }
        }

        public bool AddExtraValue
        {
            set
            {
                if (m_AddExtraValue == null)
                {
                    m_AddExtraValue = value;
                }
                else
                {
                    throw new InvalidOperationException("AddExtravalue already set!");
                }
            }
        }

        public EnumValueWithRawValue[] ValuesToAdd
        {
            set
            {
                if (m_ValuesToAdd == null)
                {
                    m_ValuesToAdd = value;
                }
                else
                {
                    throw new InvalidOperationException("ValuesToAdd already set!");
                }
            }
        }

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

        /// <summary>
        /// This setter has no write-once guard, so it can change at any time; the new value takes
        /// effect on the next UpdateWithValue call.
        /// </summary>
        public bool DefaultValueRequired
        {
             set
            {
                m_DefaultValue = value;
            }
        }

        public DeviceValueVirtualDataType AttachedDeviceValueDataType
        {
            set
            {
                if (m_AttachedDeviceValueDataType == null)
                {
                    m_AttachedDeviceValueDataType = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueDataType already set!");
                }
            }
        }
        #region IUIDeviceValuePresenter Members

        /// <summary>
        /// The method finds the first item whose Tag equals the value. If none matches, it falls
        /// back to the first item or to no selection. The deviceValueId argument is not used in the
        /// matching.
        /// </summary>
        public void UpdateWithValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId deviceValueId, object value)
        {
            System.Windows.Controls.ComboBoxItem newSelectedItem = null;
            foreach (var item in Items)
            {
                if (value == null)
                {
                    // A null value becomes UInt16 zero, so it matches only an item whose Tag is a
                    // UInt16 0. This check runs inside the loop, so with no items the value stays
                    // null.
                    value = (UInt16)0;
                }
                System.Windows.Controls.ComboBoxItem comboItem = (System.Windows.Controls.ComboBoxItem)item;
                // This uses Equals on boxed values, which needs both the type and the number to
                // match; passing an Int32 5 never selects an item tagged UInt16 5.
                if (value.Equals(comboItem.Tag))
                {
                    newSelectedItem = comboItem;
                    break;
                }
            }

            if (newSelectedItem == null)
            {
                // The default fallback applies only when DefaultValueRequired was set to true and
                // the box has items.
                if (m_DefaultValue && Items.Count > 0 && Items[0] != null) // Check if item is not null
                {
                    newSelectedItem = (ComboBoxItem)Items[0];
                }
                else
                {
                    SelectedIndex = -1;
                }
            }
            // Assigning the selection raises SelectionChanged whenever the selection actually
            // changes, so an update pushed from the device also fires DeviceValueChanged for the
            // matched item.
            SelectedItem = newSelectedItem;
        }

        /// <summary>
        /// The accessors add handlers to and remove them from the backing delegate, which starts as
        /// an empty delegate, so raising the event never needs a null check.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged
        {
            add { m_deviceValueChanged += value; }
            remove { m_deviceValueChanged -= value; }
        }

        #endregion
    }
}
