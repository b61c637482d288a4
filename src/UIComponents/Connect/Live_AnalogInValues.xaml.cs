/*
 * Lists the device's analog inputs, one row per input, with each row built as an
 * OnlineDataOverviewItem in "AI_LiveView" mode. The constructor reads how many analog inputs the
 * I/O board is configured with and adds that many rows to m_LiveDataListItemsHolder1. As it adds
 * them, it collects each row's live and once-only value ids. ProcessUpdatedValues hands every
 * update to each row, and GetLiveElements and GetElementsOnce flatten the collected per-row arrays
 * into one. Rows re-raise their changes through this control's DeviceValuesChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.PumpUI;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Windows;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaktionslogik für Live_AnalogInValues.xaml
    /// </summary>
    public partial class Live_AnalogInValues : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        public Live_AnalogInValues(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
            // Only non-Dorderex OEM builds replace the XAML header and column texts.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                this.LocalLanguageResource_Initialized();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            
            // The reading is unboxed as UInt16, so the supplier must hold it as exactly that type
            // or the cast throws InvalidCastException; with a count of zero no row is built and
            // both id lists stay empty.
            if ((UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI) > 0)
            {
                // Inputs are numbered from 1 up to the count inclusive, so a count of 3 builds
                // rows 1, 2 and 3; the count is read from the supplier again on every pass of the
                // loop.
                for (int i = 1; i <= (UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI); i++)
                {
                    OnlineDataOverviewItem AIItem;
                    AIItem = new OnlineDataOverviewItem(deviceValueSupplier, i, "AI_LiveView");
                    // Each row's changes are re-raised with this container as sender.
                    AIItem.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    m_LiveDataListItemsHolder1.Children.Add(AIItem);
                    // Rows and their id arrays are added in the same order, so list entry k
                    // belongs to child k of the holder.
                    LiveElements.Add(AIItem.GetLiveElements(i, "AI_LiveView"));
                    ElementsOnce.Add(AIItem.GetElementsOnce(i, "AI_LiveView"));
                }
            }
        }

        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();
        private UIDeviceValuesContainerHelper m_ContainerHelper = null;
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = 
            (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            // Each child is cast to IUIDeviceValuesContainer, so only such controls may be placed
            // in the holder, and every row receives the full dictionary.
            foreach (IUIDeviceValuesContainer element in m_LiveDataListItemsHolder1.Children)
            {
                element.ProcessUpdatedValues(values);
            }
        }

        public DeviceValueId[] GetLiveElements()
        {
            List<DeviceValueId> _DeviceIDList = new List<DeviceValueId>();
            // Concatenates the per-row arrays in row order and keeps duplicates; with no rows the
            // result is an empty array.
            foreach (DeviceValueId[] LiveElement in this.LiveElements)
            {
                foreach (DeviceValueId Element in LiveElement)
                {
                    _DeviceIDList.Add(Element);
                }
            }
            return _DeviceIDList.ToArray();
        }

        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> _DeviceIDList = new List<DeviceValueId>();
            // Flattened in the same way as GetLiveElements, from the arrays each row returned in
            // the constructor.
            foreach (DeviceValueId[] ElementOnce in this.ElementsOnce)
            {
                foreach (DeviceValueId Element in ElementOnce)
                {
                    _DeviceIDList.Add(Element);
                }
            }
            return _DeviceIDList.ToArray();
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // A failed lookup is logged below and leaves this label and the later ones with
                // their XAML text.
                this.m_Analog_Inputs_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
                this.m_Namelb.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                this.m_valuelb.Content = CompanyNameOEM.OEMLanguageString("Global_Value");
                this.m_Unitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Unit");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_AnalogIn and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string PageRedirectToURL;
            // Needs a Hyperlink sender with a non-null Tag, whose text names the help page to
            // open.
            PageRedirectToURL = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(PageRedirectToURL);
        }
    }
}
