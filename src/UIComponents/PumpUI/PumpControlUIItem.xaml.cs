/*
 * A WPF control shows one analog input of a device: its name, scaled live value, unit text and an
 * editable high-alarm value. Device value ids are built by putting the input number into name
 * patterns such as "AnalogInput{0}Label". The constructor reads the unit settings once and
 * registers the labels and the text box with a helper that updates them. Callers ask
 * GetLiveElements and GetElementsOnce which ids to fetch, then pass the fetched values to
 * ProcessUpdatedValues. Helper events are raised again with this control as sender.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.UIComponents.Connect;

using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
	/// <summary>
	/// Interaction logic for PumpControlUIItem.xaml
	/// </summary>
	public partial class PumpControlUIItem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
	{
		private UIDeviceValuesContainerHelper m_ContainerHelper = null;
		private int m_AiNumber;
		/// <summary>
		/// Starts with an empty handler, so raising the event never needs a null check.
		/// </summary>
		public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };
		private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
		public PumpControlUIItem(IDeviceValueSupplier deviceValueSupplier, int aiNumber)
		{
			InitializeComponent();
			m_AiNumber = aiNumber;
			m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
			m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
			// The unit label is set once here from the supplier's current values; unboxing to
			// ushort throws unless the supplier returns boxed ushorts.
			m_AIUnitTypeLabel.Content = GetUnit((UnitType)(ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}UnitType", m_AiNumber))), (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Unit", m_AiNumber))));
			m_ContainerHelper.RegisterUILiveDataLabel(m_AINameLabel, EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Label", m_AiNumber)), DeviceValueVirtualDataType.String20);
			m_ContainerHelper.RegisterUILiveDataLabel(m_Niveau, EnumHelper.Parse<DeviceValueId>(String.Format("OnlineAI{0}ScalledValue", m_AiNumber)), DeviceValueVirtualDataType.F32);
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_HighAlarm, EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}HighAlarmValue", m_AiNumber)), DeviceValueVirtualDataType.F32);
		}

		public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
		{			
			// The helper runs first, so the two-decimal level text written below replaces what it
			// put in m_Niveau, e.g. 3.5f becomes "3.50".
			m_ContainerHelper.ProcessUpdatedValues(values);
			try
			{
				// An input number of zero or less skips all refreshing done in this method.
				if (m_AiNumber > 0)
				{
					if (values.ContainsKey(EnumHelper.Parse<DeviceValueId>(String.Format("OnlineAI{0}ScalledValue", m_AiNumber))))
					{
						m_Niveau.Content = string.Format("{0:0.00}", (float)values[EnumHelper.Parse<DeviceValueId>(String.Format("OnlineAI{0}ScalledValue", m_AiNumber))]);
					}
					if (values.ContainsKey(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}UnitType", m_AiNumber))))
					{
						AnalogInputUnitType = (ushort)values[EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}UnitType", m_AiNumber))];
					}
					if (values.ContainsKey(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Unit", m_AiNumber))))
					{
						AnalogInputUnit = (ushort)values[EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Unit", m_AiNumber))];
					}

					// The unit fields keep their last values across calls, so an update carrying
					// only one of them still rebuilds the label with the stored other. While both
					// are zero, the label keeps its constructor text.
					if (AnalogInputUnitType > 0 || AnalogInputUnit > 0)
					{
						m_AIUnitTypeLabel.Content = GetUnit((UnitType)AnalogInputUnitType, AnalogInputUnit);
					}
				}
			}
			catch (Exception ex)
			{
				// A failure, such as an unboxing error, is logged and the remaining steps are
				// skipped; the helper has already processed the values.
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error PumpControlUIItem in ProcessUpdatedValues()", ex.Message);
			}
		}

		private ushort AnalogInputUnitType = 0;
		private ushort AnalogInputUnit = 0;
		private string GetUnit(UnitType unitType, ushort unit)
		{
			string text = "";
			// A unit code defined in AllUnitType wins over unitType. Otherwise the code is read in
			// the enum chosen by the type: with Flow, an undefined code 3 gives the text "3".
			bool bIsAllUnit = Enum.IsDefined(typeof(AllUnitType), (int)unit);
			if (bIsAllUnit)
			{
				AllUnitType value = (AllUnitType)unit;
				text = EnumResolver.GetUIText(value);
				return text;
			}
			switch (unitType)
			{
				// NotInUse and any unlisted type give an empty string.
				case UnitType.NotInUse:
					break;
				case UnitType.Level:
					text = ((LevelUnit)unit).ToString();
					break;
				case UnitType.Flow:
					text = ((FlowUnit)unit).ToString();
					break;
				case UnitType.Volume:
					text = ((VolumeUnit)unit).ToString();
					break;
				case UnitType.Other:
					text = ((OtherUnit)unit).ToString();
					break;
			}
			return text;
		}


		/// <summary>
		/// Only the scaled value is polled repeatedly; if parsing fails, an empty array is
		/// returned.
		/// </summary>
		public DeviceValueId[] GetLiveElements()
		{
			List<DeviceValueId> list = new List<DeviceValueId>();
			try
			{
				list.Add(EnumHelper.Parse<DeviceValueId>(String.Format("OnlineAI{0}ScalledValue", m_AiNumber)));
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpControlUIItem in GetLiveElements()! ", ex.Message);
			}
			return list.ToArray();
		}

		/// <summary>
		/// If a parse fails partway, the ids added before it are still returned.
		/// </summary>
		public DeviceValueId[] GetElementsOnce()
		{
			List<DeviceValueId> list = new List<DeviceValueId>();
			try
			{
				list.Add(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Label", m_AiNumber)));
				list.Add(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Unit", m_AiNumber)));
				list.Add(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}UnitType", m_AiNumber)));
				list.Add(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}HighAlarmValue", m_AiNumber)));
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpControlUIItem in GetElementsOnce()!", ex.Message);
			}
			return list.ToArray();
		}

		/// <summary>
		/// If the lookup fails, the alarm caption keeps its previous content and the error is
		/// logged.
		/// </summary>
		public void LocalLanguageResource_Initialized()
		{
			try
			{
				m_HighAlarmlb.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_High");
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControlUIItem and func. LocalLanguageResource_Initialized()", ex.Message);
			}
		}
	}
}
