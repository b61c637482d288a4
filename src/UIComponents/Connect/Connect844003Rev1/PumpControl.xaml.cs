/*
 * A WPF control that edits the settings of one numbered pump control on a connected device. The
 * constructor builds device value ids by putting the pump control number into names such as
 * "PumpControl" + n + "PumpsCount". It registers the combo boxes and the analog input picker with
 * a container helper, which works through the supplied IDeviceValueSupplier. Updated device values
 * pass through ProcessUpdatedValues to that helper, and the helper's change events are raised
 * again with this control as sender. Selection handlers keep the simultaneous pump count within
 * the pump count, and they enable the retry choice only while monitoring is in use.
 */
using System;
using System.Windows.Controls;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.HelpFile;


namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1
{
    public partial class PumpControl : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// The pump control number is used to build value id names in the selection handler and to
        /// choose the help number.
        /// </summary>
        private int m_pumpControlNumber;
        private IDeviceValueSupplier m_deviceValueSupplier;
        //---------------------------------------------------------------------
        #region Public Events

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        #endregion
        //---------------------------------------------------------------------
        #region Public Methods

        //-------------------------------------
        public PumpControl(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber)
        {
            InitializeComponent();

            m_deviceValueSupplier = deviceValueSupplier;
            m_pumpControlNumber = (UInt16)pumpControlNumber;
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control") + " " + pumpControlNumber;
            // Forward the change event to any subscriber.						
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The event is raised again with this control as sender, so subscribers see the
            // PumpControl and not the helper. The event's empty default delegate means it can be
            // raised with no subscribers.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => { this.DeviceValuesChanged(this, ea); };

            // The setup area is editable only when the primary function is PumpControl1and2. This
            // is read once, here in the constructor.
            m_SetupArea.IsEnabled = ((UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.PrimaryFunction) == (UInt16)DeviceValueEnums.PrimaryFunction.PumpControl1and2);

            m_ContainerHelper.RegisterNumericSelectionComboBox(m_NumberOfPumpsNumericSelectionComboBox, 0, 8, EnumHelper.Parse<DeviceValueId>("PumpControl" + pumpControlNumber + "PumpsCount"), DeviceValueVirtualDataType.UInt16);
            // The upper bound comes from the pump count as it is at construction. For example, a
            // count of 3 allows 0 to 3. The pump count selection handler resets this range later.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_NumberOfSimultanPumpsInPumpControl, 0, (UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("PumpControl" + pumpControlNumber + "PumpsCount")), EnumHelper.Parse<DeviceValueId>("PumpControl" + pumpControlNumber + "SimultaneousWorkingPumpsCount"), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUIAnalogInputPicker(m_AnalogInputPicker, EnumHelper.Parse<DeviceValueId>("PumpControl" + pumpControlNumber + "AnalogInputNumber"));
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_ControlWordInUse, EnumHelper.Parse<DeviceValueId>("PumpControl" + pumpControlNumber + "MonitoringInUse"), DeviceValueVirtualDataType.UInt16, typeof(Connect.DeviceValueEnums.YesNo));
            // Both settings use the YesNo enum. The retry box is enabled or disabled by
            // m_ControlWordInUse_SelectionChanged.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_ControlWordRetryYesNo, EnumHelper.Parse<DeviceValueId>("PumpControl" + pumpControlNumber + "MonitoringNumberOfRetry"), DeviceValueVirtualDataType.UInt16, typeof(Connect.DeviceValueEnums.YesNo));
        }
        //-------------------------------------
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Forward to container helper
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion
        //---------------------------------------------------------------------
        #region Private Supporting Methods

        //-------------------------------------
        // Anytime the number of pumps change in the Pump Control pool, then the Simulaneous Working Pump Count needs
        // to be checked to make sure that it's still correct.  This is where this process is done.
        private void m_NumberOfPumpsNumericSelectionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {			
            // Failures such as a bad cast or an unknown value id name are logged, not thrown.
            try
            {
                // This skips selection events raised before the simultaneous combo box has items,
                // for example while the constructor is still registering its controls.
                if ((m_NumberOfPumpsNumericSelectionComboBox.SelectedItem != null) &&
                    (m_NumberOfSimultanPumpsInPumpControl.Items.Count > 0))
                {
                    UInt16 currentSimultaneousWorkingPumps = (UInt16)m_deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("PumpControl" + m_pumpControlNumber + "SimultaneousWorkingPumpsCount"));
                    // Each item's Tag holds its number boxed as UInt16. Unboxing needs exactly
                    // that type.
                    UInt16 newMaxPumps = (UInt16)((ComboBoxItem)m_NumberOfPumpsNumericSelectionComboBox.SelectedItem).Tag;
                    // For example, with 5 simultaneous pumps and a new pump count of 3, the value
                    // 3 is passed to IsDefaultForced for the simultaneous count id.
                    if (currentSimultaneousWorkingPumps > newMaxPumps)
                    {						
                        m_deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>("PumpControl" + m_pumpControlNumber + "SimultaneousWorkingPumpsCount"), newMaxPumps, true);
                    }
                    // The simultaneous range is narrowed or widened to 0..newMaxPumps on every
                    // valid change.
                    m_NumberOfSimultanPumpsInPumpControl.ResetRange(0, newMaxPumps, 0);
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Connect.Connect844003Rev1 PumpControl and func. m_NumberOfPumpsNumericSelectionComboBox_SelectionChanged()", ex.Message);
            }
        }
        //-------------------------------------
        private void m_ControlWordInUse_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_ControlWordInUse.SelectedItem != null)
            {
                // Retry is enabled only when the selected monitoring item's Tag equals YesNo.Yes.
                bool showRetry = ((UInt16)((ComboBoxItem)this.m_ControlWordInUse.SelectedItem).Tag == (UInt16)DeviceValueEnums.YesNo.Yes);
                m_ControlWordRetryYesNo.IsEnabled = showRetry;
            }
        }
        //-------------------------------------
        private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The hyperlink's Tag names the help topic. ToString throws if the Tag is null.
            string tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tag);
        }
        //-------------------------------------
        private void Help_Click1(object sender, System.Windows.RoutedEventArgs e)
        {
            string tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            String OEMNumber = "1311220726";
            // Pump control 2 gets its own help number. Any other number, including 1, keeps the
            // first.
            if (m_pumpControlNumber == 2)
            {
                OEMNumber = "1502031240";
            }
            MyHelp.GetHelp(tag, OEMNumber);

        }

        #endregion
        //---------------------------------------------------------------------

    }
}
