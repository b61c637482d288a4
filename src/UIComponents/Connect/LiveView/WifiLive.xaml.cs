/*
 * Edits the device's Wi-Fi SSID and password through text boxes that are registered with a
 * container helper. The helper links each box to its device value and raises DeviceValuesChanged,
 * which this control re-raises with itself as sender. When the Is844200EnableParams setting is on,
 * the SSID text box is hidden. A WIFIData component, seeded with the current SSID, takes its
 * place. Both values are read once and not polled, so the live list is empty. Incoming values are
 * passed through to the helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveView
{
    /// <summary>
    /// Interaction logic for WifiLive.xaml
    /// </summary>
    public partial class WifiLive : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {

		private UIDeviceValuesContainerHelper _containerHelper;
		private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();
		/// <summary>
		/// Kept as a field, though in this class it is used only inside the constructor.
		/// </summary>
		private IDeviceValueSupplier _deviceValueSupplier;

		public WifiLive(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
			_deviceValueSupplier = deviceValueSupplier;

			m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Wireless");
			// The label adds a note on the allowed SSID characters to the translated text.
			m_Wifi_SSID_Label.Content = CompanyNameOEM.OEMLanguageString("WIFI_SSID") + " (aA-zZ, 0-9)";
			m_Wifi_Password_Label.Content = CompanyNameOEM.OEMLanguageString("WIFI_Password") + " " + CompanyNameOEM.OEMLanguageString("Global_Password_min");

			this._containerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
			this._containerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

			if (ConfigVersion.Is844200EnableParams)
			{
				m_Wifi_SSID_Label.Visibility = System.Windows.Visibility.Hidden;
				m_Wifi_SSID.Visibility = System.Windows.Visibility.Hidden;
				m_Wifi_SSID_Channel.Visibility = System.Windows.Visibility.Visible;
				// Reads the current SSID straight from the supplier at construction time; a null
				// value throws here, because there is no fallback as the name has in
				// LiveViewDataPC1.
				WIFIData m_Wifi_SSID_2 = new WIFIData(deviceValueSupplier.GetCurrentValue(DeviceValueId.WIFI_SSID).ToString());
				m_Wifi_SSID_Channel.Children.Add(m_Wifi_SSID_2);
				// Registered under the same id and type as the text box in the other branch, so
				// updates and edits still go through the helper.
				_containerHelper.RegisterWifiDataComponent(m_Wifi_SSID_2, DeviceValueId.WIFI_SSID, DeviceValueVirtualDataType.String18);
			}
			else
			{
				this._containerHelper.RegisterUITextBoxComponent(this.m_Wifi_SSID, DeviceValueId.WIFI_SSID, DeviceValueVirtualDataType.String18, 1);
			}
			// The password box is registered in both modes; only the SSID input changes.
			this._containerHelper.RegisterUITextBoxComponent(this.m_Wifi_Password, DeviceValueId.WIFI_Password, DeviceValueVirtualDataType.String18);
        }

		public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

		public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
		{
			// Only components registered in the constructor are updated; values for other ids are
			// left to the helper's handling.
			_containerHelper.ProcessUpdatedValues(values);
		}


		public DeviceValueId[] GetLiveElements()
		{
			List<DeviceValueId> res = new List<DeviceValueId>();
			// Always empty, so neither Wi-Fi value is fetched repeatedly; the parent panel does
			// not even add this list.
			return res.ToArray();
		}

		public DeviceValueId[] GetElementsOnce()
		{
			List<DeviceValueId> res = new List<DeviceValueId>();
			try
			{
				// The two ids match the values registered in the constructor; the parent adds them
				// to its read-once list.
				res.Add(DeviceValueId.WIFI_SSID);
				res.Add(DeviceValueId.WIFI_Password);
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpUIInfoAndControl in GetElementsOnce()! ", ex.Message);
			}
			return res.ToArray();
		}

		public void LocalLanguageResource_Initialized()
		{
			try
			{
				// A failure to set the group box header is logged, not thrown, so the rest of the
				// panel still works.
				this.m_WIFI_SetupGbx.Header = CompanyNameOEM.OEMLanguageString("WIFI_Setup");
			}
			catch (Exception ex1)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WifiLive and func. LocalLanguageResource_Initialized()", ex1.Message);
			}
		}
		private void Help_Click(object sender, RoutedEventArgs e)
		{

			// Same help handling as the parent panel: the hyperlink's Tag names the help topic.
			string howtotag = ((Hyperlink)sender).Tag.ToString();
			MyHelp.GetHelp(howtotag);

		}
	}
}
