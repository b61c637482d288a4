/*
 * Code-behind for a WPF panel that edits one pump control's depth-pumping settings. The
 * constructor builds each device value id by putting the pump control number into a name pattern,
 * then registers every input with a UIDeviceValuesContainerHelper, which binds it to the
 * IDeviceValueSupplier. The helper's change events are re-raised as this control's
 * DeviceValuesChanged, and incoming values reach the bound inputs through ProcessUpdatedValues.
 * Selection handlers enable or disable the dependent inputs; turning an option off writes "0" and
 * forces 0 as the default in the supplier. Lost-focus handlers move an option combo back to "No"
 * when its text box holds no positive number.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect.AdditionalFunctions
{
    /// <summary>
    /// Interaction logic for DepthPumping.xaml
    /// </summary>
    public partial class DepthPumping : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Member Variables

        /// <summary>
        /// Allowed range for the hours-between text box, passed at registration below.
        /// </summary>
        const uint minHoursBetween = 0;
        const uint maxHoursBetween = 1000;
        private UIDeviceValuesContainerHelper m_ContainerHelper; // uses container helper to handle/send events
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private int m_pumpControlNumber;
        /// <summary>
        /// Duration limits in seconds: 0..300 by default, widened to 1..10800 when
        /// ConfigVersion.Is844018EnableParams is true. They are passed as uint arguments at
        /// registration, so they must be changed before that call.
        /// </summary>
        private uint minSec = 0;
        private uint maxSec = 300;


        #endregion  

        public DepthPumping(IDeviceValueSupplier deviceValueSupplier, PumpControlNumber pumpControlNumber, CompanyNameOEM companySettings, bool isPumpControlinUse)
        {
            InitializeComponent();
            // The enum is cast to ushort and kept as an int, so String.Format writes it as a
            // number: for pump control 2, "PumpControl{0}PumpsCount" becomes
            // "PumpControl2PumpsCount".
            this.m_pumpControlNumber = (ushort)pumpControlNumber;

            // The time picker is made in code and put into the m_TimeOfDayTimePicker panel. It is
            // bound further down, and the time-of-day combo enables or disables the whole panel.
            TimePicker tp = new TimePicker();
            m_TimeOfDayTimePicker.Children.Add(tp);
            
            // Labels are replaced only for non-Dorderex OEMs. Dorderex keeps the XAML text.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) // DORDEREX uses hardcode label. Others need OEM Config language.
            {
                // Runs before any value is bound, so it only changes label text and item content.
                LocalLanguageResource_Initialized();
            }

            if (ConfigVersion.Is844018EnableParams == true)
            {
                minSec = 1;
                maxSec = 10800;
            }

            this.m_DeviceValueSupplier = deviceValueSupplier;
            m_AddFunctionsNoPumpsInPumpControl.IsEnabled = isPumpControlinUse;
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises helper events with this control as the sender.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The pump count is read once, here. A null value, or text that ushort.TryParse
            // rejects, leaves numPumps at 0, because TryParse sets its out value to 0 on failure.
            Object pumpsCountValue = deviceValueSupplier.GetCurrentValue((EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}PumpsCount", m_pumpControlNumber))));
            UInt16 numPumps = 0;
            if (pumpsCountValue != null)
            {
                ushort.TryParse(pumpsCountValue.ToString(), out numPumps);
            }
            // Binds the PumpControl{i}DepthPumpningInUseYesNo ValueId to the combo box on the
            // view. The DeviceValueSupplier will convert virtual data to display data and
            //// viceversa,so you don't have to worry about the data conversion.

            if (ConfigVersion.Is844017EnableParams == true)
            {
                // Only one of the two "in use" combos is made visible and bound, and both
                // selection handlers drive the same group box.
                this.m_UseDepthPumpingVariableComboBox.Visibility = Visibility.Visible;
                this.m_ContainerHelper.RegisterUIEnumVariableComboBoxComponent(
                                              this.m_UseDepthPumpingVariableComboBox,
                                              EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningInUseYesNo", m_pumpControlNumber)),
                                              DeviceValueVirtualDataType.UInt16,
                                              typeof(DepthPumpningInUse), numPumps);

            }
            else
            {
                this.m_UseDepthPumpingComboBox.Visibility = Visibility.Visible;
                this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(
                                               this.m_UseDepthPumpingComboBox,
                                                EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningInUseYesNo", m_pumpControlNumber)),
                                                DeviceValueVirtualDataType.UInt16,
                                                typeof(YesNo));

            }


            // Pump select
            this.m_ContainerHelper.RegisterNumericSelectionComboBox(
                this.m_SelectDepthPumpNumberComboBox,
                1,
                (int)numPumps,
                EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningPumpNumber", m_pumpControlNumber)),
                DeviceValueVirtualDataType.UInt16);

            // Duration uses the minSec/maxSec range chosen above.
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(
                this.m_DurationTextBox,
                EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningDuration", m_pumpControlNumber)),
                DeviceValueVirtualDataType.UInt32,
                minSec,
                maxSec);

            // Duty cycle is registered without a range, unlike duration and hours between.
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(
                this.m_DutyPeriodsTextBox,
                EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningDutyCycle", m_pumpControlNumber)),
                 DeviceValueVirtualDataType.UInt16);

            // Hours between is limited to minHoursBetween..maxHoursBetween, that is 0..1000.
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(
                this.m_HoursBetweenTextBox,
                EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningTimeInterval", m_pumpControlNumber)),
                 DeviceValueVirtualDataType.UInt16,
                minHoursBetween,
                maxHoursBetween);

            this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(
                this.m_TimeOfDayComboBox,
                EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningTimeOfDayYesNo", m_pumpControlNumber)),
                DeviceValueVirtualDataType.UInt16,
                typeof(InUseNotInUse));

            // Both time units are minutes for the time-of-day value.
            this.m_ContainerHelper.RegisterTimePicker(tp,
                                        EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningTimeOfDay", m_pumpControlNumber)),
                                        TimeUnit.min,
                                        TimeUnit.min);

            //Preselects
            this.m_DutyPeriodsComboBox.SelectedIndex = (this.m_DutyPeriodsTextBox.Text == "0" ? 0 : 1);
            // This runs after registration, so the text boxes already show bound values. In this
            // line and the one above, text "0" selects index 0 (off) and any other text selects
            // index 1, for example "12" gives index 1.
            this.m_HoursBetweenComboBox.SelectedIndex = (this.m_HoursBetweenTextBox.Text == "0" ? 0 : 1);
        }

        private void m_DutyPeriodsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 1 enables the text box. Any other index disables it, writes "0" and forces 0
            // as the default for the duty-cycle value in the supplier.
            this.m_DutyPeriodsTextBox.IsEnabled = (this.m_DutyPeriodsComboBox.SelectedIndex == 1);
            if (this.m_DutyPeriodsTextBox.IsEnabled == false)
            {
                this.m_DutyPeriodsTextBox.Text = "0";
                this.m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningDutyCycle", m_pumpControlNumber)), (ushort)0, true);
            }
        }

        private void m_HoursBetweenComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same rule as the duty-periods combo, applied to the time-interval value.
            this.m_HoursBetweenTextBox.IsEnabled = (this.m_HoursBetweenComboBox.SelectedIndex == 1);
            if (this.m_HoursBetweenTextBox.IsEnabled == false)
            {
                this.m_HoursBetweenTextBox.Text = "0";
                this.m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}DepthPumpningTimeInterval", m_pumpControlNumber)), (ushort)0, true);
            }
        }

        private void m_TimeOfDayComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The item's Tag must hold a boxed ushort or the unboxing cast throws. A tag of 1
            // enables the time picker panel, and any other tag disables it.
            this.m_TimeOfDayTimePicker.IsEnabled = ((ushort)((ComboBoxItem)this.m_TimeOfDayComboBox.SelectedItem).Tag == 1); // Yes
        }

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Starts with an empty delegate, so raising the event needs no null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        
        /// <summary>
        /// This method is called to notify the UI component about new data that is in the buffer.
        ///  The UpdateBuffer can contain a reponse to a request that we sent from this UI component
        ///  or it can just contain new data values. If the UpdateBuffer contains a value that is
        ///  relevant to this UIComponent's bound values they are updated. Some values in the 
        ///  UpdateBuffer might need to be routed to other UIComponents (i.e. PumpController
        ///  is bound to this UIComponent's combo box, but other UIComponents might need to use the
        ///  PumpController value as well)
        /// </summary>
        /// <param name="values"></param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            // Matching values go to the bound inputs through the helper.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void m_UseDepthPumpingComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Tag 0 disables the setup group box; any other tag enables it.
            this.m_UseDepthPumpingGroupBox.IsEnabled = (!((ushort)((ComboBoxItem)this.m_UseDepthPumpingComboBox.SelectedItem).Tag == 0)); // No
        }

        private void m_UseDepthPumpingVariableComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Same rule as the other "in use" combo, for the variable version shown when
            // Is844017EnableParams is true.
            this.m_UseDepthPumpingGroupBox.IsEnabled = (!((ushort)((ComboBoxItem)this.m_UseDepthPumpingVariableComboBox.SelectedItem).Tag == 0)); // No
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
        /// Only ever moves the combo to "No", never to "Yes". That happens for empty text, for text
        /// ushort.TryParse rejects (for example "abc", "-5", or "70000", which overflows), and for
        /// 0. Any value from 1 to 65535 leaves the selection unchanged.
        /// </summary>
        private void HandleYesNoSelection(ComboBox yesNoCmb, TextBox txt)
        {

            if (String.IsNullOrEmpty(txt.Text))
            {
                // txtbox is empty. default selection to "No" 
                PreselectInCmb(yesNoCmb, EnumResolver<YesNo>.GetUIText(0));

            }
            else
            {
                ushort tmp = 0;
                if (ushort.TryParse(txt.Text, out tmp) == false)
                {
                    PreselectInCmb(yesNoCmb, EnumResolver<YesNo>.GetUIText(0));

                }
                else if (tmp < 1)
                {
                    PreselectInCmb(yesNoCmb, EnumResolver<YesNo>.GetUIText(0));
                }
            }
        }

        /// <summary>
        /// Finds the item by comparing its Content text with displayVal and takes the first match.
        /// If nothing matches, the selection stays as it is.
        /// </summary>
        private void PreselectInCmb(ComboBox cmb, string displayVal)
        {
            ComboBoxItem cbi = null;
            foreach (ComboBoxItem item in cmb.Items)
            {
                if (item.Content.ToString() == displayVal)
                {
                    cbi = item;
                    break;
                }
            }

            if (cbi != null)
            {
                cmb.SelectedItem = cbi;
            }
        }


        #endregion

        #region  LocalLanguageLibrary

        public void LocalLanguageResource_Initialized()
        {
            // Only for OEM Company
            try
            {

                // A single try covers every assignment, so an exception leaves this label and all
                // later ones with their XAML text, and the error is only logged.
                Depth_Pumpning_Label.Content = CompanyNameOEM.OEMLanguageString("Depth_Pumpning_Label");
                In_Use_Question_Label.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_UseDepthPumpingGroupBox.Header = CompanyNameOEM.OEMLanguageString("Global_Setup");
                Select_Pump_For_Dept_Pumping_Label.Content = CompanyNameOEM.OEMLanguageString("Select_Pump_For_Dept_Pumping_Label");
                Duration_0_99_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Duration_Seconds");
                Use_Duty_Periods_Between_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Duty_Periods_Between_Label");
                // Both on/off combos get their item text from the OEM language strings.
                m_InUseNotInUse_NotInUse1.Content = CompanyNameOEM.OEMLanguageString("Global_NotInUse");
                m_InUseNotInUse_InUse1.Content = CompanyNameOEM.OEMLanguageString("InUseNotInUse_InUse");
                Use_Hours_Between_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Hours_Between_Label");
                m_InUseNotInUse_NotInUse2.Content = CompanyNameOEM.OEMLanguageString("Global_NotInUse");
                m_InUseNotInUse_InUse2.Content = CompanyNameOEM.OEMLanguageString("InUseNotInUse_InUse");
                Use_Time_Of_Day_Label.Content = CompanyNameOEM.OEMLanguageString("Use_Time_Of_Day_Label");
            }
            catch (Exception e)
            {
                // The error is logged, and construction continues.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DepthPumping and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }


        #endregion LocalLanguageLibrary

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The Hyperlink's Tag holds the help chapter name passed to MyHelp.GetHelp; a missing
            // Tag throws on ToString.
            string helpChapter = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpChapter);
        }
    }
}
