/*
 * Builds the live analog-input panel: one summary control plus a high and a low item row for each
 * analog input the device reports, and acts as a single container for all of them. The constructor
 * reads the input count from the supplier, creates the child controls, re-raises each child's
 * DeviceValuesChanged event as its own, and records each child's value ids. Updated values are
 * then pushed down to every child through ProcessUpdatedValues. GetLiveElements and
 * GetElementsOnce flatten the recorded id arrays so a caller knows which values to poll repeatedly
 * and which to read once.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class Live_AnalogIn : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// One array per child, in creation order: the summary control first, then the high and low
        /// items for input 1, then for input 2, and so on.
        /// </summary>
        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Initialised with an empty handler so it can be raised without a null check even when
        /// nobody subscribes.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public Live_AnalogIn(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            // Only non-Dorderex OEM builds swap in localized label text; otherwise the XAML
            // defaults stay.
            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            {
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The supplier returns a boxed value, so it must hold a ushort for this unboxing cast
            // to succeed. A count of zero leaves both holders and both id lists empty.
            var relayOutputsCount = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI);
            if (relayOutputsCount > 0)
            {
                var x1 = new Live_AnalogInValues(deviceValueSupplier);
                x1.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                m_AIHolder.Children.Add(x1);
                LiveElements.Add(x1.GetLiveElements());
                ElementsOnce.Add(x1.GetElementsOnce());

                // Inputs are numbered from 1, so a count of 2 adds High1, Low1, High2, Low2. The
                // high item accepts only numbers 1 to 16 and throws above that.
                for (var i = 1; i <= relayOutputsCount; i++)
                {
                    var numberFormat = InstrumentLink.Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}NumberFormat", i));

                    var x = new Live_AnalogInHighItem(deviceValueSupplier, i);
                    x.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    m_LiveDataListItemsHolder.Children.Add(x);
                    LiveElements.Add(x.GetLiveElements(i));
                    ElementsOnce.Add(x.GetElementsOnce(i));

                    var y = new Live_AnalogInLowItem(deviceValueSupplier, i);
                    y.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    m_LiveDataListItemsHolder.Children.Add(y);
                    LiveElements.Add(y.GetLiveElements(i));
                    ElementsOnce.Add(y.GetElementsOnce(i));
                }
            }
        }

        /// <summary>
        /// Pushes the same dictionary to every child. The cast requires each child in both holders
        /// to implement IUIDeviceValuesContainer.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            foreach (var i in m_LiveDataListItemsHolder.Children)
            {
                IUIDeviceValuesContainer item = (IUIDeviceValuesContainer)i;
                item.ProcessUpdatedValues(values);
            }
            foreach (var i in m_AIHolder.Children)
            {
                IUIDeviceValuesContainer item = (IUIDeviceValuesContainer)i;
                item.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// Concatenates the per-child arrays in creation order and keeps duplicates; with one
        /// input, the high item alone contributes eight ids.
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {
            List<DeviceValueId> ret = new List<DeviceValueId>();
            foreach (DeviceValueId[] dvis in LiveElements)
            {
                foreach (DeviceValueId dvi in dvis)
                {
                    ret.Add(dvi);
                }
            }

            return ret.ToArray();
        }

        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> ret = new List<DeviceValueId>();
            foreach (DeviceValueId[] dvis in ElementsOnce)
            {
                foreach (DeviceValueId dvi in dvis)
                {
                    ret.Add(dvi);
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// A failure is logged and swallowed, so labels assigned before the failing one keep their
        /// new text and the rest keep the XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Analog_Inputs_Limit_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Limits");
                m_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                m_CurrentStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
                m_CurrentStatusAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm");
                m_PulsTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Total");
                m_PulsToday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Today");
                m_PulsYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Yesterday");
                m_RunTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Total");
                m_RunToday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Today");
                m_RunYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Yesterday");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_AnalogIn and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The help key comes from the clicked Hyperlink's Tag, so the sender must be a
            // Hyperlink with a non-null Tag.
            string tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tag);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            // Same as Help_Click, but also passes a fixed topic id to the help lookup.
            string topicID = "1311250731";
            MyHelp.GetHelp(tag, topicID);
        }
    }
}
