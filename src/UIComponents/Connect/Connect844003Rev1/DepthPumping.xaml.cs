/*
 * Builds the depth-pumping setup panel for one pump control and binds each of its controls to a
 * device value whose ID is formed from the pump control number. All reads and writes go through a
 * UIDeviceValuesContainerHelper, which also raises change notifications. This control forwards
 * those notifications as its own and passes incoming updates back to the helper. Two combo boxes
 * act as on/off switches for the duty-periods and hours-between text boxes. Selecting one disables
 * its box and writes "0", and leaving a box empty, non-numeric or zero moves its switch back to
 * the not-in-use item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Common;
using System.Windows.Threading;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1
{
    public partial class DepthPumping : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Built once in the constructor; every registered control and both update directions
        /// depend on it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Bounds for the hours-between value; 0 is also what the hours-between combo writes when
        /// it is switched off.
        /// </summary>
        private const uint minHoursBetween = 0;
        private const uint maxHoursBetween = 1000;
        /// <summary>
        /// Duration bounds are instance fields so the constructor can widen them before the
        /// duration text box is registered with them.
        /// </summary>
        private uint minSec = 0;
        private uint maxSec = 300;
        public DepthPumping(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, CompanyNameOEM companySettings)
        {            
            InitializeComponent();

            // The time picker is created here and added to the designer container, so enabling or
            // disabling that container also enables or disables the picker.
            var timePicker = new TimePicker();
            m_TimeOfDayTimePicker.Children.Add(timePicker);

            // Only non-Dorderex OEM builds replace the designer label texts with OEM language
            // strings.
            if ((CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex))
            {
                this.LocalLanguageResource_Initialized();
            }
            // This must come before the duration registration below, because the bounds are passed
            // by value at that call; with the flag set the range changes from 0–300 to 1–10800.
            if (ConfigVersion.Is844018EnableParams)
            {                          
                minSec = 1;
                maxSec = 10800;

            }
            // Both values are unboxed as UInt16, so the device must supply them boxed as that
            // type; a pump count of 0 or any other primary function leaves the control disabled.
            var yes = (((UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}PumpsCount", pumpControlNumber)))) > 0);
            var application = ((UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.PrimaryFunction)) == (int)DeviceValueEnums.PrimaryFunction.PumpControl1and2;
            m_AddFunctionsNoPumpsInPumpControl.IsEnabled =  yes && application;
                 

            // The helper's change event is re-raised with this control as sender, so listeners see
            // the panel rather than the helper.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // With pumpControlNumber 2 the parsed ID name is
            // "PumpControl2DepthPumpningInUseYesNo"; the same pattern builds every ID below.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_UseDepthPumpingComboBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningInUseYesNo", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.YesNo));
            // The pump-number choices run from 1 up to the pump count read once at construction,
            // so a later count change does not alter them.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_SelectDepthPumpNumberComboBox, 1, (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}PumpsCount", pumpControlNumber))), EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningPumpNumber", pumpControlNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DurationTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningDuration", pumpControlNumber)), DeviceValueVirtualDataType.UInt32, minSec, maxSec);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DutyPeriodsTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningDutyCycle", pumpControlNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_HoursBetweenTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningTimeInterval", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, minHoursBetween, maxHoursBetween);
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_TimeOfDayComboBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningTimeOfDayYesNo", pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
            m_ContainerHelper.RegisterTimePicker(timePicker, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningTimeOfDay", pumpControlNumber)), DeviceValueEnums.TimeUnit.min, DeviceValueEnums.TimeUnit.min);

            // This reads whatever text the boxes hold once the registrations above have run:
            // exactly "0" picks index 0 (off), any other text, including empty, picks index 1
            // (on).
            m_DutyPeriodsComboBox.SelectedIndex = m_DutyPeriodsTextBox.Text == "0" ? 0 : 1;
            m_HoursBetweenComboBox.SelectedIndex = m_HoursBetweenTextBox.Text == "0" ? 0 : 1;
        }

        private void m_DutyPeriodsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 1 is the in-use item; any other index disables the box and sets it to "0", the
            // value the constructor maps back to index 0.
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
            // The selected item's Tag is unboxed as ushort, so every item must carry a boxed
            // ushort Tag and an item must be selected.
            m_TimeOfDayTimePicker.IsEnabled = (ushort)((ComboBoxItem)m_TimeOfDayComboBox.SelectedItem).Tag == (ushort)DeviceValueEnums.InUseNotInUse.InUse;
        }

        /// <summary>
        /// Initialising with an empty handler lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        /// <summary>
        /// Incoming values go straight to the helper, which updates the registered controls.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        void m_UseDepthPumpingComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the Yes item enables the group box that holds the rest of the setup controls.
            m_UseDepthPumpingGroupBox.IsEnabled = (ushort)((ComboBoxItem)m_UseDepthPumpingComboBox.SelectedItem).Tag == (ushort)DeviceValueEnums.YesNo.Yes;
            
        }
        //730 Add Help
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag is the help key; a null Tag makes ToString throw.
            string HelpValue = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(HelpValue);
        }

        /// <summary>
        /// On leaving the box, a zero or unusable entry turns the matching switch off.
        /// </summary>
        private void DutyPeriodsBetweenTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            HandleYesNoSelection(m_DutyPeriodsComboBox, m_DutyPeriodsTextBox);          
        }

        private void HoursBetweenTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            HandleYesNoSelection(m_HoursBetweenComboBox, m_HoursBetweenTextBox);
        }

        /// <summary>
        /// An empty text, text that does not parse as ushort (for example "abc", "-1" or "70000")
        /// or a value of 0 selects the item whose text equals the UI text of YesNo value 0; any
        /// value from 1 to 65535 leaves the selection as it is.
        /// </summary>
        private void HandleYesNoSelection(ComboBox yesNoCmb, TextBox txt)
        {
            if (string.IsNullOrEmpty(txt.Text))
            {
                PreselectInCmb(yesNoCmb, EnumResolver<DeviceValueEnums.YesNo>.GetUIText((ushort)0));
            }
            else
            {
                ushort parsedVal;
                if (!ushort.TryParse(txt.Text, out parsedVal))
                {
                    PreselectInCmb(yesNoCmb, EnumResolver<DeviceValueEnums.YesNo>.GetUIText((ushort)0));
                }
                else if (parsedVal < 1)
                {
                    PreselectInCmb(yesNoCmb, EnumResolver<DeviceValueEnums.YesNo>.GetUIText((ushort)0));
                }
            }
        }

        /// <summary>
        /// Items are matched by their displayed Content text, so the match follows whatever labels
        /// are currently shown, including OEM texts.
        /// </summary>
        private void PreselectInCmb(ComboBox cmb, string displayVal)
        {
            ComboBoxItem cmbItm = null;
            foreach (ComboBoxItem itm in cmb.Items)
            {
                if (itm.Content.ToString() == displayVal)
                {
                    cmbItm = itm;
                    break;
                }
            }
            // If no item has that text, the current selection is left unchanged.
            if (cmbItm != null)
            {
                cmb.SelectedItem = cmbItm;
            }
        }

        #region IUICompanyLanguages Members

        public void LocalLanguageResource_Initialized()
        {
            // An exception stops the remaining assignments; labels set before it keep the OEM
            // text, the rest keep their designer text, and the error is only logged.
            try
            {
                Depth_Pumpning_Label.Content = CompanyNameOEM.OEMLanguageString("Depth_Pumpning_Label");
                In_Use_Question_Label.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_UseDepthPumpingGroupBox.Header = CompanyNameOEM.OEMLanguageString("Global_Setup");
                Select_Pump_For_Dept_Pumping_Label.Content = CompanyNameOEM.OEMLanguageString("Select_Pump_For_Dept_Pumping_Label");
                Duration_0_99_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Duration_Seconds");

                Use_Duty_Periods_Between_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Duty_Periods_Between_Label");
                m_InUseNotInUse_NotInUse1.Content = CompanyNameOEM.OEMLanguageString("Global_NotInUse");
                m_InUseNotInUse_InUse1.Content = CompanyNameOEM.OEMLanguageString("InUseNotInUse_InUse");

                Use_Hours_Between_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Hours_Between_Label");
                m_InUseNotInUse_NotInUse2.Content = CompanyNameOEM.OEMLanguageString("Global_NotInUse");
                m_InUseNotInUse_InUse2.Content = CompanyNameOEM.OEMLanguageString("InUseNotInUse_InUse");

                Use_Time_Of_Day_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Time_Of_Day_Label");
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DepthPumping and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }
        #endregion

    }
}
