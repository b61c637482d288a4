using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Edited version to handle optional values for the messy Quick filters!!!
    /// 
    /// This combo box maps a list of UInt16 minmax items to a Enum value. A UInt16 device value for example can store Filter
    /// type values. So instead of a enum listing we can only have a range of values and not the entire enum. Therefore we 
    /// need a new way to map these values.
    ///  
    /// </summary>
    public class EnumRangeDeviceValueComboBox : ComboBox, IUIDeviceValuePresenter
    {
        /// <summary>
        /// Each entry maps a whole MinRangeItem to MaxRangeItem span onto one item; the item's Tag
        /// starts as the minimum and is overwritten by the actual device value on update.
        /// </summary>
        List<DynamicComboBoxStrings> m_AttachedEnumRangeType = null;
        DeviceValueId? m_AttachedDeviceValueId = null;
        DeviceValueVirtualDataType? m_AttachedDeviceValueDataType = null;

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        bool m_DefaultValue = false;

        public EnumRangeDeviceValueComboBox()
        {
            SelectionChanged += new SelectionChangedEventHandler(EnumDeviceValueComboBox_SelectionChanged);
        }

        /// <summary>
        /// Inform subscribers that combobox selection changed
        /// </summary>
        private void EnumDeviceValueComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_AttachedDeviceValueDataType != null
                && m_AttachedDeviceValueId != null
                && m_AttachedEnumRangeType != null
                && SelectedItem != null)
            {
                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                args.DeviceValueId = m_AttachedDeviceValueId.Value;
                args.NewValue = ((ComboBoxItem)SelectedItem).Tag;

                DeviceValueChanged(this, args);
            }
        }

        public List<DynamicComboBoxStrings> AttachedEnumRangeType
        {
            set
            {
                if (m_AttachedEnumRangeType == null)
                {
                    m_AttachedEnumRangeType = value;

                    this.Items.Clear();

                    UInt16 cWord = 0;

                    foreach (DynamicComboBoxStrings item in m_AttachedEnumRangeType)
                    {
                        ComboBoxItem newItem = new ComboBoxItem();
                    
                        //Confirm number is equal to one of the range numbers
                        if (UInt16.TryParse(item.MinRangeItem.ToString(), out cWord))
                        {
                            newItem.Tag = (UInt16)item.MinRangeItem;

                            // Set the Languages strings
                            newItem.Content = item.NameComboItem;
                            this.Items.Add(newItem);
                        }
                    }
                }
                else
                {
                    // A second assignment throws, so the item list is built only once.
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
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

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            ComboBoxItem itemToSelect = null;
            int val;

            //Check model choose item value type between its min <---> max value range
            foreach (DynamicComboBoxStrings item in m_AttachedEnumRangeType)
            {
                // A null value is treated as zero.
                if (value == null)
                {
                    value = (UInt16)0;
                }
                if (Int32.TryParse(value.ToString(), out val))
                {
                    // Ranges are checked in list order and later matches replace earlier ones, so
                    // with overlapping ranges the last matching entry wins.
                    if (val >= item.MinRangeItem && val <= item.MaxRangeItem)
                    {
                        //get all view items
                        foreach (var viewitem in this.Items)
                        {
                            var comboItem = (ComboBoxItem)viewitem;
                            //confirm item is a valid string name to werite the value too correctly but items may be out of order
                            // after PC update memory
                            if (item.NameComboItem.ToString() == comboItem.Content.ToString())
                            {
                                // Stores the exact device value in the Tag so the selection event
                                // reports it instead of the range minimum; this cast throws unless
                                // the boxed value is a UInt16.
                                comboItem.Tag = (UInt16)value;
                                itemToSelect = comboItem;
                                break;
                            }
                        }
                    }
                }
            }

            if (itemToSelect == null)
            {
                // Deal with unexisting value
                if (m_DefaultValue
                    && this.Items[0] != null)
                {
                    itemToSelect = (ComboBoxItem)this.Items[0];
                }
                else
                {
                    //And don't want this event triggered
                    this.SelectedIndex = -1;
                }
            }

            this.SelectedItem = itemToSelect;
        }
    }
}
