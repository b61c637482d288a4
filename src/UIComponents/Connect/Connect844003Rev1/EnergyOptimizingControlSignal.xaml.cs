/*
 * Builds the setup panel for one pump in an energy-optimizing pump control and binds each control
 * to a device value whose ID name combines the pump control and pump numbers. The number of
 * digital inputs, digital outputs and analog outputs reported by the device sets the choices in
 * the switch, start/stop and reference-output combos. All reads and writes go through a
 * UIDeviceValuesContainerHelper. This control re-raises the helper's change events and passes
 * incoming updates back to it. A frequency converter type of None disables the reference-output
 * choice.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Resources;
using System.Windows.Documents;
using Dorderex.InstrumentLink.HelpFile;


namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1
{
    public partial class EnergyOptimizingControlSignal : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// The start/stop combo gets a named InstrumentNet entry followed by a numeric
        /// digital-output range, passed to the helper in this order.
        /// </summary>
        private List<DynamicComboBoxStrings> m_StartStopStrings;
        private DynamicComboBoxStrings m_StartStopINETStrings;
        private DynamicComboBoxStrings m_StartStopDOStrings;

        public EnergyOptimizingControlSignal(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, int pumpNumber)
        {
            InitializeComponent();
            // Converting through ToString accepts any boxed numeric type; a null or non-numeric
            // value throws here and the panel is not built.
            int digitalOut = int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());

            m_StartStopINETStrings = new DynamicComboBoxStrings();
            m_StartStopDOStrings = new DynamicComboBoxStrings();
            m_StartStopINETStrings.NameComboItem = Strings.Global_InstrumentNet;
            // Digital outputs are offered from 1 up to the reported count, unlike the input and
            // analog-output combos below, which start at 0.
            m_StartStopDOStrings.MinRangeItem = 1;
            m_StartStopDOStrings.MaxRangeItem = digitalOut;
            m_StartStopStrings = new List<DynamicComboBoxStrings>();
            m_StartStopStrings.Add(m_StartStopINETStrings);
            m_StartStopStrings.Add(m_StartStopDOStrings);

            // For pumpNumber 3 the header is the localized pump-number text followed by " 3".
            m_PumpNumberSetup.Header = Strings.Global_Pump_Number + " " + (pumpNumber);
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // With pumpControlNumber 1 and pumpNumber 3 the ID name is
            // "EnergyOptimizingPumpControl1Pump3MANSWITCHInUse"; the other IDs follow the same
            // pattern.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_PumpControlSignalInUseCombo, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}Pump{1}MANSWITCHInUse", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
            // The input count is read once here, so the choices do not follow later changes to it.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_ManualSwitchIdCombo, 0, int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()), EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}Pump{1}MANSWITCHIdNumber", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_AutoSwitchIdCombo, 0, int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()), EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}Pump{1}AUTOSWITCHIdNumber", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterDeviceValueComboBox(m_StartStopLevelCombo, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}Pump{1}StartStopDO", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16, m_StartStopStrings);
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_ReferenceAOCombobox, 0, int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO).ToString()), EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}Pump{1}RefFrqAO", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16);

            object objEnum = deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType);
            // A null converter type leaves the combo enabled, and a non-null one must be a boxed
            // UInt16 for the unboxing cast to succeed.
            if (objEnum != null)
            {
                if ((UInt16)objEnum == (UInt16)Dorderex.InstrumentLink.FrequenceConverterTypeEnum.None)
                {
                    m_ReferenceAOCombobox.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// The empty default handler lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        void m_PumpControlSignalInUseCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // The selected item's Tag is unboxed as UInt16 and compared with the numeric YesNo.Yes
            // value; any other value disables the setup panel.
            m_SetupEnable.IsEnabled = (UInt16)((ComboBoxItem)m_PumpControlSignalInUseCombo.SelectedItem).Tag == (UInt16)DeviceValueEnums.YesNo.Yes;
            
        }
        //730 Add Help
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag is used as the help key; a null Tag makes ToString throw.
            string HelpValue = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(HelpValue);
        }
    }
}
