/*
 * Edits the depth-pumping settings of one energy-optimizing pump control on a device, as a WPF
 * user control. The constructor reads the pump count and in-use flag from the value supplier. It
 * then registers each combo box, text box and a time picker it creates with a
 * UIDeviceValuesContainerHelper, using device value ids built from the pump control number. The
 * helper's change event is re-raised as this control's DeviceValuesChanged, and
 * ProcessUpdatedValues hands incoming values back to it. Yes/No combo boxes enable or zero their
 * paired inputs, and lost-focus handlers fall back to No on empty, unparsable or zero text.
 */
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for EnergyOptimizingDepthPumping.xaml
    /// </summary>
    public partial class EnergyOptimizingDepthPumping : UserControl, IUIDeviceValuesContainer , IUICompanyLanguages
    {
        /// <summary>
        /// Created in the constructor; every registration, outgoing change and incoming update goes
        /// through this one helper.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Range 0 to 1000 passed when the hours-between text box is registered.
        /// </summary>
        private const uint minHoursBetween = 0;
        private const uint maxHoursBetween = 1000;
        /// <summary>
        /// Instance fields rather than constants because the constructor widens them to 1..10800
        /// when the config flag is set; that must happen before the duration box is registered, or
        /// the old 0..300 range is used.
        /// </summary>
        private uint minSec = 0;
        private uint maxSec = 300;


        public EnergyOptimizingDepthPumping(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            // The picker is built in code and placed inside the m_TimeOfDayTimePicker panel, so
            // enabling or disabling that panel later also governs this picker.
            var tp = new TimePicker();
            m_TimeOfDayTimePicker.Children.Add(tp);

            // Dorderex keeps the default XAML wording; any other OEM gets its own strings before
            // the values are bound.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // The boxed value is unboxed as ushort, so the supplier must return a ushort for this
            // id or the cast throws.
            bool hasNumburOfPumps = (ushort)deviceValueSupplier
                                    .GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}PumpsCount")) > 0;
            bool inUse = (ushort)deviceValueSupplier
                                 .GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}InUse")) == 1;


            if (ConfigVersion.Is844018EnableParams)
            {
                minSec = 1;
                maxSec = 10800;
            }

            // Enabled only when the pump control has at least one pump and its in-use value is
            // exactly 1.
            m_AddFunctionsNoPumpsInPumpControl.IsEnabled = hasNumburOfPumps && inUse;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raised with this control as sender, so listeners see the control rather than the
            // helper.
            m_ContainerHelper.DeviceValuesChanged += (object sender, DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_UseDepthPumpingComboBox, EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}DepthPumpningInUseYesNo"),
                    DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.YesNo));

            // Pump numbers offered run from 1 up to the current pump count, which is read from the
            // supplier a second time here.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_SelectDepthPumpNumberComboBox, 1, (int)(ushort)
                deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}PumpsCount")),
                      EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}DepthPumpningPumpNumber"), DeviceValueVirtualDataType.UInt16);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DurationTextBox, EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}DepthPumpningDuration"), DeviceValueVirtualDataType.UInt32, minSec, maxSec);

            // Registered without min and max, unlike the duration and hours-between boxes.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DutyPeriodsTextBox, EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}DepthPumpningDutyCycle"), DeviceValueVirtualDataType.UInt16);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_HoursBetweenTextBox, EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}DepthPumpningTimeInterval"),
                DeviceValueVirtualDataType.UInt16, minHoursBetween, maxHoursBetween);


            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_TimeOfDayComboBox, EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}DepthPumpningTimeOfDayYesNo"),
                    DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.YesNo));


            m_ContainerHelper.RegisterTimePicker(tp, EnumHelper.Parse<DeviceValueId>($"EnergyOptimizingPumpControl{pumpControlNumber}DepthPumpningTimeOfDay"), DeviceValueEnums.TimeUnit.min, DeviceValueEnums.TimeUnit.min);

            // Runs after registration, so the text boxes already show device values; "0" selects
            // No (index 0) and any other text selects Yes (index 1).
            m_DutyPeriodsComboBox.SelectedIndex = m_DutyPeriodsTextBox.Text == "0" ? 0 : 1;
            m_HoursBetweenComboBox.SelectedIndex = m_HoursBetweenTextBox.Text == "0" ? 0 : 1;
        }

        private void m_DutyPeriodsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 1 is Yes. Choosing No disables the box and writes "0", which the constructor
            // later reads back as No.
            m_DutyPeriodsTextBox.IsEnabled = m_DutyPeriodsComboBox.SelectedIndex == 1;

            if (!m_DutyPeriodsTextBox.IsEnabled)
            {
                m_DutyPeriodsTextBox.Text = "0";
            }
        }

        private void m_HoursBetweenComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_HoursBetweenTextBox.IsEnabled = m_HoursBetweenComboBox.SelectedIndex == 1;


            if (!m_HoursBetweenTextBox.IsEnabled)
            {
                m_HoursBetweenTextBox.Text = "0";
            }
        }

        private void m_TimeOfDayComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only toggles the picker panel; unlike the other two pairs, no value is reset when No
            // is chosen.
            m_TimeOfDayTimePicker.IsEnabled = m_TimeOfDayComboBox.SelectedIndex == 1;
        }

        /// <summary>
        /// Starts with an empty handler so raising the event never hits a null delegate when nobody
        /// has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void m_UseDepthPumpingComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected item's Tag must be a boxed ushort; a value of 1 enables the whole setup
            // group box.
            m_UseDepthPumpingGroupBox.IsEnabled = (ushort)((ComboBoxItem)this.m_UseDepthPumpingComboBox.SelectedItem).Tag == 1;
        }

        private void DutyPeriodsBetweenTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            HandleYesNoSelection(m_DutyPeriodsComboBox, m_DutyPeriodsTextBox);
        }

        private void HoursBetweenTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            HandleYesNoSelection(m_HoursBetweenComboBox, m_HoursBetweenTextBox);
        }

        /// <summary>
        /// Can only switch the pair to No, never to Yes. For example, "0" parses to 0 and selects
        /// No; "abc" or "70000" (over the ushort limit) fails TryParse and selects No; "5" leaves
        /// the selection unchanged.
        /// </summary>
        private void HandleYesNoSelection(ComboBox yesNoCmb, TextBox txt)
        {
            if (string.IsNullOrEmpty(txt.Text))
            {
                PreselectInCmb(yesNoCmb, EnumResolver<DeviceValueEnums.YesNo>.GetUIText((ushort)DeviceValueEnums.YesNo.No));
                return;
            }

            ushort minutes;
            if (!ushort.TryParse(txt.Text, out minutes))
            {
                PreselectInCmb(yesNoCmb, EnumResolver<DeviceValueEnums.YesNo>.GetUIText((ushort)DeviceValueEnums.YesNo.No));
                return;
            }

            if (minutes < 1)
            {
                PreselectInCmb(yesNoCmb, EnumResolver<DeviceValueEnums.YesNo>.GetUIText((ushort)DeviceValueEnums.YesNo.No));
            }
        }

        /// <summary>
        /// Matches items by their displayed content, so the text from EnumResolver must equal the
        /// item's content, including any OEM relabeling. If nothing matches, the current selection
        /// is kept.
        /// </summary>
        private void PreselectInCmb(ComboBox cmb, string displayVal)
        {
            ComboBoxItem selected = null;
            foreach (ComboBoxItem item in cmb.Items)
            {
                if (item.Content.ToString() == displayVal)
                {
                    selected = item;
                    break;
                }
            }

            if (selected != null)
            {
                cmb.SelectedItem = selected;
            }
        }

        /// <summary>
        /// Called from the constructor before any values are bound. If a lookup throws, labels set
        /// before it keep the OEM text and the rest keep their XAML text; the error is only logged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                Depth_Pumpning_Label.Content = CompanyNameOEM.OEMLanguageString("Depth_Pumpning_Label");
                In_Use_Question_Label.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_UseDepthPumpingGroupBox.Header = CompanyNameOEM.OEMLanguageString("Global_Setup");
                Select_Pump_For_Dept_Pumping_Label.Content = CompanyNameOEM.OEMLanguageString("Select_Pump_For_Dept_Pumping_Label");
                Duration_0_99_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Duration_Seconds");
                Use_Duty_Periods_Between_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Duty_Periods_Between_Label");
                // Both Yes/No pairs are relabeled here, and PreselectInCmb compares against this
                // content.
                m_YesNo_No1.Content = CompanyNameOEM.OEMLanguageString("YesNo_No");
                m_YesNo_Yes1.Content = CompanyNameOEM.OEMLanguageString("YesNo_Yes");
                Use_Hours_Between_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Hours_Between_Label");
                m_YesNo_No2.Content = CompanyNameOEM.OEMLanguageString("YesNo_No");
                m_YesNo_Yes2.Content = CompanyNameOEM.OEMLanguageString("YesNo_Yes");
                Use_Time_Of_Day_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Time_Of_Day_Label");

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingDepthPumping and func. LocalLanguageResource_Initialized()", ex.Message);

            }
        }

        #region HELP
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag is the help key; a hyperlink without a Tag would throw on
            // ToString.
            var hyperlinkTag = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(hyperlinkTag);
        }

        #endregion HELP
    }
}
