/*
 * Builds a live list of networked sensor devices by probing 16 numbered slots on the device. A
 * slot gets a row when its type value reads as a nonzero ushort. Each row's change events are
 * re-raised as this control's own, and its id arrays are kept for flattening. ProcessUpdatedValues
 * forwards each value set to every row. Under a non-default OEM company, the header and column
 * labels are replaced with localized strings.
 */
using Dorderex.InstrumentLink.Base;

using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
	/// <summary>
	/// Interaction logic for Live_INETDevices.xaml
	/// </summary>
	public partial class Live_INETDevices : System.Windows.Controls.UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
	{
		/// <summary>
		/// Wraps the supplier; its change events are re-raised with this control as sender.
		/// </summary>
		private UIDeviceValuesContainerHelper m_ContainerHelper;
		/// <summary>
		/// One id array per created row, in slot order.
		/// </summary>
		List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
		List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();
		public Live_INETDevices(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier)
			: base()
		{
			// Must run before LocalLanguageResource_Initialized, which writes labels created from
			// the XAML.
			InitializeComponent();
			// Dorderex uses the XAML default labels; every other OEM company gets localized column
			// labels.
			if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
			{
				LocalLanguageResource_Initialized();
			}
			m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
			m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
			// The comm-error column becomes visible only when the firmware config value is at or
			// above this threshold; otherwise it keeps its XAML visibility.
			if (ConfigVersion.ConfigFirmwareConn >= 0x000CE0EE)
			{
				m_CommErrorlb.Visibility = System.Windows.Visibility.Visible;
			}
			// The slot number builds the enum name (3 gives "ModbusSensorInetType3") and is also
			// passed to the row and its id queries.
			for (int x = 1; x <= 16; ++x)
			{
				object value = deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<DeviceValueId>(String.Format("ModbusSensorInetType{0}", x)));
				if (value != null)
				{
					ushort type = 0;
					// A null value, non-numeric text, text outside the ushort range or 0 skips the
					// slot; for example, "5" makes a row of type 5, while "-1" makes none, so slot
					// numbers in the list can have gaps.
					if (ushort.TryParse(value.ToString(), out type))
					{
						if (type != 0)
						{
							Live_INETDevicesItem newInetItem = new Live_INETDevicesItem(deviceValueSupplier, x, type);
							newInetItem.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
							m_INETList.Children.Add(newInetItem);
							LiveElements.Add(newInetItem.GetLiveElements(x));
							ElementsOnce.Add(newInetItem.GetElementsOnce(x));
						}
					}
				}
			}
		}
		/// <summary>
		/// The empty default handler allows raising the event without a null check.
		/// </summary>
		public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

		public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
		{


			// There is no catch here, so a row that throws stops the remaining rows and the
			// exception reaches the caller.
			foreach (IUIDeviceValuesContainer item in m_INETList.Children)
			{
				item.ProcessUpdatedValues(values);
			}
		}

		/// <summary>
		/// Concatenates the per-slot arrays in the order the slots were created, keeping
		/// duplicates.
		/// </summary>
		public DeviceValueId[] GetLiveElements()
		{
			List<DeviceValueId> liveElements = new List<DeviceValueId>();

			foreach (DeviceValueId[] item1 in LiveElements)
			{
				foreach (DeviceValueId item2 in item1)
				{
					liveElements.Add(item2);
				}
			}

			return liveElements.ToArray();
		}

		public DeviceValueId[] GetElementsOnce()
		{
			List<DeviceValueId> onceElements = new List<DeviceValueId>();

			foreach (DeviceValueId[] item1 in ElementsOnce)
			{
				foreach (DeviceValueId item2 in item1)
				{
					onceElements.Add(item2);
				}
			}

			return onceElements.ToArray();
		}

		private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			string tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
			Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(tag);
		}

		/// <summary>
		/// A failure on one label leaves it and every later label at its XAML default, and the
		/// failure is logged.
		/// </summary>
		public void LocalLanguageResource_Initialized()
		{
			try
			{
				m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_INET_Devices");
				m_DeviceTypelb.Content = CompanyNameOEM.OEMLanguageString("Global_Device");
				m_DeviceValuePrimarylb.Content = CompanyNameOEM.OEMLanguageString("Global_Value_Primary");
				m_DeviceUnitPrimarylb.Content = CompanyNameOEM.OEMLanguageString("Global_Unit_Primary");
				m_DeviceValueSecondarylb.Content = CompanyNameOEM.OEMLanguageString("Global_Value_Secondary");
				m_DeviceUnitSecondarylb.Content = CompanyNameOEM.OEMLanguageString("Global_Unit_Secondary");
			}
			catch (Exception e)
			{

				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Alarmlist and func. LocalLanguageResource_Initialized()", e.Message);
			}
		}

	}
}
