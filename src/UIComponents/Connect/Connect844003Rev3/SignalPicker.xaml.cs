/*
 * Builds a WPF control that pairs a signal-type combo box with a sequence-number combo box and
 * keeps both in sync with device values. The constructor decides, from ConfigVersion flags and the
 * connected device type, which control-word options to show and which to block. It then registers
 * both combos with a UIDeviceValuesContainerHelper, which writes their values and raises
 * DeviceValuesChanged. The number range depends on the selected type:
 * GetCurrentMinSignalSequenceNumber and GetCurrentMaxSignalSequenceNumber compute it, at
 * construction and again on every type change, and ResetRange applies it. Updated device values
 * come in through ProcessUpdatedValues and are handed straight to the helper.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3 {
	public partial class SignalPicker : UserControl, IUIDeviceValuesContainer {

		/// <summary>
		/// Upper bound returned by GetCurrentMaxSignalSequenceNumber for any alarm word; with the
		/// minimum of 0 that AllAndControlWord gives these types, the range is 0 to 15.
		/// </summary>
		private const UInt16 alarmsBits = 0xF;
		/// <summary>
		/// Same bound for the status words, also giving the range 0 to 15.
		/// </summary>
		private const UInt16 statusBits = 0xF;

        /// <summary>
        /// Owns the registrations of every combo box in this control and forwards their value
        /// changes; it is created once in the constructor and never replaced.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        ///<summary>Saves the valueId of m_SignalTypeCombo</summary>
		private DeviceValueId m_SignalTypeValueId;
		/// <summary>
		/// Source of IO board counts (DI, DO, AI), which GetCurrentMaxSignalSequenceNumber reads to
		/// set the upper bound for those signal types.
		/// </summary>
		private IDeviceValueSupplier m_ValueSupplier;
		/// <summary>
		/// Fixed at construction; every switch in the range methods and the selection handler
		/// branches on it.
		/// </summary>
		private SignalPickerType m_SignalPickerType;
		/// <summary>
		/// First sequence number offered for analog inputs; stays 1 unless the constructor finds an
		/// nConnect device without the 844011 parameters, where it becomes 2.
		/// </summary>
		private int minAISignalNumber = 1;
        /// <summary>
        /// Passed by value when most picker types register their number combo; the AnalogInput
        /// branch of GetCurrentMaxSignalSequenceNumber later overwrites it with minAISignalNumber.
        /// </summary>
        private int minSignalNumber = 1;
		/// <summary>
		/// Upper bound for control words PC1 to PC3; drops to 2 on the nConnect compatibility path.
		/// </summary>
		private UInt16 nbPumps = 8;

		/// <summary>
		/// Enum type listed in the signal-type combo for AllAndControlWord; the choice between the
		/// two control-word enums is made once in the constructor.
		/// </summary>
		private Type getIFSignalType;

		/// <summary>
		/// Passed with m_notAllowedValues to the enum combo registration; set to true whenever at
		/// least one compatibility block below adds blocked options.
		/// </summary>
		private bool m_CompatibilityRequiredSO = true;

		private EnumValueWithRawValue m_SynalTypeOptionNA_CWPC2;
		private EnumValueWithRawValue m_SynalTypeOptionNA_CWPC3;

		private EnumValueWithRawValue m_SynalTypeOptionNA_SRA1;
		private EnumValueWithRawValue m_SynalTypeOptionNA_SRA2;
		private EnumValueWithRawValue m_SynalTypeOptionNA_SRA3;

		private EnumValueWithRawValue m_SynalTypeOptionNA_U16;
		private EnumValueWithRawValue m_SynalTypeOptionNA_U32;

		/// <summary>
		/// Options that must not be offered under AllAndControlWord. It starts as one null slot,
		/// which the first block that adds entries either fills or overwrites.
		/// </summary>
		private EnumValueWithRawValue[] m_notAllowedValues;

		/// <summary>
		/// Asks the helper to apply a default value, but only for the AnalogInputIntegrator
		/// registrations.
		/// </summary>
		private bool m_setDefaultValue = true;

		/// <summary>
		/// Condition passed to most numeric combo registrations; AllAndControlWord passes m_offset
		/// instead.
		/// </summary>
		private NumericTypeConditions checkNoError = NumericTypeConditions.SignalPicker;

		/// <summary>
		/// Used when one value has a starting spot alterned or not at all
		/// </summary>
		private int m_offset = 0;

    /// <summary>
    /// Picks the options to block, stores the arguments, then registers the combos for the given
    /// picker type, so the flags and arrays must be set before the switch reads them. A picker type
    /// not handled in the switch throws NotImplementedException.
    /// </summary>
    public SignalPicker(IDeviceValueSupplier valueSupplier, DeviceValueId signalTypeValueId, DeviceValueId signalSequenceNumberValueId, string prefixLabel, SignalPickerType signalPickerType) {

      InitializeComponent();

      // Resets to 1 before the nConnect branch can raise it to 2.
      minAISignalNumber = 1;

      m_notAllowedValues = new EnumValueWithRawValue[1];

      // Starts false; each compatibility block below that adds entries turns it back on.
      m_CompatibilityRequiredSO = false;

			// Control Word options
			if (ConfigVersion.Is844014Rev3EnableParams && ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
				getIFSignalType = typeof(SignalTypeOptionCW);
			else
				getIFSignalType = typeof(SignalTypeOptionCWstd);

			// Compatibility when not all IFs are active
			if (!ConfigVersion.Is844011EnableParams || ConfigVersion.DeviceTypeConnected != DeviceType.Connect) {
				// Without the 844011 parameters, or on a device other than Connect,
				// Control_Word_PC2 is blocked and fills the placeholder slot 0.
				m_SynalTypeOptionNA_CWPC2 = new EnumValueWithRawValue();
				m_SynalTypeOptionNA_CWPC2.EnumValue = SignalTypeOptionCW.Control_Word_PC2;
				m_SynalTypeOptionNA_CWPC2.RawValue = (int)SignalTypeOptionCW.Control_Word_PC2;

				m_notAllowedValues[0] = m_SynalTypeOptionNA_CWPC2;

				// nConnect also blocks PC3, starts analog inputs at 2, and limits control words to
				// 2.
				if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect) {
					m_SynalTypeOptionNA_CWPC3 = new EnumValueWithRawValue();
					m_SynalTypeOptionNA_CWPC3.EnumValue = SignalTypeOptionCW.Control_Word_PC3;
					m_SynalTypeOptionNA_CWPC3.RawValue = (int)SignalTypeOptionCW.Control_Word_PC3;

					// Resize to hold PC2 & PC3
					Array.Resize<EnumValueWithRawValue>(ref m_notAllowedValues, m_notAllowedValues.Length + 1);
					// The array was just resized from 1 to 2, so index 1 is the new slot.
					m_notAllowedValues[1] = m_SynalTypeOptionNA_CWPC3;

					minAISignalNumber = 2;
          nbPumps = 2;
				}
        m_CompatibilityRequiredSO = true;
			}
			// SmartRunVFD1 to 3 are blocked when the 844012 parameters are off or the device is
			// nConnect.
			if (!ConfigVersion.Is844012EnableParams || ConfigVersion.DeviceTypeConnected == DeviceType.nConnect) {
				m_SynalTypeOptionNA_SRA1 = new EnumValueWithRawValue();
				m_SynalTypeOptionNA_SRA1.EnumValue = SignalTypeOptionCW.SmartRunVFD1;
				m_SynalTypeOptionNA_SRA1.RawValue = (int)SignalTypeOptionCW.SmartRunVFD1;

				m_SynalTypeOptionNA_SRA2 = new EnumValueWithRawValue();
				m_SynalTypeOptionNA_SRA2.EnumValue = SignalTypeOptionCW.SmartRunVFD2;
				m_SynalTypeOptionNA_SRA2.RawValue = (int)SignalTypeOptionCW.SmartRunVFD2;

				m_SynalTypeOptionNA_SRA3 = new EnumValueWithRawValue();
				m_SynalTypeOptionNA_SRA3.EnumValue = SignalTypeOptionCW.SmartRunVFD3;
				m_SynalTypeOptionNA_SRA3.RawValue = (int)SignalTypeOptionCW.SmartRunVFD3;

				// If slot 0 is still null (the PC2 block did not run), counter drops to 0 so the
				// new entries overwrite the placeholder instead of leaving a null. Example: length
				// 1 with a null slot gives counter 0, the array resizes to 3, and SRA1 to 3 land
				// at 0, 1 and 2. After the nConnect PC2 and PC3 entries, counter is 2 and the
				// array grows to 5.
				int counter = m_notAllowedValues.Length;
				if (m_notAllowedValues[0] == null) {
					counter--;
				}

				// Resize to hold SRA1, 2 & 3
				Array.Resize<EnumValueWithRawValue>(ref m_notAllowedValues, counter + 3);
				m_notAllowedValues[counter] = m_SynalTypeOptionNA_SRA1;
				m_notAllowedValues[counter + 1] = m_SynalTypeOptionNA_SRA2;
				m_notAllowedValues[counter + 2] = m_SynalTypeOptionNA_SRA3;

				m_CompatibilityRequiredSO = true;
			}
			// This block uses the same placeholder rule as the SmartRun block, here for the two
			// NetDataType register-bit options when the 844015 parameters are off.
			if (!ConfigVersion.Is844015EnableParams) {
				m_SynalTypeOptionNA_U16 = new EnumValueWithRawValue();
				m_SynalTypeOptionNA_U16.EnumValue = SignalTypeOptionCW.NetDataType_UInt_U16_reg_bit;
				m_SynalTypeOptionNA_U16.RawValue = (int)SignalTypeOptionCW.NetDataType_UInt_U16_reg_bit;

				m_SynalTypeOptionNA_U32 = new EnumValueWithRawValue();
				m_SynalTypeOptionNA_U32.EnumValue = SignalTypeOptionCW.NetDataType_UInt_U32_reg_bit;
				m_SynalTypeOptionNA_U32.RawValue = (int)SignalTypeOptionCW.NetDataType_UInt_U32_reg_bit;

				// Example: only this block runs, so counter is 0 and U16 and U32 fill indices 0
				// and 1. If the SmartRun block already made 3 entries, they go to 3 and 4.
				int counter = m_notAllowedValues.Length;
				if (m_notAllowedValues[0] == null) {
					counter--;
				}

				// Resize to hold U16 & U32
				Array.Resize<EnumValueWithRawValue>(ref m_notAllowedValues, counter + 2);
				m_notAllowedValues[counter] = m_SynalTypeOptionNA_U16;
				m_notAllowedValues[counter + 1] = m_SynalTypeOptionNA_U32;

				m_CompatibilityRequiredSO = true;
      }

      m_SignalPickerType = signalPickerType;

			m_SignalTypeValueId = signalTypeValueId;
			m_ValueSupplier = valueSupplier;

			// Create helper for synchronised behaviour of our composite control.
			m_ContainerHelper = new UIDeviceValuesContainerHelper(valueSupplier);

			// Forwards the helper's event with this control as sender, so listeners see the
			// composite control and not the helper.
			m_ContainerHelper.DeviceValuesChanged += (object sender, DeviceValuesChangedEventArgs ea) =>
			{
				this.DeviceValuesChanged(this, ea);
			};

			// Set Label
			m_SequenceNumberLabel.Content = prefixLabel;

      // Only an exact empty string collapses the label; a null prefix leaves it visible.
      if (prefixLabel == string.Empty) {
        m_SequenceNumberLabel.Visibility = Visibility.Collapsed;
      }

      // Each branch pairs an enum type for the type combo with a number range. The range methods
      // read m_SignalTypeCombo.SelectedItem, so they must run after the enum combo is registered;
      // if nothing is selected yet, both return 0.
      switch (signalPickerType) {
        case SignalPickerType.All:

					m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalTypeOption));
          // The minimum here is the fixed minSignalNumber, not the type-dependent minimum.
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, minSignalNumber, GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError);
          break;
        case SignalPickerType.AllOperatingSignal:

					m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalTypeOption));
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, GetCurrentMinSignalSequenceNumber(), GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError);
          break;

				case SignalPickerType.AllAndControlWord:

					// This is the only registration that passes the blocked-option array and the
					// compatibility flag.
					m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, getIFSignalType, m_CompatibilityRequiredSO, m_notAllowedValues);
					// Arguments are evaluated left to right, so m_offset is read after
					// GetCurrentMaxSignalSequenceNumber has set it.
					m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, GetCurrentMinSignalSequenceNumber(), GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, m_offset);
					break;

				case SignalPickerType.AllNoNotInUse:

          m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalType));
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, minSignalNumber, GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError);
          break;
        case SignalPickerType.AllNoNotInUseNoLogicalFunction:

          m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalTypeIOBoard));
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, minSignalNumber, GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError);
          break;
        case SignalPickerType.AnalogInput:

          m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(AnalogInputOption));
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, GetCurrentMinSignalSequenceNumber(), GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError);
          break;
        case SignalPickerType.AnalogInputIntegrator:

          // m_setDefaultValue is true, so the helper may fill in defaults for both combos of the
          // integrator picker.
          m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalTypeIntegrator), m_setDefaultValue);
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, minSignalNumber, GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError, m_setDefaultValue);

          break;
        case SignalPickerType.DigitalInput:

          m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(DigitalInputOption));
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, minSignalNumber, GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError);
          break;
        case SignalPickerType.DigitalOutput:

          m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(DigitalOutputOption));
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, minSignalNumber, GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError);
          break;
        case SignalPickerType.NoAIHighNoAILow:

          m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalTypeNoAI));
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, minSignalNumber, GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError);
          break;
        case SignalPickerType.DigitalOutputAndIntFlag:

          m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(DigitalOutputAndIntFlag));
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, minSignalNumber, GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError);
          break;
        case SignalPickerType.DigitalOutputAndNetwork:
          m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(DigitalOutputAndNetwork));
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, minSignalNumber, GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError);
          break;
        case SignalPickerType.DigitalOutputAndOther:
          // This type uses the sub-selection combos instead of the sequence combo. Both write the
          // same signalSequenceNumberValueId: the numeric one covers 1 to 15, the enum one covers
          // InterLockOtherSignal.
          m_SignalSequenceNumberCombo.Visibility = Visibility.Collapsed;
          m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(DigitalOutputAndOther));
          m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSubSelectionCombo, 1, 15, signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16);
          m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalEnumSubSelectionCombo, signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, typeof(InterLockOtherSignal));

          // Sets the first visibility from the current selection. Later changes are handled in
          // m_SignalTypeCombo_SelectionChanged, which is wired up only at the end of the
          // constructor.
          if (m_SignalTypeCombo.SelectedItem != null) {

            // Tag is unboxed as UInt16 before the enum cast, so the tag must hold a boxed UInt16
            // or the cast throws.
            DigitalOutputAndOther selectedSignal = (DigitalOutputAndOther)(UInt16)((ComboBoxItem)m_SignalTypeCombo.SelectedItem).Tag;

            m_CbBox2Lines.Visibility = Visibility.Visible;

            switch (selectedSignal) {
              case DigitalOutputAndOther.Digital_Output_Acronym:
                m_SignalSubSelectionCombo.Visibility = Visibility.Visible;
                break;
              case DigitalOutputAndOther.OtherSignal:
                m_SignalEnumSubSelectionCombo.Visibility = Visibility.Visible;
                break;
            }
          } else {
            // With no type selected, both sub combos are cleared and disabled; the selection
            // handler enables them again.
            m_SignalSubSelectionCombo.SelectedIndex = -1;
            m_SignalSubSelectionCombo.IsEnabled = false;
            m_SignalEnumSubSelectionCombo.SelectedIndex = -1;
            m_SignalEnumSubSelectionCombo.IsEnabled = false;
          }
          break;
        default:
          throw new NotImplementedException("Missing: " + signalPickerType);
      }

      // Subscribed last, so selection changes made during registration do not trigger a range
      // reset before setup is finished.
      m_SignalTypeCombo.SelectionChanged += new SelectionChangedEventHandler(m_SignalTypeCombo_SelectionChanged);
    }

    /// <summary>
    /// The empty delegate lets the forwarding lambda raise the event even when no one has
    /// subscribed.
    /// </summary>
    public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

		/// <summary>
		/// All updates, including those for the type and number value ids, go through the helper,
		/// which owns the combo registrations.
		/// </summary>
		public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
		{
			m_ContainerHelper.ProcessUpdatedValues(values);
		}

		/// <summary>
		/// Write-only. It swaps the label style between two named resources, and FindResource
		/// throws if a key is missing.
		/// </summary>
		public bool IsAlarmBitSignal {
			set {
			  if (value)
			    m_SequenceNumberLabel.Style = (Style)this.FindResource("AlarmBitLabelStyle");
			  else
          m_SequenceNumberLabel.Style = (Style)this.FindResource("SignalBitLabelStyle");
		  }
		}

	/// <summary>
	/// Returns the lowest sequence number for the current type, or 0 when nothing is selected. As a
	/// side effect it enables the number combo whenever a type is selected;
	/// GetCurrentMaxSignalSequenceNumber runs after it and can disable the combo again.
	/// </summary>
	private int GetCurrentMinSignalSequenceNumber() {

		object selobj = m_SignalTypeCombo.SelectedItem;

		if(selobj != null) {
			ComboBoxItem selComboBoxItem = (ComboBoxItem)selobj;
			m_SignalSequenceNumberCombo.IsEnabled = true;

			UInt16 selectedSignalType = ((UInt16)selComboBoxItem.Tag);

				// Picker types not named here start at 1, whatever type is selected.
				switch(m_SignalPickerType) {

				case SignalPickerType.AllOperatingSignal:
					switch((SignalTypeOption)selectedSignalType) {
					case SignalTypeOption.Analog_Input_Acronym_High:
					case SignalTypeOption.Analog_Input_Acronym_Low:
						// AI's will start at 2
            return minAISignalNumber;
					default:
						// all else (including "Not in use") will start at 1
						return 1;
					}
				// The selected type does not matter here, since every AnalogInput entry starts at
				// minAISignalNumber.
				case SignalPickerType.AnalogInput:
					// AI's will start at 2
          return minAISignalNumber;
        // The listed physical, flag, virtual and control-word types count from 1. Any other
        // control-word type, such as the SmartRun, alarm, status and NetDataType entries, counts
        // from 0.
        case SignalPickerType.AllAndControlWord:
					switch((SignalTypeOptionCW)selectedSignalType) {
					case SignalTypeOptionCW.Digital_Input_Acronym:
					case SignalTypeOptionCW.Digital_Output_Acronym:
					case SignalTypeOptionCW.Analog_Input_Acronym_High:
					case SignalTypeOptionCW.Analog_Input_Acronym_Low:
					case SignalTypeOptionCW.Internal_Flag:
					case SignalTypeOptionCW.Virtual_Analog_Input_Acronym_High:
					case SignalTypeOptionCW.Virtual_Analog_Input_Acronym_Low:
					case SignalTypeOptionCW.Control_Word_PC1:
					case SignalTypeOptionCW.Control_Word_PC2:
					case SignalTypeOptionCW.Control_Word_PC3:
						return 1;
					default:
						return 0;
				}
			default:
				return 1;
			}
		} else {
			return 0;
		}
	}

    /// <summary>
    /// Returns the highest sequence number for the current type, or 0 when nothing is selected or
    /// the type disables the number combo (the NotInUse-style branches break out to the final
    /// return). It also resets m_offset to 0, which callers read after this call. Counts read from
    /// the value supplier are converted with ToString and Int32.Parse, so a non-numeric value
    /// throws.
    /// </summary>
    private int GetCurrentMaxSignalSequenceNumber() {

			object selobj = m_SignalTypeCombo.SelectedItem;

			if(selobj != null)
			{
				m_offset = 0;
				ComboBoxItem selComboBoxItem = (ComboBoxItem)selobj;
				m_SignalSequenceNumberCombo.IsEnabled = true;

				UInt16 selectedSignalType = ((UInt16)selComboBoxItem.Tag);

				switch(m_SignalPickerType) {

					case SignalPickerType.All:
					case SignalPickerType.AllOperatingSignal:
						switch((SignalTypeOption)selectedSignalType) {
						// NotInUse disables the number combo and falls through to the final return
						// 0.
						case SignalTypeOption.NotInUse:
							m_SignalSequenceNumberCombo.IsEnabled = false;
							break;
						case SignalTypeOption.Digital_Input_Acronym:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());
						case SignalTypeOption.Digital_Output_Acronym:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
						case SignalTypeOption.Analog_Input_Acronym_High:
						case SignalTypeOption.Analog_Input_Acronym_Low:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
						case SignalTypeOption.Internal_Flag:
							return ConfigVersion.ActiveIF;
						case SignalTypeOption.Virtual_Analog_Input_Acronym_High:
							return ConfigVersion.ActiveVAI;

						case SignalTypeOption.Virtual_Analog_Input_Acronym_Low:
							return ConfigVersion.ActiveVAI;
						// Any other type uses the analog input count.
						default:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
					}
					break;
					case SignalPickerType.AllAndControlWord:
						switch ((SignalTypeOptionCW)selectedSignalType) {
						case SignalTypeOptionCW.NotInUse:
							m_SignalSequenceNumberCombo.IsEnabled = false;
							break;
						case SignalTypeOptionCW.Digital_Input_Acronym:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());
						case SignalTypeOptionCW.Digital_Output_Acronym:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
						case SignalTypeOptionCW.Analog_Input_Acronym_High:
						case SignalTypeOptionCW.Analog_Input_Acronym_Low:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
						case SignalTypeOptionCW.Internal_Flag:
							return ConfigVersion.ActiveIF;
						// Example: on nConnect, nbPumps is 2, so PC1 to PC3 offer 1 to 2;
						// otherwise they offer 1 to 8.
						case SignalTypeOptionCW.Control_Word_PC1:
						case SignalTypeOptionCW.Control_Word_PC2: //2
						case SignalTypeOptionCW.Control_Word_PC3: //3
							m_offset = 0;
							return nbPumps;
						case SignalTypeOptionCW.Virtual_Analog_Input_Acronym_High:
							return ConfigVersion.ActiveVAI;

						case SignalTypeOptionCW.Virtual_Analog_Input_Acronym_Low:
							return ConfigVersion.ActiveVAI;

						// With the minimum of 0 from GetCurrentMinSignalSequenceNumber, this gives
						// the range 0 to 7.
						case SignalTypeOptionCW.SmartRunVFD1:
						case SignalTypeOptionCW.SmartRunVFD2: //2
						case SignalTypeOptionCW.SmartRunVFD3: //3

							return 7;

						case SignalTypeOptionCW.PC3_P1_ALARM_WORD:
						case SignalTypeOptionCW.PC3_P2_ALARM_WORD:
						case SignalTypeOptionCW.PC3_P3_ALARM_WORD:
						case SignalTypeOptionCW.PC3_P4_ALARM_WORD:
						case SignalTypeOptionCW.PC3_P5_ALARM_WORD:
						case SignalTypeOptionCW.PC3_P6_ALARM_WORD:
						case SignalTypeOptionCW.PC3_P7_ALARM_WORD:
						case SignalTypeOptionCW.PC3_P8_ALARM_WORD:
							return alarmsBits;

						case SignalTypeOptionCW.PC3_P1_STATUS_WORD:
						case SignalTypeOptionCW.PC3_P2_STATUS_WORD:
						case SignalTypeOptionCW.PC3_P3_STATUS_WORD:
						case SignalTypeOptionCW.PC3_P4_STATUS_WORD:
						case SignalTypeOptionCW.PC3_P5_STATUS_WORD:
						case SignalTypeOptionCW.PC3_P6_STATUS_WORD:
						case SignalTypeOptionCW.PC3_P7_STATUS_WORD:
						case SignalTypeOptionCW.PC3_P8_STATUS_WORD:
							return statusBits;

						// With the minimum of 0, U16 offers 0 to 15 and U32 offers 0 to 31.
						case SignalTypeOptionCW.NetDataType_UInt_U16_reg_bit:
							return 15;

						case SignalTypeOptionCW.NetDataType_UInt_U32_reg_bit:
							return 31;

						// Unlisted control-word types fall back to the analog input count.
						default:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
					}
					break;
				case SignalPickerType.NoAIHighNoAILow:
					switch ((SignalTypeOption)selectedSignalType) {
						case SignalTypeOption.NotInUse:
							m_SignalSequenceNumberCombo.IsEnabled = false;
							break;
						case SignalTypeOption.Digital_Input_Acronym:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());
						case SignalTypeOption.Digital_Output_Acronym:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
						// Internal flags have a fixed count of 16 here rather than
						// ConfigVersion.ActiveIF; analog types throw NotImplementedException under
						// this picker.
						case SignalTypeOption.Internal_Flag:
							return 16;
						default:
							throw new NotImplementedException();
					}
					break;
				case SignalPickerType.AllNoNotInUse:
					switch((SignalType)selectedSignalType) {
						case SignalType.Digital_Input_Acronym:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());
						case SignalType.Digital_Output_Acronym:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
						case SignalType.Analog_Input_Acronym_High:
						case SignalType.Analog_Input_Acronym_Low:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
						// Same fixed 16 as in NoAIHighNoAILow; the type enum has no NotInUse entry
						// here, so no branch disables the combo.
						case SignalType.Internal_Flag:
							return 16;
						default:
							throw new NotImplementedException();
					}
				case SignalPickerType.AnalogInput:
					switch((AnalogInputOption)selectedSignalType) {
						case AnalogInputOption.NotInUse:
							m_SignalSequenceNumberCombo.IsEnabled = false;
							break;
						case AnalogInputOption.Analog_Input_Acronym:
							// Copies the AI minimum into minSignalNumber, but registrations that
							// have already run keep the value they were given.
							minSignalNumber = minAISignalNumber;
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
						default:
							throw new NotImplementedException();
					}
					break;
				// Integrator pickers always use the analog input count, whatever type is selected.
				case SignalPickerType.AnalogInputIntegrator:
					return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
				case SignalPickerType.DigitalInput:
						switch((DigitalInputOption)selectedSignalType) {
							case DigitalInputOption.NotInUse:
								m_SignalSequenceNumberCombo.IsEnabled = false;
								break;
							case DigitalInputOption.Digital_Input_Acronym:
								return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());
							default:
								throw new NotImplementedException();
						}
						break;
					case SignalPickerType.DigitalOutput:
						switch((DigitalOutputOption)selectedSignalType) {
							case DigitalOutputOption.NotInUse:
								m_SignalSequenceNumberCombo.IsEnabled = false;
								break;
							case DigitalOutputOption.Digital_Output_Acronym:
								return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
							default:
								throw new NotImplementedException();
					}
					break;
					// Only the digital output type has a count here; any other selection,
					// OtherSignal included, throws NotImplementedException if this is called.
					case SignalPickerType.DigitalOutputAndOther:
						switch((DigitalOutputAndOther)selectedSignalType) {
							case DigitalOutputAndOther.Digital_Output_Acronym:
								return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
							default:
								throw new NotImplementedException();
						}
					case SignalPickerType.AllNoNotInUseNoLogicalFunction:
					switch((SignalType)selectedSignalType) {
						case SignalType.Digital_Input_Acronym:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());
						case SignalType.Digital_Output_Acronym:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
						case SignalType.Analog_Input_Acronym_High:
						case SignalType.Analog_Input_Acronym_Low:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
						default:
							throw new NotImplementedException();
					}
				case SignalPickerType.DigitalOutputAndNetwork:
					switch((DigitalOutputAndNetwork)selectedSignalType) {
						case DigitalOutputAndNetwork.Digital_Output_Acronym:
							return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
						default:
							throw new NotImplementedException();
					}
					// Internal_Flag takes no sequence number here, so it disables the combo just
					// like NotInUse.
					case SignalPickerType.DigitalOutputAndIntFlag:
						switch((DigitalOutputAndIntFlag)selectedSignalType) {
							case DigitalOutputAndIntFlag.NotInUse:
							case DigitalOutputAndIntFlag.Internal_Flag:
								m_SignalSequenceNumberCombo.IsEnabled = false;
								break;
							case DigitalOutputAndIntFlag.Digital_Output_Acronym:
								return Int32.Parse(m_ValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
							default:
								throw new NotImplementedException();
						}
				break;
			}
		}
		// Reached with no selection, or after a branch that disabled the number combo.
		return 0;
    }

		/// <summary>
		/// For DigitalOutputAndOther, it enables both sub combos and shows only the one that
		/// matches the new type. Every other picker type recomputes the range for the sequence
		/// combo instead.
		/// </summary>
		public void m_SignalTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (m_SignalPickerType == SignalPickerType.DigitalOutputAndOther) {
				m_SignalSubSelectionCombo.IsEnabled = true;
				m_SignalEnumSubSelectionCombo.IsEnabled = true;

				switch ((DigitalOutputAndOther)(UInt16)((ComboBoxItem)m_SignalTypeCombo.SelectedItem).Tag) {
				case DigitalOutputAndOther.Digital_Output_Acronym:
					m_SignalSubSelectionCombo.Visibility = Visibility.Visible;
					m_SignalEnumSubSelectionCombo.Visibility = Visibility.Hidden;

					break;
				case DigitalOutputAndOther.OtherSignal:
					m_SignalSubSelectionCombo.Visibility = Visibility.Hidden;
					m_SignalEnumSubSelectionCombo.Visibility = Visibility.Visible;

					break;
				}
			} else {
				// Arguments run left to right: Min enables the combo, Max may disable it and sets
				// m_offset, and only then is m_offset read.
				m_SignalSequenceNumberCombo.ResetRange(GetCurrentMinSignalSequenceNumber(), GetCurrentMaxSignalSequenceNumber(), m_offset);
			}
		}
	}
}
