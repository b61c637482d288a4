/*
 * A WPF user control that edits the settings of one energy-optimizing pump control on a connected
 * device. Each input is bound to a DeviceValueId through a UIDeviceValuesContainerHelper. The
 * constructor picks one of two layouts from ConfigVersion flags: IO-type pickers with a reference
 * unit and a simultaneous-pump count, or plain analog-input pickers with a converter-type combo.
 * It then builds the list of frequency-converter types to exclude and registers the shared inputs,
 * most with ids formatted from pumpControlNumber. Updates arrive through ProcessUpdatedValues, and
 * the helper's change events are re-raised as this control's DeviceValuesChanged. SelectionChanged
 * handlers enable, disable or hide dependent inputs according to the selected item's UInt16 Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3;
using Dorderex.InstrumentLink.Common.Permission;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3
{
    /// <summary>
    /// Interaction logic for EnergyOptimizingPumpControl.xaml
    /// </summary>
    public partial class EnergyOptimizingPumpControl : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Bounds for the control-word retries text box (0 to 9). m_minRetries is also reused as
        /// the lower bound of the pump-count and simultaneous-pump combos.
        /// </summary>
        private const UInt16 m_minRetries = 0, m_maxRetries = 9;
        private const UInt16 m_InetDevices = 16;

        /// <summary>
        /// Owns every binding between a UI element and a device value. It is created once in the
        /// constructor, and every Register call and ProcessUpdatedValues go through it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// The same object as m_deviceValueSupplier, cast to VirtualDevice so that
        /// ProcessUpdatedValues can set its tree-rebuild fields. The constructor throws
        /// InvalidCastException if the supplier is not a VirtualDevice.
        /// </summary>
        VirtualDevice m_VirtualDevice;
        IDeviceValueSupplier m_deviceValueSupplier;
        /// <summary>
        /// An empty array, so the measurement-type and flow IO pickers are built with no values
        /// excluded.
        /// </summary>
        Dorderex.InstrumentLink.Common.Reflection.EnumValueWithRawValue[] m_notMeasurementTypeValues = new Dorderex.InstrumentLink.Common.Reflection.EnumValueWithRawValue[0];

        /// <summary>
        /// The enum type that fills the adaptive-optimizing combo at registration. It is
        /// AdaptiveOptimizingType in the newer layout and YesNo in the legacy one.
        /// </summary>
        private Type AdaptiveEnum;
        /// <summary>
        /// Set only in the newer layout. In the legacy layout it stays null, which is why
        /// m_IOTypeComboBox_SelectionChanged checks it before use.
        /// </summary>
        IOTypeIOPicker m_FlowIOTypePicker;
        /// <summary>
        /// Collects the frequency-converter entries to exclude while the constructor runs. It is
        /// then copied into m_notAllowedValues.
        /// </summary>
        private List<EnumValueWithRawValue> m_list_NotAllowedValues = new List<EnumValueWithRawValue>();

        EnumValueWithRawValue m_FreqConverterType_Concerter_FPG412;
        EnumValueWithRawValue m_FreqConverterType_Concerter_FPG414;
        EnumValueWithRawValue m_FreqConverterType_SchneiderATV600_900;
        EnumValueWithRawValue m_FreqConverterType_Delta_CP2000;
        /// <summary>
        /// Together with m_CompatibilityRequiredBackWard, this is ORed into
        /// m_CompatibilityRequired, which is passed with the exclusion array when the
        /// frequency-converter combo is registered.
        /// </summary>
        private bool m_CompatibilityRequiredVeldelor = true;
        private bool m_CompatibilityRequiredBackWard = true;
        private bool m_CompatibilityRequired = false;
        /// <summary>
        /// Replaced by the array built from m_list_NotAllowedValues before the frequency-converter
        /// combo is registered, so this initial one-element array is not what the combo receives.
        /// </summary>
        EnumValueWithRawValue[] m_notAllowedValues = new EnumValueWithRawValue[1];

        public EnergyOptimizingPumpControl(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, CompanyNameOEM companySettings)
        {
            // InitializeComponent must run first so that the XAML elements used below exist.
            InitializeComponent();
            m_VirtualDevice = (VirtualDevice)deviceValueSupplier;
            this.m_deviceValueSupplier = deviceValueSupplier;
            // The header text is set here for every OEM. LocalLanguageResource_Initialized sets it
            // again along with the other labels.
            this.m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label");

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // Only a non-default OEM company gets all labels replaced with its language
                // strings. Otherwise the XAML texts stay as they are.
                LocalLanguageResource_Initialized();
            }

            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's change notifications as this control's event, with this
            // control as the sender.
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_notAllowedValues = new EnumValueWithRawValue[1];
            // The pump-count id is fixed to pump control 1 rather than formatted from
            // pumpControlNumber. The combo offers 0 to 8.
            this.m_ContainerHelper.RegisterDeviceValueComboBox(m_NumberOfPumpsNumericSelectionComboBox, DeviceValueId.EnergyOptimizingPumpControl1PumpsCount, DeviceValueVirtualDataType.UInt16, m_minRetries, 8);
            // Default hysteresis label with a Hertz unit. m_ReferenceUnitCombo_SelectionChanged
            // rewrites it when a reference unit is chosen.
            m_AdaptiveOptimizingHysteresisHzlb.Content = CompanyNameOEM.OEMLanguageString("Global_Hysteresis") + " " + CompanyNameOEM.OEMLanguageString("Global_Hertz_parenthisis");

            // The newer layout needs both the Rev3 parameter flag and a Connect device. Any other
            // combination takes the legacy layout in the else block.
            if (ConfigVersion.Is844014Rev3EnableParams && ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                // Cleared here and possibly set again below, depending on the OEM company and user
                // rights.
                m_CompatibilityRequiredVeldelor = false;
                AdaptiveEnum = typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.AdaptiveOptimizingType);
                // The newer layout replaces the plain level analog-input picker with an IO-type
                // picker, so the picker, its label and Choice2 are collapsed.
                m_AnalogInputPickerlb.Visibility = m_AnalogInputPicker.Visibility = Choice2.Visibility = Visibility.Collapsed;

                IOTypeIOPicker m_LevelIOTypePicker = new IOTypeIOPicker(typeof(MeasuremenIOType), m_notMeasurementTypeValues);
                m_IOTypeUnitPicker.Children.Add(m_LevelIOTypePicker);
                // One picker writes two device values: the input type and the analog input number.
                // Both ids are fixed to pump control 1.
                this.m_ContainerHelper.RegisterIOTypeIOPicker(m_LevelIOTypePicker, DeviceValueId.EnergyOptimizingLevelInputType, DeviceValueId.EnergyOptimizingPumpControl1LevelAnalogInput);
                // The upper bound is the pump count read once at construction. For example, with 3
                // pumps the combo offers 0 to 3.
                // m_NumberOfPumpsNumericSelectionComboBox_SelectionChanged resets this range when
                // the count changes. The unboxing cast requires the stored value to be a UInt16.
                this.m_ContainerHelper.RegisterNumericSelectionComboBox(m_NumberOfSimultanPumpsInPumpControl, m_minRetries, (int)(UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount), DeviceValueId.EnergyOptimizingSimultaneousWorkingPumpsCount, DeviceValueVirtualDataType.UInt16);

                // The flow converter type is chosen through the IO-type picker below, so the
                // separate combo and its label are hidden.
                m_FlowInputConverterTypelb.Visibility = m_FlowInputConverterTypeCombo.Visibility = Visibility.Collapsed;
                m_FlowIOTypePicker = new IOTypeIOPicker(typeof(VolumeFlowInputConcerterType), m_notMeasurementTypeValues);
                m_FlowIOTypeUnitPicker.Children.Add(m_FlowIOTypePicker);
                // The flow picker's own combo drives the Choice1, Choice2 and min/max flow panel
                // visibility. It is hooked up before registration so that values set during
                // registration also update that visibility.
                m_FlowIOTypePicker.m_IOTypeComboBox.SelectionChanged += new SelectionChangedEventHandler(m_IOTypeComboBox_SelectionChanged);
                this.m_ContainerHelper.RegisterIOTypeIOPicker(m_FlowIOTypePicker, DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputConverterType, DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputAnalogInputNumber);

                this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_ReferenceUnitCombo, DeviceValueId.EnergyOptimizingPumpControlReferenceUnit, DeviceValueVirtualDataType.UInt16, typeof(ReferenceUnit));

                // The flag goes back to true unless the OEM company matches the one named in the
                // check, or the user has AllPermissions. With the flag set, both converter entries
                // in the next block are excluded.
                if (CompanyNameOEM.OEMCompany != OEMCiaName.Veldelor && companySettings.OEMUserRights != UserRights.AllPermissions)
                {
                    m_CompatibilityRequiredVeldelor = true;
                }
            }
            else
            {
                // The reference unit is only offered in the newer layout.
                m_ReferenceUnitCombo.Visibility = m_ReferenceUnitlb.Visibility = Visibility.Collapsed;

                this.m_ContainerHelper.RegisterUIAnalogInputPicker(m_AnalogInputPicker, DeviceValueId.EnergyOptimizingPumpControl1LevelAnalogInput);

                // The simultaneous-pump count exists only in the newer layout, so its label and
                // combo are hidden here and never registered.
                m_NumberOfSimultaneousPumps.Visibility = m_NumberOfSimultanPumpsInPumpControl.Visibility = Visibility.Collapsed;

                // In the legacy layout this flag is always set, so both converter entries below
                // are excluded.
                m_CompatibilityRequiredVeldelor = true;

                AdaptiveEnum = typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.YesNo);

                // The device value id name is formatted with pumpControlNumber and parsed back
                // into the enum. For example, 2 gives
                // "EnergyOptimizingPumpControl2VolumeFlowInputConverterType". The parse depends on
                // that enum member existing.
                m_ContainerHelper.RegisterDeviceValueComboBox(m_FlowInputConverterTypeCombo, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}VolumeFlowInputConverterType", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(VolumeFlowInputConverterType));

                this.m_ContainerHelper.RegisterUIAnalogInputPicker(m_FlowInputAnalogInputPicker, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}VolumeFlowInputAnalogInputNumber", pumpControlNumber)));

            }

            // Builds the excluded frequency-converter types. With the flag set, both entries are
            // excluded. With it cleared, only the second is excluded, and only when the 844018
            // parameters are not enabled. With the flag cleared and 844018 enabled, neither is
            // excluded.
            if (m_CompatibilityRequiredVeldelor)
            {
                m_FreqConverterType_Concerter_FPG412 = new EnumValueWithRawValue();
                m_FreqConverterType_Concerter_FPG412.EnumValue = Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType.CONCERTOR_FPG412;
                m_FreqConverterType_Concerter_FPG412.RawValue = (int)Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType.CONCERTOR_FPG412;
                m_list_NotAllowedValues.Add(m_FreqConverterType_Concerter_FPG412);

                m_FreqConverterType_Concerter_FPG414 = new EnumValueWithRawValue();
                m_FreqConverterType_Concerter_FPG414.EnumValue = Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType.CONCERTOR_FPG414;
                m_FreqConverterType_Concerter_FPG414.RawValue = (int)Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType.CONCERTOR_FPG414;
                m_list_NotAllowedValues.Add(m_FreqConverterType_Concerter_FPG414);
            }
            else
            {
                if (!ConfigVersion.Is844018EnableParams)
                {
                    m_FreqConverterType_Concerter_FPG414 = new EnumValueWithRawValue();
                    m_FreqConverterType_Concerter_FPG414.EnumValue = Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType.CONCERTOR_FPG414;
                    m_FreqConverterType_Concerter_FPG414.RawValue = (int)Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType.CONCERTOR_FPG414;
                    m_list_NotAllowedValues.Add(m_FreqConverterType_Concerter_FPG414);
                }
            }

            // Without the 844015 parameters, one more converter type is excluded.
            if (!ConfigVersion.Is844015EnableParams)
            {
                m_CompatibilityRequiredBackWard = true;
                m_FreqConverterType_SchneiderATV600_900 = new EnumValueWithRawValue();
                m_FreqConverterType_SchneiderATV600_900.EnumValue = Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType.SCHNEIDER_ATV600_900;
                m_FreqConverterType_SchneiderATV600_900.RawValue = (int)Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType.SCHNEIDER_ATV600_900;
                m_list_NotAllowedValues.Add(m_FreqConverterType_SchneiderATV600_900);
            }

            // This entry is added on every path, so it is never offered in the frequency-converter
            // combo.
            m_FreqConverterType_Delta_CP2000 = new EnumValueWithRawValue();
            m_FreqConverterType_Delta_CP2000.EnumValue = Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType.DELTA_CP2000;
            m_FreqConverterType_Delta_CP2000.RawValue = (int)Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType.DELTA_CP2000;
            m_list_NotAllowedValues.Add(m_FreqConverterType_Delta_CP2000);

            // The snapshot passed to the frequency-converter combo registration. Later changes to
            // the list would not reach it.
            m_notAllowedValues = m_list_NotAllowedValues.ToArray();


            // True if either compatibility flag is set. It is passed to the frequency-converter
            // combo registration together with the exclusion array.
            m_CompatibilityRequired = m_CompatibilityRequiredVeldelor || m_CompatibilityRequiredBackWard;

            // From here on, every id is formatted from pumpControlNumber, so one instance of this
            // control edits one pump control's parameters.
            this.m_ContainerHelper.RegisterDeviceValueComboBox(m_PumpControlInUseComboBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}InUse", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(YesNo));
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsStartTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}LevelsStart", pumpControlNumber)), DeviceValueVirtualDataType.F32);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsStopTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}LevelsStop", pumpControlNumber)), DeviceValueVirtualDataType.F32);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsPreferredTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}LevelsPreferred", pumpControlNumber)), DeviceValueVirtualDataType.F32);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsMinimumTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}LevelsMinimum", pumpControlNumber)), DeviceValueVirtualDataType.F32);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsMaximumTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}LevelsMaximum", pumpControlNumber)), DeviceValueVirtualDataType.F32);

            this.m_ContainerHelper.RegisterDeviceValueComboBox(m_ControlWordInUse, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}MonitoringInUse", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(YesNo));
            // Retries are limited to m_minRetries through m_maxRetries, that is 0 to 9.
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_ControlWordNumberOfRetriesTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}MonitoringRetries", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, m_minRetries, m_maxRetries);

            // The exclusion array and compatibility flag built above only take effect here. Any
            // excluded value must be added to the list before this call.
            this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_FrequencyConverterTypeCombo, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}FrequencyConverterType", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnumsRev3.FrequencyConverterType), m_CompatibilityRequired, m_notAllowedValues);
            // Alarm delay edited as a time, with seconds as both bounding units.
            this.m_ContainerHelper.RegisterTimePicker(m_FrequencyConverterAlarmDelayTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}FrequencyConverterAlarmDelay", pumpControlNumber)), TimeUnit.sec, TimeUnit.sec);
            this.m_ContainerHelper.RegisterDeviceValueComboBox(m_FrequencyConverterAlarmCallInUseCombo, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}FrequencyConverterAlarmCallInUse", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FrequencyConverterAlarmLabelTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}FrequencyConverterAlarmLabel", pumpControlNumber)), DeviceValueVirtualDataType.String20);

            this.m_ContainerHelper.RegisterTimePicker(m_FlowInputAlarmDelayTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}VolumeFlowInputAlarmDelay", pumpControlNumber)), TimeUnit.sec, TimeUnit.sec);
            this.m_ContainerHelper.RegisterDeviceValueComboBox(m_FlowInputAlarmCallInUseCombo, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}VolumeFlowInputAlarmCallInUse", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FlowInputAlarmLabelTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}VolumeFlowInputAlarmLabel", pumpControlNumber)), DeviceValueVirtualDataType.String20);

            // The item set of this combo depends on the layout chosen above: YesNo in the legacy
            // layout, AdaptiveOptimizingType in the newer one.
            this.m_ContainerHelper.RegisterDeviceValueComboBox(m_AdaptiveOptimizingInUseCombo, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}AdaptiveOptimizingInUse", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, AdaptiveEnum);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AdaptiveOptimizingHoursBetweenTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}AdaptiveOptimizingHoursBetween", pumpControlNumber)), DeviceValueVirtualDataType.UInt16);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AdaptiveOptimizingHysteresisHzTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}HysteresisHz", pumpControlNumber)), DeviceValueVirtualDataType.UInt16);

            // Wash-out start time of day, stored in seconds.
            this.m_ContainerHelper.RegisterTimePicker(m_StartTimeTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}WashOutTimeOfDay", pumpControlNumber)), TimeUnit.sec, TimeUnit.sec);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupWashOutDurationTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}WashOutDuration", pumpControlNumber)), DeviceValueVirtualDataType.UInt16);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupStartUpHoldTimeTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}StartUpHoldTime", pumpControlNumber)), DeviceValueVirtualDataType.UInt16);

            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupMaximumFlowTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}FlowMaximum", pumpControlNumber)), DeviceValueVirtualDataType.F32);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupMinimumFlowTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}FlowMinimum", pumpControlNumber)), DeviceValueVirtualDataType.F32);
        }

        /// <summary>
        /// Enables the whole setup area only when the selected item's Tag is 1. An empty selection
        /// leaves the area as it was. A Tag that is not a UInt16 throws on unboxing, and the
        /// exception is caught and logged.
        /// </summary>
        private void m_PumpControlInUseComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_PumpControlInUseComboBox.SelectedItem != null)
                {
                    m_SetupArea.IsEnabled = ((UInt16)((ComboBoxItem)m_PumpControlInUseComboBox.SelectedItem).Tag == 1);
                }
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingPumpControl and func. m_PumpControlInUseComboBox_SelectionChanged()", ex.Message);
            }
        }
        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Starts with an empty delegate, so raising the event needs no null check even when
        /// nothing is subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Lets the helper refresh its bound inputs first, then handles the pump-count id
        /// separately.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            this.m_ContainerHelper.ProcessUpdatedValues(values);
            // A changed pump count sets the virtual device's rebuild flag and the tree node to
            // rebuild from. No other id sets these fields here.
            if (values.ContainsKey(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount))
            {
                m_VirtualDevice.RebuildTree = true;
                m_VirtualDevice.SelectedNodetoRebuild = TreeNodeIdentifier.EnergyOptimizingPumpControlRoot;
            }
        }
        #endregion

        /// <summary>
        /// Handles the flow IO picker in the newer layout. The null check covers the legacy layout,
        /// where the picker is never created. The min/max flow panel is shown first and hidden
        /// again only for NotInUse.
        /// </summary>
        private void m_IOTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_FlowIOTypePicker != null)
                {
                    if (m_FlowIOTypePicker.m_IOTypeComboBox.SelectedItem != null)
                    {
                        MaxMinFlowStackPanel.Visibility = Visibility.Visible;
                        // The Tag is unboxed as UInt16 and then cast to the enum. Any other Tag
                        // type throws, and the exception is caught and logged.
                        VolumeFlowInputConcerterType type = (VolumeFlowInputConcerterType)(UInt16)((ComboBoxItem)m_FlowIOTypePicker.m_IOTypeComboBox.SelectedItem).Tag;
                        if (type == VolumeFlowInputConcerterType.MagFlux_legacy)
                        {
                            Choice1.Visibility = Visibility.Visible;
                            Choice2.Visibility = Visibility.Collapsed;
                        }
                        else if (type == VolumeFlowInputConcerterType.NotInUse)
                        {
                            Choice1.Visibility = Choice2.Visibility = MaxMinFlowStackPanel.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            // In this picker, every type other than MagFlux_legacy and NotInUse
                            // hides both choice panels.
                            Choice1.Visibility = Visibility.Collapsed;
                            Choice2.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingPumpControl and func. m_IOTypeComboBox_SelectionChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Handles the legacy flow converter combo. The mapping is the same as for the flow IO
        /// picker, except that the remaining types show Choice2.
        /// </summary>
        private void m_FlowInputConverterTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_FlowInputConverterTypeCombo.SelectedItem != null)
                {
                    MaxMinFlowStackPanel.Visibility = Visibility.Visible;
                    VolumeFlowInputConcerterType type = (VolumeFlowInputConcerterType)(UInt16)((ComboBoxItem)m_FlowInputConverterTypeCombo.SelectedItem).Tag;
                    if (type == VolumeFlowInputConcerterType.MagFlux_legacy)
                    {
                        Choice1.Visibility = Visibility.Visible;
                        Choice2.Visibility = Visibility.Collapsed;
                    }
                    else if (type == VolumeFlowInputConcerterType.NotInUse)
                    {
                        // NotInUse hides both choice panels and the min/max flow panel shown two
                        // steps earlier.
                        Choice1.Visibility = Choice2.Visibility = MaxMinFlowStackPanel.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        Choice1.Visibility = Visibility.Collapsed;
                        Choice2.Visibility = Visibility.Visible;
                    }
                }
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingPumpControl and func. m_FlowInputConverterTypeCombo_SelectionChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Enables the alarm label and delay only when the selected item's Tag is 1. Any other
        /// value disables both.
        /// </summary>
        private void m_FrequencyConverterAlarmCallInUseCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_FrequencyConverterAlarmLabelTextBox.IsEnabled = m_FrequencyConverterAlarmDelayTextBox.IsEnabled = ((UInt16)((ComboBoxItem)m_FrequencyConverterAlarmCallInUseCombo.SelectedItem).Tag == 1);
        }

        /// <summary>
        /// Same rule for the flow input alarm: label and delay are enabled only when the Tag is 1.
        /// </summary>
        private void m_FlowInputAlarmCallInUseCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_FlowInputAlarmLabelTextBox.IsEnabled = m_FlowInputAlarmDelayTextBox.IsEnabled = ((UInt16)((ComboBoxItem)m_FlowInputAlarmCallInUseCombo.SelectedItem).Tag == 1);
        }

        private void m_AdaptiveOptimizingInUseCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // This first assignment enables the two text boxes only for Tag 1. The block below
                // then overrides it for any non-null selection.
                m_AdaptiveOptimizingHoursBetweenTextBox.IsEnabled = m_AdaptiveOptimizingHysteresisHzTextBox.IsEnabled = ((UInt16)((ComboBoxItem)m_AdaptiveOptimizingInUseCombo.SelectedItem).Tag == 1);

                if (m_AdaptiveOptimizingInUseCombo.SelectedItem != null)
                {
                    UInt16 tagValueAdaptiveType = (UInt16)((ComboBoxItem)m_AdaptiveOptimizingInUseCombo.SelectedItem).Tag;
                    // Tag 0 disables both text boxes, and any other value enables them. For
                    // example, Tag 2 is first disabled by the line above and then enabled here.
                    if (tagValueAdaptiveType == 0)
                        m_AdaptiveOptimizingHoursBetweenTextBox.IsEnabled = m_AdaptiveOptimizingHysteresisHzTextBox.IsEnabled = false;
                    else
                        m_AdaptiveOptimizingHoursBetweenTextBox.IsEnabled = m_AdaptiveOptimizingHysteresisHzTextBox.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingPumpControl and func. m_AdaptiveOptimizingInUseCombo_SelectionChanged()", ex.Message);
            }
        }

        /// <summary>
        /// When the frequency converter type is Others, adaptive optimizing is set to its first
        /// item and locked. Setting SelectedIndex raises that combo's own SelectionChanged handler.
        /// Any other type unlocks the combo without changing its value.
        /// </summary>
        private void m_FrequencyConverterTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType type = (Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType)(UInt16)((ComboBoxItem)m_FrequencyConverterTypeCombo.SelectedItem).Tag;

                if (type == DeviceValueEnumsRev3.FrequencyConverterType.Others)
                {
                    m_AdaptiveOptimizingInUseCombo.SelectedIndex = 0;
                    m_AdaptiveOptimizingInUseCombo.IsEnabled = false;
                }
                else
                {
                    m_AdaptiveOptimizingInUseCombo.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingPumpControl and func. m_FrequencyConverterTypeCombo_SelectionChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the hysteresis label from the selected reference unit. Units other than Hertz
        /// and Percent leave unitText empty, so the label becomes the hysteresis text followed by a
        /// space.
        /// </summary>
        private void m_ReferenceUnitCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_ReferenceUnitCombo.SelectedItem != null)
                {
                    ReferenceUnit type = (ReferenceUnit)(UInt16)((ComboBoxItem)m_ReferenceUnitCombo.SelectedItem).Tag;

                    string unitText = "";
                    switch (type)
                    {
                        case ReferenceUnit.Hertz:
                            unitText = CompanyNameOEM.OEMLanguageString("Global_Hertz_parenthisis");
                            break;
                        case ReferenceUnit.Percent:
                            unitText = CompanyNameOEM.OEMLanguageString("Global_Percent_Parenthisis");
                            break;
                    }

                    m_AdaptiveOptimizingHysteresisHzlb.Content = CompanyNameOEM.OEMLanguageString("Global_Hysteresis") + " " + unitText;
                }

            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingPumpControl and func. m_ReferenceUnitCombo_SelectionChanged()", ex.Message);
            }
        }

        /// <summary>
        /// The clicked hyperlink's Tag is converted to a string and passed as the help key. A null
        /// Tag throws here.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string tag = (((Hyperlink)sender).Tag).ToString();
            HelpFile.MyHelp.GetHelp(tag);
        }
        /// <summary>
        /// Same as Help_Click, but also passes a fixed event-action string as the second argument.
        /// </summary>
        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string tag = (((Hyperlink)sender).Tag).ToString();
            string eventActionNo = "1311220707";

            HelpFile.MyHelp.GetHelp(tag, eventActionNo);
        }
        /// <summary>
        /// Replaces the label and group-header texts with the current OEM company's language
        /// strings. The constructor calls it only for a non-default OEM company. Any failure is
        /// logged, and labels set before the failure keep their new text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label");
                m_InUse_Questionlb.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_Generallb.Header = CompanyNameOEM.OEMLanguageString("Global_General");
                m_NumberOfPumpslb.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_NumberOf");
                m_NumberOfSimultaneousPumps.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Simultaneous_NumberOf");
                m_Level_Parameterslb.Header = CompanyNameOEM.OEMLanguageString("Level_Parameters_Label");
                m_LevelsMaximumlb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Maximum");
                m_LevelsStartlb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Start");
                m_LevelsPreferredlb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Preferred");
                m_LevelsMinimumlb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Minimum");
                m_LevelsStoplb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Stop");
                m_ControlWordlb.Header = CompanyNameOEM.OEMLanguageString("Global_Control_Word");
                m_InUseQuestionCW.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_NumberOfRetries.Content = CompanyNameOEM.OEMLanguageString("Global_Control_Word_Retries_NumberOf");
                Frequency_Converterlb.Header = CompanyNameOEM.OEMLanguageString("Frequency_Converter_Label");
                m_FrequencyConverterTypelb.Content = CompanyNameOEM.OEMLanguageString("Type_Label");
                m_ReferenceUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Reference_Unit");
                m_FrequencyConverterAlarmCalllb.Content = CompanyNameOEM.OEMLanguageString("Global_CallOnAlarm");
                m_FrequencyConverterAlarmDelaylb.Content = CompanyNameOEM.OEMLanguageString("Alarm_Delay_H_M_S_Label");
                m_FrequencyConverterAlarmLabellb.Content = CompanyNameOEM.OEMLanguageString("Alarm_Name_Label");
                m_Flow_Inputlb.Header = CompanyNameOEM.OEMLanguageString("Flow_Input_Label");
                m_FlowInputConverterTypelb.Content = CompanyNameOEM.OEMLanguageString("Type_Label");
                m_FlowInputAlarmCallInUselb.Content = CompanyNameOEM.OEMLanguageString("Global_CallOnAlarm");
                m_FlowInputAlarmDelaylb.Content = CompanyNameOEM.OEMLanguageString("Alarm_Delay_H_M_S_Label");
                m_FlowInputAlarmLabellb.Content = CompanyNameOEM.OEMLanguageString("Alarm_Name_Label");
                m_Adaptive_Optimizinglb.Header = CompanyNameOEM.OEMLanguageString("Adaptive_Optimizing_Label");
                m_AdaptiveOptimizingInUselb.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_AdaptiveOptimizingHoursBetweenlb.Content = CompanyNameOEM.OEMLanguageString("Time_Between_Optimizing_Label");
                m_Functions_Setuplb.Header = CompanyNameOEM.OEMLanguageString("Functions_Setup_Label");
                m_StartTimelb.Content = CompanyNameOEM.OEMLanguageString("Wash_Out_Start_Time_Label");
                m_FunctionsSetupWashOutDurationlb.Content = CompanyNameOEM.OEMLanguageString("Wash_Out_Duration_Label");
                m_FunctionsSetupStartUpHoldTimelb.Content = CompanyNameOEM.OEMLanguageString("Startup_Time_Label");
                m_FunctionsSetupMaximumFlowlb.Content = CompanyNameOEM.OEMLanguageString("Maximum_Flow_Limit_Label");
                m_FunctionsSetupMinimumFlowlb.Content = CompanyNameOEM.OEMLanguageString("Minimum_Flow_Limit_Label");
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingPumpControl and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        /// <summary>
        /// When the pump count changes, this limits the simultaneous-pump count to match. The inner
        /// null check repeats the outer one. The version check tests only the Rev3 flag, not the
        /// device type.
        /// </summary>
        private void m_NumberOfPumpsNumericSelectionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_NumberOfPumpsNumericSelectionComboBox.SelectedItem != null)
                {
                    if (ConfigVersion.Is844014Rev3EnableParams)
                    {
                        if (m_NumberOfPumpsNumericSelectionComboBox.SelectedItem != null)
                        {
                            // Reads the current simultaneous count as a UInt16 before the combo's
                            // range is reset, so the old value can be compared with the new pump
                            // count.
                            UInt16 prevVal = (UInt16)m_deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingSimultaneousWorkingPumpsCount);

                            Int32 newVal = (UInt16)((ComboBoxItem)m_NumberOfPumpsNumericSelectionComboBox.SelectedItem).Tag;

                            // If the simultaneous-pump combo has no items, for example when it was
                            // never filled, nothing is reset or forced.
                            if (this.m_NumberOfSimultanPumpsInPumpControl.Items.Count > 0)
                            {
                                this.m_NumberOfSimultanPumpsInPumpControl.ResetRange(0, newVal, 0);

                                // A count above the new pump count is lowered to it. For example,
                                // 5 simultaneous pumps with the pump count changed to 3 forces 3.
                                // Lowering the pump count to 0 forces 0.
                                if (prevVal > newVal)
                                {
                                    m_deviceValueSupplier.IsDefaultForced(DeviceValueId.EnergyOptimizingSimultaneousWorkingPumpsCount, (UInt16)newVal, true);
                                }
                                // A simultaneous count of 0 is raised to 1 once pumps exist. For
                                // example, changing from 0 to 2 pumps with 0 simultaneous forces
                                // 1. With both at 0, neither condition applies.
                                if (newVal > 0 && prevVal == 0)
                                {
                                    m_deviceValueSupplier.IsDefaultForced(DeviceValueId.EnergyOptimizingSimultaneousWorkingPumpsCount, 1, true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingPumpControl and func. m_NumberOfPumpsNumericSelectionComboBox_SelectionChanged()", ex.Message);
            }
        }

    }

}
