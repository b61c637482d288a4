/*
 * A WPF control for picking an I/O type and then an I/O channel for that type, reporting each
 * choice as a device value change. The constructor fills the type box from an enum, minus the
 * excluded values, and wires both boxes' selection changes to DeviceValueChanged. The host sets
 * the supplier and the two attached ids once each, then pushes values through UpdateWithValue. A
 * type value rebuilds the channel box through PopulatedComboBox, while a channel value only moves
 * the channel selection. Preselect maps a raw ushort back to the item whose Tag holds it.
 */
#region USINGS

using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Linq;
using System.Windows.Controls;

#endregion USINGS

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Interaction logic for IOTypeIOPicker.xaml
    /// </summary>
    public partial class IOTypeIOPicker : UserControl, IUIDeviceValuePresenter,IUICompanyLanguages
    {
        #region FIELDS

        /// <summary>
        /// Id reported when the type box changes and matched in UpdateWithValue; it must be set
        /// before either happens, since both read .Value, which throws while it is null.
        /// </summary>
        private DeviceValueId? m_AttachedIOTypeDeviceValueId;
        /// <summary>
        /// Id reported when the channel box changes and matched in UpdateWithValue; it has the same
        /// must-be-set rule as the type id.
        /// </summary>
        private DeviceValueId? m_AttachedIODeviceValueId;
        /// <summary>
        /// Source of board counts and the object passed to each channel item; it can be set only
        /// once.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Enum that fills the type box; UpdateWithValue also compares it with MeasuremenIOType to
        /// decide whether Others_legacy gets a channel list.
        /// </summary>
        private readonly Type m_IOTypeEnum;

        /// <summary>
        /// Values kept out of the type box; see PopulatedEnumBox for how a match is decided.
        /// </summary>
        private EnumValueWithRawValue[] m_NotAllowedValues;

        #endregion FIELDS

        #region CONSTRUCTOR

        public IOTypeIOPicker(Type ioType, EnumValueWithRawValue[] notAllowedValues)
        {
            this.InitializeComponent();
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            this.m_IOTypeEnum = ioType;
            this.m_NotAllowedValues = notAllowedValues;
            // The type box is filled and preselected before any handler is attached, so selecting
            // raw value 0 here raises no DeviceValueChanged while the attached ids are still
            // unset.
            this.PopulatedEnumBox(this.m_IOTypeComboBox, ioType, notAllowedValues);
            this.Preselect(this.m_IOTypeComboBox, 0);
            // The channel box stays disabled until UpdateWithValue receives a type that has
            // channels.
            this.m_IOComboBox.IsEnabled = false;

            // Also fires when Preselect in UpdateWithValue moves the selection to a different
            // item, so a value pushed in by the host is reported back through DeviceValueChanged.
            this.m_IOTypeComboBox.SelectionChanged += (sender, ea) =>
            {
                // on this control the IOType controls the completre IOComboBox
                if (this.m_IOTypeComboBox.SelectedItem != null)
                {
                    // the Tag property on the ComboBoxItem holds the backvalue0
                    ComboBoxItem selected = (ComboBoxItem)this.m_IOTypeComboBox.SelectedItem;

                    DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                    args.DeviceValueId = this.m_AttachedIOTypeDeviceValueId.Value;
                    args.NewValue = (ushort)(selected.Tag);
                    this.DeviceValueChanged(this, args);
                }
            };

            this.m_IOComboBox.SelectionChanged += (sender, ea) =>
            {
                // SelectedItem is null after Items.Clear() in UpdateWithValue, so this check stops
                // an event that has no value.
                if (this.m_IOComboBox.SelectedItem != null)
                {
                    // the Tag property on the ComboBoxItem holds the backvalue0
                    ComboBoxItem selected = (ComboBoxItem)this.m_IOComboBox.SelectedItem;

                    DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                    args.DeviceValueId = this.m_AttachedIODeviceValueId.Value;
                    // Tag is always a boxed ushort in this control, so this unboxing matches every
                    // item built here.
                    args.NewValue = (ushort)(selected.Tag);
                    this.DeviceValueChanged(this, args);
                }
            };
        }

        #endregion CONSTRUCTOR

        #region IUIDEVICEVALUEPRESENTER

        public IDeviceValueSupplier DeviceValueSupplier
        {
            set
            {
                // Write-once: a second assignment throws, even if it passes the same supplier.
                if (this.m_DeviceValueSupplier == null)
                {
                    this.m_DeviceValueSupplier = value;
                }
                else throw new InvalidOperationException("DeviceValueSupplier already set!");
            }
        }

        public DeviceValueId AttachedUnitTypeDeviceValueId
        {
            set
            {
                // Despite the property name, this sets the type id; it is also write-once.
                if (!this.m_AttachedIOTypeDeviceValueId.HasValue)
                {
                    this.m_AttachedIOTypeDeviceValueId = value;
                }
                else throw new InvalidOperationException("AttachedIOTypeDeviceValueId already set!");
            }
        }

        public DeviceValueId AttachedUnitDeviceValueId
        {
            set
            {
                // Sets the channel id; a second assignment throws.
                if (!this.m_AttachedIODeviceValueId.HasValue)
                {
                    this.m_AttachedIODeviceValueId = value;
                }
                else throw new InvalidOperationException("AttachedIODeviceValueId already set!");
            }
        }

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // Throws if the type id was never attached, because .Value is read before any
            // comparison.
            if (deviceValueId == this.m_AttachedIOTypeDeviceValueId.Value)
            {
                if(value == null)
                {
                    // A missing type value is treated as raw 2 and goes through the same path as a
                    // real value.
                    value = (ushort)2;
                }
                // update the IOType - control
                this.Preselect(this.m_IOTypeComboBox, (ushort)value);
                // initialize the IO box
                VolumeFlowInputConcerterType ioType = (VolumeFlowInputConcerterType)(ushort)(value);
                // Clearing first keeps the "Already initialized" checks in PopulatedComboBox from
                // throwing when the type changes again.
                this.m_IOComboBox.Items.Clear();
                switch (ioType)
                {
                    // NotInUse shows one disabled "None" entry with tag 0, so the channel box
                    // still shows a value.
                    case VolumeFlowInputConcerterType.NotInUse:
                        this.m_IOComboBox.IsEnabled = false;
                        this.m_IOComboBox.Visibility = System.Windows.Visibility.Visible;
                        ComboBoxItem item = new ComboBoxItem();
                        item.Content = "None";
                        item.Tag = (ushort)0;
                        this.m_IOComboBox.Items.Add(item);
                        this.m_IOComboBox.SelectedIndex = 0;
                        break;
                    case VolumeFlowInputConcerterType.Others_legacy:
                        // Others_legacy gets an analog-input channel list unless the type enum is
                        // MeasuremenIOType, in which case the channel label and box are hidden.
                        if(this.m_IOTypeEnum != typeof(MeasuremenIOType))
                        {
                            this.m_IOComboBox.IsEnabled = true;
                            this.m_IOComboBox.Visibility = System.Windows.Visibility.Visible;
                            this.PopulatedComboBox(this.m_IOComboBox, ioType);
                        }
                        else
                        {
                            m_IOlb.Visibility = m_IOComboBox.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        
                        break;
                    case VolumeFlowInputConcerterType.Analog_Input_Acronym:
                    case VolumeFlowInputConcerterType.Virtual_Analog_Input_Acronym:
                    case VolumeFlowInputConcerterType.Analog_Output_Acronym:
                    case VolumeFlowInputConcerterType.INET_PV1:
                    case VolumeFlowInputConcerterType.INET_PV2:
                        this.m_IOComboBox.IsEnabled = true;
                        this.m_IOComboBox.Visibility = System.Windows.Visibility.Visible;
                        this.PopulatedComboBox(this.m_IOComboBox, ioType);
                        break;
                    // Any type not listed has no channel choice, so both the label and the box are
                    // collapsed.
                    default:
                        m_IOlb.Visibility = m_IOComboBox.Visibility = System.Windows.Visibility.Collapsed;
                        break;
                }
                // Picks the first channel after a rebuild; the host can then set the real channel
                // through the channel id.
                if (this.m_IOComboBox.Items.Count > 0)
                {
                    this.m_IOComboBox.SelectedIndex = 0;
                }
                
            }
            else if(deviceValueId == this.m_AttachedIODeviceValueId.Value)
            {
                // If no item carries this tag, the current selection is left as it is.
                this.Preselect(this.m_IOComboBox, (ushort)value);
            }
            else throw new InvalidOperationException("What to do with key: " + deviceValueId);
        }

        #endregion IUIDEVICEVALUEPRESENTER

        #region EVENTS

        public event System.EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        #endregion EVENTS

        #region PRIVATEMETHODES

        /// <summary>
        /// Builds one item per enum value with its UI text as content and its raw value as a ushort
        /// Tag.
        /// </summary>
        private void PopulatedEnumBox(ComboBox cmb, Type enumType, EnumValueWithRawValue[] m_NotallowedValues)
        {
            EnumValueWithRawValue[] AllowedValues = EnumHelper.GetAllValues(enumType);
            EnumValueWithRawValue[] tempNotAllowedValue = AllowedValues;

            for (int i = 0; i < m_NotallowedValues.Count(); i++)
            {
                // An enum value is dropped if either its raw value or its name matches an excluded
                // entry. Example: excluding {raw 3, "X"} removes the value with raw 3 and any
                // value named "X". An empty exclusion array keeps every value.
                tempNotAllowedValue = tempNotAllowedValue.Where(x => x.RawValue != m_NotallowedValues[i].RawValue && x.EnumValue.ToString() != m_NotallowedValues[i].EnumValue.ToString()).ToArray();
            }
            //After removing element from array all Allowed value will be stored into tempNotAllowedValue
            AllowedValues = tempNotAllowedValue;


            cmb.Items.Clear();
            foreach (EnumValueWithRawValue val in AllowedValues)
            {
                ComboBoxItem item = new ComboBoxItem();
                {
                    item.Content = EnumResolver.GetUIText(val.EnumValue);
                    item.Tag = (ushort)(val.RawValue);
                }
                cmb.Items.Add(item);
            }
        }

        /// <summary>
        /// Adds channel items to m_IOComboBox; enum values without a case add nothing.
        /// </summary>
        private void PopulatedComboBox(ComboBox cmb, VolumeFlowInputConcerterType IOvalue)
        {
            
            switch (IOvalue)
            {
                case VolumeFlowInputConcerterType.Others_legacy:
                case VolumeFlowInputConcerterType.Analog_Input_Acronym:
                    if (this.m_IOComboBox.Items.Count > 0)
                        throw new InvalidOperationException("Already initialized");

                    int amountAI;
                    // An nConnect device is fixed at one, giving two items (tags 0 and 1).
                    if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect)
                        amountAI = 1;
                    else
                    {
                        try
                        {
                        // Any failure, including an unset supplier or a value that is not a boxed
                        // ushort, falls back to 0, which leaves a single item with tag 0.
                        amountAI = (ushort)this.m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI);
                        }
                        catch
                        {
                            amountAI = 0;
                        }
                    }

                    // The loop is inclusive, so a count of 3 gives tags 0 to 3, which is four
                    // items. Others_legacy items are built as Analog_Input_Acronym.
                    for (int i = 0; i <= amountAI; i++)
                    {
                        ushort val = (ushort)i;
                        ComboBoxItem item = new ComboBoxItem();
                        IOTypeIOPickerItem uiElement = new IOTypeIOPickerItem(this.m_DeviceValueSupplier, val, VolumeFlowInputConcerterType.Analog_Input_Acronym);
                        item.Content = uiElement;
                        item.Tag = val;
                        this.m_IOComboBox.Items.Add(item);
                    }                   
                    break;

                case VolumeFlowInputConcerterType.Analog_Output_Acronym:
                    if (this.m_IOComboBox.Items.Count > 0)
                        throw new InvalidOperationException("Already initialized");

                    int amountAO;
                    if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect)
                        amountAO = 1;
                    else
                    {
                        try
                        {
                            // Same fallback as the analog-input count: any exception gives a
                            // single item with tag 0.
                            amountAO = (ushort)this.m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO);
                        }
                        catch
                        {
                            amountAO = 0;
                        }
                    }

                    for (int i = 0; i <= amountAO; i++)
                    {
                        ushort val = (ushort)i;
                        ComboBoxItem item = new ComboBoxItem();
                        IOTypeIOPickerItem uiElement = new IOTypeIOPickerItem(this.m_DeviceValueSupplier, val, VolumeFlowInputConcerterType.Analog_Output_Acronym);
                        item.Content = uiElement;
                        item.Tag = val;
                        this.m_IOComboBox.Items.Add(item);
                    }
                    break;
                case VolumeFlowInputConcerterType.Virtual_Analog_Input_Acronym:
                    // Virtual inputs always get 17 items (tags 0 to 16), with no board lookup and
                    // no "Already initialized" check.
                    for (int i = 0; i <= 16; i++)
                    {
                        ushort val = (ushort)i;
                        ComboBoxItem item = new ComboBoxItem();
                        IOTypeIOPickerItem uiElement = new IOTypeIOPickerItem(this.m_DeviceValueSupplier, val, VolumeFlowInputConcerterType.Virtual_Analog_Input_Acronym);
                        item.Content = uiElement;
                        item.Tag = val;
                        this.m_IOComboBox.Items.Add(item);
                    }
                    break;
                case VolumeFlowInputConcerterType.INET_PV1:
				case VolumeFlowInputConcerterType.INET_PV2:
					for (int i = 0; i <= 16; i++)
					{
						ushort val = (ushort)i;
						ComboBoxItem item = new ComboBoxItem();
						// Each item is given the actual INET type, so PV1 and PV2 items stay
						// distinct.
						IOTypeIOPickerItem uiElement = new IOTypeIOPickerItem(this.m_DeviceValueSupplier, val, IOvalue);
						item.Content = uiElement;
						item.Tag = val;
						this.m_IOComboBox.Items.Add(item);
					}
					break;
			}
        }

        /// <summary>
        /// Linear search for the first item whose Tag equals backValue; it returns false and leaves
        /// the selection as it is when none matches.
        /// </summary>
        private bool Preselect(ComboBox cmb, ushort backValue)
        {
            ComboBoxItem itemToSelect = null;
            foreach (ComboBoxItem item in cmb.Items)
            {
                if (backValue.Equals((ushort)item.Tag))
                {
                    itemToSelect = item;
                    break;
                }
            }
            if (itemToSelect != null)
            {
                cmb.SelectedItem = itemToSelect;
                return true;
            }
            else return false;

        }

        /// <summary>
        /// Runs from the constructor only when the OEM company is not Dorderex; any exception is
        /// written to the program log instead of being thrown.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in UnitTypeUnitPicker and func. LocalLanguageResource_Initialized()", error.Message);
            }
        }

        #endregion PRIVATEMETHODS
    }
}
