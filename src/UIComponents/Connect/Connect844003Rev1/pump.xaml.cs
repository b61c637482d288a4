/*
 * Builds the settings editor for one pump, given its pump control number and pump number. Device
 * value ids are formed from both numbers and registered with a UIDeviceValuesContainerHelper. The
 * setup area is enabled only when the primary function is PumpControl1and2. When monitoring is in
 * use for the pump control, the constructor also builds an operating signal picker and ten
 * alarm-bit signal pickers. The number of active alarm bits chosen in a combo box enables the
 * first N of those pickers. ProcessUpdatedValues hands incoming values to the helper, the
 * operating picker and every alarm-bit picker. Change events from all of them are re-raised with
 * this control as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1
{
    /// <summary>
    /// Interaction logic for Pump.xaml
    /// </summary>
    public partial class Pump : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Set only when monitoring is in use. It stays null otherwise, which ProcessUpdatedValues
        /// checks for.
        /// </summary>
        private IUIDeviceValuesContainer m_OperatingSignalPicker;
        /// <summary>
        /// Keys run from 1 to 10, matching the alarm bit numbers. The dictionary is created only in
        /// the monitoring branch of the constructor.
        /// </summary>
        private Dictionary<int, SignalPicker> m_SignalPickers;
        /// <summary>
        /// Read only by the help handlers to choose the help tag for pump control 2.
        /// </summary>
        private ushort m_pumpControlNumber;
        
        public Pump(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, int pumpNumber)
        {
            InitializeComponent();
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + pumpNumber;

            m_pumpControlNumber = (ushort)pumpControlNumber;

            // Read once at construction. Later updates do not toggle the setup area.
            m_SetupArea.IsEnabled = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.PrimaryFunction) == (ushort)DeviceValueEnums.PrimaryFunction.PumpControl1and2;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // Each id name must match a DeviceValueId member. For pump control 2, pump 3, the
            // start level id becomes "PumpControl2Pump3StartLevel".
            m_ContainerHelper.RegisterUIDigitalOutputPicker(m_DigitalOutputPicker,
                                                                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}DONumber", pumpControlNumber, pumpNumber)));
            // The level and delay boxes are registered without explicit range arguments.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StartLevelTextBox,
                                                                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}StartLevel", pumpControlNumber, pumpNumber)),
                                                                DeviceValueVirtualDataType.F32);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StopLevelTextBox,
                                                                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}StopLevel", pumpControlNumber, pumpNumber)),
                                                                DeviceValueVirtualDataType.F32);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DelayTextBox,
                                                                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}Delay", pumpControlNumber, pumpNumber)),
                                                                DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_UseInAltYesNoComboBox,
                                                                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}Alternating", pumpControlNumber, pumpNumber)),
                                                                DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));

            // This value decides, once, whether the monitoring section is built at all.
            bool monitoringInUse = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}MonitoringInUse", pumpControlNumber))) == (ushort)DeviceValueEnums.InUseNotInUse.InUse;
            if (monitoringInUse)
            {
                // The operating picker gets an empty label and sits in its own presenter rather
                // than in m_ControlWordBitsHolder. That is why ProcessUpdatedValues updates it
                // separately.
                SignalPicker signalPicker = new SignalPicker(deviceValueSupplier,
                                                             EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitoringOperatingSignalType", pumpControlNumber, pumpNumber)),
                                                             EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitoringOperatingSignalNumber", pumpControlNumber, pumpNumber)),
                                                             string.Empty, DeviceValueEnums.SignalPickerType.All);
                // FindResource throws if "ComponentFieldStyle" cannot be found from this control.
                signalPicker.Style = (Style)this.FindResource("ComponentFieldStyle");
                m_OperatingSignalPickerPresenter.Content = signalPicker;
                signalPicker.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                m_OperatingSignalPicker = signalPicker;
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MonitoringDelayTextBox,
                                                                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitoringOperatingSignalDelay", pumpControlNumber, pumpNumber)),
                                                                DeviceValueVirtualDataType.UInt16);
                m_SignalPickers = new Dictionary<int, SignalPicker>();
                // Builds ten pickers labelled "1" to "10", one per alarm bit. Each picker is added
                // both to the visual holder, for display and for value updates, and to the
                // dictionary, for enabling by index.
                for (int i = 1; i <= 10; i++)
                {
                    SignalPicker newPicker = new SignalPicker(deviceValueSupplier,
                                                              EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitoringAlarmBit{2}SignalType", pumpControlNumber, pumpNumber, i)),
                                                              EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitoringAlarmBit{2}SignalNumber", pumpControlNumber, pumpNumber, i)),
                                                              i.ToString(), DeviceValueEnums.SignalPickerType.All);
                    newPicker.Style = (Style)this.FindResource("ComponentFieldStyle");
                    m_ControlWordBitsHolder.Children.Add(newPicker);

                    newPicker.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                    m_SignalPickers.Add(i, newPicker);
                }
                // The combo offers 0 to 10. It is registered after all ten pickers exist because
                // its selection handler indexes every key from 1 to 10 in m_SignalPickers.
                m_ContainerHelper.RegisterNumericSelectionComboBox(m_MonitoringNumberOfAlarmSignalsComboBox,
                                                                    0, 10,
                                                                    EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitoringNumberOfAlarmBits", pumpControlNumber, pumpNumber)),
                                                                    DeviceValueVirtualDataType.UInt16);
            }
            else
            {
                // Both the control word group and its help link are hidden together when
                // monitoring is not in use.
                m_SetupControlWordGBHelp.Visibility = m_SetupControlWordGroupBox.Visibility = Visibility.Collapsed;
            }
        }

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
            if (m_OperatingSignalPicker != null)
            {
                m_OperatingSignalPicker.ProcessUpdatedValues(values);
            }
            // Every child of the holder is cast to IUIDeviceValuesContainer, so only such
            // containers may be placed there.
            foreach (IUIDeviceValuesContainer c in m_ControlWordBitsHolder.Children)
            {
                c.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// The item's Content is parsed as the count of active alarm bits. For "3", pickers 1 to 3
        /// are enabled and pickers 4 to 10 are disabled. For "0", the first loop does nothing and
        /// all ten are disabled. With no selection, all ten are disabled too.
        /// </summary>
        private void m_MonitoringNumberOfAlarmSignalsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem selection = m_MonitoringNumberOfAlarmSignalsComboBox.SelectedItem as ComboBoxItem;
            if (selection != null)
            {
                int numEnabledPickers = Int32.Parse((string)selection.Content);

                for (int i = 1; i <= numEnabledPickers; i++)
                    m_SignalPickers[i].IsEnabled = true;

                for (int i = numEnabledPickers + 1; i <= 10; i++)
                    m_SignalPickers[i].IsEnabled = false;
            }
            else
            {
                for (int i = 1; i <= 10; i++)
                    m_SignalPickers[i].IsEnabled = false;
            }
        }


        private void Help_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Documents.Hyperlink x = (System.Windows.Documents.Hyperlink)sender;
            string tag = x.Tag?.ToString();
            // For pump control 2, the hyperlink's own tag is replaced by a fixed tag.
            if (m_pumpControlNumber == 2)
            {
                tag = "1311220720";
            }
            HelpFile.MyHelp.GetHelp(tag);            
        }
        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            // Two tags are passed to the help call. The second one is a fixed value that also
            // changes for pump control 2.
            System.Windows.Documents.Hyperlink x = (System.Windows.Documents.Hyperlink)sender;

            string tag = x.Tag?.ToString();
            string tag1 = "1311220724";
            if (m_pumpControlNumber == 2)
            {
                tag1 = "1311220720";
            }
            HelpFile.MyHelp.GetHelp(tag, tag1);

        }

        private void Help_Click2(object sender, RoutedEventArgs e)
        {
            // Unlike the two handlers above, this one always uses the hyperlink's own tag.
            System.Windows.Documents.Hyperlink x = (System.Windows.Documents.Hyperlink)sender;
            string tag = x.Tag?.ToString();
            HelpFile.MyHelp.GetHelp(tag);
        }
    }

}
