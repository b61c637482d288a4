/*
 * Builds the setup panel for one pump in an energy-optimizing pump control, binding its fields to
 * device values read through an IDeviceValueSupplier. The constructor reads I/O board counts and
 * the configured reference unit and converter type, then registers each combo box and text box
 * with a UIDeviceValuesContainerHelper under device value IDs built from the control and pump
 * numbers. When monitoring is in use it also creates signal pickers for the operating signal, ten
 * alarm bits and two reset signals. Incoming device updates enter through ProcessUpdatedValues and
 * fan out to the helper and every picker, while edits from any of them are raised again through
 * this control's DeviceValuesChanged event.
 */
#region Using

#region Using .Net System
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Management;
#endregion

#region Using Dorderex InstrumentLink
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
#endregion
#region Using reference to Dorderex.InstrumentLink.HelpFile
using Dorderex.InstrumentLink.HelpFile;
#endregion
#endregion
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3
{
	public partial class EnergyOptimizingPump : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
	{
		/// <summary>
		/// Lower and upper bounds for the preferred, minimum and maximum reference text boxes; the
		/// same 0–100 range applies whether the labels show Hertz or percent.
		/// </summary>
		private const ushort minFreqHz = 0;
		private const ushort maxFreqHz = 100;
		/// <summary>
		/// Binds the registered controls to their device values and reports their edits; created
		/// after the try block so bindings are set up even when the initial reads fail.
		/// </summary>
		UIDeviceValuesContainerHelper m_ContainerHelper;
		/// <summary>
		/// The three single pickers stay null unless monitoring is in use, which is why
		/// ProcessUpdatedValues checks each one.
		/// </summary>
		IUIDeviceValuesContainer m_OperatingSignalPicker;
		IUIDeviceValuesContainer m_ControlWordResetSignalPicker;
		IUIDeviceValuesContainer m_AlarmResetSignalPicker;
		/// <summary>
		/// Holds the ten alarm bit pickers, with bit i stored at index i - 1.
		/// </summary>
		SignalPicker[] m_BitSignalPickers;
		int m_pumpNumber;
		private List<NumericString> m_StartStopStrings;
		private List<NumericString> m_AORefStrings;
		private List<NumericString> m_AIRefStrings;
		/// <summary>
		/// Unit suffix appended to the three reference labels; it stays empty when the block that
		/// reads the reference unit is skipped.
		/// </summary>
		private string _unitType = "";
		private DeviceValueEnumsRev3.FrequencyConverterType m_fType;

		/// <summary>
		/// Ctor - control number is the ULCS control input, e.g. M5 = 5, pump number is the pump/step number according to the ULCS definition
		/// </summary>
		public EnergyOptimizingPump(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, int pumpNumber)
		{
			// Must run first so the named XAML elements exist before the code below uses them.
			InitializeComponent();

			// Any exception in this block is logged and construction continues, so the option
			// lists, m_fType and the enabled state keep whatever values were set before the
			// failure.
			try
			{
				#region Init pump enable checkbox state

				// Set before LocalLanguageResource_Initialized runs, because that method rebuilds
				// the header from the pump number.
				m_pumpNumber = pumpNumber;
				m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + m_pumpNumber;
				// Only non-Dorderex builds relocalize here. Otherwise the texts set in XAML remain
				// until the interface method is called.
				if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
				{
					LocalLanguageResource_Initialized();//this make sure it localized in the start
				}

				#endregion

				#region Setup AI ref enum strings

				ushort amountAI = 0x0800;
				object obj = deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI);

				// ushort.TryParse writes its out value even on failure, so amountAI ends up as the
				// parsed count or 0, never the starting value.
				if (ushort.TryParse(obj.ToString(), out amountAI))
				{
				}

				// Two choices for the power AI combo: value 0 means not in use, and the second
				// entry carries the board's analog input count.
				m_AIRefStrings = new List<NumericString>
				{
					new NumericString(0, 0, 0, CompanyNameOEM.OEMLanguageString("Global_NotInUse")),
					new NumericString(1, amountAI, 0, CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym"))
				};

				#endregion

				#region Setup DI stop/start enum strings

				// int.Parse throws on a non-numeric value, which ends the try block here and
				// leaves the start/stop and AO lists unbuilt.
				int parsedAmountDO = int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());

				ushort amountDO = 0x0800;
				object amountDOValue = deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO);

				if (ushort.TryParse(amountDOValue.ToString(), out amountDO))
				{
				}

				// Value 0 selects the instrument net, the second entry carries the board's digital
				// output count.
				m_StartStopStrings = new List<NumericString>
				{
					new NumericString(0, 0, 0, CompanyNameOEM.OEMLanguageString("Global_InstrumentNet")),
					new NumericString(1, amountDO, 0, CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym"))
				};

				#endregion

				#region AO output ref strings
				ushort amount = 0x0800;
				object amountAOValue = deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO);

				if (ushort.TryParse(amountAOValue.ToString(), out amount))
				{
				}

				// Same shape as the start/stop list, with the analog output count read from the
				// board.
				m_AORefStrings = new List<NumericString>
				{
					new NumericString(0, 0, 0, CompanyNameOEM.OEMLanguageString("Global_InstrumentNet")),
					new NumericString(1, amount, 0, CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym"))
				};
				#endregion

				bool active;

				#region Load Frequency Converter's Type
				// Only with these parameters on a connected Connect device are the unit and
				// converter type read; otherwise the labels keep their XAML text and m_fType keeps
				// its default.
				if (ConfigVersion.Is844014Rev3EnableParams && ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
				{
					object curentref = deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControlReferenceUnit);
					_unitType = "";
					ushort unitType;
					// A null or non-numeric reply falls back to Hertz; a numeric value that is
					// neither Hertz nor Percent leaves the suffix empty, so the labels end with a
					// trailing space.
					if (curentref != null && ushort.TryParse(curentref.ToString(), out unitType))
					{
						switch ((DeviceValueEnums.ReferenceUnit)unitType)
						{
							case DeviceValueEnums.ReferenceUnit.Hertz:
								_unitType = CompanyNameOEM.OEMLanguageString("Global_Hertz_parenthisis");
								break;
							case DeviceValueEnums.ReferenceUnit.Percent:
								_unitType = _unitType = CompanyNameOEM.OEMLanguageString("Global_Percent_Parenthisis");
								break;
						}
					}
					else
					{
						_unitType = CompanyNameOEM.OEMLanguageString("Global_Hertz_parenthisis");
					}

					m_PreferredFrequencylb.Content = CompanyNameOEM.OEMLanguageString("Global_Reference_Preferred") + " " + _unitType;
					m_MinimumFrequencylb.Content = CompanyNameOEM.OEMLanguageString("Global_Reference_Minimun") + " " + _unitType;
					m_MaximumFrequencylb.Content = CompanyNameOEM.OEMLanguageString("Global_Reference_Maximun") + " " + _unitType;

					object current = deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType);
					// If current is null, TryParse is never called and cur stays 5; if the text
					// isn't a number, TryParse sets cur to 0.
					ushort cur = 5;
					if (current != null && ushort.TryParse(current.ToString(), out cur))
					{
					}

					m_fType = (DeviceValueEnumsRev3.FrequencyConverterType)cur;
				}
				#endregion

				// The value is unboxed straight to ushort, so a reply of another type throws and
				// is logged; for control number 5 the ID is EnergyOptimizingPumpControl5InUse, and
				// only a value of 1 enables the setup area.
				active = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}InUse", pumpControlNumber))) == 1 ? true : false;

				this.m_SetupArea.IsEnabled = active;
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingPump()", ex.Message);
			}
			m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
			// Re-raises helper changes with this control as sender, so the parent sees one source.
			m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

			#region m_ContainerHelper.RegisterDeviceValue...

			#region Pump setup

			// Each ID name is built from both numbers; control 5, pump 2 gives
			// EnergyOptimizingPumpControl5Pump2StartStopDO.
			m_ContainerHelper.RegisterDeviceValueComboBox(this.m_StartStopLevelCombo, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}StartStopDO", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16, m_StartStopStrings);
			m_ContainerHelper.RegisterDeviceValueComboBox(this.m_ReferenceAOCombobox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}RefFrqAO", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16, m_AORefStrings);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_PreferredFrequencyTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}PreferredFrequency", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16, minFreqHz, maxFreqHz);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_MinimumFrequencyTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}MinimumFrequency", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16, minFreqHz, maxFreqHz);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_MaximumFrequencyTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}MaximumFrequency", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16, minFreqHz, maxFreqHz);
			// The power AI row is shown and bound only for the Others converter type with the Rev3
			// parameters enabled; in every other case it stays as the XAML defines it and is never
			// registered.
			if ((m_fType == DeviceValueEnumsRev3.FrequencyConverterType.Others) && ConfigVersion.Is844014Rev3EnableParams)
			{
				this.m_ReferenceAIlb.Visibility = this.m_ReferenceAICombobox.Visibility = Visibility.Visible;
				// This ID is built from the pump number alone, with the control number written as
				// 1 in the name.
				m_ContainerHelper.RegisterDeviceValueComboBox(this.m_ReferenceAICombobox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl1Pump{0}PowerAI", pumpNumber)), DeviceValueVirtualDataType.UInt16, m_AIRefStrings);
			}

			#endregion

			#region Monitoring

			// Unlike the in-use read, this read is outside the try block, so a failed unboxing
			// here propagates out of the constructor.
			bool monitoringInUse = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}MonitoringInUse", pumpControlNumber))) == 1 ? true : false;
			if (monitoringInUse)
			{
				#region Operating signal picker
				// The picker reads and writes a signal type and a signal number as two separate
				// device values; the empty string is its caption.
				SignalPicker tmp = new SignalPicker
				(   deviceValueSupplier,
					EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}MonitoringOperatingSignalType", pumpControlNumber, pumpNumber)),
					EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}MonitoringOperatingSignalNumber", pumpControlNumber, pumpNumber)),
					string.Empty,
					SignalPickerType.All
				);

				// FindResource throws if the style cannot be found in the resource lookup chain.
				tmp.Style = (Style)FindResource("ComponentFieldStyle");
				m_OperatingSignalPickerPresenter.Content = tmp;
				tmp.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

				this.m_OperatingSignalPicker = tmp;
				#endregion

				// Registered without bounds, unlike the reference text boxes.
				m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MonitoringDelayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}MonitoringOperatingSignalDelay", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16);

				#region Alarm area
				m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_MonitoringAlarmCallInUseYesNo, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AlarmCallNoYes", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
				// The alarm label row appears and is bound only when this configuration flag is
				// set.
				if (ConfigVersion.Is844011Rev06EnableParams)
				{
					m_AlarmLabelsp.Visibility = Visibility.Visible;

					m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AlarmLabelTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl1Pump{0}AlarmLabel", pumpNumber)), DeviceValueVirtualDataType.String20);
				}
				#endregion

				#region Control word

				// All ten bit pickers are always created; the alarm signal count combo only
				// decides how many of them are flagged as alarm bits.
				m_BitSignalPickers = new SignalPicker[10];

				for (int i = 1; i <= 10; i++)
				{
					// Each bit picker's caption is its bit number, 1 to 10, and its IDs include
					// that number.
					tmp = new SignalPicker
					(   deviceValueSupplier,
						EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AlarmIndication{2}SignalType", pumpControlNumber, pumpNumber, i)),
						EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AlarmIndication{2}SignalNumber", pumpControlNumber, pumpNumber, i)),
						i.ToString(),
						SignalPickerType.All
					);
					

					tmp.Style = (Style)FindResource("ComponentFieldStyle");
					m_ControlWordBitsHolder.Children.Add(tmp);
					tmp.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

					m_BitSignalPickers[i - 1] = tmp;
				}

				// Offers counts 0 to 10, matching the ten pickers; changing the selection triggers
				// the handler that flags the bits.
				m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_MonitoringNumberOfAlarmSignalsComboBox, 0, 10, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AlarmIndicationSignalCount", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16);

				#endregion

				#region Reset

				// Restricted to digital inputs, whereas the DO reset picker below is restricted to
				// digital outputs.
				tmp = new SignalPicker
				(   deviceValueSupplier,
					EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AlarmKvitteringSignalType", pumpControlNumber, pumpNumber)),
					EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AlarmKvitteringSignalNumber", pumpControlNumber, pumpNumber)),
					string.Empty,
					SignalPickerType.DigitalInput
				);

				tmp.Style = (Style)FindResource("ComponentFieldStyle");
				m_ResetControlWordSignalPickerPresenter.Content = tmp;
				tmp.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

				m_ControlWordResetSignalPicker = tmp;

				tmp = new SignalPicker
				(   deviceValueSupplier,
					EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AlarmDOResetSignalType", pumpControlNumber, pumpNumber)),
					EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AlarmDOResetSignalNumber", pumpControlNumber, pumpNumber)),
					string.Empty,
					SignalPickerType.DigitalOutput
				);

				m_ResetAlarmSignalPickerPresenter.Content = tmp;
				tmp.Style = (Style)FindResource("ComponentFieldStyle");
				tmp.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

				m_AlarmResetSignalPicker = tmp;
				#endregion
			}
			else
			{
				// Without monitoring no pickers are created, so the control word group and its
				// help link are hidden.
				m_SetupControlWordGBHelp.Visibility = m_SetupControlWordGroupBox.Visibility = Visibility.Collapsed;
			}
			#endregion

			#endregion
		}

		#region implementation IUIDeviceValuesContainer
		/// <summary>
		/// Initialized with an empty delegate so the event can be raised without a null check.
		/// </summary>
		public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate {};

		/// <summary>
		/// The pickers aren't registered with the helper, so each must be handed the updates here
		/// or it would never show device values.
		/// </summary>
		public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
		{
			this.m_ContainerHelper.ProcessUpdatedValues(values);
			if (this.m_OperatingSignalPicker != null)
			{
				this.m_OperatingSignalPicker.ProcessUpdatedValues(values);
			}
			if (this.m_ControlWordResetSignalPicker != null)
			{
				this.m_ControlWordResetSignalPicker.ProcessUpdatedValues(values);
			}
			if (this.m_AlarmResetSignalPicker != null)
			{
				this.m_AlarmResetSignalPicker.ProcessUpdatedValues(values);
			}

			// Casts every child of the bits panel to SignalPicker; when monitoring is off no
			// pickers are added here and the loop sees only what the XAML places there.
			foreach(SignalPicker bit in this.m_ControlWordBitsHolder.Children)
			{
				bit.ProcessUpdatedValues(values);
			}
		}
		#endregion

		/// <summary>
		/// Flags the first N bit pickers as alarm bits and clears the rest; with N = 3, bits 1–3
		/// become alarm bits and bits 4–10 do not.
		/// </summary>
		private void m_MonitoringNumberOfAlarmSignalsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The selected item's Tag holds the count as a boxed ushort, so it is unboxed to
			// ushort before widening to int.
			int control_count = (ushort)((ComboBoxItem)this.m_MonitoringNumberOfAlarmSignalsComboBox.SelectedItem).Tag;

			for (int i = 1; i <= control_count; i++)
			{
				this.m_BitSignalPickers[i - 1].IsAlarmBitSignal = true;
			}

			// Starts at N + 1, so with N = 10 this loop does nothing and with N = 0 it clears all
			// ten.
			for (int i = control_count + 1; i <= 10; i++)
			{
				this.m_BitSignalPickers[i - 1].IsAlarmBitSignal = false;
			}
		}

		#region Help function
		private void Help_Click(object sender, RoutedEventArgs e)
		{
			// The hyperlink's Tag carries the help topic key passed to the help system.
			string tag = ((Hyperlink)sender).Tag.ToString();
			MyHelp.GetHelp(tag);
		}
		private void Help_Click1(object sender, RoutedEventArgs e)
		{
			string tag = ((Hyperlink)sender).Tag.ToString();
			// Same as Help_Click but also passes a fixed title string.
			string Title = "1311220704";
			MyHelp.GetHelp(tag, Title);
		}
		#endregion


		#region Interface IUICompany
		/// <summary>
		/// Code will be executed when companyname was added to this class
		/// </summary>
		public void LocalLanguageResource_Initialized()
		{
			// A failure is logged and the labels after the failing line keep their previous text.
			try
			{
				#region Language changed instantly in region
				// Repeats the constructor's header text so a later language change also updates
				// the pump number title.
				m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + m_pumpNumber;
				m_Setup_Pump.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
				m_StartStopLevellb.Content = CompanyNameOEM.OEMLanguageString("Start_Stop_Signal_Label");
				m_ReferenceAOlb.Content = CompanyNameOEM.OEMLanguageString("Reference_AO");
				// Set even when the power AI row is hidden, so the text is ready if it is shown.
				m_ReferenceAIlb.Content = CompanyNameOEM.OEMLanguageString("Global_AI_Power_Measuring");
				m_SetupControlWordGroupBox.Header = CompanyNameOEM.OEMLanguageString("Global_Control_Word_Setup");
				m_Operating_Signal.Content = CompanyNameOEM.OEMLanguageString("Operating_Signal_Label");
				m_Delay_WithSeconds_CW.Content = CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds");
				m_Alarm_Call_Question.Content = CompanyNameOEM.OEMLanguageString("Global_CallOnAlarm");
				m_Reset_ControlWord.Content = CompanyNameOEM.OEMLanguageString("Reset_Of_Control_Word_Label");
				m_Alarm_ResetSignal.Content = CompanyNameOEM.OEMLanguageString("Alarm_Reset_Signal_Label");
                m_MonitoringNumberOfAlarmSignalslb.Content = CompanyNameOEM.OEMLanguageString("Number_Of_Alarm_Signals_Label");
				Alarm_Signalslb.Text = CompanyNameOEM.OEMLanguageString("Alarm_Signals_Label");
				Stop_Signalslb.Text = CompanyNameOEM.OEMLanguageString("Stop_Signals_Label");
				#endregion
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. LocalLanguageResource_Initialized()", ex.Message);
			}
		}
		#endregion
	}

}
