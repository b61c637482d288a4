/*
 * Edits the depth-pumping settings of one pump control, whose number is substituted into every
 * DeviceValueId name the constructor parses. Inputs are registered with a
 * UIDeviceValuesContainerHelper, which forwards their edits through this control's
 * DeviceValuesChanged and receives device updates via ProcessUpdatedValues. Yes/No combo boxes
 * gate the dependent inputs: the second item enables a text box or the time picker, and the first
 * disables it and zeroes gated text. When a gated text box loses focus holding empty, non-numeric
 * or zero text, its combo box is moved back to No.
 */
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1
{
    public partial class EnergyOptimizingDepthPumping : System.Windows.Controls.UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Holds the bindings between inputs and device values; it is created in the constructor
        /// before any input is registered.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Duration range in seconds, 0 to 300 by default. The constructor may widen it, and must
        /// do so before the duration text box is registered, because the range is passed at
        /// registration.
        /// </summary>
        private uint minSec = 0;
        private uint maxSec = 300;

        /// <summary>
        /// Fixed range for the hours-between text box.
        /// </summary>
        private const uint minHoursBetween = 0;
        private const uint maxHoursBetween = 1000;

        public EnergyOptimizingDepthPumping(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, CompanyNameOEM companySettings)
        {
            this.InitializeComponent();   // Required for InitializeComponent() of UserControl            
            // The XAML element m_TimeOfDayTimePicker is a panel; this same-named local TimePicker
            // is placed inside it and registered below, so enabling or disabling the panel also
            // enables or disables the picker.
            TimePicker m_TimeOfDayTimePicker = new TimePicker();
            this.m_TimeOfDayTimePicker.Children.Add(m_TimeOfDayTimePicker);
            // Labels are replaced with partner wording only for non-Dorderex builds; the default
            // XAML texts are kept otherwise.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();
            // True when the pump control has at least one pump.
            bool isEnabled = ((UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}PumpsCount", pumpControlNumber))) > 0) ? true : false;
            // True when the primary function is PumpControl2and3; both flags must hold to enable
            // m_AddFunctionsNoPumpsInPumpControl.
            bool isEnabled_7 = ((UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.PrimaryFunction) == (int)PrimaryFunction.PumpControl2and3) ? true : false;

            if (ConfigVersion.Is844018EnableParams)
            {
                // With these parameters the duration may run from 1 to 10800 seconds instead of 0
                // to 300.
                minSec = 0x00000001;// 1u;
                maxSec = 0x00002a30;// 10800u;
            }

            // GLOBAL
            this.m_AddFunctionsNoPumpsInPumpControl.IsEnabled = isEnabled && isEnabled_7;
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Helper events are re-raised with this control as sender.
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // REGISTER COMPONENTS
            this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_UseDepthPumpingComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}DepthPumpningInUseYesNo", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(YesNo));
            // Offers pump numbers from 1 up to the pump count read at construction, for example 1
            // to 4 for four pumps.
            this.m_ContainerHelper.RegisterNumericSelectionComboBox(this.m_SelectDepthPumpNumberComboBox, 1, (int)(UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}PumpsCount", pumpControlNumber))), EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}DepthPumpningPumpNumber", pumpControlNumber)), DeviceValueVirtualDataType.UInt16);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_DurationTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}DepthPumpningDuration", pumpControlNumber)), DeviceValueVirtualDataType.UInt32, minSec, maxSec);
            // Duty cycle is registered without a minimum or maximum, unlike duration and hours
            // between.
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_DutyPeriodsTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}DepthPumpningDutyCycle", pumpControlNumber)), DeviceValueVirtualDataType.UInt16);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_HoursBetweenTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}DepthPumpningTimeInterval", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, minHoursBetween, maxHoursBetween);
            this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_TimeOfDayComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}DepthPumpningTimeOfDayYesNo", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(YesNo));
            // Time of day is shown and stored in minutes.
            this.m_ContainerHelper.RegisterTimePicker(m_TimeOfDayTimePicker, EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}DepthPumpningTimeOfDay", pumpControlNumber)), TimeUnit.min, TimeUnit.min);

            // ENABLE / DISBLE BASED ON USER INPUTS (INITIALIZE)
            this.m_DutyPeriodsComboBox.SelectedIndex = (m_DutyPeriodsTextBox.Text == "0") ? 0 : 1;
            this.m_HoursBetweenComboBox.SelectedIndex = (m_HoursBetweenTextBox.Text == "0") ? 0 : 1;
        }
                
        private void m_DutyPeriodsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the second item enables the text box; otherwise the text is forced to "0", the
            // value the constructor maps back to the first item.
            this.m_DutyPeriodsTextBox.IsEnabled = (this.m_DutyPeriodsComboBox.SelectedIndex == 1) ? true : false;
            if(this.m_DutyPeriodsTextBox.IsEnabled == false)
            {
                m_DutyPeriodsTextBox.Text = "0";
            }
        }

        private void m_HoursBetweenComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.m_HoursBetweenTextBox.IsEnabled = (this.m_HoursBetweenComboBox.SelectedIndex == 1) ? true : false;
            if (this.m_HoursBetweenTextBox.IsEnabled == false)
            {
                m_HoursBetweenTextBox.Text = "0";
            }
        }

        private void m_TimeOfDayComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Disables the hosting panel and with it the registered picker; unlike the other
            // gates, this leaves the picker's value untouched.
            this.m_TimeOfDayTimePicker.IsEnabled = (this.m_TimeOfDayComboBox.SelectedIndex == 1) ? true : false;
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            this.m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void m_UseDepthPumpingComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected item's Tag must be a boxed UInt16; the whole setup group box is enabled
            // only for Yes.
            this.m_UseDepthPumpingGroupBox.IsEnabled = ((UInt16)((System.Windows.Controls.ComboBoxItem)m_UseDepthPumpingComboBox.SelectedItem).Tag == (UInt16)YesNo.Yes) ? true : false;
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
        /// Moves the combo box to No when the text is empty, is not a UInt16 (for example "abc",
        /// "-1" or "70000"), or is 0; a value of 1 or more leaves the selection as it is.
        /// </summary>
        private void HandleYesNoSelection(ComboBox yesNoCmb, TextBox txt)
        {
            if (string.IsNullOrEmpty(txt.Text))
            {
                PreselectInCmb(yesNoCmb, EnumResolver<YesNo>.GetUIText((UInt16)YesNo.No));
            }
            else
            {
                UInt16 val;
                if(!UInt16.TryParse(txt.Text, out val))
                {
                    PreselectInCmb(yesNoCmb, EnumResolver<YesNo>.GetUIText((UInt16)YesNo.No));
                }
                else if(val < 1)
                {
                    PreselectInCmb(yesNoCmb, EnumResolver<YesNo>.GetUIText((UInt16)YesNo.No));
                }
            }
        }

        /// <summary>
        /// Finds the first item whose displayed content equals displayVal; if none matches, the
        /// selection stays unchanged.
        /// </summary>
        private void PreselectInCmb(ComboBox cmb, string displayVal)
        {
            ComboBoxItem itemToBeSelected = null;
            foreach (ComboBoxItem item in cmb.Items)
            {
                if (item.Content.ToString() == displayVal)
                {
                    itemToBeSelected = item;
                    break;
                }
            }
            if (itemToBeSelected != null)
            {
                cmb.SelectedItem = itemToBeSelected;
            }
        }
        /// <summary>
        /// Replaces label and Yes/No item texts with partner wording. On the first exception, the
        /// remaining labels keep their XAML text and the error is written to the program log.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {

                //Depth pumpning
                Depth_Pumpning_Label.Content = CompanyNameOEM.OEMLanguageString("Depth_Pumpning_Label");
                In_Use_Question_Label.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                this.m_UseDepthPumpingGroupBox.Header = CompanyNameOEM.OEMLanguageString("Global_Setup");
                Select_Pump_For_Dept_Pumping_Label.Content = CompanyNameOEM.OEMLanguageString("Select_Pump_For_Dept_Pumping_Label");
                Duration_0_99_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Duration_Seconds");
                Use_Duty_Periods_Between_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Duty_Periods_Between_Label");
                m_YesNo_No1.Content = CompanyNameOEM.OEMLanguageString("YesNo_No");
                m_YesNo_Yes1.Content = CompanyNameOEM.OEMLanguageString("YesNo_Yes");
                Use_Hours_Between_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Hours_Between_Label");
                m_YesNo_No2.Content = CompanyNameOEM.OEMLanguageString("YesNo_No");
                m_YesNo_Yes2.Content = CompanyNameOEM.OEMLanguageString("YesNo_Yes");
                Use_Time_Of_Day_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Time_Of_Day_Label");


            }
            catch (Exception ex)
            {

                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingDepthPumping and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The Hyperlink's Tag holds the key passed to the help lookup; a null Tag throws here.
            string m_MyData = ((Hyperlink)sender).Tag.ToString();
            HelpFile.MyHelp.GetHelp(m_MyData);
        }
    }
}
