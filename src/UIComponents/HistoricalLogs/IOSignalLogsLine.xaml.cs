/*
 * One row of the IO signal selection: a label plus a check box that the container helper binds to
 * a single bit of a device value. Change events from the helper are re-raised with this row as
 * sender. Pressing the mouse on the row shades it light gray, and leaving restores the stored
 * brush. ProcessUpdatedValues passes updates on to the helper.
 */
namespace Dorderex.InstrumentLink.UIComponents.HistoricalLogs
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.Devices;

    /// <summary>
    /// Interaktionslogik für IOSignalLogsLine.xaml
    /// </summary>
    public partial class IOSignalLogsLine : UserControl, IUIDeviceValuesContainer
    {
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) =>
            {
            };

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Background restored on mouse leave. It is set to white in the constructor and never
        /// changed afterwards.
        /// </summary>
        private System.Windows.Media.Brush m_currentBrush;

        public IOSignalLogsLine(IDeviceValueSupplier deviceValueSupplier, DeviceValueId id, int bitNumber, string IOName)
        {
            this.InitializeComponent();
            this.m_DeviceValueSupplier = deviceValueSupplier;

            this.m_currentBrush = Brushes.White;

            this.m_IOSignal_lb.Content = IOName;

            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            this.m_ContainerHelper.DeviceValuesChanged +=
                (sender, ea) => this.DeviceValuesChanged(this, ea);
            // Registers the check box against one bit of the given id, so ticking or unticking it
            // changes only that bit. Incoming updates reach it through the helper in
            // ProcessUpdatedValues.
            this.m_ContainerHelper.RegisterCheckBoxBitComponent(
                this.m_SelectedIOChBx,
                id,
                bitNumber);
        }

        private void m_SelectedLine_MouseDown(
            object sender,
            MouseButtonEventArgs e)
        {
            try
            {
                // Shading stays until the mouse leaves the row, even after the button is released.
                this.Background = Brushes.LightGray;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                    true,
                    @"Error in IOSignalLogsLine and func. m_SelectedLine_MouseDown()",
                    ex.Message);
            }
        }

        private void m_SelectedLine_MouseLeave(
            object sender,
            MouseEventArgs e)
        {
            try
            {
                // Restores the stored brush instead of a fixed color, so a row always returns to
                // the background it started with.
                this.Background = this.m_currentBrush;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                    true,
                    @"Error in IOSignalLogsLine and func. m_SelectedLine_MouseLeave()",
                    ex.Message);
            }
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Only the helper needs updates, since the check box is its single bound component.
            this.m_ContainerHelper.ProcessUpdatedValues(values);
        }
    }
}
