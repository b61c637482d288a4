/*
 * Builds the editing panel for one numbered energy-optimizing pump control, binding each input on
 * the panel to a device value through one shared UIDeviceValuesContainerHelper. The constructor
 * registers every field with that helper, choosing each DeviceValueId by name from the pump
 * control number, and relays the helper's change event as this control's own DeviceValuesChanged.
 * Incoming device values take the reverse path, through ProcessUpdatedValues into the same helper.
 * Combo box selection handlers then switch which flow-input panel is shown and enable or disable
 * the alarm fields, while the hyperlink handlers open help topics.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.Generic;

using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1
{
	public partial class EnergyOptimizingPumpControl : UserControl, IUIDeviceValuesContainer
	{
		/// <summary>
		/// Owns every control-to-value binding made in the constructor; both the outgoing change
		/// event and the incoming updates go through this one instance.
		/// </summary>
		private UIDeviceValuesContainerHelper m_ContainerHelper;

		/// <summary>
		/// The supplier is read once here for the setup-area check and then handed to the helper;
		/// pumpControlNumber selects which numbered set of device values this panel edits.
		/// </summary>
		public EnergyOptimizingPumpControl(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber)
		{
			InitializeComponent();

			m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label");

			m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
			// Re-raises the helper's event with this control as sender, so listeners subscribed to
			// the control are notified rather than having to reach the helper.
			m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

			// Evaluated only once, at construction; this class never re-checks it when values
			// change later. The cast unboxes, so the supplier must return a boxed ushort, or the
			// cast throws InvalidCastException.
			m_SetupArea.IsEnabled = ((ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.PrimaryFunction) == 7);

			// Each id is built from the number by string concatenation: for pumpControlNumber 2,
			// this yields "EnergyOptimizingPumpControl2LevelAnalogInput", which is then parsed
			// into the matching DeviceValueId member.
			m_ContainerHelper.RegisterUIAnalogInputPicker(m_AnalogInputPicker, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "LevelAnalogInput"));

			// Registered with the bounds 0 and 8 for the pump count.
			m_ContainerHelper.RegisterDeviceValueComboBox(m_NumberOfPumpsNumericSelectionComboBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "PumpsCount"), DeviceValueVirtualDataType.UInt16, 0, 8);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsStartTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "LevelsStart"), DeviceValueVirtualDataType.F32);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsStopTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "LevelsStop"), DeviceValueVirtualDataType.F32);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsPreferredTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "LevelsPreferred"), DeviceValueVirtualDataType.F32);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsMinimumTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "LevelsMinimum"), DeviceValueVirtualDataType.F32);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LevelsMaximumTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "LevelsMaximum"), DeviceValueVirtualDataType.F32);

			// Combo boxes registered with an enum type take their choices from that enum; the
			// selected item's Tag is what the handlers below compare.
			m_ContainerHelper.RegisterDeviceValueComboBox(m_ControlWordInUse, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "MonitoringInUse"), DeviceValueVirtualDataType.UInt16, typeof(YesNo));

			m_ContainerHelper.RegisterDeviceValueComboBox(m_FrequencyConverterTypeCombo, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "FrequencyConverterType"), DeviceValueVirtualDataType.UInt16, typeof(FrequencyConverterType));
			m_ContainerHelper.RegisterTimePicker(m_FrequencyConverterAlarmDelayTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "FrequencyConverterAlarmDelay"), TimeUnit.sec, TimeUnit.sec);
			m_ContainerHelper.RegisterDeviceValueComboBox(m_FrequencyConverterAlarmCallInUseCombo, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "FrequencyConverterAlarmCallInUse"), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FrequencyConverterAlarmLabelTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "FrequencyConverterAlarmLabel"), DeviceValueVirtualDataType.String20);

			m_ContainerHelper.RegisterDeviceValueComboBox(m_FlowInputConverterTypeCombo, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "VolumeFlowInputConverterType"), DeviceValueVirtualDataType.UInt16, typeof(VolumeFlowInputConverterType));
			m_ContainerHelper.RegisterUIAnalogInputPicker(m_FlowInputAnalogInputPicker, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "VolumeFlowInputAnalogInputNumber"));

			m_ContainerHelper.RegisterTimePicker(m_FlowInputAlarmDelayTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "VolumeFlowInputAlarmDelay"), TimeUnit.sec, TimeUnit.sec);
			m_ContainerHelper.RegisterDeviceValueComboBox(m_FlowInputAlarmCallInUseCombo, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "VolumeFlowInputAlarmCallInUse"), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FlowInputAlarmLabelTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "VolumeFlowInputAlarmLabel"), DeviceValueVirtualDataType.String20);

			m_ContainerHelper.RegisterTimePicker(m_StartTimeTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "WashOutTimeOfDay"), TimeUnit.sec, TimeUnit.sec);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupWashOutDurationTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "WashOutDuration"), DeviceValueVirtualDataType.UInt16);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupStartUpHoldTimeTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "StartUpHoldTime"), DeviceValueVirtualDataType.UInt16);

			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupMaximumFlowTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "FlowMaximum"), DeviceValueVirtualDataType.F32);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_FunctionsSetupMinimumFlowTextBox, EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "FlowMinimum"), DeviceValueVirtualDataType.F32);
		}

		/// <summary>
		/// Starts with an empty delegate, so the relay in the constructor can raise it even when no
		/// listener is attached.
		/// </summary>
		public event System.EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

		public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
		{
			// Passes the updated values straight to the helper, which applies them to the controls
			// registered in the constructor.
			m_ContainerHelper.ProcessUpdatedValues(values);
		}

		
		private void m_FlowInputConverterTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Defaults for a converter type matching neither branch: Choice1 is collapsed and
			// takes no space, while Choice2 is hidden but still reserves its layout space.
			this.Choice1.Visibility = Visibility.Collapsed;
			this.Choice2.Visibility = Visibility.Hidden;

			// The Tag holds the enum value as a boxed ushort; it is compared numerically against
			// the enum member cast to ushort.
			if ((ushort)((ComboBoxItem)this.m_FlowInputConverterTypeCombo.SelectedItem).Tag == (ushort)VolumeFlowInputConverterType.Dorderex_MagFlux)
			{
				this.Choice1.Visibility = Visibility.Visible;
				this.Choice2.Visibility = Visibility.Collapsed;
			}
			else if ((ushort)((ComboBoxItem)this.m_FlowInputConverterTypeCombo.SelectedItem).Tag == (ushort)VolumeFlowInputConverterType.Others)
			{
				// For the Others type, only Choice2 is shown, and Choice1 is removed from the
				// layout.
				this.Choice1.Visibility = Visibility.Collapsed;
				this.Choice2.Visibility = Visibility.Visible;
			}
		}

		private void m_FrequencyConverterAlarmCallInUseCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The chained assignment sets the label and the delay fields to the same result, so
			// both are enabled only when the alarm call is InUse and disabled for any other
			// choice.
			this.m_FrequencyConverterAlarmLabelTextBox.IsEnabled = this.m_FrequencyConverterAlarmDelayTextBox.IsEnabled = (ushort)((ComboBoxItem)this.m_FrequencyConverterAlarmCallInUseCombo.SelectedItem).Tag == (ushort)InUseNotInUse.InUse;
		}

		private void m_FlowInputAlarmCallInUseCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Same rule as for the frequency converter alarm, applied to the flow input alarm's
			// label and delay fields.
			this.m_FlowInputAlarmLabelTextBox.IsEnabled = this.m_FlowInputAlarmDelayTextBox.IsEnabled = (ushort)((ComboBoxItem)this.m_FlowInputAlarmCallInUseCombo.SelectedItem).Tag == (ushort)InUseNotInUse.InUse;
		}

		private void m_FrequencyConverterTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{

		}

		private void Help_Click(object sender, RoutedEventArgs e)
		{
			// The help topic comes from the clicked hyperlink's Tag, so one handler serves every
			// link that sets a Tag.
			string tag = ((Hyperlink)sender).Tag.ToString();
			MyHelp.GetHelp(tag);
		}
		private void Help_Click1(object sender, RoutedEventArgs e)
		{
			string tag = ((Hyperlink)sender).Tag.ToString();
			// Unlike Help_Click, this variant also passes a fixed identifier along with the tag.
			string helpIdentifier = "1311220707";
			MyHelp.GetHelp(tag, helpIdentifier);
		}
	}
}
