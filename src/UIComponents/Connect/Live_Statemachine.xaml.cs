/*
 * Shows live state-machine statuses as ten rows stacked in a panel. The constructor builds the
 * rows, wires their change events and stores each row's live and once-only value IDs.
 * ProcessUpdatedValues passes every update dictionary to each row in the panel. GetLiveElements
 * and GetElementsOnce flatten the stored per-row arrays so the caller knows which values to
 * request. Labels are localized at construction only when the configured OEM company differs from
 * the one tested in the constructor.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using System.Collections.Generic;
using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_Statemachine.xaml
    /// </summary>
    public partial class Live_Statemachine : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Private fields

        /// <summary>
        /// Built from the same supplier as the rows, and its DeviceValuesChanged is re-raised with
        /// this control as sender.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// One array per row, in row order, filled only in the constructor; GetLiveElements
        /// concatenates them.
        /// </summary>
        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        /// <summary>
        /// One array per row, filled like LiveElements; each row here returns an empty array, so
        /// this list holds ten empty arrays.
        /// </summary>
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        #endregion

        #region Constructors

        public Live_Statemachine(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            // Must run after InitializeComponent because it writes to the named header labels
            // created there.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raised with this as sender, so subscribers see the container rather than the
            // helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged?.Invoke(this, ea);

            // Rows are numbered 1 to 10, and each number n becomes part of the value name
            // StateMachine{n}Status inside the row.
            int qty = 10;
            for (int i = 1; i <= qty; i++)
            {
                var item = new Live_Statemachine_Item(deviceValueSupplier, i);
                item.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged?.Invoke(this, ea);
                // Children must implement IUIDeviceValuesContainer, because ProcessUpdatedValues
                // casts every child of this panel to that interface.
                m_LiveDataListItemsHolder.Children.Add(item);


                // Passing the same i the row was built with keeps the requested ID equal to the
                // one the row registered for display.
                LiveElements.Add(item.GetLiveElements(i));
                ElementsOnce.Add(item.GetElementsOnce(i));


            }
        }

        #endregion

        #region IUIDeviceValuesContainer Members

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The foreach cast throws InvalidCastException if any child does not implement
            // IUIDeviceValuesContainer.
            foreach (IUIDeviceValuesContainer item in m_LiveDataListItemsHolder.Children)
                item.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Concatenates the rows' arrays in construction order without removing duplicates: ten
        /// rows with one ID each give StateMachine1Status through StateMachine10Status.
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
        /// Flattens ElementsOnce the same way; with the current rows the result is an empty array.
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

        #region Event handling

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Assumes the sender is a Hyperlink; with no Tag set the help opens at its start page.
            string Tag = ((Hyperlink)sender).Tag?.ToString();

            MyHelp.GetHelp(Tag);
        }
        #endregion

        #region Language resource

        /// <summary>
        /// Sets each label from a language key in turn; if a lookup throws, the later labels keep
        /// their XAML content, and the error is logged with the class name and message.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Plural");

                m_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                m_CurrentState.Content = CompanyNameOEM.OEMLanguageString("Global_State");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, $"Error in {GetType().Name} and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        #endregion
    }
}
