/*
 * Shows a panel with one OnlineDataOverviewItem per analog output, tagged "AO" and numbered from 1
 * up to the count read from IOBoardConfigurationAmountAO. For each item it stores the item's live
 * and once-only id arrays, and GetLiveElements and GetElementsOnce flatten them in creation order.
 * ProcessUpdatedValues passes every batch to all children, and the DeviceValuesChanged events of
 * the children and of the helper are re-raised with this panel as sender. Header texts are
 * replaced with OEM language strings only when the configured OEM company differs from the one the
 * constructor checks.
 */
using System.Windows.Controls;
using Dorderex.InstrumentLink.Devices;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.PumpUI;
using System.Windows;
using System;
using Dorderex.InstrumentLink.HelpFile;
using System.Linq;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_AnalogOut.xaml
    /// </summary>
    public partial class Live_AnalogOut : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Holds one id array per output, in the same order as the children added to
        /// m_LiveDataListItemsHolder.
        /// </summary>
        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        public Live_AnalogOut(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            if(CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // A count of 0 skips the loop, so no items are added and both id lists stay empty.
            if ((UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO) > 0)
            {
                // The loop condition calls GetCurrentValue on every pass, so the bound is read
                // again each iteration; with a count of 3 it creates items numbered 1, 2 and 3.
                for (int i = 1; i <= (UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO); i++)
                {
                    OnlineDataOverviewItem analogOut = new OnlineDataOverviewItem(deviceValueSupplier, i, "AO");
                    analogOut.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    m_LiveDataListItemsHolder.Children.Add(analogOut);
                    LiveElements.Add(analogOut.GetLiveElements(i, "AO"));
                    ElementsOnce.Add(analogOut.GetElementsOnce(i, "AO"));
                }
            }
        }

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The explicit cast in foreach throws InvalidCastException for any child that does not
            // implement IUIDeviceValuesContainer; the constructor adds only OnlineDataOverviewItem
            // instances.
            foreach (IUIDeviceValuesContainer item in m_LiveDataListItemsHolder.Children)
            {
                item.ProcessUpdatedValues(values);
            }
        }

        public DeviceValueId[] GetLiveElements()
        {
            List<DeviceValueId> tempList = new List<DeviceValueId>();
            // Concatenates the per-output arrays in order, so [a, b] and [c] give [a, b, c];
            // duplicate ids are kept.
            foreach (DeviceValueId[] sublist in LiveElements)
            {
                foreach (DeviceValueId element in sublist)
                {
                    tempList.Add(element);
                }
            }
            return tempList.ToArray();
        }

        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> tempList = new List<DeviceValueId>();
            foreach (DeviceValueId[] sublist in ElementsOnce)
            {
                foreach (DeviceValueId element in sublist)
                {
                    tempList.Add(element);
                }
            }
            return tempList.ToArray();
        }

        //Help - redirect to corresponding help page
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            //Help section
            String tagID = (sender as System.Windows.Documents.Hyperlink).Tag?.ToString();
            // The id comes from the Tag of the clicked Hyperlink, and a missing Tag gives null; a
            // sender that is not a Hyperlink makes the "as" cast yield null and throws
            // NullReferenceException on the line above.
            MyHelp.GetHelp(tagID);
        }


        /// <summary>
        /// Any exception while setting the three header texts is logged and swallowed, which leaves
        /// the XAML texts in place.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                //Analog Outputs
                this.m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
                //Name
                this.m_Namelb.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                //Value
                this.m_valuelb.Content = CompanyNameOEM.OEMLanguageString("Global_Value");
            }
            catch (Exception e)
            { ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. LocalLanguageResource_Initialized()", e.Message); }

        }
    }
}
