/*
 * A combo box that lists an enum's values and reports the chosen one as a device value change.
 * Setup goes through write-once setters: AttachedEnumType fills the items, each tagged with its
 * raw value as a UInt16 and showing its UI text, while AttachedDeviceValueId and
 * DeviceValueSupplier name the value and its source. A selection raises DeviceValueChanged with
 * the item's tag. UpdateWithValue moves the selection to match a value read from the device,
 * folding every value except 6 to 0.
 */
using System;
using System.Linq;
using System.Windows.Controls;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class EnergyTypeCombobox : ComboBox, IUIDeviceValuePresenter
    {
        #region IUIDeviceValuePresenter implementation

        /// <summary>
        /// The event starts with an empty delegate, so it can be raised without a null check when
        /// nobody listens.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        #endregion

        #region Private attributes

        private Type m_AttachedEnumType;
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueId? m_Attached2DeviceValueId;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        #endregion

        #region Ctor

        public EnergyTypeCombobox()
        {
            SelectionChanged += new SelectionChangedEventHandler(EnumDeviceValueComboBox_SelectionChanged);
        }

        #endregion

        #region Handler

        /// <summary>
        /// Called when the combo-box selection is changed
        /// </summary>
        private void EnumDeviceValueComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Nothing is reported until the id and the enum type are set and an item is selected,
            // so clearing the selection raises no event. The supplier must be set by then, because
            // it is read here before the event is built.
            if (m_AttachedDeviceValueId.HasValue && m_AttachedEnumType != null && SelectedItem != null)
            {

                int Eptype = int.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType).ToString());
                int val = int.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString());

                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();

                args.DeviceValueId = m_AttachedDeviceValueId.Value;
                // The tag is the boxed UInt16 stored when the items were built, so listeners
                // receive a UInt16.
                args.NewValue = ((ComboBoxItem)SelectedItem).Tag;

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
                // The enum type can be set only once, and a second call throws, so the item list
                // is built a single time.
                if (m_AttachedEnumType == null)
                {
                    m_AttachedEnumType = value;

                    EnumValueWithRawValue[] values = EnumHelper.GetAllValues(value);

                    this.Items.Clear();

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

        #endregion

        /// <summary>
        /// Updates the control with the specified value from the specified
        /// device value.
        /// </summary> 
        /// <param name="deviceValueId">The device value to get the value from</param>
        /// <param name="value">The value to update the control with</param>       
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // Only 6 keeps its value, and any other number selects the item tagged 0. For example,
            // 6 selects tag 6, while 3 or 9 selects tag 0. The value's text must parse as an int.
            int convvalue = int.Parse(value.ToString());
            UInt16 convvalue2 = (UInt16)convvalue;
            if (convvalue != 6)
            {
                convvalue2 = 0;
            }
            ComboBoxItem selectedItem = null;

            foreach (ComboBoxItem item in Items)
            {                 
                // Equals on a UInt16 matches only a boxed UInt16 holding the same number, which is
                // what the tags hold.
                if (convvalue2.Equals(item.Tag))
                {
                    selectedItem = item;
                    break;
                }
                    
            }

            // With no match the selection is cleared, and the selection handler then raises no
            // event.
            if(selectedItem == null)
                this.SelectedIndex = -1;


            SelectedItem = selectedItem;
        }

    }
}
