/*
 * Shows one LogicalFunctionItem per value from 1 to ConfigVersion.ActiveIF, stacked in a holder
 * panel, and presents them as a single device-values container. The change events of both the
 * helper and each item are re-raised as this control's DeviceValuesChanged. Incoming device values
 * go to the helper first and then to every child item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

using VDI = Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class LogicalFunction : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        public LogicalFunction(VDI.IDeviceValueSupplier deviceValueSupplier)
        {
            int             I;
            this.InitializeComponent();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The helper's change event is re-raised with this control as sender.
            m_ContainerHelper.DeviceValuesChanged += delegate(object sender, VDI.DeviceValuesChangedEventArgs ea) { this.DeviceValuesChanged(this, ea); };


            // The index is 1-based and inclusive: with ActiveIF = 3, items 1, 2 and 3 are created;
            // with 0 or less, none are created.
            for (I = 1; I <= ConfigVersion.ActiveIF; I++)
            {
                LogicalFunctionItem lfItem = new LogicalFunctionItem(deviceValueSupplier, I);
                // Each item's edits surface through this control's event, so a listener needs to
                // subscribe only here.
                lfItem.DeviceValuesChanged += delegate(object sender, VDI.DeviceValuesChangedEventArgs ea) { this.DeviceValuesChanged(this, ea); };
                m_LogicalFuntionItemHolder.Children.Add(lfItem);
            }
        }


        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Event raised when one or more of the device values within the container changes because of a UI edit
        /// </summary>
        public event EventHandler<Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Process updated device values from the device
        /// </summary>
        /// <param name="values">The updated device values</param>
        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // Each child is cast to IUIDeviceValuesContainer, so adding any other element type to
            // the holder would throw here.
            foreach (IUIDeviceValuesContainer  logicalFunctionItem in m_LogicalFuntionItemHolder.Children)
                logicalFunctionItem.ProcessUpdatedValues(values);
        }

        #endregion

        private void Help_Click( object sender, System.Windows.RoutedEventArgs e)
        {
            // The hyperlink's Tag is used as the help key and must be set.
            String StringValue = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();

            HelpFile.MyHelp.GetHelp(StringValue);
        }
    }
}
