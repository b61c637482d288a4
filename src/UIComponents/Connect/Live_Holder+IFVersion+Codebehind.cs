/*
 * Builds a panel of live-value rows for a device and acts as one value container for the whole
 * panel. For the IF live type, the constructor sets the header and creates one row per configured
 * entry. Each row's change events are re-raised as this control's own, and each row's id arrays
 * are stored for the two Get methods to flatten. ProcessUpdatedValues hands each incoming value
 * set to every row in the panel. Errors are logged instead of thrown.
 */
using Dorderex.InstrumentLink.Base;

using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_Holder.xaml
    /// </summary>
    public partial class Live_Holder : System.Windows.Controls.UserControl, IUIDeviceValuesContainer, IUICompanyLanguages 
    {
        /// <summary>
        /// Wraps the supplier; its change events are re-raised through this control's
        /// DeviceValuesChanged with this control as sender.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Row count taken from ConfigVersion.ActiveIF; it stays 0 when the live type builds no
        /// rows.
        /// </summary>
        private int m_NumberOfEntries;
        private Type m_live_Type;

        /// <summary>
        /// One id array per row, in row order; GetLiveElements flattens these.
        /// </summary>
        List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        /// <summary>
        /// One id array per row for the values read once, flattened by GetElementsOnce.
        /// </summary>
        List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();
        public Live_Holder(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier,DeviceValueEnums.LiveType liveType)
            : base()
        {
            // Must run first, because LogicalFunctionType writes m_HeaderTitle and fills
            // m_LiveDataListItemsHolder, which are created from the XAML.
            InitializeComponent();
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // Only IF builds rows; any other live type leaves the panel empty, so both Get methods
            // return empty arrays and ProcessUpdatedValues does nothing.
            switch (liveType)
            {
                case DeviceValueEnums.LiveType.IF:
                    LogicalFunctionType(deviceValueSupplier);
                    break;
                   
            }
                       
        }

        /// <summary>
        /// Starting with an empty handler lets the lambdas raise the event without a null check
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            try
            {
                // The full dictionary goes to every row. A child that is not an
                // IUIDeviceValuesContainer makes the cast throw, which ends the loop and is
                // logged.
                foreach (IUIDeviceValuesContainer item in m_LiveDataListItemsHolder.Children)
                {
                    item.ProcessUpdatedValues(values);
                }

            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Holder and func. ProcessUpdatedValues()", e.Message);
            }
         }

        /// <summary>
        /// Concatenates the per-row arrays in row order and keeps duplicates; for example, rows
        /// with 3 and 2 ids give a 5-element array.
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {
            List<DeviceValueId> liveElements = new List<DeviceValueId>();
            try
            {
                foreach (DeviceValueId[] item1 in LiveElements)
                {
                    foreach (DeviceValueId item2 in item1)
                    {
                        liveElements.Add(item2);
                    } 
                }

            }
            catch (Exception e)
            {

                // The ids gathered before the failure are still returned.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Holder and func. GetLiveElements()", e.Message);
            }
           

            return liveElements.ToArray();
        }

        /// <summary>
        /// Same flattening as GetLiveElements, over the once-read id arrays.
        /// </summary>
        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> onceElements = new List<DeviceValueId>();
            try
            {
                foreach (DeviceValueId[] item1 in ElementsOnce)
                {
                    foreach (DeviceValueId item2 in item1)
                    {
                        onceElements.Add(item2);
                    }
                }

            }
            catch (Exception e)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Holder and func. GetElementsOnce()", e.Message);
            }
        
            return onceElements.ToArray();
        }

        private void LogicalFunctionType(IDeviceValueSupplier deviceValueSupplier)
        {
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            // Rows are numbered from 1 up to this count inclusive; for example, 4 gives rows 1, 2,
            // 3 and 4, and 0 or less gives none.
            m_NumberOfEntries = ConfigVersion.ActiveIF;

            try
            {
                for (int i = 1; i <= m_NumberOfEntries; ++i)
                {
                    Live_LogicalFunctionItem updatedLogicalFunction = new Live_LogicalFunctionItem(deviceValueSupplier,i);
                    updatedLogicalFunction.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    m_LiveDataListItemsHolder.Children.Add(updatedLogicalFunction);
                    // Each row is asked for its ids by its own index, so the entries of
                    // LiveElements and ElementsOnce follow the panel's child order.
                    LiveElements.Add(updatedLogicalFunction.GetLiveElements(i));
                    ElementsOnce.Add(updatedLogicalFunction.GetElementsOnce(i));
                }

            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Holder and func. LogicalFunctionType()", e.Message);
            }

        }


        public void LocalLanguageResource_Initialized()
        {
            try
            {


            }
            catch (Exception e)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Holder and func. LocalLanguageResource_Initialized()" , e.Message);
            }

        }
        /// <summary>
        /// The clicked Hyperlink's Tag supplies the help key; a sender that is not a Hyperlink, or
        /// a null Tag, throws here.
        /// </summary>
        private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(tag);
        }
    }
}
