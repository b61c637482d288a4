/*
 * Builds the live alarm list panel: eight alarm rows, numbered 1 to 8, are stacked in m_AlarmList.
 * Every row's DeviceValuesChanged event is re-raised with this panel as sender. Each row's live
 * and read-once value ids are gathered in the constructor and flattened on request, so the ids can
 * be asked for before any values arrive. ProcessUpdatedValues hands incoming values on to the
 * rows, which fill their own controls.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class Live_Alarmlist : IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Instance variables

        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// One array per row, in row order 1 to 8, as the row returned it; GetLiveElements flattens
        /// it. ElementsOnce below follows the same layout.
        /// </summary>
        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        #endregion

        #region Constructors

        public Live_Alarmlist(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
            // Labels from the XAML stay as written for the Dorderex build; other OEM builds
            // replace them with translated strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Callers see this panel as the sender, whichever source raised the change.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            // The loop counter is both the row's sequence number and the argument to its id
            // getters, so each row's ids line up with its own constructor argument.
            for (int i = 1; i <= 8; i++)
            {
                var item = new Live_AlarmListItem(deviceValueSupplier, i);

                item.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

                m_AlarmList.Children.Add(item);

                this.LiveElements.Add(item.GetLiveElements(i));
                this.ElementsOnce.Add(item.GetElementsOnce(i));
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// The empty default delegate lets the lambdas above raise the event with no null check,
        /// even when nothing has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        #endregion

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The foreach casts each child to IUIDeviceValuesContainer, so every child of
            // m_AlarmList must implement it or the loop throws InvalidCastException.
            foreach (IUIDeviceValuesContainer item in m_AlarmList.Children)
            {
                item.ProcessUpdatedValues(values);
            }
        }

        public DeviceValueId[] GetLiveElements()
        {
            var list = new List<DeviceValueId>();
            // Arrays are joined in row order and duplicates are kept; eight rows of n ids each
            // give 8n entries.
            foreach (var item in this.LiveElements)
            {
                foreach (var innerItem in item)
                {
                    list.Add(innerItem);
                }
            }

            return list.ToArray();
        }

        public DeviceValueId[] GetElementsOnce()
        {
            var list = new List<DeviceValueId>();
            foreach (var item in this.ElementsOnce)
            {
                foreach (var innerItem in item)
                {
                    list.Add(innerItem);
                }
            }

            return list.ToArray();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink whose Tag is set; a null Tag throws here before help
            // is requested.
            string hyperLinkText = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(hyperLinkText);
        }

        #region IUICompanyLanguages Members

        public void LocalLanguageResource_Initialized()
        {
            // On an exception, labels already assigned keep their translations and the rest keep
            // their XAML text; only the message is logged.
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("AlarmListHistory");
                m_Namelb.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                m_Startlb.Content = CompanyNameOEM.OEMLanguageString("Global_Start");
                m_Stoplb.Content = CompanyNameOEM.OEMLanguageString("Global_Stop");
                m_CurrentStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Alarmlist and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion
    }
}
