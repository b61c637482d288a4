/*
 * A WPF control that holds one IOSignalLogsLine per entry of the given name-to-bit map, all bound
 * to the IOLogsWithoutTimeStamp device value. The constructor wires its helper and builds the
 * lines at once. ProcessUpdatedValues passes updates to the helper and then to every line, and
 * change events from the lines are re-raised with this control as sender.
 */
namespace Dorderex.InstrumentLink.UIComponents.HistoricalLogs
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;

    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.Devices;

    /// <summary>
    /// Interaktionslogik für IOSignalLogsAllLines.xaml
    /// </summary>
    public partial class IOSignalLogsAllLines : UserControl, IUIDeviceValuesContainer
    {
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) =>
            {
            };

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        private CompanyNameOEM m_CompanySettings;

        /// <summary>
        /// Held as given and not copied. Each key becomes a line label and each value becomes the
        /// bit that line's check box controls.
        /// </summary>
        private Dictionary<string, int> m_IOSelection;

        public IOSignalLogsAllLines(
            IDeviceValueSupplier deviceValueSupplier,
            CompanyNameOEM companySettings,
            Dictionary<string, int> IOSelection)
        {
            this.InitializeComponent();
            this.m_DeviceValueSupplier = deviceValueSupplier;
            this.m_CompanySettings = companySettings;
            this.m_IOSelection = IOSelection;
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(
                deviceValueSupplier);
            this.m_ContainerHelper.DeviceValuesChanged +=
                (sender, ea) => this.DeviceValuesChanged(this, ea);

            // Builds the lines at construction, so a new instance always reflects the map it was
            // given.
            this.ReadAllValues();
        }

        public void ReadAllValues()
        {
            try
            {
                // Clearing first lets ReadAllValues be called again without duplicating lines. If
                // a line fails to build, the error is logged and the lines added so far stay in
                // place.
                this.m_AllLines.Children.Clear();
                foreach (KeyValuePair<string, int> pair in this.m_IOSelection)
                {
                    // Every line uses the same device value id and differs only in its bit number
                    // and label.
                    var newLine = new IOSignalLogsLine(
                        this.m_DeviceValueSupplier,
                        DeviceValueId.IOLogsWithoutTimeStamp,
                        pair.Value,
                        pair.Key);
                    newLine.DeviceValuesChanged +=
                        (sender, ea) => this.DeviceValuesChanged(this, ea);
                    this.m_AllLines.Children.Add(newLine);
                }
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                    true,
                    @"Error in IOSignalLogsAllLines and func. ReadAllValues()",
                    e.Message);
            }
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            this.m_ContainerHelper.ProcessUpdatedValues(values);

            // Only ReadAllValues adds children here, and each is an IOSignalLogsLine, so the
            // interface cast holds.
            foreach (IUIDeviceValuesContainer child in this.m_AllLines.Children)
            {
                child.ProcessUpdatedValues(values);
            }
        }
    }
}
