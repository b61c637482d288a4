/*
 * A user control that adds one logical function item per active interface. It passes each batch of
 * device values to its own helper and then to every item. Change events from the helper and from
 * the items are raised again as this control's single event. A help link opens help by the link's
 * tag.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;

using System;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3
{
    /// <summary>
    /// Interaction logic for LogicalFunction.xaml
    /// </summary>
    public partial class LogicalFunction : UserControl, IUIDeviceValuesContainer
    {
        public LogicalFunction(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The event is raised again with this control as sender, so listeners see the control
            // rather than the helper or an item.
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Item numbers run from 1 to ActiveIF inclusive: ActiveIF 4 gives items 1 to 4, and 0
            // or less gives none.
            for (int i = 1; i <= ConfigVersion.ActiveIF; i++)
            {
                LogicalFunctionItem item = new LogicalFunctionItem(deviceValueSupplier, i, companySettings);
                item.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                m_LogicalFuntionItemHolder.Children.Add(item);
            }
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // The typed foreach casts each child, so a child that isn't a values container would
            // throw.
            foreach (IUIDeviceValuesContainer item in m_LogicalFuntionItemHolder.Children)
            {
                item.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// The empty handler lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The clicked hyperlink must carry a Tag, or ToString fails.
            string reference = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(reference);
        }

    }
}
