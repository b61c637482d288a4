/*
 * Edits one numbered logical expression of a device in a WPF panel. The constructor turns the
 * logical number into device value ids by formatting it into name templates and parsing those
 * names as DeviceValueId. It binds text boxes, enum combo boxes and time pickers through a shared
 * container helper and adds three SignalPicker children: one for the output and one for each
 * operand. Change events from the helper and from each picker are raised again as this control's
 * own DeviceValuesChanged. ProcessUpdatedValues passes incoming values to the helper and then to
 * each picker. Choosing an operator in the combo box decides which fields are enabled or visible.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System.Windows;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for LogicalFunctionItem.xaml
    /// </summary>
    public partial class LogicalFunctionItem : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Holds the directly bound fields (name, operator, counter values, times, delay, alarm
        /// call). It is created in the constructor and is the first to receive updated values.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// The output and operand pickers are stored as containers so ProcessUpdatedValues can pass
        /// values to them. They are assigned once in the constructor.
        /// </summary>
        private IUIDeviceValuesContainer m_OutputSignalContainer;
        private IUIDeviceValuesContainer m_Operant1Container;
        private IUIDeviceValuesContainer m_Operant2Container;

        /// <summary>
        /// Starts with an empty delegate, so the forwarding lambdas can raise the event without a
        /// null check even when nobody has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };


        /// <summary>
        /// The logicalNumber is inserted into every id name. For example, 3 gives
        /// "LogicalExpression3Delay", which is then parsed as a DeviceValueId, so each instance
        /// binds only to its own expression's values.
        /// </summary>
        public LogicalFunctionItem(IDeviceValueSupplier deviceValueSupplier, int logicalNumber)
        {
            // Must run before anything else, because the named XAML elements used below are only
            // assigned here.
            InitializeComponent();

            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions") + " " + logicalNumber;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Raises the event again with this control as sender, so listeners see the item rather
            // than the internal helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            // The expression's label is bound with the String20 virtual data type.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LogicalNameTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Label", logicalNumber)), DeviceValueVirtualDataType.String20);

            //output signal
            {
                // The output picker uses SignalPickerType.DigitalOutputAndIntFlag, while both
                // operand pickers below use All. Each picker gets a pair of ids: one for the
                // signal type and one for the signal number.
                SignalPicker signalPicker = new SignalPicker(deviceValueSupplier, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}OutputSignalType", logicalNumber)), EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}OutputSignalNumber", logicalNumber)), string.Empty, SignalPickerType.DigitalOutputAndIntFlag);
                // FindResource throws if the key cannot be found; the as-cast yields null if the
                // resource is not a Style.
                signalPicker.Style = this.FindResource("ComponentFieldStyle") as Style;
                m_OutputTypeSignalPickerPresenter.Content = signalPicker;
                // Picker changes are forwarded in the same way as the helper's, so subscribers
                // only need this one event.
                signalPicker.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                m_OutputSignalContainer = signalPicker;
            }

            //operant 1
            {
                SignalPicker signalPicker = new SignalPicker(deviceValueSupplier, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1SignalType", logicalNumber)), EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1Number", logicalNumber)), string.Empty, SignalPickerType.All);
                signalPicker.Style = this.FindResource("ComponentFieldStyle") as Style;
                m_Operant1TypeSignalPickerPresenter.Content = signalPicker;
                signalPicker.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                m_Operant1Container = signalPicker;
            }

            //logical function combo box
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_LogicalFunctionComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}OperatorType", logicalNumber)), DeviceValueVirtualDataType.UInt16, typeof(LogicalFunctionOperationTypes));

            //operant 2
            {
                SignalPicker signalPicker = new SignalPicker(deviceValueSupplier, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2SignalType", logicalNumber)), EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2Number", logicalNumber)), string.Empty, SignalPickerType.All);
                signalPicker.Style = this.FindResource("ComponentFieldStyle") as Style;
                m_Operant2TypeSignalPickerPresenter.Content = signalPicker;
                signalPicker.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                m_Operant2Container = signalPicker;
            }

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_PresetCountValueTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}PresetCounterValue", logicalNumber)), DeviceValueVirtualDataType.UInt16);

            // Start and stop times are registered as time pickers, with sec passed as both time
            // units.
            m_ContainerHelper.RegisterTimePicker(m_StartTimeTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}StartTimeHHMM", logicalNumber)), DeviceValueEnums.TimeUnit.sec, DeviceValueEnums.TimeUnit.sec);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_PresetCountCloseTimeTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}PresetCounterClosedTime", logicalNumber)), DeviceValueVirtualDataType.UInt16);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DelayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Delay", logicalNumber)), DeviceValueVirtualDataType.UInt16);

            m_ContainerHelper.RegisterTimePicker(m_StopTimeTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}StopTimeHHMM", logicalNumber)), DeviceValueEnums.TimeUnit.sec, DeviceValueEnums.TimeUnit.sec);

            //alarm call combo box
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_AlarmCallComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}AlarmCallOnOff", logicalNumber)), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));
        }


        /// <summary>
        /// The same dictionary goes first to the helper and then to the output, operand 1 and
        /// operand 2 pickers, in that order.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // The null checks only matter if this runs before the constructor has assigned the
            // pickers; once construction finishes, all three are set.
            if (m_OutputSignalContainer != null)
            {
                m_OutputSignalContainer.ProcessUpdatedValues(values);
            }

            if (m_Operant1Container != null)
            {
                m_Operant1Container.ProcessUpdatedValues(values);
            }

            if (m_Operant2Container != null)
            {
                m_Operant2Container.ProcessUpdatedValues(values);
            }
        }


        /// <summary>
        /// Expects the selected item to be a ComboBoxItem whose Tag holds a boxed UInt16 operator
        /// value. The unboxing cast needs exactly that type.
        /// </summary>
        private void m_LogicalFunctionComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // First disables every operator-specific field and restores the default visibility.
            // The checks below then enable only what the selected operator uses, so nothing stays
            // enabled from the previous choice.
            m_StartTimeTextBox.IsEnabled = m_StopTimeTextBox.IsEnabled = m_Operant1TypeSignalPickerPresenter.IsEnabled = m_Operant2TypeSignalPickerPresenter.IsEnabled = m_PresetCountCloseTimeTextBox.IsEnabled = m_PresetCountValueTextBox.IsEnabled = m_DelayTextBox.IsEnabled = false;
            m_PresentCounter_label.Visibility = m_Operant1TypeSignalPickerPresenter.Visibility = Visibility.Visible;
            m_PulsesPerHour_label.Visibility = m_OperantIntegratorTypeSignalPickerPresenter.Visibility = Visibility.Hidden;

            // For CLOCK, only the start and stop times are enabled. The delay text is set to "0"
            // even though its box stays disabled.
            if ((UInt16)(m_LogicalFunctionComboBox.SelectedItem as ComboBoxItem).Tag == (UInt16)DeviceValueEnums.LogicalFunctionOperationTypes.CLOCK)
            {
                m_StartTimeTextBox.IsEnabled = m_StopTimeTextBox.IsEnabled = true;
                m_DelayTextBox.Text = "0";
            }
            // PRESETCOUNTER enables the delay, the counter value and the counter closed time, but
            // leaves both operand pickers disabled.
            if ((UInt16)(m_LogicalFunctionComboBox.SelectedItem as ComboBoxItem).Tag == (UInt16)DeviceValueEnums.LogicalFunctionOperationTypes.PRESETCOUNTER)
            {
                m_DelayTextBox.IsEnabled = m_PresetCountValueTextBox.IsEnabled = m_PresetCountCloseTimeTextBox.IsEnabled = true;
            }
            // OR, NOR, SETRESET, AND and NAND each enable the two operand pickers and the delay in
            // the same way.
            if ((UInt16)(m_LogicalFunctionComboBox.SelectedItem as ComboBoxItem).Tag == (UInt16)DeviceValueEnums.LogicalFunctionOperationTypes.OR)
            {
                m_Operant1TypeSignalPickerPresenter.IsEnabled = m_Operant2TypeSignalPickerPresenter.IsEnabled = m_DelayTextBox.IsEnabled = true;
            }
            if ((UInt16)(m_LogicalFunctionComboBox.SelectedItem as ComboBoxItem).Tag == (UInt16)DeviceValueEnums.LogicalFunctionOperationTypes.NOR)
            {
                m_Operant1TypeSignalPickerPresenter.IsEnabled = m_Operant2TypeSignalPickerPresenter.IsEnabled = m_DelayTextBox.IsEnabled = true;
            }
            if ((UInt16)(m_LogicalFunctionComboBox.SelectedItem as ComboBoxItem).Tag == (UInt16)DeviceValueEnums.LogicalFunctionOperationTypes.SETRESET)
            {
                m_Operant1TypeSignalPickerPresenter.IsEnabled = m_Operant2TypeSignalPickerPresenter.IsEnabled = m_DelayTextBox.IsEnabled = true;
            }
            if ((UInt16)(m_LogicalFunctionComboBox.SelectedItem as ComboBoxItem).Tag == (UInt16)DeviceValueEnums.LogicalFunctionOperationTypes.AND)
            {
                m_Operant1TypeSignalPickerPresenter.IsEnabled = m_Operant2TypeSignalPickerPresenter.IsEnabled = m_DelayTextBox.IsEnabled = true;
            }
            if ((UInt16)(m_LogicalFunctionComboBox.SelectedItem as ComboBoxItem).Tag == (UInt16)DeviceValueEnums.LogicalFunctionOperationTypes.NAND)
            {
                m_Operant1TypeSignalPickerPresenter.IsEnabled = m_Operant2TypeSignalPickerPresenter.IsEnabled = m_DelayTextBox.IsEnabled = true;
            }
            // For INTEGRATOR, the operand 1 picker and the preset counter label are hidden, and
            // the integrator presenter and the pulses-per-hour label are shown in their place. The
            // counter fields and the delay are enabled, while the operand presenters stay disabled
            // from the reset above.
            if ((UInt16)(m_LogicalFunctionComboBox.SelectedItem as ComboBoxItem).Tag == (UInt16)DeviceValueEnums.LogicalFunctionOperationTypes.INTEGRATOR)
            {
                m_PresentCounter_label.Visibility = m_Operant1TypeSignalPickerPresenter.Visibility = Visibility.Hidden;
                m_PulsesPerHour_label.Visibility = m_OperantIntegratorTypeSignalPickerPresenter.Visibility = Visibility.Visible;
                m_PresetCountCloseTimeTextBox.IsEnabled = m_PresetCountValueTextBox.IsEnabled = m_DelayTextBox.IsEnabled = true;
            }
        }

        /// <summary>
        /// The help topic comes from the clicked Hyperlink's Tag, turned into a string and passed
        /// to MyHelp.GetHelp.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string tag = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tag);
        }
    }
}
