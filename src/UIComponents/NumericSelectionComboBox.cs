using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Connect = Dorderex.InstrumentLink.UIComponents.Connect;
using System;
using System.Windows.Controls;
using System.Windows.Media;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// A combobox for selecting a numeric value from a range.
    /// It is, compared to the base class, extended by funtionality for
    /// a device supplier and value id, allowing value-refreshment on
    /// reception of new respective device values.
    /// </summary>
    public class NumericSelectionComboBox : ComboBox, IUIDeviceValuePresenter
    {
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;
        private Dorderex.InstrumentLink.Devices.IDeviceValueSupplier m_DeviceValueSupplier;
        private Connect.DeviceValueEnums.NumericTypeConditions m_NumTypeCond = Connect.DeviceValueEnums.NumericTypeConditions.None;
        private Connect.DeviceValueEnums.WordUint32 m_wordPos;
        private bool m_RangeIsSet = false;
        private bool m_DefaultValue = false;
        private int m_Offset = 0;

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check.
        /// </summary>
        private event EventHandler<DeviceValueChangedEventArgs> DeviceValueChangedEvent = delegate { };

        /// <summary>
        /// NumericSelectionComboBox C'tor
        /// </summary>
        public NumericSelectionComboBox()
        {
            this.SelectionChanged += EnumDeviceValueComboBox_SelectionChanged;
        }

        /// <summary>
        /// Actual event handling of changed selection of an item in the combobox.
        /// Triggers the DeviceValueChangedEvent by raising the event containing all
        /// information about the changed value.
        /// </summary>
        private void EnumDeviceValueComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this.SelectedItem != null && this.m_AttachedDeviceValueDataType != null && this.m_AttachedDeviceValueId != null && 
                    this.m_RangeIsSet == true)
                {
                    DeviceValueChangedEventArgs eventArgs = new DeviceValueChangedEventArgs();
                    eventArgs.DeviceValueId = this.m_AttachedDeviceValueId.Value;

                    // Every item's Tag is a boxed ushort, including the red error item, so this
                    // unboxing cast only holds while PopulateWithRange keeps storing ushort tags.
                    ushort word = (ushort)(((System.Windows.Controls.ComboBoxItem)SelectedItem).Tag);

                    switch (m_AttachedDeviceValueDataType.Value)
                    {
                        case DeviceValueVirtualDataType.UInt16:
                            eventArgs.NewValue = word;
                            break;
                        case DeviceValueVirtualDataType.UInt32:
                            // The device's current 32-bit value is read again on each change, so
                            // the half not shown here is taken from the latest supplied value, not
                            // from a cached copy.
                            uint value32 = uint.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString());

                            if(this.m_wordPos == Connect.DeviceValueEnums.WordUint32.LowWord) // set low word of uint32, need to keep high value
                            {
                                // Keeps the current high word and replaces the low word with the
                                // selection; e.g. a current value of 0x12345678 with 9 selected
                                // gives 0x12340009.
                                eventArgs.NewValue = (uint)(GetDWord32Value(value32,Connect.DeviceValueEnums.WordUint32.HighWord) | word);
                            }
                            else if (this.m_wordPos == Connect.DeviceValueEnums.WordUint32.HighWord) // set high word of uint32, need to keep low value
                            {
                                // Keeps the current low word and moves the selection into the high
                                // word; e.g. a current value of 0x12345678 with 9 selected gives
                                // 0x00095678. The shift is done on int, so the result is cast back
                                // to uint.
                                eventArgs.NewValue = (uint)((word << 16) | GetDWord32Value(value32, Connect.DeviceValueEnums.WordUint32.LowWord));
                            }
                            else
                            {
                                eventArgs.NewValue = (uint)word;
                            }
                            break;
                        default:
                            throw new NotImplementedException("Missing: " + m_AttachedDeviceValueDataType.Value);
                    }

                    DeviceValueChangedEvent(this, eventArgs);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in NumericSelectionComboBox and func. EnumDeviceValueComboBox_SelectionChanged()"
                    , ex.Message);
            }
        }

        /// <summary>
        /// Initialises the combo box by populating it with numeric elements of the given range
        /// based on property settings and received device values.
        /// </summary>
        public void SetRange(int min,int max)
        {
            var error = false;
            string valRange = "";
            // The data type must be attached before any range is set, because population chooses
            // tag types from it.
            if (m_AttachedDeviceValueDataType == null)
            {
                throw new InvalidOperationException("AttachedDeviceValueDataType isn't set yet!");
            }
            try
            {
                if (m_AttachedDeviceValueId != null && m_DeviceValueSupplier != null && this.m_NumTypeCond != NumericTypeConditions.SignalPicker)
                {
                    // If m_wordPos is neither LowWord nor HighWord, the whole 32-bit value comes
                    // back as text, and ushort.Parse below throws for anything above 65535. That
                    // exception is caught and logged.
                    valRange = (GetWord32Value(uint.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString()),m_wordPos));

                    // A stored value of zero is never flagged, even when zero lies outside
                    // min..max.
                    if (valRange.ToString() != null && valRange.ToString() != "" && ushort.Parse(valRange) != 0)
                    {
                        if (ushort.Parse(valRange) > (ushort)max || ushort.Parse(valRange) < (ushort)min)
                        {
                            error = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in NumericSelectionComboBox and func. SetRange()"
                    , ex.Message);
            }

            // Population runs even when reading or parsing the stored value failed; error then
            // stays false and the plain range is shown.
            this.PopulateWithRange(min, max, error, valRange,m_Offset);
            // Events are suppressed until the first SetRange, so the selection made while SetRange
            // itself populates the list is not reported as a user change. ResetRange does not set
            // this flag.
            this.m_RangeIsSet = true;
        }

        /// <summary>
        /// Initialises the combo box by populating it with numeric elements of the given range.
        /// </summary>
        public void ResetRange(int min, int max, int offset)
        {
            this.PopulateWithRange(min, max, false, "", offset);
        }

        private void PopulateWithRange(int min, int max, bool error, string valRange, int offSet)
        {
            object selTag = null;
            int valrng;

            // get value in case of any selection happend before override the selection
            if (this.SelectedItem != null)
            {
                // The previous selection is remembered so that repopulating keeps it, as long as
                // it still lies within the new range.
                selTag = ((System.Windows.Controls.ComboBoxItem)SelectedItem).Tag;

                // check for exception when parsing sometimes happens
                if(int.TryParse(selTag.ToString(),out valrng)) 
                {
                    if (valrng > max || valrng < min)
                    {
                        selTag = null;
                    }
                }
            }

            this.Items.Clear();
            for (int i = min; i <= max; i++)
            {
                var comboBoxItem = new ComboBoxItem();
                // The text shown is shifted by the offset, but the Tag keeps the raw value i. For
                // example, with min 0 and offset 1, the first item reads "1" and carries Tag 0.
                comboBoxItem.Content = (i+offSet).ToString();
                switch (m_AttachedDeviceValueDataType.Value)
                {
                    case DeviceValueVirtualDataType.UInt16:
                    case DeviceValueVirtualDataType.UInt32:
                        // Both data types get 16-bit tags because a UInt32 value is edited here
                        // one word at a time. Values of i outside 0..65535 wrap when cast.
                        comboBoxItem.Tag = (ushort)i;
                        break;
                    default:
                        throw new NotImplementedException("Missing: " + m_AttachedDeviceValueDataType.Value);
                }
                this.Items.Add(comboBoxItem);
            }

            ComboBoxItem cb = new System.Windows.Controls.ComboBoxItem();

            if (error)
            {
                try
                {
                    cb.Content = CompanyNameOEM.OEMLanguageString("Global_Error_Configuration_Data_Invalid");
                    // The error item carries the out-of-range stored value as its tag, so leaving
                    // it selected reports the unchanged value.
                    cb.Tag = ushort.Parse(valRange);
                    cb.Foreground = Brushes.Red;
                    this.Items.Add(cb);
                    // Selecting the error item raises SelectionChanged, so the stored value is
                    // reported once m_RangeIsSet is true.
                    this.SelectedIndex = this.Items.Count - 1;
                }
                catch (Exception ex)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in NumericSelectionComboBox and func. PopulateWithRange()"
                        , ex.Message);
                }
            }
            else
            {
                if (selTag != null)
                {
                    if (!this.TryPreselect(selTag))
                    {
                        // If the remembered value cannot be found among the new items, the last
                        // item is selected.
                        this.SelectedIndex = (this.Items.Count - 1);
                    }
                }
                // select 1st element after populating
                else if (this.Items.Count > 0)
                {
                    this.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Updates the displayed value by selecting the corresponding item element
        /// in the combobox. If there are no items or no corresponding element found,
        /// the existing selection in the combobox is removed.
        /// </summary>
        public void UpdateWithValue(DeviceValueId deviceValueId, Object value)
        {
            // A value with no matching item clears the selection, unless DefaultValueRequired
            // forces the first item.
            if (!this.TryPreselect(value))
            {
                this.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Tries to select the corresponding item element
        /// in the combobox by evaluating the contained data types.
        /// </summary>
        private bool TryPreselect(Object value)
        {
            try
            {
                string cboxvalue;
                switch (m_AttachedDeviceValueDataType.Value)
                {
                    case DeviceValueVirtualDataType.UInt16:
                        cboxvalue = value.ToString();
                        break;
                    case DeviceValueVirtualDataType.UInt32:
                        uint value32 = uint.Parse(value.ToString());
                        cboxvalue = (GetWord32Value(value32, m_wordPos));
                        break;
                    default:
                        throw new NotImplementedException("Missing: " + m_AttachedDeviceValueDataType.Value);
                }

                ComboBoxItem preselectCbItem = null;
                foreach (var item in this.Items)
                {
                    ComboBoxItem cbItem = (ComboBoxItem)item;
                    // Matching is done on the text of the tag, so the raw tag is compared and the
                    // offset is ignored.
                    if (cboxvalue == cbItem.Tag.ToString())
                    {
                        preselectCbItem = cbItem;
                        break;
                    }
                }

                if (preselectCbItem == null)
                {
                    // if m_DefaultValue is true, it is necessary to have a default value (i.e. at sample point)
                    // so the first item is force selected for preselection if exists within combox
                    if (this.m_DefaultValue == true && this.Items[0] != null)
                    {
                        preselectCbItem = (ComboBoxItem)this.Items[0];
                    }
                    else
                    {
                        return false;
                    }
                }
                this.SelectedItem = preselectCbItem;
                return true;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in NumericSelectionComboBox and func. PopulateWithRange()"
                    , ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This method allows to retrieve LowWord (16bit) value or HighWord (16bit) from a Uint32 (32bit) value. 
        /// Default is Uint32 value
        /// </summary>
        private string GetWord32Value(uint val32,Connect.DeviceValueEnums.WordUint32 wordpos)
        {
            var val16 = val32.ToString();
            switch (wordpos)
            {
                case Connect.DeviceValueEnums.WordUint32.LowWord:
                    // Example: 0x12345678 yields "22136", which is 0x5678.
                    val16 = ((ushort)(val32 & 0xFFFF)).ToString();
                    break;
                case Connect.DeviceValueEnums.WordUint32.HighWord:
                    // Example: 0x12345678 yields "4660", which is 0x1234.
                    val16 = ((ushort)(val32 >> 16)).ToString();
                    break;
            }
            return val16;
        }

        /// <summary>
        /// This method allows to keep only the LowWord (16bit) or HighWord (16bit) part of a Uint32 (32bit) value.
        /// </summary>
        private uint GetDWord32Value(uint val32, Connect.DeviceValueEnums.WordUint32 wordpos)
        {
            uint dval32 = val32;
            switch (wordpos)
            {
                case Connect.DeviceValueEnums.WordUint32.LowWord:
                    dval32 = (uint)(val32 & 0xFFFF);
                    break;
                case Connect.DeviceValueEnums.WordUint32.HighWord:
                    // Unlike GetWord32Value, the high word stays in place (not shifted), so it can
                    // be ORed directly with a new low word.
                    dval32 = (uint)(val32 & 0xFFFF0000);
                    break;
            }
            return dval32;
        }

        /// <summary>
        /// Event notifying about changed device values.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged
        {
            add { DeviceValueChangedEvent += value; }
            remove { DeviceValueChangedEvent -= value; }
        }

        /// <summary>
        /// Value-id of device which is represented by the component in the combo box.
        /// Must be set exactly once.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                // Attached once only; a second assignment throws.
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
        /// NumTypeCond for Special Items like Upload (Data Upload, Photodiode Upload)
        /// </summary>
        public Connect.DeviceValueEnums.NumericTypeConditions  NumTypeCond
        {
            set
            {
                this.m_NumTypeCond = value;
            }
        }
        /// <summary>
        /// Word Position of the Input Range.
        /// Needed for Uint32 values which contain 2 WORDs
        /// </summary>
        public Connect.DeviceValueEnums.WordUint32 WordPos
        {
            set
            {
                this.m_wordPos = value;
            }
        }
        public int Offset
        {
            set
            {
                m_Offset = value;
            }
        }
        /// <summary>
        /// Virtual Data type of Device Value which is represented by the component in the combo box.
        /// Must be set exactly once.
        /// </summary>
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

        /// <summary>
        /// Device value supplier UI component which can be used
        /// to acquire current values. Must be set exactly once.
        /// </summary>
        public Dorderex.InstrumentLink.Devices.IDeviceValueSupplier DeviceValueSupplier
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
        /// Disables the component without write permission, so the user is not able to write the value to the device
        /// </summary>
        public void UpdatePermissions(UserRights userRightState)
        {
            // Only ReadAndWrite and AllPermissions enable the box; every other right leaves it
            // read-only.
            if (userRightState == UserRights.ReadAndWrite || userRightState == UserRights.AllPermissions)
            {
                this.IsEnabled = true;
            }
            else
            {
                this.IsEnabled = false;
            }
        }

        public bool DefaultValueRequired
        {
            set
            {
                m_DefaultValue = value;
            }
        }
    }
}
