/*
 * Lets the user choose a signal type and a sequence number within that type, and binds both combo
 * boxes to device values through a UIDeviceValuesContainerHelper. The constructor first reads the
 * device's current signal type. If that raw value is outside enumType but is a SignalTypeOptionCW
 * member, it is kept as one extra combo entry so it can still be shown. Whenever the signal type
 * changes, the min and max helpers recompute the allowed sequence-number range from the selection
 * and from device counts, and the sequence combo is reset to that range. Value updates arrive
 * through ProcessUpdatedValues, and edits leave through the forwarded DeviceValuesChanged event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.ColorAndProperties;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect.AdditionalFunctions
{
    public partial class HighFloatSignalPicker : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Starts with an empty handler so the forwarding lambda can raise it without a null check,
        /// even when nobody has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = ( param0,  param1) => {}; 
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private DeviceValueId m_SignalTypeValueId;
        /// <summary>
        /// Set only in the constructor, when the device's current signal type needs an extra combo
        /// entry; it is passed along with m_ExtraValues at registration.
        /// </summary>
        bool m_AddExtraValues = false;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Upper sequence number for the control-word and SmartRunVFD types.
        /// </summary>
        private const ushort nbPumps = 7;
        /// <summary>
        /// With the minimum of 0 these types get, 15 gives bit indices 0 to 15, one for each bit of
        /// a 16-bit word.
        /// </summary>
        private const ushort alarmsBits = 15;
        private const ushort statusBits = 15;
        private NumericTypeConditions checkNoError = NumericTypeConditions.SignalPicker;
        /// <summary>
        /// Null unless the constructor found a current value that needed an extra entry;
        /// GetCurrentMaxSignalSequenceNumber compares its RawValue with the selection to pick the
        /// highlight colour.
        /// </summary>
        private EnumValueWithRawValue m_RestrictedValue;
        private EnumValueWithRawValue[] m_ExtraValues;
        /// <summary>
        /// Passed to ResetRange; every assignment in this class sets it to 0.
        /// </summary>
        int m_offset = 0;

        public HighFloatSignalPicker(IDeviceValueSupplier deviceValueSupplier, DeviceValueId signalTypeValueId, DeviceValueId signalSequenceNumberValueId, string prefixLabel, Type enumType)
        {
            InitializeComponent();
               // One slot, left null unless the constructor fills it with the current out-of-list
               // value.
               m_ExtraValues = new EnumValueWithRawValue[1];
            m_DeviceValueSupplier = deviceValueSupplier;
            m_SignalTypeValueId = signalTypeValueId;

            try
            {   /// This proc is used to check if the current value in the signal type is different from SignalTypeOptionCW. If it so, it listed the option
                /// and uses the non-existing parameter as an addition to the list
                object val = m_DeviceValueSupplier.GetCurrentValue(signalTypeValueId);
                // A null value, or one that does not parse as a ushort, adds no extra entry.
                if(val != null)
                {
                    ushort signalData;
                    if (UInt16.TryParse(val.ToString(), out signalData))
                    {
                        // Only a value missing from enumType but present in SignalTypeOptionCW
                        // becomes an extra entry; a value already in enumType, or defined in
                        // neither enum, adds nothing.
                        bool isDefined = Enum.IsDefined(enumType, (int)signalData);
                        if (!isDefined)
                        {
                            bool isDefinedSTOCW = Enum.IsDefined(typeof(SignalTypeOptionCW), (int)signalData);
                            if (isDefinedSTOCW)
                            {
                                // Parses the numeric string into the SignalTypeOptionCW member
                                // with that value; RawValue keeps the number itself so the combo
                                // item and the later highlight check can match on it.
                                object EnumTypeSignalTypeOptionCW = Enum.Parse(typeof(SignalTypeOptionCW), val.ToString());
                                m_RestrictedValue = new EnumValueWithRawValue();
                                m_RestrictedValue.EnumValue = EnumTypeSignalTypeOptionCW;
                                m_RestrictedValue.RawValue = signalData;

                                m_ExtraValues[0] = m_RestrictedValue;
                                m_AddExtraValues = true;
                            }
                        }
                    }
                }
            }catch(Exception ex)
            {
                // Any failure here is only logged, and construction continues with whatever
                // extra-entry state was reached before it.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in HighFloatSignalPicker", ex.Message);               
            }
            m_ContainerHelper = new UIDeviceValuesContainerHelper(m_DeviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so listeners see the
            // picker rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_SequenceNumberLabel.Content = prefixLabel;

            // Hidden, unlike Collapsed, keeps the label's layout space.
            if (prefixLabel == string.Empty)
            {
                m_SequenceNumberLabel.Visibility = Visibility.Hidden;
            }

            // The min and max calls below read m_SignalTypeCombo.SelectedItem as it stands after
            // this registration; with no selected item, both return 0.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_SignalTypeCombo, signalTypeValueId, DeviceValueVirtualDataType.UInt16, typeof(SignalTypeOption), m_ExtraValues, m_AddExtraValues);
           
            // The initial range comes from the current selection; later changes reach this combo
            // only through ResetRange in the selection handler.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalSequenceNumberCombo, GetCurrentMinSignalSequenceNumber(), GetCurrentMaxSignalSequenceNumber(), signalSequenceNumberValueId, DeviceValueVirtualDataType.UInt16, checkNoError);
 
            // Subscribed after both registrations, so selection changes made while registering do
            // not go through this handler.
            m_SignalTypeCombo.SelectionChanged += new SelectionChangedEventHandler(m_SignalTypeCombo_SelectionChanged);
        }
 
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }
 
        /// <summary>
        /// Write-only; it picks the label style for alarm bits or signal bits, and FindResource
        /// throws if the key is not found in the resource lookup path.
        /// </summary>
        public bool IsAlarmBitSignal
        {
            set
            {
                if (value)
                {
                    m_SequenceNumberLabel.Style = (Style)FindResource("AlarmBitLabelStyle");
                }
                else
                {
                    m_SequenceNumberLabel.Style = (Style)FindResource("SignalBitLabelStyle");
                }
            }
        }
        /// <summary>
        /// Returns 1 for the listed types, whose sequence numbers start at 1, and 0 for every other
        /// type and when nothing is selected. Tag must hold a boxed ushort raw value. As a side
        /// effect, it re-enables the sequence combo whenever something is selected.
        /// </summary>
        private int GetCurrentMinSignalSequenceNumber()
        {
            ComboBoxItem selItem = (ComboBoxItem)m_SignalTypeCombo.SelectedItem;
            if (selItem != null)
            {
                m_SignalSequenceNumberCombo.IsEnabled = true;
                ushort selectedData = (ushort)selItem.Tag;

                switch ((SignalTypeOptionCW)selectedData)
                {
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
            }
            return 0;
        }
 
        /// <summary>
        /// Returns the highest sequence number for the selected type. Inputs and outputs use I/O
        /// board counts read from the device, and pump and word types use fixed limits. Returns 0
        /// when nothing is selected, for NotInUse, and when any read or parse fails, in which case
        /// the failure is logged.
        /// </summary>
        private int GetCurrentMaxSignalSequenceNumber()
        {
            ComboBoxItem selItem =  (ComboBoxItem)m_SignalTypeCombo.SelectedItem;
            try
            {
                if (selItem != null)
                {
                    m_offset = 0;
                    m_SignalSequenceNumberCombo.IsEnabled = true;
                    ushort selectedData = (ushort)selItem.Tag;
                    // The background is touched only when an extra entry exists: it is yellow
                    // while that out-of-list value is selected and returns to the default colour
                    // once another value is chosen.
                    if (m_RestrictedValue != null)
                    {
                        if (m_RestrictedValue != null && m_RestrictedValue.RawValue == selectedData)
                        {
                            m_SignalTypeCombo.Background = Brushes.Yellow;
                        }
                        else
                        {
                            m_SignalTypeCombo.Background = DefaultColors.defaultColorComboBox();
                        }
                    }
                    switch ((SignalTypeOptionCW)selectedData)
                    {
                        // Disables the sequence combo and falls through to return 0; because the
                        // minimum for NotInUse is also 0, ResetRange receives a 0-to-0 range.
                        case SignalTypeOptionCW.NotInUse: // Dont allow editing
                            m_SignalSequenceNumberCombo.IsEnabled = false;
                            break;
                        case SignalTypeOptionCW.Digital_Input_Acronym:
                            // int.Parse works on the device value's text; a null or non-numeric
                            // value throws, ends in the catch and returns 0.
                            return int.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());
                        case SignalTypeOptionCW.Digital_Output_Acronym:
                            return int.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
                        case SignalTypeOptionCW.Analog_Input_Acronym_High:
                        case SignalTypeOptionCW.Analog_Input_Acronym_Low:
                            return int.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
                        case SignalTypeOptionCW.Internal_Flag:
                            return ConfigVersion.ActiveIF;
                        case SignalTypeOptionCW.Control_Word_PC1:
                        case SignalTypeOptionCW.Control_Word_PC2:
                        case SignalTypeOptionCW.Control_Word_PC3:
                            m_offset = 0;
                            return nbPumps;
                        case SignalTypeOptionCW.Virtual_Analog_Input_Acronym_High:
                        case SignalTypeOptionCW.Virtual_Analog_Input_Acronym_Low:
                            return ConfigVersion.ActiveVAI;
                        case SignalTypeOptionCW.SmartRunVFD1:
                        case SignalTypeOptionCW.SmartRunVFD2:
                        case SignalTypeOptionCW.SmartRunVFD3:
                            return nbPumps;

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
                        // Bit index within a register: with the minimum of 0, 15 allows bits 0 to
                        // 15 of a 16-bit word, and 31 allows bits 0 to 31 of a 32-bit word.
                        case SignalTypeOptionCW.NetDataType_UInt_U16_reg_bit:
                            return 15; //Read1Bit_TX_NetDataType_UInt
                        case SignalTypeOptionCW.NetDataType_UInt_U32_reg_bit:
                            return 31; //Read1Bit_TX_NetDataType_DINT
                        default:
                            // Any other type falls back to the analog-input count.
                            return int.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
                    }
                }
                return 0;
            }
            catch(Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in HighFloatSignalPicker func. GetCurrentMaxSignalSequenceNumber", ex.Message);
                return 0;
            }
            
        }
        /// <summary>
        /// C# evaluates arguments left to right, so m_offset is read after
        /// GetCurrentMaxSignalSequenceNumber has reset it. Both helpers enable the sequence combo
        /// for a selection, and the max helper can then disable it again for NotInUse.
        /// </summary>
        public void m_SignalTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_SignalSequenceNumberCombo.ResetRange(GetCurrentMinSignalSequenceNumber(), GetCurrentMaxSignalSequenceNumber(),m_offset);
        }
 
    }
}
