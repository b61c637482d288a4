/*
 * Builds the live monitoring panel for pump control 1 by stacking child panels into one holder:
 * pump control, overview, alarm list and communication status, plus a wireless panel in Wi-Fi
 * production mode. Each child's DeviceValuesChanged is re-raised with this control as sender, so
 * listeners subscribe only here. The constructor stores each child's live and read-once value ids,
 * and the two getters flatten them for the caller. Updates flow the other way:
 * ProcessUpdatedValues hands the same dictionary to every child in the holder.
 */
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Collections.Generic;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Linq;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.PumpUI;
using Dorderex.InstrumentLink.UIComponents.Connect.PumpUI;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveView
{
    /// <summary>
    /// Interaction logic for LiveViewDataPC1.xaml
    /// </summary>
    public partial class LiveViewDataPC1 : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper _containerHelper;
        /// <summary>
        /// One array per child panel, kept in the order the panels are added; GetLiveElements
        /// flattens it.
        /// </summary>
        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        /// <summary>
        /// Same per-child layout as LiveElements, but for ids to be read once; the Wi-Fi panel adds
        /// only to this list.
        /// </summary>
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

		public LiveViewDataPC1(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
			InitializeComponent();

			this._containerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
			// The helper is created and wired, but no components are registered with it in this
			// class.
			this._containerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

			string devName;
			try
			{
				// If reading the name throws (including a null value on ToString), the header
				// falls back to an empty name and reads " : " followed by the title.
				devName = deviceValueSupplier.GetCurrentValue(DeviceValueId.Name).ToString();
			}
			catch
			{
				devName = "";
			}
			m_HeaderTitle.Content = devName + " : " + CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Monitor_1");
			var pc1 = new PumpControlUI(deviceValueSupplier, PumpControlNumber.PumpControl1, companySettings);
			pc1.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
			LiveElements.Add(pc1.GetLiveElements());
			ElementsOnce.Add(pc1.GetElementsOnce());
			m_LiveDataListItemsHolder.Children.Add(pc1);

			var ovw = new LiveViewDataOverView(deviceValueSupplier);
			ovw.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
			LiveElements.Add(ovw.GetLiveElements());
			ElementsOnce.Add(ovw.GetElementsOnce());
			m_LiveDataListItemsHolder.Children.Add(ovw);

			var alarmlist = new Live_Alarmlist(deviceValueSupplier);
			alarmlist.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
			LiveElements.Add(alarmlist.GetLiveElements());
			ElementsOnce.Add(alarmlist.GetElementsOnce());
			m_LiveDataListItemsHolder.Children.Add(alarmlist);

			var comSatu = new Dorderex.InstrumentLink.UIComponents.Connect.PumpUI.OnlineCommStatus(deviceValueSupplier);
			comSatu.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
			LiveElements.Add(comSatu.GetLiveElements());
			ElementsOnce.Add(comSatu.GetElementsOnce());
			m_LiveDataListItemsHolder.Children.Add(comSatu);			

			// The wireless panel only joins in Wi-Fi production mode; its live list is empty, so
			// only its read-once ids are kept.
			if (CompanyNameOEM.ConnectLinkMode == OEMState.WifiProduction)
			{
				var wifiLive = new WifiLive(deviceValueSupplier);
				wifiLive.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
				ElementsOnce.Add(wifiLive.GetElementsOnce());
				m_LiveDataListItemsHolder.Children.Add(wifiLive);
			}

		}

        /// <summary>
        /// Starts with an empty handler so raising the event never needs a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Every child of the holder is cast to IUIDeviceValuesContainer, so anything added to
            // it must implement that interface or this loop throws InvalidCastException.
            foreach (IUIDeviceValuesContainer elem in m_LiveDataListItemsHolder.Children)
            {
                elem.ProcessUpdatedValues(values);
            }
        }

        public DeviceValueId[] GetLiveElements()
        {
            // Concatenates without removing duplicates: child arrays [A, B] and [B] give [A, B,
            // B], in the order the children were added.
            List<DeviceValueId> res = new List<DeviceValueId>();
            foreach (DeviceValueId[] elem in LiveElements)
            {
                foreach (DeviceValueId i in elem)
                    res.Add(i);
            }
            return res.ToArray();
        }

        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> res = new List<DeviceValueId>();
            foreach (DeviceValueId[] elem in ElementsOnce)
            {
                foreach (DeviceValueId i in elem)
                    res.Add(i);
            }
            return res.ToArray();
        }
        private void Help_Click(object sender, RoutedEventArgs e)
        {

            // The clicked hyperlink's Tag is used as the help topic key; a hyperlink without a Tag
            // throws here.
            string howtotag = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(howtotag);

        }
    }
}
