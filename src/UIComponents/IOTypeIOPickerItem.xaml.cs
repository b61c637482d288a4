/*
 * Builds a read-only summary card for one input/output channel, chosen by type and sequence
 * number, for a picker list. The constructor does all the work in a single pass. A first switch
 * picks device-value name templates for the channel type and reads the values only that type has.
 * A shared block then reads the label, unit type, unit and number format and turns the codes into
 * UI text. A second switch writes the results into the header and detail runs of the matching XAML
 * layout. Sequence number 0 skips all device reads and shows a "select" prompt instead.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Interaction logic for IOTypeIOPickerItem.xaml
    /// </summary>
    public partial class IOTypeIOPickerItem : UserControl
    {
        /// <summary>
        /// Name templates with a {0} placeholder for the sequence number, set by the first switch
        /// and formatted in the shared block; they stay null for INET_PV1/INET_PV2.
        /// </summary>
        private string m_IOlabel;
        private string m_IOUnitType;
        private string m_IOUnit;
        private string m_IONumberFormat;
        /// <summary>
        /// Combined "unit type(unit)" line built in the shared block and shown by both the analog
        /// and the virtual analog layouts.
        /// </summary>
        private string _ioUnit;
        private string _labelText;
        private ushort _unitTypeEnumValue;
        private string _unitTypeText;
        private ushort _unitEnumValue;
        private string _unitText;
        private ushort _decimalsEnumValue;
        private string _decimalsText;
        /// <summary>
        /// These start empty and are filled only by the ioType branches that read them; each is
        /// shown only by the matching display branch.
        /// </summary>
        private string _4mAText = "";
        private string _20mAText = "";
        private string _averagingText = "";
        private string _diveFactor = "";

        public IOTypeIOPickerItem(IDeviceValueSupplier valueSupplier, int sequenceNumber, 
                                    VolumeFlowInputConcerterType ioType)
        {
            // Debug-only check; 0 means no channel is selected, and 1 to 8 select a channel.
            Debug.Assert(valueSupplier != null && (sequenceNumber >= 0 && sequenceNumber <= 8));

            InitializeComponent();

            // With nothing selected, no device values are read and ioType is ignored; only the
            // header and the select prompt are shown.
            if (sequenceNumber == 0) // None 
            {
                m_HeaderTextBlock.Text = CompanyNameOEM.OEMLanguageString("Global_Selected_None");
                m_IOSelectTextBlock.Visibility = Visibility.Visible;
                m_IOSelectTextBlock.Text = CompanyNameOEM.OEMLanguageString("Global_IO_Select");
            }
            else 
            {
                // Each id is built by formatting a name string and parsing it into DeviceValueId,
                // so the formatted text must match an enum member name. For example,
                // Analog_Output_Acronym with sequenceNumber 3 reads "AnalogOutput3Scaling4mA".
                switch (ioType)
                {
                    case VolumeFlowInputConcerterType.Analog_Output_Acronym:
                        {
                            m_IOlabel = "AnalogOutput{0}Label";
                            m_IOUnitType = "AnalogOutput{0}UnitType";
                            m_IOUnit = "AnalogOutput{0}Unit";
                            m_IONumberFormat = "AnalogOutput{0}NumberFormat";

                            _4mAText = valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                        string.Format("AnalogOutput{0}Scaling4mA", sequenceNumber))).ToString();

                            _20mAText = valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                        string.Format("AnalogOutput{0}Scaling20mA", sequenceNumber))).ToString();

                            _averagingText = valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                        string.Format("AnalogOutput{0}RampTime", sequenceNumber))).ToString();
                        }
                        break;
                    // For virtual analog inputs, the label is read from the id
                    // "VirtualAnalogInput{n}" itself, with no Label suffix, and a divisor is read
                    // instead of scaling and averaging.
                    case VolumeFlowInputConcerterType.Virtual_Analog_Input_Acronym:
                        {
                            m_IOlabel = "VirtualAnalogInput{0}";
                            m_IOUnitType = "VirtualAnalogInput{0}UnitType";
                            m_IOUnit = "VirtualAnalogInput{0}Unit";
                            m_IONumberFormat = "VirtualAnalogInput{0}NumberFormat";

                            _diveFactor = valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                        string.Format("VirtualAnalogInput{0}Divisor", sequenceNumber))).ToString();
                        }
                        break;
                    // INET channels read nothing here, so the templates stay null and the shared
                    // block below must skip them.
                    case VolumeFlowInputConcerterType.INET_PV1:
                    case VolumeFlowInputConcerterType.INET_PV2:
                        break;
                    // Any type not listed above is treated as an analog input.
                    default:
                        {
                            m_IOlabel = "AnalogInput{0}Label";
                            m_IOUnitType = "AnalogInput{0}UnitType";
                            m_IOUnit = "AnalogInput{0}Unit";
                            m_IONumberFormat = "AnalogInput{0}NumberFormat";

                            _4mAText = valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                        string.Format("AnalogInput{0}Scaling4mA", sequenceNumber))).ToString();

                            _20mAText = valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                        string.Format("AnalogInput{0}Scaling20mA", sequenceNumber))).ToString();

                            _averagingText = valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                        string.Format("AnalogInput{0}Average", sequenceNumber))).ToString();
                        }
                        break;
                }
                // This guard keeps string.Format from receiving the null templates left for the
                // INET types.
                if (ioType != VolumeFlowInputConcerterType.INET_PV1 && ioType != VolumeFlowInputConcerterType.INET_PV2) 
                {
                    // The label is cast to string, and the unit type and unit are unboxed to
                    // ushort. A boxed value of any other numeric type would throw
                    // InvalidCastException here.
                    _labelText = (string) valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                string.Format(m_IOlabel, sequenceNumber)));

                    _unitTypeEnumValue = (ushort)valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                string.Format(m_IOUnitType, sequenceNumber)));
                    _unitTypeText = EnumResolver<UnitType>.GetUIText(_unitTypeEnumValue);

                    _unitEnumValue = (ushort)valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                string.Format(m_IOUnit, sequenceNumber)));
                    _unitText = string.Empty;

                    // The same raw unit code means different things depending on the unit type, so
                    // it is resolved against FlowUnit, LevelUnit, OtherUnit or VolumeUnit.
                    // NotInUse and unknown types leave the unit text empty.
                    switch ((UnitType)_unitTypeEnumValue)
                    {
                        case UnitType.Flow:
                            {
                                _unitText = EnumResolver<FlowUnit>.GetUIText(_unitEnumValue);
                                break;
                            }
                        case UnitType.Level:
                            {
                                _unitText = EnumResolver<LevelUnit>.GetUIText(_unitEnumValue);
                                break;
                            }
                        case UnitType.Other:
                            {
                                _unitText = EnumResolver<OtherUnit>.GetUIText(_unitEnumValue);
                                break;
                            }
                        case UnitType.Volume:
                            {
                                _unitText = EnumResolver<VolumeUnit>.GetUIText(_unitEnumValue);
                                break;
                            }
                        case UnitType.NotInUse:
                            {
                                _unitText = string.Empty;
                                break;
                            }
                        default:
                            _unitText = string.Empty;
                            break;
                    }
                    // The number format is converted through its string, first as ushort and then
                    // as short for negative values, so "-1" fails the first parse and succeeds the
                    // second. If neither parse works, _decimalsText stays null and the Decimals
                    // line shows only its label.
                    var numberformatValue = valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format(m_IONumberFormat, sequenceNumber)));
                    ushort umberformatUInt;
                    if (ushort.TryParse(numberformatValue.ToString(), out umberformatUInt))
                    {
                        _decimalsText = EnumResolver<Decimals>.GetUIText(umberformatUInt);
                    }
                    else
                    {
                        short numberformatShort;
                        if (short.TryParse(numberformatValue.ToString(), out numberformatShort))
                        {
                            _decimalsText = EnumResolver<Decimals>.GetUIText(numberformatShort);
                        }
                    }
                    // With unit type text T and unit text U this gives "<Global_Unit>: T(U)". When
                    // U is empty, no parentheses are added.
                    _ioUnit = CompanyNameOEM.OEMLanguageString("Global_Unit") + ": " + _unitTypeText;
                    if (!string.IsNullOrEmpty(_unitText))
                    {
                        _ioUnit = _ioUnit + "(" + _unitText + ")";
                    }
                }
                // The second switch picks the layout: analog in/out makes m_IOtext visible,
                // virtual analog makes m_VAItext visible, and INET sets only the header. The
                // header joins the acronym, the sequence number and the quoted label.
                switch (ioType)
                {
                    case VolumeFlowInputConcerterType.Analog_Output_Acronym:
                        {
                            m_IOtext.Visibility = Visibility.Visible;
                            m_HeaderTextBlock.Text = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym") + 
                                                        sequenceNumber + " \"" + _labelText + "\"";
                            m_UnitTypeUnitRun.Text = _ioUnit;
                            m_DecimalsRun.Text = CompanyNameOEM.OEMLanguageString("Decimals") + ": " + _decimalsText;
                            // The scale line joins the 4 mA and 20 mA values read in the first
                            // switch into one line.
                            m_ScalingRun.Text = CompanyNameOEM.OEMLanguageString("Global_Scale") + ": " + 
                                CompanyNameOEM.OEMLanguageString("Global_Scaling_4mA") + " = " + _4mAText + "" + ", " + 
                                CompanyNameOEM.OEMLanguageString("Global_Scaling_20mA") + " = " + _20mAText;
                            m_AveragingRun.Text = CompanyNameOEM.OEMLanguageString("Averaging_In_Seconds_Label") + ": " + _averagingText;
                        }
                        break;
                    case VolumeFlowInputConcerterType.Virtual_Analog_Input_Acronym:
                        {
                            m_VAItext.Visibility = Visibility.Visible;
                            m_HeaderTextBlock.Text = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym") +
                                                        sequenceNumber + " \"" + _labelText + "\"";
                            m_VAIUnitTypeUnitRun.Text = _ioUnit;
                            m_VAIDecimalsRun.Text = CompanyNameOEM.OEMLanguageString("Decimals") + ": " + _decimalsText;
                            // The divisor read in the first switch is shown here as the divide
                            // factor.
                            m_VAIDivedeFactorRun.Text = CompanyNameOEM.OEMLanguageString("Global_Factor_Divide") + ": " + _diveFactor;
                        }
                        break;
                    case VolumeFlowInputConcerterType.INET_PV1:
                    case VolumeFlowInputConcerterType.INET_PV2:
                        {
                            // The INET header has no quoted label because no label was read for
                            // these types.
                            m_HeaderTextBlock.Text = CompanyNameOEM.OEMLanguageString("Global_INET") + " " + sequenceNumber;
                        }
                        break;
                    default://用户选择0时不会调用
                        {
                            m_IOtext.Visibility = Visibility.Visible;
                            m_HeaderTextBlock.Text = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym") +
                                                        sequenceNumber + " \"" + _labelText + "\"";
                            m_UnitTypeUnitRun.Text = _ioUnit;
                            m_DecimalsRun.Text = CompanyNameOEM.OEMLanguageString("Decimals") + ": " + _decimalsText;
                            m_ScalingRun.Text = CompanyNameOEM.OEMLanguageString("Global_Scale") + ": " +
                                CompanyNameOEM.OEMLanguageString("Global_Scaling_4mA") + " = " + _4mAText + "" + ", " +
                                CompanyNameOEM.OEMLanguageString("Global_Scaling_20mA") + " = " + _20mAText;
                            m_AveragingRun.Text = CompanyNameOEM.OEMLanguageString("Averaging_In_Seconds_Label") + ": " + _averagingText;
                        }
                        break;
                }
            }
        }
    }
}
