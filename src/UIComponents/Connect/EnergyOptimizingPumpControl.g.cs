using Dorderex.InstrumentLink.UIComponents.Connect;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.Windows.Shell;


namespace Dorderex.InstrumentLink.UIComponents.Connect {
    /// <summary>
    /// EnergyOptimizingPumpControl
    /// </summary>
    public partial class EnergyOptimizingPumpControl : global::System.Windows.Controls.UserControl, IUIDeviceValuesContainer {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        
        private global::System.EventHandler<global::Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs> DeviceValuesChangedInternal = (sender, ea) => { };

        public EnergyOptimizingPumpControl(global::Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber)
        {
            this.InitializeComponent();

            this.m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label");
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChangedInternal(this, ea);

            m_ContainerHelper.RegisterDeviceValueComboBox(m_PumpControlInUseComboBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}InUse", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.YesNo));

			m_ContainerHelper.RegisterUIAnalogInputPicker(m_AnalogInputPicker,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}LevelAnalogInput", pumpControlNumber)));

			m_ContainerHelper.RegisterDeviceValueComboBox(m_NumberOfPumpsNumericSelectionComboBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}PumpsCount", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16, 0, 8);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsStartTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}LevelsStart", pumpControlNumber)),
				DeviceValueVirtualDataType.F32);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsStopTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}LevelsStop", pumpControlNumber)),
				DeviceValueVirtualDataType.F32);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsPreferredTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}LevelsPreferred", pumpControlNumber)),
				DeviceValueVirtualDataType.F32);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsMinimumTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}LevelsMinimum", pumpControlNumber)),
				DeviceValueVirtualDataType.F32);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsMaximumTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}LevelsMaximum", pumpControlNumber)),
				DeviceValueVirtualDataType.F32);

			m_ContainerHelper.RegisterDeviceValueComboBox(m_ControlWordInUse,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}MonitoringInUse", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.YesNo));

			m_ContainerHelper.RegisterDeviceValueComboBox(m_FrequencyConverterTypeCombo,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}FrequencyConverterType", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.FrequencyConverterType));

			m_ContainerHelper.RegisterTimePicker(m_FrequencyConverterAlarmDelayTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}FrequencyConverterAlarmDelay", pumpControlNumber)),
				DeviceValueEnums.TimeUnit.sec, DeviceValueEnums.TimeUnit.sec);

			m_ContainerHelper.RegisterDeviceValueComboBox(m_FrequencyConverterAlarmCallInUseCombo,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}FrequencyConverterAlarmCallInUse", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.InUseNotInUse));

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FrequencyConverterAlarmLabelTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}FrequencyConverterAlarmLabel", pumpControlNumber)),
				DeviceValueVirtualDataType.String20);

			m_ContainerHelper.RegisterDeviceValueComboBox(m_FlowInputConverterTypeCombo,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}VolumeFlowInputConverterType", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.VolumeFlowInputConverterType));

			m_ContainerHelper.RegisterUIAnalogInputPicker(m_FlowInputAnalogInputPicker,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}VolumeFlowInputAnalogInputNumber", pumpControlNumber)));

			m_ContainerHelper.RegisterTimePicker(m_FlowInputAlarmDelayTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}VolumeFlowInputAlarmDelay", pumpControlNumber)),
				DeviceValueEnums.TimeUnit.sec, DeviceValueEnums.TimeUnit.sec);

			m_ContainerHelper.RegisterDeviceValueComboBox(m_FlowInputAlarmCallInUseCombo,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}VolumeFlowInputAlarmCallInUse", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.InUseNotInUse));

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FlowInputAlarmLabelTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}VolumeFlowInputAlarmLabel", pumpControlNumber)),
				DeviceValueVirtualDataType.String20);

			m_ContainerHelper.RegisterDeviceValueComboBox(m_AdaptiveOptimizingInUseCombo,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}AdaptiveOptimizingInUse", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.YesNo));

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AdaptiveOptimizingHoursBetweenTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}AdaptiveOptimizingHoursBetween", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AdaptiveOptimizingHysteresisHzTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}HysteresisHz", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16);

			m_ContainerHelper.RegisterTimePicker(m_StartTimeTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}WashOutTimeOfDay", pumpControlNumber)),
				DeviceValueEnums.TimeUnit.sec, DeviceValueEnums.TimeUnit.sec);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupWashOutDurationTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}WashOutDuration", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupStartUpHoldTimeTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}StartUpHoldTime", pumpControlNumber)),
				DeviceValueVirtualDataType.UInt16);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupMaximumFlowTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}FlowMaximum", pumpControlNumber)),
				DeviceValueVirtualDataType.F32);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupMinimumFlowTextBox,
				Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}FlowMinimum", pumpControlNumber)),
				DeviceValueVirtualDataType.F32);
        }

        private void m_PumpControlInUseComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_PumpControlInUseComboBox.SelectedItem != null)
            {
                m_SetupArea.IsEnabled = ((ushort)((ComboBoxItem)m_PumpControlInUseComboBox.SelectedItem).Tag == 1);
            }
        }

        public event EventHandler<Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged { add { DeviceValuesChangedInternal += value; } remove { DeviceValuesChangedInternal -= value; } }

        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void m_FlowInputConverterTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Choice1.Visibility = Visibility.Collapsed;
            Choice2.Visibility = Visibility.Hidden;

            ushort converterType = (ushort)((ComboBoxItem)m_FlowInputConverterTypeCombo.SelectedItem).Tag;
            if (converterType == 0)
            {
                Choice1.Visibility = Visibility.Visible;
                Choice2.Visibility = Visibility.Collapsed;
            }
            if (converterType == 1)
            {
                Choice1.Visibility = Visibility.Collapsed;
                Choice2.Visibility = Visibility.Visible;
            }
        }

        private void m_FrequencyConverterAlarmCallInUseCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            bool inUse = (ushort)((ComboBoxItem)m_FrequencyConverterAlarmCallInUseCombo.SelectedItem).Tag == 1;
            m_FrequencyConverterAlarmDelayTextBox.IsEnabled = inUse;
            m_FrequencyConverterAlarmLabelTextBox.IsEnabled = inUse;
        }

        private void m_FlowInputAlarmCallInUseCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            bool inUse = (ushort)((ComboBoxItem)m_FlowInputAlarmCallInUseCombo.SelectedItem).Tag == 1;
            m_FlowInputAlarmDelayTextBox.IsEnabled = inUse;
            m_FlowInputAlarmLabelTextBox.IsEnabled = inUse;
        }

        private void m_AdaptiveOptimizingInUseCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            bool inUse = (ushort)((ComboBoxItem)m_AdaptiveOptimizingInUseCombo.SelectedItem).Tag == 1;
            m_AdaptiveOptimizingHysteresisHzTextBox.IsEnabled = inUse;
            m_AdaptiveOptimizingHoursBetweenTextBox.IsEnabled = inUse;
        }

        private void m_FrequencyConverterTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((ushort)((ComboBoxItem)m_FrequencyConverterTypeCombo.SelectedItem).Tag == 1)
            {
                m_AdaptiveOptimizingInUseCombo.SelectedIndex = 0;
                m_AdaptiveOptimizingInUseCombo.IsEnabled = false;
            }
            else
            {
                m_AdaptiveOptimizingInUseCombo.IsEnabled = true;
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(helpTopic);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            string helpContext = "1311220707";
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(helpTopic, helpContext);
        }
    }
}
