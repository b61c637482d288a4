/*
 * Builds a settings panel for one pump of an energy-optimizing pump control, and binds its text
 * boxes, combo box and signal pickers to device values. The device value ids are built by joining
 * the control number, the pump number and a setting name, then parsing that text into
 * DeviceValueId. The monitoring section, with one operating-signal picker and ten alarm pickers,
 * is built only if the control's monitoring flag reads 1 at construction. Change events from the
 * helper and every picker are raised again with this panel as sender. Updates come in through
 * ProcessUpdatedValues and are passed on to the helper, then the operating picker, then the alarm
 * pickers.
 */
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1
{
    public partial class EnergyOptimizingPump : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Lower and upper bounds given to all three frequency text boxes.
        /// </summary>
        const ushort minFreqHz = 0;
        const ushort maxFreqHz = 100;

        UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Alarm pickers keyed by index 1 to 10; stays null when monitoring is off.
        /// </summary>
        Dictionary<int, SignalPicker> m_SignalPickers;

        /// <summary>
        /// Stays null when monitoring is off, and ProcessUpdatedValues checks for that.
        /// </summary>
        IUIDeviceValuesContainer m_OperatingSignalPicker;

        /// <summary>
        /// Starts with an empty delegate, so it can be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public EnergyOptimizingPump(IDeviceValueSupplier deviceValueSupplier,
                                    int pumpControlNumber, 
                                    int pumpNumber)
        {
            InitializeComponent();
            // Header is the localized label followed by the pump number, for example the label
            // then " 3".
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number")+" " + pumpNumber;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The setup area can be edited only when PrimaryFunction reads 7; the value is read
            // once, here.
            m_SetupArea.IsEnabled = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.PrimaryFunction) == 7;

            // With pumpControlNumber 2 and pumpNumber 3, the id text is
            // "EnergyOptimizingPumpControl2Pump3PreferredFrequency".
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_PreferredFrequencyTextBox,
                                                               EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "Pump" + pumpNumber + "PreferredFrequency"),
                                                               DeviceValueVirtualDataType.UInt16,
                                                               minFreqHz,
                                                               maxFreqHz);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MinimumFrequencyTextBox,
                                                   EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "Pump" + pumpNumber + "MinimumFrequency"),
                                                   DeviceValueVirtualDataType.UInt16,
                                                   minFreqHz,
                                                   maxFreqHz);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MaximumFrequencyTextBox,
                                                   EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "Pump" + pumpNumber + "MaximumFrequency"),
                                                   DeviceValueVirtualDataType.UInt16,
                                                   minFreqHz,
                                                   maxFreqHz);



            // The flag belongs to the whole pump control, not to this pump, so its name has no
            // "Pump" part.
            bool inUse = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "MonitoringInUse")) == 1;
            if (inUse) {
                // The operating-signal picker uses SignalPickerType.NoAIHighNoAILow and an empty
                // label, while the alarm pickers use All.
                var operatingSignalPicker = new SignalPicker(deviceValueSupplier,
                  EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "Pump" + pumpNumber + "MonitoringOperatingSignalType"),
                  EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "Pump" + pumpNumber + "MonitoringOperatingSignalNumber"),
                  string.Empty,
                  SignalPickerType.NoAIHighNoAILow);
                operatingSignalPicker.Style = (Style)this.FindResource("ComponentFieldStyle");
                m_OperatingSignalPickerPresenter.Content = operatingSignalPicker;
                operatingSignalPicker.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);


                // Kept only as the interface, because it is used only to pass on updated values.
                m_OperatingSignalPicker = operatingSignalPicker;



                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MonitoringDelayTextBox,
                                                          EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "Pump" + pumpNumber + "MonitoringOperatingSignalDelay"),
                                                          DeviceValueVirtualDataType.UInt16);


                // Each alarm index i from 1 to 10 gets a picker bound to its own SignalType and
                // SignalNumber ids and labeled with i.
                m_SignalPickers = new Dictionary<int, SignalPicker>();

                for (int i = 1; i <= 10; i++)
                {
                    var signalPicker = new SignalPicker(deviceValueSupplier,
                      EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "Pump" + pumpNumber + "AlarmIndication" + i + "SignalType"),
                      EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "Pump" + pumpNumber + "AlarmIndication" + i + "SignalNumber"),
                      i.ToString(),
                      SignalPickerType.All);
                    signalPicker.Style = (Style)this.FindResource("ComponentFieldStyle");
                    // Adding the picker to m_ControlWordBitsHolder both shows it and makes
                    // ProcessUpdatedValues reach it.
                    this.m_ControlWordBitsHolder.Children.Add(signalPicker);
                    signalPicker.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                    this.m_SignalPickers.Add(i, signalPicker);
                }

                // The combo box offers counts from 1 to 10, matching the ten pickers above, and
                // its selection drives which pickers are enabled.
                m_ContainerHelper.RegisterNumericSelectionComboBox(m_MonitoringNumberOfAlarmSignalsComboBox,
                                                                 1,
                                                                 10,
                                                                 EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + pumpControlNumber + "Pump" + pumpNumber + "AlarmIndicationSignalCount"),
                                                                 DeviceValueVirtualDataType.UInt16);

            } else {
                // With monitoring off, the control-word group box and its help are hidden.
                m_SetupControlWordGBHelp.Visibility = m_SetupControlWordGroupBox.Visibility = Visibility.Collapsed;

            }


        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            if (m_OperatingSignalPicker != null)
            {
                m_OperatingSignalPicker.ProcessUpdatedValues(values);
            }

            // Every child of the holder is cast to IUIDeviceValuesContainer, so anything placed
            // there must implement that interface.
            foreach (IUIDeviceValuesContainer component in this.m_ControlWordBitsHolder.Children)
            {
                component.ProcessUpdatedValues(values);
            }
        }

        private void m_MonitoringNumberOfAlarmSignalsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem selectedItem = m_MonitoringNumberOfAlarmSignalsComboBox.SelectedItem as ComboBoxItem;

            if (selectedItem != null)
            {
                // The item content must be a numeric string, because the count is taken by parsing
                // it.
                int numberOfSelectAlarmSignals = Int32.Parse((string)selectedItem.Content);

                // If the count is 4, pickers 1 to 4 are enabled here and pickers 5 to 10 are
                // disabled by the next loop.
                for (int i = 1; i <= numberOfSelectAlarmSignals; i++)
                {
                    this.m_SignalPickers[i].IsEnabled = true;
                }
                for (int i = numberOfSelectAlarmSignals + 1; i <= 10; i++)
                {
                    this.m_SignalPickers[i].IsEnabled = false;
                }
            }
            else {
                // With no item selected, all ten alarm pickers are disabled.
                for (int i = 1; i <= 10; i++)
                {
                    this.m_SignalPickers[i].IsEnabled = false;
                }
            }

        }

        private void Help_Click(object sender, RoutedEventArgs e) {
            // The sender must be a Hyperlink, and its Tag gives the help topic name.
            string name = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();

            HelpFile.MyHelp.GetHelp(name);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string name = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            // This handler passes the same topic name as Help_Click, plus this fixed second
            // argument.
            string h_type = "1311220704";

            HelpFile.MyHelp.GetHelp(name, h_type);
        }

    }
}
