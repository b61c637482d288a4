/*
 * Shows a live panel of the device's digital outputs. The constructor reads how many outputs the
 * IO board reports and stacks one Live_DigitalOutItem row per output, numbered from 1. Value
 * dictionaries passed to ProcessUpdatedValues are handed to every row, and change events from the
 * rows and the helper are re-raised with this panel as sender. Each row's value id arrays are
 * collected while the rows are built, so a caller can get one flat list of ids to poll live and
 * another of ids to read once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_DigitalOut.xaml
    /// </summary>
    public partial class Live_DigitalOut : IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check, even when
        /// nothing has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        /// <summary>
        /// Holds one array per row, in row order; the constructor fills it and GetLiveElements
        /// flattens it.
        /// </summary>
        List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        /// <summary>
        /// Holds the per-row ids that are read once, such as output labels, in the same row order
        /// as LiveElements.
        /// </summary>
        List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        public Live_DigitalOut( IDeviceValueSupplier deviceValueSupplier )
        {
            InitializeComponent();
            
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            // The title always uses the language string, but the column headers are replaced only
            // for companies other than Dorderex.
            if(CompanyNameOEM.OEMCompany!= OEMCiaName.Dorderex)
            LocalLanguageResource_Initialized(); 
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the event with this panel as sender, so listeners see the container rather
            // than the helper or a single row.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            // A count of zero leaves the panel with no rows and both id lists empty. The boxed
            // value is unboxed as UInt16, so it must have been stored as exactly that type.
            if ((UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO) > 0)
            {
                // Rows are numbered 1 to count, and that number selects each row's ids; for
                // example, row 3 reads OnlineDO3PulsesTotal and the status bank for outputs 1 to
                // 8.
                for (int counter = 1; counter <= (UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO); counter++)
                {
                    Live_DigitalOutItem temp = new Live_DigitalOutItem(deviceValueSupplier, counter);
                    temp.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                    m_LiveDataListItemsHolder.Children.Add(temp);
                    LiveElements.Add(temp.GetLiveElements(counter));
                    ElementsOnce.Add(temp.GetElementsOnce(counter));
                }
            }
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The foreach casts each child to IUIDeviceValuesContainer, so every child added to
            // the holder must implement it; the constructor only adds Live_DigitalOutItem rows.
            foreach (IUIDeviceValuesContainer device in m_LiveDataListItemsHolder.Children)
            {
                device.ProcessUpdatedValues(values);
            }
        }

		/// <summary>
		/// Flattens the per-row arrays in row order. With two rows of seven ids each, the result
		/// has 14 ids, with row 1's ids first.
		/// </summary>
		public DeviceValueId[] GetLiveElements()
		{
          List<DeviceValueId> returnlist = new List<DeviceValueId>();
          foreach (DeviceValueId[] item in this.LiveElements)
          {
              foreach (DeviceValueId temp in item)
              {
                  returnlist.Add(temp);
              }
          }

          return returnlist.ToArray();
		}

        /// <summary>
        /// Works like GetLiveElements but over the read-once ids, which gives one label id per row.
        /// </summary>
        public DeviceValueId[] GetElementsOnce()
        {
          List<DeviceValueId> returnlist = new List<DeviceValueId>();
          foreach (DeviceValueId[] item in this.ElementsOnce)
          {
              foreach (DeviceValueId temp in item)
              {
                  returnlist.Add(temp);
              }
          }

          return returnlist.ToArray();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag carries the help key, so a hyperlink without a Tag throws here.
            string url = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(url);

        }
           public void LocalLanguageResource_Initialized()
        {
            // A failure while setting a caption is logged instead of thrown, so construction goes
            // on and the captions after the failing one keep their XAML text.
            try
            {
                m_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                m_CurrentStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
                m_PulsTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Total");
                m_PulsToday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Today");
                m_PulsYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Yesterday");
                m_RunTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Total");
                m_RunToday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Today");
                m_RunYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Yesterday");

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_DigitalOut and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
