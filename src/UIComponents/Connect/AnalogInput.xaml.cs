/*
 * A WPF panel for editing one numbered analog input of the attached device. The constructor sets
 * the header, shows or hides the Ixrozo template buttons, adds a unit picker and localizes labels
 * for OEMs other than Dorderex. It then registers each control with a container helper against a
 * device value id built as "AnalogInput" + sequenceNumber + a suffix. Edits leave the panel
 * through its own DeviceValuesChanged event, whether they come from the helper or from the
 * alarm-code dialogs. New device values come back in through ProcessUpdatedValues. Each alarm's
 * in-use combo box turns its sibling fields on or off.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Drawing.Design;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for AnalogInput.xaml
    /// </summary>
    public partial class AnalogInput : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Binds each registered control to its device value ids. It is created only after the
        /// header, buttons and labels are set up, so every Register call must come after its
        /// construction below.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Read once for the language template and handed on to each alarm-code dialog the template
        /// buttons open.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// Selects which input's ids the panel edits: 2 turns "Label" into the id
        /// AnalogInput2Label. It is also passed to the alarm-code dialogs.
        /// </summary>
        private int m_SequenceNumber;

        /// <summary>
        /// Set only by the TryParse below. It keeps its default of 0 when the value is null, and
        /// TryParse writes 0 when parsing fails.
        /// </summary>
        private int m_LanguageSelectedRawValue;

        public AnalogInput(IDeviceValueSupplier deviceValueSupplier,
                           int sequenceNumber, CompanyNameOEM companySettings)
        {
            // Must run first, because every later line reads or writes named elements declared in
            // the XAML.
            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_SequenceNumber = sequenceNumber;

            // This plain title is the default. The Ixrozo branch below may replace it with one
            // that carries the language.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Input") + " " + sequenceNumber;

            // The language suffix and the template buttons apply only when Ixrozo mode is on, a
            // Connect device is attached and the 844008 parameters are enabled. Any other
            // combination hides the buttons.
            if ((CompanyNameOEM.OEMIxrozoModeIsActive) && (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
                && (ConfigVersion.Is844008EnableParams))
            {               
                // The raw value may be null or of any type, so it is turned into text and parsed
                // as an int, rather than cast.
                object languge = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);

                if ((languge != null) && (Int32.TryParse(languge.ToString(), out m_LanguageSelectedRawValue)))
                {
                    // Enum.Parse also accepts a number that no member defines; language.ToString()
                    // then returns just the digits.
                    object language = Enum.Parse(typeof(Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                    // For input 3 the title becomes the localized "Global_Analog_Input" text, then
                    // "3", then the enum's UI text joined by "_" to its member name.
                    m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Input") + " " + sequenceNumber + " " + EnumResolver.GetUIText(language)
                        + "_" + language.ToString();
                }
            }
            else
            {
                // Both template buttons are hidden together, because their click handlers open the
                // Ixrozo alarm-code dialog.
                m_AqTempaleHighBtn.Visibility = m_AqTempaleLowBtn.Visibility = Visibility.Collapsed;
            }
            // The picker is registered below with both the UnitType and the Unit id of this input.
            UnitTypeUnitPicker unitTypeUnitPicker = new UnitTypeUnitPicker();
            m_UnitTypeUnitPicker.Children.Add(unitTypeUnitPicker);

            // For Dorderex the label texts stay as written in the XAML. Only other OEMs get the
            // localized strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // Any failed lookup is caught and logged inside, so construction continues with
                // the XAML texts left in place.
                LocalLanguageResource_Initialized();
            }
            // Uses the same supplier as the template dialogs, so both read the same device values.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);

            // Re-raises helper changes with this panel as sender, so listeners see the panel
            // rather than the helper.
            m_ContainerHelper.DeviceValuesChanged +=
                (sender, ea) => DeviceValuesChanged(this, ea);

            // On an nConnect device every input after the first shows 0 % / 100 % scaling captions
            // instead of 4 mA / 20 mA. Hidden keeps the old labels' layout space, and the text
            // boxes stay bound to the Scaling4mA/Scaling20mA ids.
            if ((ConfigVersion.DeviceTypeConnected == DeviceType.nConnect) && (sequenceNumber > 1))
            {
                m_Scaling4mALabel.Visibility = m_Scaling20mALabel.Visibility = Visibility.Hidden;
                m_Scaling0PercetLabel.Visibility = m_Scaling100PercetLabel.Visibility = Visibility.Visible;
            }
            // Each id is parsed from a composed name, with a virtual data type that sets
            // formatting: String20 for names, F32 for measured values, UInt16 for counts and
            // seconds.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_NameTextBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "Label"), DeviceValueVirtualDataType.String20);

            m_ContainerHelper.RegisterUIUnitTypeUnitPicker(unitTypeUnitPicker,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "UnitType"),
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "Unit"));

            // The combo box lists the Decimals enum members and stores the choice as a signed
            // 16-bit value.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_DecimalsComboBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "NumberFormat"),
                DeviceValueVirtualDataType.SInt16,
                typeof(DeviceValueEnums.Decimals));

            // The 4 mA and 20 mA endpoints are the two F32 values the raw signal is scaled
            // between.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_4mATextBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "Scaling4mA"), DeviceValueVirtualDataType.F32);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_20mATextBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "Scaling20mA"), DeviceValueVirtualDataType.F32);

            // Averaging time, stored as UInt16; the label text gives it in seconds.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Avarage,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "Average"), DeviceValueVirtualDataType.UInt16);

            // This combo box's SelectionChanged handler below enables or disables the four
            // high-alarm fields that follow.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_HighAlarmInUseYesNo,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "HighAlarmOnOff"),
                DeviceValueVirtualDataType.UInt16,
                typeof(DeviceValueEnums.YesNo));

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_HighAlarmNameTextBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "HighAlarmLabel"), DeviceValueVirtualDataType.String20);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_HighAlarmValueTextBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "HighAlarmValue"), DeviceValueVirtualDataType.F32);

            // Unlike the YesNo in-use box, the call option uses the InUseNotInUse enum.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_HighAlarmCallOnOff,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "HighAlarmCallOnOff"), DeviceValueVirtualDataType.UInt16,
                typeof(DeviceValueEnums.InUseNotInUse));

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_HighAlarmDelayTextBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "HighAlarmDelay"), DeviceValueVirtualDataType.UInt16);

            // Mirror of the high-alarm block, with this box driving the low-alarm fields through
            // its own handler.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_LowAlarmInUseYesNo,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "LowAlarmOnOff"),
                DeviceValueVirtualDataType.UInt16,
                typeof(DeviceValueEnums.YesNo));

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LowAlarmNameTextBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "LowAlarmLabel"), DeviceValueVirtualDataType.String20);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LowAlarmValueTextBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "LowAlarmValue"), DeviceValueVirtualDataType.F32);

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_LowAlarmCallOnOff,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "LowAlarmCallOnOff"), DeviceValueVirtualDataType.UInt16,
                typeof(DeviceValueEnums.InUseNotInUse));

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LowAlarmDelayTextBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "LowAlarmDelay"), DeviceValueVirtualDataType.UInt16);

            // The low and high limits shown under the set-point limitation group.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MinValueTextBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "LowLimit"), DeviceValueVirtualDataType.F32);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MaxValueTextBox,
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "HighLimit"), DeviceValueVirtualDataType.F32);
        }

        /// <summary>
        /// Starts with an empty handler, so raising the event never meets a null delegate and needs
        /// no check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        /// <summary>
        /// The owner passes changed values keyed by id; the helper routes each one to the control
        /// registered for that id.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// The four high-alarm fields are enabled only when the selected item's Tag, unboxed as
        /// ushort, equals 1. The Tag must therefore hold a boxed ushort for this cast to work.
        /// </summary>
        private void m_HighAlarmInUseYesNo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_HighAlarmCallOnOff.IsEnabled = m_HighAlarmDelayTextBox.IsEnabled =
            m_HighAlarmValueTextBox.IsEnabled = m_HighAlarmNameTextBox.IsEnabled =
            ((ushort)((ComboBoxItem)m_HighAlarmInUseYesNo.SelectedItem).Tag == 1) ? true : false;
        }

        /// <summary>
        /// Same rule as the high alarm: Tag 1 enables the four low-alarm fields, and any other
        /// value disables them.
        /// </summary>
        private void m_LowAlarmInUseYesNo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_LowAlarmCallOnOff.IsEnabled = m_LowAlarmDelayTextBox.IsEnabled = m_LowAlarmValueTextBox.IsEnabled =
                m_LowAlarmNameTextBox.IsEnabled = ((ushort)((ComboBoxItem)m_LowAlarmInUseYesNo.SelectedItem).Tag == 1) ? true : false;
        }

        /// <summary>
        /// Called from the constructor only when the OEM is not Dorderex. An exception from any
        /// lookup skips the remaining assignments, leaving those labels with their XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Signal_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
                // Group boxes take the text through Header, while plain labels take it through
                // Content.
                m_Scaling_Label.Header = CompanyNameOEM.OEMLanguageString("Global_Scale");
                m_Decimal_Point.Content = CompanyNameOEM.OEMLanguageString("Global_Decimal_Point");
                m_Scaling4mALabel.Content = CompanyNameOEM.OEMLanguageString("Global_Scaling_4mA");
                m_Scaling20mALabel.Content = CompanyNameOEM.OEMLanguageString("Global_Scaling_20mA");
                m_Scaling0PercetLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Scaling_Percent_0");
                m_Scaling100PercetLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Scaling_Percent_100");
                m_Averaging_In_Seconds_Label.Content = CompanyNameOEM.OEMLanguageString("Averaging_In_Seconds_Label");
                m_High_Alarm_Label.Header = CompanyNameOEM.OEMLanguageString("Global_Alarm_High");
                m_In_Use_Question_HighAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_Signal_Name_HighAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
                m_Set_Point_HighAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_SetPoint");
                m_Alarm_Call_Question_HighAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_CallOnAlarm");
                m_Delay_In_Seconds_HighAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds");
                m_Low_Alarm_Label.Header = CompanyNameOEM.OEMLanguageString("Global_Alarm_Low");
                m_In_Use_Question_LowAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_Signal_Name_LowAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
                m_Set_Point_LowAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_SetPoint");
                m_Alarm_Call_Question_LowAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_CallOnAlarm");
                m_Delay_In_Seconds_LowAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds");
                m_Set_Point_Limitation.Header = CompanyNameOEM.OEMLanguageString("Set_Point_Limitation_Label");
                m_Low_Label.Content = CompanyNameOEM.OEMLanguageString("Low_Label");
                m_High_Label.Content = CompanyNameOEM.OEMLanguageString("High_Label");
            }
            catch (Exception ex)
            {
                // Logs the failure with its message and swallows it, so a missing resource string
                // never stops the panel from being built.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AnalogInput and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag carries the help menu id, so one handler serves every help link
            // on the panel.
            string MyMenuId = ((Hyperlink)sender).Tag.ToString();
            HelpFile.MyHelp.GetHelp(MyMenuId);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string MyMenuId = ((Hyperlink)sender).Tag.ToString();
            // Unlike Help_Click, a fixed second argument goes to GetHelp along with the menu id.
            string ParTwo = "1311210813";
            HelpFile.MyHelp.GetHelp(MyMenuId, ParTwo);
        }

        private void m_AqTempaleHighBtn_Click(object sender, RoutedEventArgs e)
        {
            // Opens the alarm-code dialog for this input with the high analog-input acronym.
            IxrozoAlarmCodeData ixrozoAlarmCodeData = new IxrozoAlarmCodeData(m_DeviceValueSupplier,
                                                 m_SequenceNumber, DeviceValueEnums.SignalTypeOptionGral.Analog_Input_Acronym_High, m_CompanySettings,
                                                        false);
            // Dialog edits leave through this panel's event, just like edits in the panel's own
            // controls.
            ixrozoAlarmCodeData.DeviceValuesChanged +=
            (s, ea) => DeviceValuesChanged(this, ea);
            ixrozoAlarmCodeData.Topmost = true;
            ixrozoAlarmCodeData.BringIntoView();
            ixrozoAlarmCodeData.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // ShowDialog blocks until the dialog closes, so only one template dialog can be open
            // from this panel at a time.
            ixrozoAlarmCodeData.ShowDialog();
        }

        private void m_AqTempaleLowBtn_Click(object sender, RoutedEventArgs e)
        {
            // Same as the high button, but with the low analog-input acronym.
            IxrozoAlarmCodeData ixrozoAlarmCodeData = new IxrozoAlarmCodeData(m_DeviceValueSupplier,
                                                 m_SequenceNumber, DeviceValueEnums.SignalTypeOptionGral.Analog_Input_Acronym_Low, m_CompanySettings,
                                                        false);
            // Forwards low-alarm dialog changes with this panel as sender.
            ixrozoAlarmCodeData.DeviceValuesChanged +=
            (s, ea) => DeviceValuesChanged(this, ea);
            ixrozoAlarmCodeData.Topmost = true;
            ixrozoAlarmCodeData.BringIntoView();
            ixrozoAlarmCodeData.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ixrozoAlarmCodeData.ShowDialog();
        }
    }
}
