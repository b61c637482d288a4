using System;
using System.Linq;
using System.Windows.Controls;

using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using System.Windows.Media;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Class handles all Enum ComboBoxes. Containing various variable Enum ranges to choose from
    /// </summary>
    public class EnumDeviceValueVariableComboBox : ComboBox, IUIDeviceValuePresenter
    {
        /// <summary>
        /// Set once through AttachedEnumType; its setter fills the item list, so every other
        /// property it reads must be assigned before it.
        /// </summary>
        System.Type m_AttachedEnumType = null;
        DeviceValueId? m_AttachedDeviceValueId = null;
        DeviceValueVirtualDataType? m_AttachedDeviceValueDataType = null;

        //when set variable list items between start and stop
        ushort? m_AttachedVariableStopValue = null;
        /// <summary>
        /// Start and stop are positions in the array from EnumHelper.GetAllValues, not raw enum
        /// values; both are only read when AttachedEnumType is set.
        /// </summary>
        ushort? m_AttachedVariableStartValue = null;

        IDeviceValueSupplier m_DeviceValueSupplier;

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        public EnumDeviceValueVariableComboBox()
        {
            SelectionChanged += new SelectionChangedEventHandler(EnumDeviceValueVariableComboBox_SelectionChanged);
        }

        /// <summary>
        /// Inform subscribers that combobox selection changed
        /// </summary>
        private void EnumDeviceValueVariableComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Fires only once the data type, value id and enum type are all set, so selections
            // made while the list is being filled raise no event.
            if (m_AttachedDeviceValueDataType != null
                && m_AttachedDeviceValueId != null
                && m_AttachedEnumType != null
                && SelectedItem != null)
            {               
                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                args.DeviceValueId = m_AttachedDeviceValueId.Value;
                // The Tag holds the raw value already cast to the device data type, so subscribers
                // receive a UInt16, UInt32 or Int16 rather than the enum.
                args.NewValue = ((ComboBoxItem)SelectedItem).Tag;

                DeviceValueChanged(this, args);
            }
        }

        /// <summary>
        /// Each of these attach properties may be set only once; a second assignment throws.
        /// </summary>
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
        /// When set, choose enum items in the combobox between the stop and start value.
        /// </summary>
        public ushort AttachedVariableStopValue
        {
            set
            {
                m_AttachedVariableStopValue = value;
            }
        }

        /// <summary>
        /// When set, choose enum items in the combobox between the start and stop value.
        /// </summary>
        public ushort AttachedVariableStartValue
        {
            set
            {
                m_AttachedVariableStartValue = value;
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


        public Type AttachedEnumType
        {
            set
            {
                if (m_AttachedEnumType == null)
                {
                    m_AttachedEnumType = value;

                    // An enum with no members leaves this array empty, so the read of element zero
                    // below throws.
                    EnumValueWithRawValue[] currentEnumValues = EnumHelper.GetAllValues(value);

                    int enumArraySize = currentEnumValues.Count() - 1;

                    int MinRange = 0;
                    int MaxRange = enumArraySize;
                    // Fallback current value is the raw value of the first enum member, used when
                    // no device value can be read.
                    UInt16 cWord = (UInt16)currentEnumValues[0].RawValue;

                    // start with current value if the value has been set before 
                    if (m_AttachedDeviceValueId != null)
                    {
                        // Reads through the supplier, so DeviceValueSupplier must be set before
                        // this setter whenever the value id is set, or this throws on null.
                        object currentDeviceValue = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value);
                        // A successful parse leaves the device value in cWord; a null or
                        // unparsable value also overwrites cWord with 0 through the out argument,
                        // replacing the first-member fallback.
                        if (currentDeviceValue != null
                            && UInt16.TryParse(currentDeviceValue.ToString(), out cWord))
                        {
                            //Do nothing
                        }
                    }
                    // only add items to list when max hasn't reach max size
                    if (m_AttachedVariableStopValue != null)
                    {
                        // A stop past the last index is cut back to it; for example, five members
                        // and a stop of 9 gives MaxRange 4.
                        if (int.TryParse(m_AttachedVariableStopValue.ToString(), out MaxRange))
                        {
                            //if set higher then default combobox number. Limit too max enum size
                            if (MaxRange > enumArraySize)
                            {
                                MaxRange = enumArraySize;
                            }
                        }
                    }
                    //Assign item to be list start number
                    if (m_AttachedVariableStartValue != null)
                    {
                        // A start past the stop is moved onto it, so the loop always adds at least
                        // one item.
                        if (int.TryParse(m_AttachedVariableStartValue.ToString(), out MinRange))
                        {
                            //if set higher then default combobox number. Limit too last enum number
                            if (MinRange > MaxRange)
                            {
                                MinRange = MaxRange;
                            }
                        }
                    }

                    this.Items.Clear();

                    //Just need to start on these list options range instead of complete enumeration 
                    for (int index = MinRange; index <= MaxRange; index++)
                    {
                        var enumValue = currentEnumValues[index];

                        ComboBoxItem newItem = new ComboBoxItem();
                        // Assigning AttachedDeviceValueDataType after this setter leaves it null
                        // here and throws; any type other than these three also throws.
                        switch (m_AttachedDeviceValueDataType.Value)
                        {
                            case DeviceValueVirtualDataType.UInt16:
                                newItem.Tag = (UInt16)enumValue.RawValue;
                                break;
                            case DeviceValueVirtualDataType.UInt32:
                                newItem.Tag = (UInt32)enumValue.RawValue;
                                break;
                            case DeviceValueVirtualDataType.SInt16:
                                newItem.Tag = (Int16)enumValue.RawValue;
                                break;
                            default:
                                throw new InvalidOperationException(m_AttachedDeviceValueDataType.Value.ToString());
                        }

                        //Update strings with setting language
                        // Take the resource strings from EnumResolver
                        newItem.Content = EnumResolver.GetUIText(enumValue.EnumValue);
                        this.Items.Add(newItem);
                    }

                    //Finally worry about custom input from memory  
                    if (Enum.IsDefined(m_AttachedEnumType, (int)cWord))
                    {
                        // Compares raw values, so this only matches positions if the enum members
                        // are ordered by raw value.
                        if (cWord < (UInt16)currentEnumValues[MinRange].RawValue  // Less then option range
                            || cWord > (UInt16)currentEnumValues[MaxRange].RawValue) // more then option range
                        {

                            var enumValue = Enum.Parse(m_AttachedEnumType, cWord.ToString());
                            string enumNotAllowedStr =  EnumResolver.GetUIText(enumValue) +" ";

                            //show error not allowed in option
                            this.Items.Add(ErrorItem(cWord,enumNotAllowedStr));
                        }
                    }
                }
                else
                {
                    throw new InvalidOperationException("AttachedEnumType already set!");
                }
            }
        }

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            ComboBoxItem itemToSelect = null;

            foreach (var item in this.Items)
            {
                // A null value is matched as UInt16 zero; Equals also compares the boxed type, so
                // a UInt32 or Int16 Tag never matches it.
                if (value == null) 
                {
                    value = UInt16.Parse("0");
                }
                var comboItem = (ComboBoxItem)item;
                if (value.Equals(comboItem.Tag))
                {
                    itemToSelect = comboItem;
                    break;
                }
            }

            // Clearing the index first leaves nothing selected when no item matches.
            if (itemToSelect == null)
            {
                // Deal with unexisting value

                //And don't want this event triggered
                this.SelectedIndex = -1;
            }

            this.SelectedItem = itemToSelect;
        }

        private ComboBoxItem ErrorItem(object val,string enumNotAllowedStr)
        {
            ComboBoxItem errorItem = new ComboBoxItem()
            {
                //Update strings with setting language
                Content = enumNotAllowedStr + CompanyNameOEM.OEMLanguageString("Global_Error_Configuration_Data_Invalid"),
                Tag = UInt16.Parse(val.ToString()),
                Foreground = Brushes.Red
            };

            return errorItem;
        }
    }
}
