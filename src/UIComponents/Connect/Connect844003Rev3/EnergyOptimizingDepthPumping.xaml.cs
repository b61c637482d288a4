/*
 * Edits the depth-pumping settings of one pump control on a connected device, binding each control
 * to a device value whose id is built from the pump control number. The constructor reads the pump
 * count and in-use flag, picks one of two layouts for the in-use and pump-number selectors, and
 * registers every input with a UIDeviceValuesContainerHelper, whose change events are re-raised as
 * this control's DeviceValuesChanged. Yes/No combo boxes enable or disable their text box or time
 * picker, and choosing No writes a forced zero to the device. ProcessUpdatedValues pushes incoming
 * values to the helper and then to the stop-criteria child.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3;

using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;


namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3
{
    /// <summary>
    /// Interaction logic for EnergyOptimizingDepthPumping.xaml
    /// </summary>
    public partial class EnergyOptimizingDepthPumping : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {

        #region Local variables

        #region Constants

        /// <summary>
        /// Bounds for the hours-between text box, passed to its registration in the constructor.
        /// </summary>
        const uint minHoursBetween = 0;
        const uint maxHoursBetween = 1000;
        /// <summary>
        /// Instance fields rather than constants because the constructor widens the duration range
        /// to 1–10800 when Is844018EnableParams is set, otherwise it stays 0–300.
        /// </summary>
        uint minSec = 0;
        uint maxSec = 300;

        # endregion

        /// <summary>
        /// Container helper used to register own controls.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Device value supplier.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Pump control number this control was built for.
        /// </summary>
        private int m_PumpControlNumber;


        /// <summary>
        /// Numeric string list no pumps.
        /// </summary>
        private List<NumericString> m_NumericString;








        #endregion

        #region Constructor



        /// <summary>
        /// The order matters: InitializeComponent creates the named controls, and the supplier and
        /// pump control number are stored before the SelectedIndex assignments at the end, which
        /// can fire the selection handlers that use them.
        /// </summary>
        public EnergyOptimizingDepthPumping(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            // The picker is created in code and placed inside the m_TimeOfDayTimePicker panel, so
            // enabling that panel later enables this picker, the same instance registered for the
            // time-of-day value.
            TimePicker udTimePicker = new TimePicker();
            m_TimeOfDayTimePicker.Children.Add(udTimePicker);
            // XAML texts are replaced by OEM language strings only when the OEM company is not
            // Dorderex.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                //Local language

                this.LocalLanguageResource_Initialized();
            }

            // Must run before the duration text box is registered, because minSec and maxSec are
            // passed by value at that point.
            if (ConfigVersion.Is844018EnableParams)
            {
                minSec = 1;
                maxSec = 10800;
            }


            this.m_DeviceValueSupplier = deviceValueSupplier;
            this.m_PumpControlNumber = pumpControlNumber;

            //Check if there are any pumps in Pump Control
            ushort pumps = 0;
            // Ids are formed by inserting the pump control number, e.g. 2 gives
            // "EnergyOptimizingPumpControl2PumpsCount", and parsed into DeviceValueId; if the
            // value text is not a valid ushort, TryParse leaves pumps at 0.
            var resObj = (deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}PumpsCount", pumpControlNumber))));
            if (ushort.TryParse(resObj.ToString(), out pumps)) { }
            ushort ins = 0;
            var resInUse = (deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}InUse", pumpControlNumber))));
            if (ushort.TryParse(resInUse.ToString(), out ins)) { }
            // The panel is enabled only when at least one pump exists and the in-use value is
            // exactly 1; e.g. 3 pumps with in-use 0 leaves it disabled.
            bool pumpsBlock = pumps > 0;
            bool inUse = ins == 1 ? true : false;
            m_AddFunctionsNoPumpsInPumpControl.IsEnabled = pumpsBlock && inUse ? true : false;



            
            


            





            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raised with this control as sender so listeners see this control, not the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            // On a Connect device with Rev3 parameters, the one-bit in-use combo and the pump
            // selector with an Auto entry are shown; otherwise the plain enum combo and a numbered
            // pump selector are used.
            if (ConfigVersion.Is844014Rev3EnableParams && ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                m_UseDepthPumpingComboBox.Visibility = m_SelectDepthPumpNumberComboBox.Visibility = System.Windows.Visibility.Hidden;
                m_UseOneBitDepthPumpingComboBox.Visibility = m_SelectDepthPumpNumberAutoComboBox.Visibility = System.Windows.Visibility.Visible;
                // The selector list has an entry at 0 with the localized Global_Auto text and an
                // entry built from 1, the pump count and the text "P".
                this.m_NumericString = new List<NumericString>(new NumericString[] { new NumericString(0, 0, 0, CompanyNameOEM.OEMLanguageString("Global_Auto")), new NumericString(1, pumps, 0, "P") });
                // The stop-criteria control exists only in this layout; adding it to
                // m_StopCriteriaStack is what lets ProcessUpdatedValues reach it.
                EnergyOptimizingDepthPumpingStopCriteria sc = new EnergyOptimizingDepthPumpingStopCriteria(deviceValueSupplier, companySettings);
                sc.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                m_StopCriteriaStack.Children.Add(sc);
                // The in-use flag is bound to bit 0 of its device value.
                m_ContainerHelper.RegisterUIEnumOneBitComboBoxComponent(m_UseOneBitDepthPumpingComboBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}DepthPumpningInUseYesNo", pumpControlNumber)), 0, typeof(YesNo));
                m_ContainerHelper.RegisterDeviceValueComboBox(m_SelectDepthPumpNumberAutoComboBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}DepthPumpningPumpNumber", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, this.m_NumericString);
            }
            else
            {
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_UseDepthPumpingComboBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}DepthPumpningInUseYesNo", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(YesNo));
                // Choices run from 1 to the pump count read above.
                m_ContainerHelper.RegisterNumericSelectionComboBox(m_SelectDepthPumpNumberComboBox, 1, (int)pumps, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}DepthPumpningPumpNumber", pumpControlNumber)), DeviceValueVirtualDataType.UInt16);
            }


            // Duration is range-checked with minSec/maxSec; duty cycle below has no bounds given.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DurationTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}DepthPumpningDuration", pumpControlNumber)), DeviceValueVirtualDataType.UInt32, minSec, maxSec);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DutyPeriodsTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}DepthPumpningDutyCycle", pumpControlNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_HoursBetweenTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}DepthPumpningTimeInterval", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, minHoursBetween, maxHoursBetween);

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_TimeOfDayComboBox, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}DepthPumpningTimeOfDayYesNo", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(YesNo));
            // Time of day uses minutes for both time units.
            m_ContainerHelper.RegisterTimePicker(udTimePicker, EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}DepthPumpningTimeOfDay", pumpControlNumber)), TimeUnit.min, TimeUnit.min);

            // sets currentindex of comboboxes
            // comboboxes are DisplayOnly
            m_DutyPeriodsComboBox.SelectedIndex = m_DutyPeriodsTextBox.Text == "0" ? 0 : 1;
            // Relies on the registrations above having filled the text boxes; each assignment can
            // fire its SelectionChanged handler, and index 0 makes it force a zero write.
            m_HoursBetweenComboBox.SelectedIndex = m_HoursBetweenTextBox.Text == "0" ? 0 : 1;


        }




        #endregion






        /// <summary>
        /// Index 1 enables the duty-cycle text box; index 0 disables it, clears it to "0" and
        /// forces 0 to the device.
        /// </summary>
        private void m_DutyPeriodsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_DutyPeriodsTextBox.IsEnabled = m_DutyPeriodsComboBox.SelectedIndex == 1; // 1 is true in Yes/No enum
            if (!m_DutyPeriodsTextBox.IsEnabled)
            {
                // set default value and send to Connect to be sure. Textbox doesnt trigger if the have already 0 in it
                m_DutyPeriodsTextBox.Text = "0";
                // Uses the stored m_PumpControlNumber, so it targets the same id the constructor
                // registered.
                m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}DepthPumpningDutyCycle", m_PumpControlNumber)), (ushort)0, true);
            }

        }

        /// <summary>
        /// Same pattern as the duty-period handler, for the time-interval value.
        /// </summary>
        private void m_HoursBetweenComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_HoursBetweenTextBox.IsEnabled = m_HoursBetweenComboBox.SelectedIndex == 1; // 1 is true in Yes/No enum
            if (!m_HoursBetweenTextBox.IsEnabled)
            {
                // set default value and send to Connect to be sure. Textbox doesnt trigger if the have already 0 in it.
                m_HoursBetweenTextBox.Text = "0";
                m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}DepthPumpningTimeInterval", m_PumpControlNumber)), (ushort)0, true);
            }

        }

        // picker  always visible
        private void m_TimeOfDayComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Enables the panel holding the picker; the picker keeps its value while disabled.
            m_TimeOfDayTimePicker.IsEnabled = m_TimeOfDayComboBox.SelectedIndex == 1; // 1 is true in Yes/No enum
        }







        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// A container of UI device values can update one or more UI representations based upon computed values from this event
        /// Supports also UIDataGrid.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) =>
        {
        };

        /// <summary>
        /// Process updated device values. Will invoke rendering pass in own control to pass new rendered values to setter.
        /// </summary>
        /// <param name="values"></param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper updates its bound controls first, then each stop-criteria child; the
            // foreach cast throws if any child is not an IUIDeviceValuesContainer. The stack is
            // empty in the plain layout.
            m_ContainerHelper.ProcessUpdatedValues(values);
            foreach (IUIDeviceValuesContainer item in m_StopCriteriaStack.Children)
            {
                item.ProcessUpdatedValues(values);
            }
        }

        #endregion

        private void m_UseDepthPumpingComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this.m_UseDepthPumpingComboBox.SelectedItem != null)
                {
                    // The selected item's Tag is unboxed as ushort and compared with YesNo.Yes;
                    // any other Tag type throws, which is caught and logged, leaving the group box
                    // unchanged.
                    m_UseDepthPumpingGroupBox.IsEnabled = (ushort)((ComboBoxItem)this.m_UseDepthPumpingComboBox.SelectedItem).Tag == (ushort)YesNo.Yes;
                }
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingDepthPumping and func. m_UseDepthPumpingComboBox_SelectionChanged()", err.Message);
            }
        }

        private void m_UseOneBitDepthPumpingComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this.m_UseOneBitDepthPumpingComboBox.SelectedItem != null)
                {
                    // Drives the same group box as the plain combo; only one of the two combos is
                    // visible.
                    m_UseDepthPumpingGroupBox.IsEnabled = (ushort)((ComboBoxItem)this.m_UseOneBitDepthPumpingComboBox.SelectedItem).Tag == (ushort)YesNo.Yes;
                }
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingDepthPumping and func. m_UseOneBitDepthPumpingComboBox_SelectionChanged()", err.Message);
            }
        }



        private void DutyPeriodsBetweenTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the text box empty, non-numeric or at 0 switches the combo back to No, whose
            // handler then disables the box and forces 0.
            HandleYesNoSelection(this.m_DutyPeriodsComboBox, this.m_DutyPeriodsTextBox);
        }

        private void HoursBetweenTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            HandleYesNoSelection(this.m_HoursBetweenComboBox, this.m_HoursBetweenTextBox);
        }

        #region Private mathods
        /// <summary>
        /// Each failing check selects the No item by its display text from EnumResolver. E.g. "abc"
        /// or "70000" fail the ushort parse and give No, "0" gives No, and "5" leaves the combo
        /// unchanged.
        /// </summary>
        private void HandleYesNoSelection(ComboBox yesNoCmb, TextBox txt)
        {
            if (string.IsNullOrEmpty(txt.Text))
            {
                PreselectInCmb(yesNoCmb, EnumResolver<YesNo>.GetUIText((ushort)YesNo.No));
                return;
            }

            ushort txtboxValue;
            if (ushort.TryParse(txt.Text, out txtboxValue) == false)
            {
                PreselectInCmb(yesNoCmb, EnumResolver<YesNo>.GetUIText((ushort)YesNo.No));
                return;
            }

            if (txtboxValue < 1)
            {
                PreselectInCmb(yesNoCmb, EnumResolver<YesNo>.GetUIText((ushort)YesNo.No));
                return;
            }
        }

        /// <summary>
        /// Finds the first item whose content text equals displayVal; with no match the current
        /// selection is kept.
        /// </summary>
        private void PreselectInCmb(ComboBox cmb, string displayVal)
        {
            ComboBoxItem selectedItem = null;
            foreach (ComboBoxItem item in cmb.Items)
            {
                if (item.Content.ToString() == displayVal)
                {
                    selectedItem = item;
                    break;
                }
            }

            if (selectedItem != null)
            {
                cmb.SelectedItem = selectedItem;
            }
        }




        #endregion

        #region IUICompanyLanguages Members

        /// <summary>
        /// Assignments stop at the first exception, which is logged, so later labels keep their
        /// XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                Depth_Pumpning_Label.Content = CompanyNameOEM.OEMLanguageString("Depth_Pumpning_Label");
                In_Use_Question_Label.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_UseDepthPumpingGroupBox.Header = CompanyNameOEM.OEMLanguageString("Global_Setup");
                Select_Pump_For_Dept_Pumping_Label.Content = CompanyNameOEM.OEMLanguageString("Select_Pump_For_Dept_Pumping_Label");
                Duration_0_99_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Duration_Max_Seconds");
                Use_Duty_Periods_Between_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Duty_Periods_Between_Label");
                m_YesNo_No1.Content = CompanyNameOEM.OEMLanguageString("YesNo_No");
                m_YesNo_Yes1.Content = CompanyNameOEM.OEMLanguageString("YesNo_Yes");
                Use_Hours_Between_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Hours_Between_Label");
                m_YesNo_No2.Content = CompanyNameOEM.OEMLanguageString("YesNo_No");
                m_YesNo_Yes2.Content = CompanyNameOEM.OEMLanguageString("YesNo_Yes");
                Use_Time_Of_Day_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Time_Of_Day_Label");

            }

            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingDepthPumping and func. LocalLanguageResource_Initialized()", err.Message);

            }
        }




        #endregion

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The help key comes from the Tag of the clicked Hyperlink; the sender must be a
            // Hyperlink with a non-null Tag.
            string key = ((Hyperlink)(sender)).Tag.ToString();
            MyHelp.GetHelp(key);

        }




    }
}
