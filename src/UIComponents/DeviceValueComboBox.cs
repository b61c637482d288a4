/*
 * Shows a device value as a combo box whose items hold a display text in Content and the device's
 * raw value in Tag. The device value id, virtual data type and supplier must all be set through
 * the write-only properties before any Present method is called. Each Present method rebuilds
 * Items and then calls UpdateWithValue with the supplier's current value to select the matching
 * item. Any selection, whether made by the user or by code, goes through the SelectionChanged
 * handler, which raises DeviceValueChanged with the selected item's Tag. Only the UInt16 virtual
 * type is handled when items are built.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;


namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Custom ComboBox presenting device values of type enum.
    /// </summary>
    public class DeviceValueComboBox : ComboBox, IUIDeviceValuePresenter
    {
        /// <summary>
        /// Nullable so the Present methods and the selection handler can tell whether the value has
        /// been set yet.
        /// </summary>
        private DeviceValueId? m_DeviceValueId = null;
        private DeviceValueVirtualDataType? m_VirtualDataType = null;
        private IDeviceValueSupplier m_DeviceValueSupplier = null;

        public DeviceValueComboBox() : base()
        {
            // Setting SelectedItem in UpdateWithValue also raises SelectionChanged, so
            // preselecting the current value raises DeviceValueChanged with that same value.
            this.SelectionChanged += new SelectionChangedEventHandler(EnumDeviceValueComboBox_SelectionChanged);
        }

        public void PresentRange(int min, int max)
        {
            // Here the checks throw to the caller, while the two string-based variants below catch
            // and discard the same exceptions.
            if (m_DeviceValueId == null) throw new InvalidOperationException("DeviceValueId not initialized!");
            if (m_DeviceValueSupplier == null) throw new InvalidOperationException("DeviceValueSupplier not initialized!");
            if (m_VirtualDataType == null) throw new InvalidOperationException("VirtualDataType not initialized!");

            this.Items.Clear();

            // Both bounds are inclusive, so min 0 and max 3 give the four items 0, 1, 2 and 3. If
            // min is greater than max, the list stays empty.
            for (int i = min; i <= max; i++)
            {
                var item = new ComboBoxItem();

                item.Content = i.ToString();

                switch (m_VirtualDataType.Value)
                {
                    case DeviceValueVirtualDataType.UInt16:

                        // The Tag must be a UInt16 because UpdateWithValue matches with Equals on
                        // boxed values, and a boxed int 5 does not equal a boxed UInt16 5.
                        item.Tag = (System.UInt16)i;

                        break;
                    default:

                        throw new NotImplementedException("Missing: " + m_VirtualDataType.Value);
                }

                this.Items.Add(item);
            }

            // Selects the item whose Tag matches the device's current value. If nothing matches,
            // the selection is cleared.
            this.UpdateWithValue(
                m_DeviceValueId.Value,
                m_DeviceValueSupplier.GetCurrentValue(m_DeviceValueId.Value));
        }

        public void PresentRangewithDynamicString(List<DynamicComboBoxStrings> dynamicStrings)
        {
            // Any exception ends the method silently and leaves Items as built so far. This
            // includes the not-initialized checks and an unhandled data type.
            try
            {
                if (m_DeviceValueId == null) throw new InvalidOperationException("DeviceValueId not initialized!");
                if (m_DeviceValueSupplier == null) throw new InvalidOperationException("DeviceValueSupplier not initialized!");
                if (m_VirtualDataType == null) throw new InvalidOperationException("VirtualDataType not initialized!");
                
                this.Items.Clear();

                foreach (DynamicComboBoxStrings dynamic in dynamicStrings)
                {
                    for (int i = dynamic.MinRangeItem; i <= dynamic.MaxRangeItem; i++)
                    {
                        var item = new ComboBoxItem();

                        // An empty name shows only the number. A name over a range of more than
                        // one value gets the number appended, so "Ch" with 1 to 3 gives "Ch1",
                        // "Ch2" and "Ch3". A single-value range shows the name alone. In every
                        // case Tag holds i.
                        if (dynamic.NameComboItem == "")
                        {
                            item.Content = i.ToString();
                        }
                        else
                        {
                            if (dynamic.MaxRangeItem - dynamic.MinRangeItem > 0)
                            {
                                item.Content = dynamic.NameComboItem + i.ToString();
                            }
                            else
                            {
                                item.Content = dynamic.NameComboItem;
                            }
                        } 
                        
                        switch (m_VirtualDataType.Value)
                        {
                            case DeviceValueVirtualDataType.UInt16:
                                item.Tag = (System.UInt16)i;
                                break;
                            default:
                                throw new NotImplementedException("Missing: " + m_VirtualDataType.Value);
                        }

                        this.Items.Add(item);
                    }
                }

                this.UpdateWithValue(
                    m_DeviceValueId.Value,
                    m_DeviceValueSupplier.GetCurrentValue(m_DeviceValueId.Value));
            }
            catch
            {
            }
        }


        public void PresentRangewithNumericString(List<NumericString> numericString)
        {
            try
            {                
                if (m_DeviceValueId == null) throw new InvalidOperationException("DeviceValueId not initialized!");
                if (m_DeviceValueSupplier == null) throw new InvalidOperationException("DeviceValueSupplier not initialized!");
                if (m_VirtualDataType == null) throw new InvalidOperationException("VirtualDataType not initialized!");

                this.Items.Clear();

                // Series are added in list order, and each one contributes its own inclusive Min
                // to Max run.
                for (int Serie = 0; Serie <= numericString.Count - 1; Serie++ )
                {
                    for (int Value = numericString[Serie].Min; Value <= numericString[Serie].Max; Value++)
                    {
                        var item = new ComboBoxItem();

                        // A value of 0 shows the name alone. Other values get the number appended,
                        // so the name "Out" with Min 0 and Max 2 gives "Out", "Out1" and "Out2".
                        if (Value == 0)
                        {
                            item.Content = numericString[Serie].StringName;
                        }
                        else
                        {
                            item.Content = numericString[Serie].StringName + Value;
                        }

                        switch (m_VirtualDataType.Value)
                        {
                            case DeviceValueVirtualDataType.UInt16:                         
                                // The stored value is the shown number plus the series Offset, so
                                // with Offset 10 the item "Out2" stores 12. The UInt16 operands
                                // are added as int and the sum is cast back to UInt16.
                                item.Tag = (System.UInt16)((System.UInt16)Value + (System.UInt16)numericString[Serie].Offset);
                                break;
                            default:
                                throw new NotImplementedException("Missing: " + m_VirtualDataType.Value);
                        }
                        this.Items.Add(item);
                    }
                }
                

                this.UpdateWithValue(
                    m_DeviceValueId.Value,
                    m_DeviceValueSupplier.GetCurrentValue(m_DeviceValueId.Value));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects passed enum type values in a DeviceValueComboBox. We must find all enums and their attribute information.
        /// </summary>
        /// <param name="enumType"></param>
        public void PresentEnum(Type enumType)
        {
            if (m_DeviceValueId == null) throw new InvalidOperationException("DeviceValueId not initialized!");
            if (m_DeviceValueSupplier == null) throw new InvalidOperationException("DeviceValueSupplier not initialized!");
            if (m_VirtualDataType == null) throw new InvalidOperationException("VirtualDataType not initialized!");

            // Each enum value supplies its RawValue as the Tag and its UI text as the Content, in
            // the order EnumHelper returns them.
            var enumValues = EnumHelper.GetAllValues(enumType);

            this.Items.Clear();

            foreach (var enumValue in enumValues)
            {
                var item = new ComboBoxItem();

                switch (m_VirtualDataType.Value)
                {
                    case DeviceValueVirtualDataType.UInt16:

                        item.Tag = (System.UInt16)enumValue.RawValue;

                        break;

                    default:

                        // This method reports an unhandled data type with
                        // InvalidOperationException, not NotImplementedException as the range
                        // methods do.
                        throw new InvalidOperationException(m_VirtualDataType.Value.ToString());
                }

                item.Content = EnumResolver.GetUIText(enumValue.EnumValue);

                this.Items.Add(item);
            }

            this.UpdateWithValue(
                m_DeviceValueId.Value,
                m_DeviceValueSupplier.GetCurrentValue(m_DeviceValueId.Value));
        }

        /// <summary>
        /// See interface.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            // Unlike TimePicker, this setter has no set-once guard, so a later assignment replaces
            // the earlier id.
            set
            {
                m_DeviceValueId = value;
            }
        }

        /// <summary>
        /// See interface.
        /// </summary>
        public DeviceValueVirtualDataType AttachedVirtualDataType
        {
            set
            {
                m_VirtualDataType = value;
            }
        }

        /// <summary>
        /// See interface.
        /// </summary>
        public IDeviceValueSupplier AttachedDeviceValueSupplier
        {
            set
            {
                m_DeviceValueSupplier = value;
            }
        }

        private void EnumDeviceValueComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // No event is raised until the id and data type are set, or while nothing is selected,
            // for example after Items.Clear or an unmatched value. The supplier is not needed
            // here.
            if (m_VirtualDataType != null 
                && m_DeviceValueId != null
                && this.SelectedItem != null)
            {
                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                args.DeviceValueId = m_DeviceValueId.Value;

                // The cast holds because every Present method adds only ComboBoxItem instances. An
                // item of another type added to Items would throw here.
                ComboBoxItem item = (ComboBoxItem)this.SelectedItem;

                args.NewValue = item.Tag;

                this.DeviceValueChanged(this, args);
            }
        }

        /// <summary>
        /// Uses the same search as UpdateWithValue but reports the outcome. When no item matches,
        /// it returns false and leaves the current selection unchanged.
        /// </summary>
        private bool TryPreselect(object value)
        {
            ComboBoxItem item = null;

            foreach (var potentiallyItem in this.Items)
            {
                var candidate = (ComboBoxItem)potentiallyItem;

                // A null value throws here as soon as any item exists, because Equals is called on
                // it.
                if (value.Equals(candidate.Tag))
                {
                    item = candidate;
                    break;
                }
            }

            if (item == null)
            {

                return false;
            }

            this.SelectedItem = item;

            return true;
        }

        /// <summary>
        /// Updates the combo box to current device value. Internal use only.
        /// </summary>
        public void UpdateWithValue(
            DeviceValueId deviceValueId,
            object value)
        {
            ComboBoxItem item = null;

            foreach (var potentiallyItem in this.Items)
            {
                var candidate = (ComboBoxItem)potentiallyItem;

                // The first item whose Tag equals the value wins, so duplicate Tags after the
                // first are never selected. The boxed types must match exactly.
                if (value.Equals(candidate.Tag))
                {
                    item = candidate;
                    break;
                }
            }

            if (item == null)
            {
                // With no match, the selection is cleared, and assigning null below keeps it
                // cleared. The selection handler then sees a null SelectedItem and raises no
                // DeviceValueChanged.
                this.SelectedIndex = -1;
            }

            this.SelectedItem = item;
        }

        /// <summary>
        /// Is raised when device value gets changed in UI, i.e. user made selection.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };
    }
}
