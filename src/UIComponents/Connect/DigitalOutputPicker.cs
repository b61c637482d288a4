/*
 * A combo box lists the digital outputs reported by a device value supplier and presents one
 * device value as the selected output number. The supplier setter fills items tagged 0 through the
 * output count, and the attached id is set once. UpdateWithValue selects the item whose tag equals
 * the incoming value. When that value is non-zero, it also removes the item tagged 0. User
 * selection raises DeviceValueChanged with the selected tag, but only after an id is attached and
 * items exist.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;

namespace  Dorderex.InstrumentLink.UIComponents.Connect
{
    public class DigitalOutputPicker : ComboBox, IUIDeviceValuePresenter
    {
        /// <summary>
        /// Nullable so the setter can tell "not yet attached" apart from any real id.
        /// </summary>
        private DeviceValueId? m_AttachedDeviceValueId;

        public DigitalOutputPicker()
        {
            this.SelectionChanged += new SelectionChangedEventHandler(DigitalOutputPicker_SelectionChanged);
        }

        void DigitalOutputPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Without an attached id or with no items there is nothing to report, so selection
            // changes are ignored.
            if (this.m_AttachedDeviceValueId != null)
            {
                if (this.Items.Count > 0)
                {
                    var deviceValueChangedEventArgs = new DeviceValueChangedEventArgs();
                    deviceValueChangedEventArgs.DeviceValueId = this.m_AttachedDeviceValueId.Value;
                    // The new value is the item Tag, the output number stored as a ushort by the
                    // supplier setter.
                    deviceValueChangedEventArgs.NewValue = ((ComboBoxItem)this.SelectedItem).Tag;
                    this.DeviceValueChanged(this, deviceValueChangedEventArgs);
                }
            }
        }

        #region IUIDeviceValuePresenter Members

        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                // Write-once: a second assignment throws InvalidOperationException.
                if (this.m_AttachedDeviceValueId == null)
                {
                    this.m_AttachedDeviceValueId = value;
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
                // Works as a one-time initialization, since any existing item makes a second
                // assignment throw.
                if (this.Items.Count > 0)
                {
                    throw new InvalidOperationException("Already initialized");
                }

                // The count is unboxed directly, so the supplier has to return a boxed ushort for
                // this id.
                ushort amountDO = (ushort)value.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO);

                // The bound is inclusive, so amountDO = 4 gives five items tagged 0, 1, 2, 3, 4.
                for (int j = 0; j <= amountDO; j++)
                {
                    ushort outputNumber = (ushort)j;
                    ComboBoxItem item = new ComboBoxItem();
                    DigitalOutputPickerItem digitalOutputPickerItem = new DigitalOutputPickerItem(value, outputNumber);
                    item.Content = digitalOutputPickerItem;
                    item.Tag = outputNumber;
                    this.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Matching uses value.Equals(Tag); since tags are ushort, the value must be a boxed ushort
        /// to match.
        /// </summary>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            ComboBoxItem selectedItem = null;

            foreach (var itemInListBox in this.Items)
            {
                var comboItemRef = itemInListBox as ComboBoxItem;
                if (value.Equals(comboItemRef.Tag))
                {
                    selectedItem = comboItemRef;
                    break;
                }
            }

            if (selectedItem == null)
            {
                if (this.Items.Count > 0)
                {
                    // An unmatched value selects the first item; with no items the value cannot be
                    // shown, so it throws instead.
                    this.SelectedIndex = 0;
                }
                else
                {
                    throw new NotImplementedException("Get value " + value.ToString() + ", which is not recognized!");
                }
            }
            else
            {
                // A matched non-zero value drops the item tagged 0 by rebuilding the list. With
                // items 0..4 and value 3, the list becomes 1..4 and item 3 is selected. A value of
                // 0 leaves the list unchanged.
                if (selectedItem.Tag.ToString() != "0")
                {
                    List<object> deviceValueList = new List<object>();

                    //read list values and store them on list
                    foreach (var itemInListBox in this.Items)
                    {
                        var cbItemRef = itemInListBox as ComboBoxItem;
                        if (cbItemRef.Tag.ToString() != "0")  //remove the 0-index (DO0)
                        {
                            deviceValueList.Add(cbItemRef);
                        }
                    }
                    //clear list
                    this.Items.Clear();

                    //add values(items) again to list
                    foreach (var itemInListBox in deviceValueList)
                    {
                        this.Items.Add(itemInListBox);
                    }
                }
                this.SelectedItem = selectedItem;
            }
        }

        /// <summary>
        /// Starts with an empty delegate so the selection handler can raise it without a null
        /// check.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        #endregion
    }
}
