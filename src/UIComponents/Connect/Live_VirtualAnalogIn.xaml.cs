/*
 * Lists virtual analog inputs, with the count taken from ConfigVersion.ActiveVAI. For each input n
 * it adds an overview row to one panel and a high-limit and a low-limit row to another. It also
 * records each row's live and once-only value IDs. ProcessUpdatedValues sends updates to every row
 * in both panels. GetLiveElements and GetElementsOnce concatenate the recorded arrays in
 * construction order. Change events from the helper and from every row are re-raised with this
 * control as sender.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.PumpUI;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using System.Collections.Generic;
using System;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_VirtualAnalogIn.xaml
    /// </summary>
    public partial class Live_VirtualAnalogIn : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Private fields

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Holds three arrays per input, in the order overview, high limit, low limit; for example,
        /// ActiveVAI of 2 gives six arrays.
        /// </summary>
        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        #endregion

        #region Constructors

        public Live_VirtualAnalogIn(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged?.Invoke(this, ea);

            // If the count is zero or negative the loop does not run, the panels stay empty and
            // both getters return empty arrays.
            int qty = ConfigVersion.ActiveVAI;
            
            for (int i = 1; i <= qty; i++)
            {
                // The same "VAI" string and number are passed to GetLiveElements and
                // GetElementsOnce below, so the requested IDs match this row.
                var item = new OnlineDataOverviewItem(deviceValueSupplier, i, "VAI");
                item.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged?.Invoke(this, ea);
                m_LiveDataListItemsHolder1.Children.Add(item);

                LiveElements.Add(item.GetLiveElements(i, "VAI"));
                ElementsOnce.Add(item.GetElementsOnce(i, "VAI"));
      
                DeviceValueId add;
                add = EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}NumberFormat", i));

                // The high row is added before the low row, so m_LiveDataListItemsHolder
                // alternates high and low rows per input.
                var itemm = new Live_VirtualAnalogInHighItem(deviceValueSupplier, i);
                itemm.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged?.Invoke(this, ea);
                m_LiveDataListItemsHolder.Children.Add(itemm);

                LiveElements.Add(itemm.GetLiveElements(i));
                ElementsOnce.Add(itemm.GetElementsOnce(i));

                var itemml = new Live_VirtualAnalogInLowItem(deviceValueSupplier, i);
                itemml.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged?.Invoke(this, ea);
                m_LiveDataListItemsHolder.Children.Add(itemml);

                LiveElements.Add(itemml.GetLiveElements(i));
                ElementsOnce.Add(itemml.GetElementsOnce(i));
            }
        }

        #endregion

        #region IUIDeviceValuesContainer Members

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Both panels must contain only IUIDeviceValuesContainer children; the limit rows are
            // updated before the overview rows.
            foreach (IUIDeviceValuesContainer item in m_LiveDataListItemsHolder.Children)
                item.ProcessUpdatedValues(values);
            foreach (IUIDeviceValuesContainer item in m_LiveDataListItemsHolder1.Children)
                item.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// For one input the result is the overview IDs, then the high-limit IDs, then the
        /// low-limit IDs, with duplicates kept.
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {
            var listelements = new List<DeviceValueId>();
            foreach (var item in LiveElements)
            {
                foreach (var item2 in item)
                {
                    listelements.Add(item2);
                }
            }
            return listelements.ToArray();
        }

        /// <summary>
        /// Flattens ElementsOnce in the same order as GetLiveElements.
        /// </summary>
        public DeviceValueId[] GetElementsOnce()
        {
            var listelements = new List<DeviceValueId>();
            foreach (var item in ElementsOnce)
            {
                foreach (var item2 in item)
                {
                    listelements.Add(item2);
                }
            }
            return listelements.ToArray();
        }

        #endregion

        #region Language resource

        /// <summary>
        /// Labels are set one by one; if a lookup throws, the remaining labels keep their XAML
        /// content and the error is logged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Namelb.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                m_valuelb.Content = CompanyNameOEM.OEMLanguageString("Global_Value");
                m_VirtualAnalog_Inputs_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
                m_VirtualAnalog_Inputs_Limit_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Limits");
                // m_Name gets the same text as m_Namelb; it is a second column header in the other
                // panel.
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
                ProgramLogCSVFileClass.AddToProgramLogFile(true, $"Error in {GetType().Name} and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Casts the sender to Hyperlink; when no Tag is set, null is passed on to GetHelp.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string Tag = ((Hyperlink)sender).Tag?.ToString();

            MyHelp.GetHelp(Tag);
        }

        /// <summary>
        /// Like Help_Click, but it also passes a fixed topic string to the two-argument GetHelp
        /// overload.
        /// </summary>
        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string Tag = ((Hyperlink)sender).Tag?.ToString();
            string topic = "1311250737";            //VAI 

            MyHelp.GetHelp(Tag, topic);

        }

        #endregion
    }
}
