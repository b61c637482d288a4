using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;


namespace Dorderex.InstrumentLink.UIComponents.Connect
{
	/// <summary>
	/// Interaction logic for EnergyOptimizingPump.xaml
	/// </summary>
	public partial class EnergyOptimizingPump : UserControl, IUIDeviceValuesContainer
	{
		private const ushort minFreqHz = 0;
		private const ushort maxFreqHz = 100;
		
		public EnergyOptimizingPump(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, int pumpNumber)
		{
			InitializeComponent();

			// The header shows the pump number, while the device value ids below are built from
			// both the control number and the pump number.
			m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + pumpNumber;

			// Enable/Disable the pump settings if it is in use
			bool pump_in_use = (UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}InUse", pumpControlNumber)))==1;
			// Reads the in-use flag once at construction; only the value 1 counts as in use. The
			// cast assumes the supplier returns a boxed UInt16, so any other type throws here.
			m_SetupArea.IsEnabled = pump_in_use;

			m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
			// Forwards helper edits as if raised by this control, so listeners see a single
			// source.
			m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged.Invoke(this, ea);

			// Setup Frequency values
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_PreferredFrequencyTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}PreferredFrequency", pumpControlNumber, pumpNumber)),
				DeviceValueVirtualDataType.UInt16, minFreqHz, maxFreqHz);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MinimumFrequencyTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}MinimumFrequency", pumpControlNumber, pumpNumber)),
				DeviceValueVirtualDataType.UInt16, minFreqHz, maxFreqHz);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MaximumFrequencyTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}MaximumFrequency", pumpControlNumber, pumpNumber)),
				DeviceValueVirtualDataType.UInt16, minFreqHz, maxFreqHz);


			// Enable/Disable this section if Alarm Monitoring is in use for a Pump that is in use
			// This section is for setting up Operating Signal and Control Word
			bool pump_monitoring_in_use = (UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}MonitoringInUse", pumpControlNumber)))==1;
			// Monitoring controls are created only when monitoring is in use, so
			// ProcessUpdatedValues and the selection handler must allow for them being absent.
			if (pump_monitoring_in_use)
			{
				// Operating Signal
				SignalPicker operatingSignalPicker = new SignalPicker(deviceValueSupplier,
					EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}MonitoringOperatingSignalType", pumpControlNumber, pumpNumber)),
					EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}MonitoringOperatingSignalNumber", pumpControlNumber, pumpNumber)),
					string.Empty,
					DeviceValueEnums.SignalPickerType.NoAIHighNoAILow);

				// FindResource throws if the style cannot be resolved from this control or its
				// ancestors.
				operatingSignalPicker.Style = (Style)FindResource("ComponentFieldStyle");

				// Insert the signal picker into the operating signal picker presenter already inserted in the xaml
				m_OperatingSignalPickerPresenter.Content = operatingSignalPicker;

				operatingSignalPicker.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged.Invoke(this, ea);
				m_OperatingSignalPicker = operatingSignalPicker;

				// monitoring option
				m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MonitoringDelayTextBox, EnumHelper.Parse<DeviceValueId>(
							string.Format("EnergyOptimizingPumpControl{0}Pump{1}MonitoringOperatingSignalDelay", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16);

				// Control Word of 10 Alarm Signals
				// Setup one SignalPicker for the control word space for Alarm Signal
				m_SignalPickers = new Dictionary<int, SignalPicker>();
				// Keys 1 to 10 match both the AlarmIndication{2} index in the value ids and the
				// combo box range, so the selection handler can index m_SignalPickers directly.
				for (int i = 1; i <= 10; ++i)
				{
					var signalPicker = new SignalPicker(deviceValueSupplier,
						EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AlarmIndication{2}SignalType", pumpControlNumber, pumpNumber, i)),
						EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AlarmIndication{2}SignalNumber", pumpControlNumber, pumpNumber, i)),
						i.ToString(),
						DeviceValueEnums.SignalPickerType.All);

					// Same shared style as the operating signal picker.
					signalPicker.Style = (Style)FindResource("ComponentFieldStyle");

					// Insert this signal picker into the control word space to form a row of Alarm signals
					this.m_ControlWordBitsHolder.Children.Add(signalPicker);

					// Each picker raises its own edits, and they are forwarded like the helper's.
					signalPicker.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged.Invoke(this, ea);

					// Store this signal picker using its position
					m_SignalPickers.Add(i, signalPicker);
				}

				// Register the NumericComboBox control to setup the number of alarm signals
				m_ContainerHelper.RegisterNumericSelectionComboBox(m_MonitoringNumberOfAlarmSignalsComboBox, 1, 10,
							EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AlarmIndicationSignalCount", pumpControlNumber, pumpNumber)),
							DeviceValueVirtualDataType.UInt16);
			}
			else
			{
				// Hides the monitoring group and its help link together, so neither is shown while
				// monitoring is off.
				m_SetupControlWordGBHelp.Visibility = Visibility.Collapsed;
				m_SetupControlWordGroupBox.Visibility = Visibility.Collapsed;
			}

		}

		/// <summary>
		/// Runs only while monitoring is on. m_SignalPickers is filled only in that branch;
		/// otherwise it stays null and this handler would throw if the combo box raised it.
		/// </summary>
		private void m_MonitoringNumberOfAlarmSignalsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Enable or Disable signal pickers depending on the number of alarm signals selected.
			var item = (m_MonitoringNumberOfAlarmSignalsComboBox.SelectedItem as ComboBoxItem);
			if (item != null)
			{
				// Reads the count from the item text, so each item's Content must be a numeric
				// string. The combo box is registered with a range of 1 to 10, so a count of 3
				// enables pickers 1 to 3 and disables 4 to 10.
				int count = int.Parse((string)item.Content);
				for (int i = 1; i <= count; ++i)
				{
					m_SignalPickers[i].IsEnabled = true;
				}

				// The loop runs empty when count is 10. A count above 10 would enable every picker
				// and then fail at the missing key 11.
				for (int i = count+1; i <= 10; ++i)
				{
					m_SignalPickers[i].IsEnabled = false;
				}
			}
			else
			{
				// With nothing selected, no alarm signal is shown as editable.
				for (int i = 1; i <= 10; ++i)
				{
					m_SignalPickers[i].IsEnabled = false;
				}
			}
		}
	
		/// <summary>
		/// Starts with an empty handler, so the Invoke calls above never meet a null delegate.
		/// </summary>
		public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

		public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
		{
			// The helper only updates controls registered with it; the signal pickers have to be
			// updated separately below.
			this.m_ContainerHelper.ProcessUpdatedValues(values);

			// This section pushes back the device value changed to other signal pickers
			// It has not handled by the above signal container helper
			if (m_OperatingSignalPicker != null)
			{
				m_OperatingSignalPicker.ProcessUpdatedValues(values);
			}

			// This section pushes back the device value changed to other signal pickers
			// It has not handled by the above signal container helper
			foreach (IUIDeviceValuesContainer signalPicker in m_ControlWordBitsHolder.Children)
			{
				signalPicker.ProcessUpdatedValues(values);
			}
		}

		#region Help Calls
		private void Help_Click(object sender, RoutedEventArgs e)
		{
			string strHelpContext1 = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
			HelpFile.MyHelp.GetHelp(strHelpContext1);
		}

		private void Help_Click1(object sender, RoutedEventArgs e)
		{
            string strHelpContext1 = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            string strHelpSection = "1311220704";

            HelpFile.MyHelp.GetHelp (strHelpContext1, strHelpSection);


		}
		#endregion


		private UIDeviceValuesContainerHelper m_ContainerHelper;

		// Operating Signal signal picker
		// In order to call ProcessUpdatedValues, need to separate it out from other signal pickers
		// to call each ProcessUpdatedValues.
		private IUIDeviceValuesContainer m_OperatingSignalPicker;

		// Alarm Signals signal pickers keyed 1 to 10
		private Dictionary<int, SignalPicker> m_SignalPickers;
	}
}
