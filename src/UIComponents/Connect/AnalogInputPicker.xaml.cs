/*
 * Shows a drop-down of analog input numbers and reports the user's choice as a device value
 * change. The DeviceValueSupplier setter fills the list once, AttachedDeviceValueId names the
 * value to report, and UpdateWithValue selects the entry that matches an incoming value. Selection
 * changes raise DeviceValueChanged only after an id has been attached, and they carry the chosen
 * item's tag as the new value.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public class AnalogInputPicker : ComboBox, IUIDeviceValuePresenter
    {
        public AnalogInputPicker()
            : base()
        {
            this.SelectionChanged += new SelectionChangedEventHandler(AnalogInputPicker_SelectionChanged);
        }

        void AnalogInputPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selections made before an id is attached are not reported.
            if (m_AttachedDeviceValueId.HasValue)
            {
                if (this.Items.Count > 0)
                {
                    DeviceValueChangedEventArgs ea = new DeviceValueChangedEventArgs();
                    ea.DeviceValueId = m_AttachedDeviceValueId.Value;

                    ComboBoxItem selectedItem = (ComboBoxItem)this.SelectedItem;
                    // Each item is a ComboBoxItem whose Tag holds the input number as a UInt16, so
                    // that boxed number becomes the reported value.
                    ea.NewValue = selectedItem.Tag;

                    DeviceValueChanged(this, ea);
                }
            }
        }

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                // The id can be assigned only once; a second assignment throws.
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

        public Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.VolumeFlowInputConcerterType IOvalue
        {
            set
            {
                throw new InvalidOperationException("AttachedDeviceValueId already set!");
            }
        }

        public IDeviceValueSupplier DeviceValueSupplier
        {
            set
            {
                // When the field equals Analog_Output_Acronym, the setter returns early and the
                // list stays empty.
                switch (m_IOvalue)
                {
                    
                    case Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.VolumeFlowInputConcerterType.Analog_Output_Acronym:
                    {
                        return;
                    }
                }

                // The list is filled only once; setting a supplier again after items exist throws.
                if (this.Items.Count > 0)
                {
                    throw new InvalidOperationException("Already initialized");
                }

                ushort analogInputCount;

                

                // An nConnect device gets a fixed count of one input.
                if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect)
                {
                    analogInputCount = (ushort) 1;
                }
                //stored locally in the IO board device value cache
                //this could change over time, so it needs to be accurate (we are assuming was read in when the ioboard was read in)
                else
                {
                    try
                    {
                        analogInputCount = (UInt16)value.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI);
                    }
                    catch
                    {
                        // Any failure while reading the count falls back to zero, including a
                        // failed unboxing cast when the stored value is not a UInt16.
                        analogInputCount = 0;
                    }

                }

                // The bound is inclusive, so a count of 2 gives three entries tagged 0, 1 and 2;
                // entry 0 is added even when the count is zero.
                for (int analogInputSelected = 0; analogInputSelected <= analogInputCount; analogInputSelected++)
                {
                    UInt16 thisAnalogInputSelection = (UInt16)analogInputSelected;
                    
                    ComboBoxItem selectionItem = new ComboBoxItem();

                    AnalogInputPickerItem newItem = new AnalogInputPickerItem(value, thisAnalogInputSelection);

                    selectionItem.Content = newItem;
                    selectionItem.Tag = thisAnalogInputSelection;

                    this.Items.Add(selectionItem);
                }
            }
        }

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            ComboBoxItem selectionForValue = null;
            foreach (var item in this.Items)
            {
                ComboBoxItem thisBoundItem = (ComboBoxItem)item;
                // Equals on a boxed UInt16 tag matches only a boxed UInt16, so an int 1 finds no
                // entry and falls through to the first item.
                if (value.Equals(thisBoundItem.Tag))
                {
                    selectionForValue = thisBoundItem;
                    break;
                }
            }

            if (selectionForValue == null)
            {
                // An unrecognized value selects the first entry, which raises DeviceValueChanged
                // if the selection actually changes and an id is attached.
                if (this.Items.Count > 0)
                {
                    this.SelectedIndex = 0;
                }
                else
                {
                    throw new NotImplementedException("Get value " + value.ToString() + ", which is not recognized!");
                }
            }
            else
            {
                //fix the tag zero item
                if (selectionForValue.Tag.ToString() != "0")
                {
                    // When a nonzero entry matches, every entry tagged 0 is removed and the rest
                    // are re-added in their original order; the match stays because its tag is not
                    // 0.
                    List<Object> filteredList = new List<object>();
                    foreach (var item in this.Items)
                    {
                        ComboBoxItem thisBoundItem = (ComboBoxItem)item;
                        if (thisBoundItem.Tag.ToString() != "0")
                        {
                            filteredList.Add(thisBoundItem);
                        }
                    }

                    this.Items.Clear();
                    foreach (var item in filteredList)
                    {
                        this.Items.Add(item);
                    }
                } //end fix item tag zero item missing

                // The match is selected after the rebuild, so it is still present in Items.
                this.SelectedItem = selectionForValue;
            }
        }

        DeviceValueId? m_AttachedDeviceValueId = null;
        Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.VolumeFlowInputConcerterType m_IOvalue;
    }
}
