/*
 * Builds the digital-input panel by reading how many inputs the device reports, creating one
 * Live_DigitalInItem per input numbered from 1, and stacking them in m_LiveDataListItemsHolder.
 * Each row's value-change events, and the helper's, are re-raised with this panel as sender.
 * Incoming value dictionaries are passed to every row unchanged. The per-row lists of polled and
 * one-time value ids are concatenated in row order so a caller can learn everything the panel
 * displays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class Live_DigitalIn : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Starts as an empty delegate so it can be invoked directly, with no null check, even when
        /// nobody has subscribed.
        /// </summary>
        event EventHandler<DeviceValuesChangedEventArgs> m_DeviceValuesChanged = delegate { };

        UIDeviceValuesContainerHelper m_ContainerHelper;

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged
        {
            add { m_DeviceValuesChanged += value; }
            remove { m_DeviceValuesChanged -= value; }
        }

        public Live_DigitalIn(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
            // The header title always comes from a language string, including for the Dorderex
            // brand; only the column headers depend on the brand check below.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");

            // For the Dorderex brand the column headers keep the English text set in XAML. Other
            // brands get them replaced from their language strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            { LocalLanguageResource_Initialized(); }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raised with this as sender, so subscribers see the panel rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => m_DeviceValuesChanged(this, ea);

            // The boxed value is unboxed straight to ushort, so it must be a boxed ushort or the
            // cast throws; a count of 0 skips the loop and leaves the panel empty.
            int numReleases = (ushort)deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.IOBoardConfigurationAmountDI);

            if (numReleases > 0)
            {
                // Numbering starts at 1 because each row builds names like "OnlineDI1PulsesTotal"
                // from the number, and a count above 32 makes the row's status lookup throw.
                for (int i = 1; i <= numReleases; i++)
                {
                    Live_DigitalInItem digitalIn = new Live_DigitalInItem(deviceValueSupplier, i);
                    digitalIn.DeviceValuesChanged += (sender, ea) => m_DeviceValuesChanged(this, ea);
                    this.m_LiveDataListItemsHolder.Children.Add(digitalIn);

                    // The arrays are added in the same order as the child controls, so for 3
                    // inputs LiveElements holds three arrays of eight ids and ElementsOnce three
                    // arrays of one.
                    LiveElements.Add(digitalIn.GetLiveElements(i));
                    ElementsOnce.Add(digitalIn.GetElementsOnce(i));
                }
            }
        }

        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
        {
            // The foreach casts every child, so any child that does not implement
            // IUIDeviceValuesContainer throws InvalidCastException here.
            foreach (IUIDeviceValuesContainer child in m_LiveDataListItemsHolder.Children)
            {
                child.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// One array per row, filled only by the constructor.
        /// </summary>
        List<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId[]> LiveElements = new List<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId[]>();
        List<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId[]> ElementsOnce = new List<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId[]>();

        /// <summary>
        /// Flattens row by row with duplicates kept: inputs 1 and 2 each add OnlineDIStatus1_8, so
        /// it appears twice, and 3 inputs give 24 ids.
        /// </summary>
        public Dorderex.InstrumentLink.DeviceInfo.DeviceValueId[] GetLiveElements() 
        {
            var result = new List<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>();
            foreach (var element in LiveElements)
            {
                foreach (var item in element)
                {
                    result.Add(item);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Flattened the same way; each row contributes only its name label id.
        /// </summary>
        public Dorderex.InstrumentLink.DeviceInfo.DeviceValueId[] GetElementsOnce() 
        {
            var result = new List<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>();
            foreach (var element in ElementsOnce)
            {
                foreach (var item in element)
                {
                    result.Add(item);
                }
            }

            return result.ToArray();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag is used as the help topic id; a hyperlink without a Tag makes
            // ToString throw NullReferenceException.
            string id = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(id);
        }

        public void LocalLanguageResource_Initialized()
        {
            // A failure is logged, not rethrown; headers assigned before the failure keep the new
            // text and the rest keep their XAML text.
            try
            {
                this.m_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                this.m_CurrentStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
                this.m_CurrentStatusAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm");
                this.m_PulsTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Total");
                this.m_PulsToday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Today");
                this.m_PulsYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Yesterday");
                this.m_RunTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Total");
                this.m_RunToday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Today");
                this.m_RunYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Yesterday");
            }
            catch (Exception ex)
            { ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_DigitalIn and func. LocalLanguageResource_Initialized()", ex.Message); }
        }
    }
}
