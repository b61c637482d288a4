/*
 * Lets the user pick a signal on a device as two linked values: a signal type from a combo box
 * filled from an enum, and a sequence number or, for one picker type, a sub-selection. The
 * constructor chooses the enum from the SignalPickerType, registers both combos with a
 * UIDeviceValuesContainerHelper built on the same value supplier, and only then hooks the type
 * combo's SelectionChanged. The top of the sequence-number range comes from
 * GetCurrentMaxSignalSequenceNumber, which reads the selected type's tag and either asks the
 * supplier for the I/O board's DI, DO or AI count or uses a fixed 16. Device values come in
 * through ProcessUpdatedValues to the helper, and the helper's change events are raised again from
 * this control.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using Dorderex.InstrumentLink;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.Devices;
    using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

    public partial class SignalPicker : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Owns the binding between the combos and device values; every registration, update and
        /// change notification goes through it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private DeviceValueId m_SignalTypeValueId;
        /// <summary>
        /// Kept so GetCurrentMaxSignalSequenceNumber can read the board's configured input and
        /// output counts at any time, not just during construction.
        /// </summary>
        private IDeviceValueSupplier m_ValueSupplier;
        /// <summary>
        /// Decides, both here and in the SelectionChanged handler, which enum the type tags are
        /// read as and whether the sequence combo or the sub-selection combo is used.
        /// </summary>
        private SignalPickerType m_SignalPickerType;
        /// <summary>
        /// Passed unchanged to every numeric sequence-number registration.
        /// </summary>
        private NumericTypeConditions checkNoError = NumericTypeConditions.SignalPicker;

        /// <summary>
        /// The two value ids are the device values the type combo and the number combo write to.
        /// prefixLabel fills the label in front of the number, and signalPickerType selects one of
        /// the branches below. Any picker type without a branch throws NotImplementedException.
        /// </summary>
        public SignalPicker(IDeviceValueSupplier valueSupplier, DeviceValueId signalTypeValueId, DeviceValueId signalSequenceNumberValueId, string prefixLabel, SignalPickerType signalPickerType)
        {
            this.InitializeComponent();
            this.m_SignalPickerType = signalPickerType;
            this.m_SignalTypeValueId = signalTypeValueId;
            this.m_ValueSupplier = valueSupplier;
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(valueSupplier);
            // The event field's initializer runs before this body, so DeviceValuesChanged is
            // already non-null when it is invoked here. Listeners get this control as sender, not
            // the helper.
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            this.m_SequenceNumberLabel.Content = prefixLabel;
            // Only an exact empty string hides the label. A null prefix leaves it visible with no
            // content.
            if (prefixLabel == string.Empty)
            {
                this.m_SequenceNumberLabel.Visibility = Visibility.Collapsed;
            }
            // Most branches follow the same pattern. The type combo is registered first, so its
            // selection can be in place before GetCurrentMaxSignalSequenceNumber reads it for the
            // number range, which always starts at 1.
            switch (signalPickerType)
            {
                case SignalPickerType.All:
                    this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalTypeOption));
                    // For example, if Digital_Input_Acronym is selected and the board reports 8
                    // digital inputs, the number combo offers 1 to 8. With no type selected the
                    // upper bound is 0.
                    this.m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_SignalSequenceNumberCombo, 1, this.GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, this.checkNoError);
                    break;

                case SignalPickerType.AllNoNotInUse:
                    this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalType));
                    this.m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_SignalSequenceNumberCombo, 1, this.GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, this.checkNoError);
                    break;

                case SignalPickerType.AllNoNotInUseNoLogicalFunction:
                    this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalTypeIOBoard));
                    this.m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_SignalSequenceNumberCombo, 1, this.GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, this.checkNoError);
                    break;
                case SignalPickerType.AnalogInput:
                    this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(AnalogInputOption));
                    this.m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_SignalSequenceNumberCombo, 1, this.GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, this.checkNoError);
                    break;

                case SignalPickerType.AnalogInputIntegrator:
                    this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalTypeIntegrator));
                    this.m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_SignalSequenceNumberCombo, 1, this.GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, this.checkNoError);
                    break;

                case SignalPickerType.DigitalInput:
                    this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(DigitalInputOption));
                    this.m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_SignalSequenceNumberCombo, 1, this.GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, this.checkNoError);
                    break;

                case SignalPickerType.DigitalOutput:
                    this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(DigitalOutputOption));
                    this.m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_SignalSequenceNumberCombo, 1, this.GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, this.checkNoError);
                    break;

                case SignalPickerType.NoAIHighNoAILow:
                    this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalTypeNoAI));
                    this.m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_SignalSequenceNumberCombo, 1, this.GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, this.checkNoError);
                    break;

                case SignalPickerType.DigitalOutputAndIntFlag:
                    this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(DigitalOutputAndIntFlag));
                    this.m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_SignalSequenceNumberCombo, 1, this.GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, this.checkNoError);
                    break;

                case SignalPickerType.DigitalOutputAndNetwork:
                    this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(DigitalOutputAndNetwork));
                    this.m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_SignalSequenceNumberCombo, 1, this.GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, this.checkNoError);
                    break;

                case SignalPickerType.DigitalOutputAndOther:
                    // This picker type swaps the number combo for a sub-selection combo. That
                    // combo lists either output numbers or InterLockOtherSignal entries, depending
                    // on the selected type.
                    this.m_SignalSequenceNumberCombo.Visibility = Visibility.Collapsed;
                    this.m_SignalSubSelectionCombo.Visibility = Visibility.Visible;
                    this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(DigitalOutputAndOther));
                    // The sub-selection combo is registered only once, here. Later type changes
                    // re-populate it in the SelectionChanged handler instead of registering it
                    // again.
                    if (this.m_SignalTypeCombo.SelectedItem != null)
                    {
                        // Unboxing Tag to ushort only works if the item's Tag holds a boxed
                        // ushort. Any other type throws InvalidCastException.
                        switch (((ushort)((ComboBoxItem)this.m_SignalTypeCombo.SelectedItem).Tag))
                        {
                            case (ushort)DigitalOutputAndOther.Digital_Output_Acronym:
                                // Here the outputs are a fixed 1 to 32, not the board's configured
                                // DO count.
                                this.m_ContainerHelper.RegisterDeviceValueComboBox(this.m_SignalSubSelectionCombo, signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, 1, 32);
                                break;

                            case (ushort)DigitalOutputAndOther.OtherSignal:
                                // A tag that is neither case leaves the sub-selection combo
                                // unregistered.
                                this.m_ContainerHelper.RegisterDeviceValueComboBox(this.m_SignalSubSelectionCombo, signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, typeof(InterLockOtherSignal));
                                break;
                        }
                    }
                    else
                    {
                        // With no type selected, a one-item placeholder range is registered, then
                        // cleared and disabled. The SelectionChanged handler enables it once a
                        // type is chosen.
                        this.m_ContainerHelper.RegisterDeviceValueComboBox(this.m_SignalSubSelectionCombo, signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, 1, 1);
                        this.m_SignalSubSelectionCombo.SelectedIndex = -1;
                        this.m_SignalSubSelectionCombo.IsEnabled = false;
                    }
                    break;

                default:
                    // The message names the enum member that has no branch.
                    throw new NotImplementedException("Missing: " + signalPickerType.ToString());
            }
            // The handler is attached only after registration, so any selection made while the
            // constructor registers the combos does not trigger a range reset. The initial range
            // has already been computed above.
            this.m_SignalTypeCombo.SelectionChanged += new SelectionChangedEventHandler(this.m_SignalTypeCombo_SelectionChanged);
        }

        /// <summary>
        /// Starts with an empty handler, so raising the event never needs a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        /// <summary>
        /// Hands a batch of device values, keyed by id, to the helper, which applies them to the
        /// registered combos.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            this.m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Write-only. It only restyles the prefix label, using resources that FindResource looks
        /// up through this control and its ancestors. A missing key throws.
        /// </summary>
        public bool IsAlarmBitSignal
        {
            set
            {
                if (value)
                {
                    this.m_SequenceNumberLabel.Style = (Style)this.FindResource("AlarmBitLabelStyle");
                }
                else
                {
                    this.m_SequenceNumberLabel.Style = (Style)this.FindResource("SignalBitLabelStyle");
                }
            }
        }

        /// <summary>
        /// Works out the highest selectable sequence number for the selected type and, as a side
        /// effect, turns the number combo on or off. It returns 0 when no type is selected or when
        /// a NotInUse branch breaks out of its switch. A tag that doesn't match a listed case
        /// throws NotImplementedException.
        /// </summary>
        private int GetCurrentMaxSignalSequenceNumber()
        {
            ComboBoxItem selectedItem = (ComboBoxItem)this.m_SignalTypeCombo.SelectedItem;
            if (selectedItem != null)
            {
                // The combo is enabled before the switch, so moving from NotInUse to a real type
                // turns it back on. With no selection, IsEnabled is left as it was.
                this.m_SignalSequenceNumberCombo.IsEnabled = true;
                // Here the tag is read as the enum that belongs to this picker type, by numeric
                // value.
                ushort itemTagValue = (ushort)selectedItem.Tag;
                switch (this.m_SignalPickerType)
                {
                    case SignalPickerType.All:
                        switch (((SignalTypeOption)itemTagValue))
                        {
                            // A signal that isn't in use has no number. The combo is disabled and
                            // the method falls through to return 0.
                            case SignalTypeOption.NotInUse:
                                this.m_SignalSequenceNumberCombo.IsEnabled = false;
                                break;

                            case SignalTypeOption.Digital_Input_Acronym:
                                // The board's configured DI count comes back as an object. It is
                                // printed and parsed, so it must be non-null and print as a plain
                                // integer, or int.Parse throws.
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());

                            case SignalTypeOption.Digital_Output_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());

                            // Analog high and low share one limit: the board's AI count.
                            case SignalTypeOption.Analog_Input_Acronym_High:
                            case SignalTypeOption.Analog_Input_Acronym_Low:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());

                            // Internal flags and both virtual analog kinds use a fixed limit of 16
                            // that does not depend on the board configuration.
                            case SignalTypeOption.Internal_Flag:
                                return 16;

                            case SignalTypeOption.Virtual_Analog_Input_Acronym_High:
                                return 16;

                            case SignalTypeOption.Virtual_Analog_Input_Acronym_Low:
                                return 16;

                            default:
                                throw new NotImplementedException();
                        }
                        break;

                    case SignalPickerType.NoAIHighNoAILow:
                        // Reads the tag as SignalTypeOption. Any analog or virtual analog value
                        // throws here, so only NotInUse, DI, DO and internal flags are accepted.
                        switch (((SignalTypeOption)itemTagValue))
                        {
                            case SignalTypeOption.NotInUse:
                                this.m_SignalSequenceNumberCombo.IsEnabled = false;
                                break;

                            case SignalTypeOption.Digital_Input_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());

                            case SignalTypeOption.Digital_Output_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
                            case SignalTypeOption.Internal_Flag:
                                return 16;

                            default:
                                throw new NotImplementedException();
                        }
                        break;

                    case SignalPickerType.AllNoNotInUse:
                        // Has no NotInUse case. Every branch returns or throws, so no break
                        // follows this switch.
                        switch (((SignalType)itemTagValue))
                        {
                            case SignalType.Digital_Input_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());

                            case SignalType.Digital_Output_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());

                            case SignalType.Analog_Input_Acronym_High:
                            case SignalType.Analog_Input_Acronym_Low:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());

                            case SignalType.Internal_Flag:
                                return 16;

                            default:
                                throw new NotImplementedException();
                        }

                    case SignalPickerType.AnalogInput:
                        // The combo stays enabled only for the analog-input option. Its limit is
                        // the board's AI count.
                        switch (((AnalogInputOption)itemTagValue))
                        {
                            case AnalogInputOption.NotInUse:
                                this.m_SignalSequenceNumberCombo.IsEnabled = false;
                                break;

                            case AnalogInputOption.Analog_Input_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());

                            default:
                                throw new NotImplementedException();
                        }
                        break;

                    case SignalPickerType.DigitalInput:
                        switch (((DigitalInputOption)itemTagValue))
                        {
                            case DigitalInputOption.NotInUse:
                                this.m_SignalSequenceNumberCombo.IsEnabled = false;
                                break;

                            case DigitalInputOption.Digital_Input_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());

                            default:
                                throw new NotImplementedException();
                        }
                        break;

                    case SignalPickerType.DigitalOutput:
                        switch (((DigitalOutputOption)itemTagValue))
                        {
                            case DigitalOutputOption.NotInUse:
                                this.m_SignalSequenceNumberCombo.IsEnabled = false;
                                break;

                            case DigitalOutputOption.Digital_Output_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());

                            default:
                                throw new NotImplementedException();
                        }
                        break;

                    case SignalPickerType.DigitalOutputAndOther:
                        // Only the digital-output choice has a numeric limit here. OtherSignal or
                        // any other tag falls out of the switch to the throw below.
                        switch (((DigitalOutputAndOther)itemTagValue))
                        {
                            case DigitalOutputAndOther.Digital_Output_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
                        }
                        throw new NotImplementedException();

                    case SignalPickerType.AllNoNotInUseNoLogicalFunction:
                        // Tags are read as SignalType, the same as the AllNoNotInUse case, but
                        // there is no internal-flag case, so that value throws.
                        switch (((SignalType)itemTagValue))
                        {
                            case SignalType.Digital_Input_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());

                            case SignalType.Digital_Output_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());

                            case SignalType.Analog_Input_Acronym_High:
                            case SignalType.Analog_Input_Acronym_Low:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());

                            default:
                                throw new NotImplementedException();
                        }

                    case SignalPickerType.DigitalOutputAndNetwork:
                        switch (((DigitalOutputAndNetwork)itemTagValue))
                        {
                            case DigitalOutputAndNetwork.Digital_Output_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
                        }
                        throw new NotImplementedException();

                    // The integrator offers only analog inputs, so the board's analog input count.
                    case SignalPickerType.AnalogInputIntegrator:
                        return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());

                    // Unlike the other pickers, NotInUse and internal flags disable the combo but
                    // still return 16, so its range stays 1 to 16 while it is disabled.
                    case SignalPickerType.DigitalOutputAndIntFlag:
                        switch (((DigitalOutputAndIntFlag)itemTagValue))
                        {
                            case DigitalOutputAndIntFlag.NotInUse:
                            case DigitalOutputAndIntFlag.Internal_Flag:
                                this.m_SignalSequenceNumberCombo.IsEnabled = false;
                                return 16;

                            case DigitalOutputAndIntFlag.Digital_Output_Acronym:
                                return int.Parse(this.m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());

                            default:
                                throw new NotImplementedException();
                        }
                }
            }
            // Reached with no selection or after a NotInUse break. The caller then passes the
            // range 1 to 0.
            return 0;
        }

        /// <summary>
        /// Keeps the second combo consistent with the newly chosen type. For DigitalOutputAndOther
        /// the sub-selection is re-populated. For every other picker the number range is recomputed
        /// from the board counts.
        /// </summary>
        private void m_SignalTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared type selection (an updated value that is not in the list) leaves the
            // sub-selection as it was.
            if (this.m_SignalPickerType == SignalPickerType.DigitalOutputAndOther)
            {
                if (this.m_SignalTypeCombo.SelectedItem == null) return;
                // This undoes the disabling applied in the constructor when no type was selected
                // at first.
                this.m_SignalSubSelectionCombo.IsEnabled = true;
                switch (((DigitalOutputAndOther)((ushort)((ComboBoxItem)this.m_SignalTypeCombo.SelectedItem).Tag)))
                {
                    case DigitalOutputAndOther.Digital_Output_Acronym:
                        // Same fixed 1 to 32 output range as in the constructor, presented on the
                        // already-registered combo.
                        this.m_SignalSubSelectionCombo.PresentRange(1, 32);
                        break;

                    case DigitalOutputAndOther.OtherSignal:
                        this.m_SignalSubSelectionCombo.PresentEnum(typeof(InterLockOtherSignal));
                        break;
                }
            }
            else
            {
                // Passes the new upper bound from the same method the constructor uses. Selecting
                // NotInUse therefore both disables the combo and resets it to 1 to 0.
                this.m_SignalSequenceNumberCombo.ResetRange(1, this.GetCurrentMaxSignalSequenceNumber(), 0);
            }
        }
    }
}
