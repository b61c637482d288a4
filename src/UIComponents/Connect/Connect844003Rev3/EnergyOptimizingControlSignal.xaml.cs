/*
 * Builds the control-signal settings for one pump of an energy optimizing pump control. The header
 * shows the pump number, and an in-use combo plus manual and auto switch id combos are bound to
 * device values. Their ids are built from the pump control and pump numbers. Both id combos are
 * given 1 and the device's DI amount, read when the panel is built. Edits are re-raised with this
 * panel as sender, incoming values are passed to the helper, and the in-use selection enables or
 * disables the setup area.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Resources;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3
{
    /// <summary>
    /// Interaction logic for EnergyOptimizingControlSignal.xaml
    /// </summary>
    public partial class EnergyOptimizingControlSignal : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Owns all three bindings made in the constructor.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        public EnergyOptimizingControlSignal(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, int pumpNumber)
        {
            InitializeComponent();

            int maxDoInt = int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());

            //Set the title of the group box to Pump 1, Pump 2, Pump 3, ...
            m_PumpNumberSetup.Header = Strings.Global_Pump_Number + " " + pumpNumber;
            
            //Create Container Helper to cover repetitive code.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raised with this control as sender, so a parent holding several pump panels can
            // tell which one changed.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            //Register In Use / Not In Use Control
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(
                m_PumpControlSignalInUseCombo,
                EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}Pump{pumpNumber}MANSWITCHInUse"),
                DeviceValueVirtualDataType.UInt16,
                typeof(InUseNotInUse));
            
            //Register Control Signal Id List and Values
            m_ContainerHelper.RegisterNumericSelectionComboBox(
                m_ManualSwitchIdCombo,
                1,
                int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()),
                EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}Pump{pumpNumber}MANSWITCHIdNumber"),
                DeviceValueVirtualDataType.UInt16);
            
            // Given the same 1 and DI-amount arguments as the manual switch combo; the amount is
            // parsed from the value's text, so any boxed integer type is accepted.
            m_ContainerHelper.RegisterNumericSelectionComboBox(
                m_AutoSwitchIdCombo,
                1,
                int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()),
                EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}Pump{pumpNumber}AUTOSWITCHIdNumber"),
                DeviceValueVirtualDataType.UInt16);
        }

        /// <summary>
        /// Starts with an empty delegate, so it can be raised without a null check even when nobody
        /// subscribes.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        //Here we pass the values to the Container Helper
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper pushes the new values into the registered controls.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void m_PumpControlSignalInUseCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The setup area is enabled only when the selected item's Tag, a boxed ushort, equals
            // 1.
            m_SetupEnable.IsEnabled = (ushort)((ComboBoxItem)m_PumpControlSignalInUseCombo.SelectedItem).Tag == 1;
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The path comes from the clicked hyperlink's Tag.
            string path = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(path);
        }
    }
}
