/*
 * Builds a live overview of an I/O board. The constructor reads the digital input, digital output
 * and analog input counts from the device value supplier and creates child controls only for the
 * kinds whose count is above zero. Each child is kept in m_UpdateUIElements, its
 * DeviceValuesChanged is re-raised with this control as sender, and its live and read-once value
 * IDs are stored as one array per child. The owner then asks GetLiveElements and GetElementsOnce
 * for the flattened ID lists and pushes fresh values through ProcessUpdatedValues, which hands
 * them to every child.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveView
{
    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.Devices;
    using Dorderex.InstrumentLink.HelpFile;
    using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
    using Dorderex.InstrumentLink.UIComponents.PumpUI;
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows.Documents;

    /// <summary>
    /// Interaction logic for LiveViewDataOverView.xaml
    /// </summary>
    public partial class LiveViewDataOverView : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Its event is forwarded like the children's, but no label is registered on it here, so
        /// ProcessUpdatedValues does not go through it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// One array per child, in creation order: digital inputs, then digital outputs, then the
        /// analog block.
        /// </summary>
        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();
        private List<IUIDeviceValuesContainer> m_UpdateUIElements = new List<IUIDeviceValuesContainer>();

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check even when nobody
        /// has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public LiveViewDataOverView(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            // The translated headings are used only for partner brands. Dorderex keeps the English
            // text from the XAML.
            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            {
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // build headerrow for DI
            var amountDigitalInputs = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI);
            // A count of zero leaves both the header row and the DI panel empty.
            if (amountDigitalInputs > 0)
            {
                OnlineDataOverViewStatusAlarmLabels hrlDI = new OnlineDataOverViewStatusAlarmLabels();
                m_DI_labels.Children.Add(hrlDI);

                // Channels are numbered from 1, so a count of 3 creates items 1, 2 and 3, each
                // asked for the IDs of its own channel.
                for (int i = 1; i <= amountDigitalInputs; i++)
                {
                    OnlineDataOverviewItem dI = new OnlineDataOverviewItem(deviceValueSupplier, i, "DI");
                    dI.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    m_DI.Children.Add(dI);

                    m_UpdateUIElements.Add(dI);
                    LiveElements.Add(dI.GetLiveElements(i, "DI"));
                    ElementsOnce.Add(dI.GetElementsOnce(i, "DI"));
                }
            }

            // build headerrow for DO
            var amountDigitalOutputs = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO);
            if (amountDigitalOutputs > 0)
            {
                OnlineDataOverViewStatusLabels hrlDO = new OnlineDataOverViewStatusLabels();
                m_DO_labels.Children.Add(hrlDO);

                for (int i = 1; i <= amountDigitalOutputs; i++)
                {
                    OnlineDataOverviewItem dO = new OnlineDataOverviewItem(deviceValueSupplier, i, "DO");
                    dO.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    m_DO.Children.Add(dO);

                    m_UpdateUIElements.Add(dO);
                    LiveElements.Add(dO.GetLiveElements(i, "DO"));
                    ElementsOnce.Add(dO.GetElementsOnce(i, "DO"));
                }
            }

            // Unlike DI and DO, any non-zero count yields a single analog control: with 4 inputs
            // or with 1, only one Live_AnalogInValues is added.
            var amountAnalogInputs = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI);
            if (amountAnalogInputs > 0)
            {
                Live_AnalogInValues aI = new Live_AnalogInValues(deviceValueSupplier);
                aI.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                m_AIHolder.Children.Add(aI);

                m_UpdateUIElements.Add(aI);
                LiveElements.Add(aI.GetLiveElements());
                ElementsOnce.Add(aI.GetElementsOnce());
            }
        }

        /// <summary>
        /// Hands the same dictionary to every child in creation order; an empty dictionary, or a
        /// board with no I/O, does nothing.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            foreach (var item in m_UpdateUIElements)
            {
                item.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// Concatenates the per-child arrays in creation order without removing duplicates, so
        /// arrays of 2 and 3 IDs give a 5-element result; with no children it returns an empty
        /// array.
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {
            List<DeviceValueId> results = new List<DeviceValueId>();

            foreach (DeviceValueId[] arr in LiveElements)
            {
                foreach (DeviceValueId b in arr)
                {
                    results.Add(b);
                }
            }

            return results.ToArray();
        }

        /// <summary>
        /// Same flattening as GetLiveElements, over the IDs each child wants read only once.
        /// </summary>
        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> results = new List<DeviceValueId>();

            foreach (DeviceValueId[] arr in ElementsOnce)
            {
                foreach (DeviceValueId b in arr)
                {
                    results.Add(b);
                }
            }

            return results.ToArray();
        }

        /// <summary>
        /// The sender must be a Hyperlink whose Tag holds the help topic ID; that text goes
        /// straight to the help lookup.
        /// </summary>
        private void Help_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            String helpId = ((Hyperlink)sender).Tag.ToString();

            MyHelp.GetHelp(helpId);
        }

        /// <summary>
        /// Any failure while fetching a translation is logged and swallowed, so the labels keep the
        /// text they had from the XAML.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                 DI_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
                DO_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
