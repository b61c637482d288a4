/*
 * A WPF user control for viewing and editing a device's rain-intensity settings. The constructor
 * reads how many digital inputs the device has and, for non-Dorderex OEMs, swaps the label texts.
 * It builds the header title, adding the template language in Ixrozo mode on a Connect device,
 * then binds each input control to a DeviceValueId, data type and range through one
 * UIDeviceValuesContainerHelper. User edits leave through the helper's DeviceValuesChanged, which
 * is raised again with this control as sender; device values come in through ProcessUpdatedValues.
 * Two selection handlers turn input groups on and off, and a button opens a modal template dialog
 * whose changes are forwarded the same way.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using DeviceValueEnumsAqT = Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for RainIntensity.xaml
    /// </summary>
    public partial class RainIntensity : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Lower and upper limits for the interval text box, handed to
        /// RegisterUITextBoxFormatComponent; the helper decides how they are enforced.
        /// </summary>
        private const ushort m_minIntervalmin = 1;
        private const ushort m_maxIntervalmin = 60;
        /// <summary>
        /// Scale-factor limits for an F32 value, written as decimal literals so they can go to the
        /// same formatting overload as the ushort limits.
        /// </summary>
        private static readonly decimal m_minScaleFactor = 0.01m;
        private static readonly decimal m_maxScaleFactor = 1m;
        private static readonly decimal m_minSetPoint = 0m;
        private static readonly decimal m_maxSetPoint = 100m;
        /// <summary>
        /// Limits for the event-timeout text box, passed as the min/max pair in the last
        /// registration.
        /// </summary>
        private const ushort m_minEventTimeoutmin = 10;
        private const ushort m_maxEventTimeoutmin = 600;

        /// <summary>
        /// Created near the end of the constructor, so code that runs before that point, such as
        /// the OEM relabelling, must not use it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// Upper end of the signal-number choices, which run from 1 to this value; a device
        /// reporting 8 inputs gives the choices 1 through 8.
        /// </summary>
        private ushort m_DigitalAmount;
        /// <summary>
        /// Filled by int.TryParse in template mode and used only to build the header title;
        /// TryParse resets it to 0 when parsing fails.
        /// </summary>
        private int m_LanguageSelectedRawValue = 0;

        public RainIntensity(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            // Must run first, because every named control used below stays null until the XAML is
            // loaded.
            InitializeComponent();

            //Read the amount of Digital Inputs
            m_DigitalAmount = ushort.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());

            // Dorderex builds keep the texts defined in the XAML. Other OEMs get every label
            // replaced with their own strings. This call runs before the supplier is stored, so it
            // must not depend on m_DeviceValueSupplier.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // Besides the labels, this sets the header title, which the constructor assigns
                // again right afterwards and may extend in template mode.
                LocalLanguageResource_Initialized();
            }

            //Save for full access
            m_DeviceValueSupplier = deviceValueSupplier;
            // Kept only so the template dialog opened by the button can receive the same company
            // settings.
            m_CompanySettings = companySettings;

            // OEM Function
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Rain_Intensity");

            //For IxroZoTemplate
            if ((CompanyNameOEM.OEMIxrozoModeIsActive == true) && (ConfigVersion.DeviceTypeConnected == DeviceType.Connect))
            {

                // The null check comes before ToString; without it a missing language value would
                // throw inside the constructor.
                if (m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent) != null)
                {
                    // If the value is not an integer, the plain title set just above stays in
                    // place.
                    if (int.TryParse((m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent)).ToString(), out m_LanguageSelectedRawValue))
                    {
                        // Enum.Parse accepts a numeric string and returns that value even when it
                        // is not a defined member of LanguagesAQV, in which case ToString later
                        // gives the number itself.
                        object languageName3 = Enum.Parse(typeof(DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());

                        // The title becomes the translated heading, a space, the UI text of the
                        // language, an underscore, then the enum's own name.
                        m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Rain_Intensity")
                            + " " + EnumResolver.GetUIText(languageName3) + "_" + languageName3.ToString();
                    }
                }
            }
            else
            {
                // Outside Ixrozo mode on a Connect device there is no template to edit, so the
                // button is hidden and takes no layout space.
                m_AqTempaleRainBtn.Visibility = m_AqTempaleRainBtn.Visibility = Visibility.Collapsed;
            }

            //OEM Function
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Listeners receive this control as sender instead of the helper; ea is passed on
            // unchanged.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The in-use Yes/No selection; its SelectionChanged handler below enables or disables
            // the whole settings group.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(
                                m_UseRainIntensityComboBox,
                                DeviceValueId.RainIntensityInUse,
                                DeviceValueVirtualDataType.UInt16,
                                typeof(YesNo)
                                );

            // Offers signal numbers from 1 to the digital-input count read at the start of the
            // constructor.
            m_ContainerHelper.RegisterNumericSelectionComboBox(
                                                                m_SignalNumberComboBox,
                                                                1,
                                                                m_DigitalAmount,
                                                                DeviceValueId.RainIntensitySignalnr,
                                                                DeviceValueVirtualDataType.UInt16
                                                              );

            // Scale factor stored as F32 and bounded by 0.01 and 1.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                                                                m_ScaleFactorTextBox,
                                                                DeviceValueId.RainIntensityScaleFactor,
                                                                DeviceValueVirtualDataType.F32,
                                                                m_minScaleFactor,
                                                                m_maxScaleFactor
                                                              );

            // Interval stored as UInt16 and bounded by 1 and 60.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                                                               m_IntervalTextBox,
                                                               DeviceValueId.RainIntensityInterval,
                                                               DeviceValueVirtualDataType.UInt16,
                                                               m_minIntervalmin,
                                                               m_maxIntervalmin
                                                              );

            // Alarm on/off; its selection handler enables or disables the alarm-related controls.
            m_ContainerHelper.RegisterDeviceValueComboBox(
                                                           m_Alarm,
                                                           DeviceValueId.RainIntensityAlarm,
                                                           DeviceValueVirtualDataType.UInt16,
                                                           typeof(InUseNotInUse)
                                                          );

            // Set point stored as F32 and bounded by 0 and 100.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                                                              m_SetPointTextBox,
                                                              DeviceValueId.RainIntensitySetPoint,
                                                              DeviceValueVirtualDataType.F32,
                                                              m_minSetPoint,
                                                              m_maxSetPoint
                                                             );

            m_ContainerHelper.RegisterDeviceValueComboBox(
                                                            m_Alarm_Call,
                                                            DeviceValueId.RainIntensityAlarmCall,
                                                            DeviceValueVirtualDataType.UInt16,
                                                            typeof(InUseNotInUse)
                                                          );

            // The label uses the overload without limits; the String20 data type is the only
            // constraint passed.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                                                                m_LabelTextBox,
                                                                DeviceValueId.RainIntensityLabel,
                                                                DeviceValueVirtualDataType.String20
                                                              );

            // The PC1 to PC3 activations are three separate combo boxes bound to separate device
            // values, all using the InUseNotInUse enum.
            m_ContainerHelper.RegisterDeviceValueComboBox(
                                                            m_Alarm_PC1,
                                                            DeviceValueId.RainIntensityAcivatePC1,
                                                            DeviceValueVirtualDataType.UInt16,
                                                            typeof(InUseNotInUse)
                                                          );

            m_ContainerHelper.RegisterDeviceValueComboBox(
                                                            m_Alarm_PC2,
                                                            DeviceValueId.RainIntensityAcivatePC2,
                                                            DeviceValueVirtualDataType.UInt16,
                                                            typeof(InUseNotInUse)
                                                          );

            m_ContainerHelper.RegisterDeviceValueComboBox(
                                                            m_Alarm_PC3,
                                                            DeviceValueId.RainIntensityAcivatePC3,
                                                            DeviceValueVirtualDataType.UInt16,
                                                            typeof(InUseNotInUse)
                                                          );

            // Event timeout stored as UInt16 and bounded by 10 and 600.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                                                               m_EventTimeoutTextBox,
                                                               DeviceValueId.RainIntensityEvenTimeout,
                                                               DeviceValueVirtualDataType.UInt16,
                                                               m_minEventTimeoutmin,
                                                               m_maxEventTimeoutmin
                                                             );
        }

        /// <summary>
        /// Starting with an empty handler lets the forwarding lambdas raise the event with no null
        /// check, even when nothing outside has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        /// <summary>
        /// Passes incoming values to the helper, which holds every control registration made in the
        /// constructor.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Sets the labels in order inside one try block, so if one lookup throws, that label and
        /// every label after it keep their XAML text, and the error is only logged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                //OEM Function
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Rain_Intensity");
                In_Use_Question_Label.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_RainIntensityGroupBox.Header = CompanyNameOEM.OEMLanguageString("Global_General");
                m_SignalNumber_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Signal_Number_Abbreviation");
                m_ScaleFactor_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Scale_Factor_mm_Puls");
                m_Interval_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Interval_min");
                m_Alarm_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm");
                m_SetPoint_Label.Content = CompanyNameOEM.OEMLanguageString("Global_SetPoint");
                m_Alarm_Call_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_Call");
                m_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Label");
                m_Alarm_PC1_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_PC1_Activate");
                m_Alarm_PC2_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_PC2_Activate");
                m_Alarm_PC3_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_PC3_Activate");
                m_EventTimeout_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Timeout_Event_min");

            }
            catch (Exception e)
            {
                // The exception is written to the program log and not rethrown, so the control is
                // still created.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in RainIntensity and func. LocalLanguageResource_Initialized()", e.Message);

            }//end catch
        }

        #region MyHelp
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Expects the sender to be a Hyperlink whose Tag holds the help key passed to MyHelp.
            string helpLink = (sender as System.Windows.Documents.Hyperlink).Tag.ToString();
            MyHelp.GetHelp(helpLink);
        }
        #endregion

        #region Event Methods
        private void m_UseRainIntensityComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Expects the selected item's Tag to be a boxed ushort; a Tag of 1 enables the group
            // and 0 disables it. Unboxing any other type throws.
            m_RainIntensityGroupBox.IsEnabled = (((ushort)((ComboBoxItem)m_UseRainIntensityComboBox.SelectedItem).Tag) == 1);
        }

        private void m_Alarm_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Uses the same Tag rule as the in-use box: 1 enables the alarm controls and any other
            // ushort disables them.
            m_AlarmLabelsp.IsEnabled = (((ushort)((ComboBoxItem)m_Alarm.SelectedItem).Tag) == 1);
        }

        private void m_AqTempaleRainBtn_Click(object sender, RoutedEventArgs e)
        {
            // Opens the alarm-code template for rain intensity with the stored supplier and
            // company settings.
            var alarmCodes = new IxrozoAlarmCodeData(m_DeviceValueSupplier, 1, DeviceValueEnums.SignalTypeOptionGral.RainIntensity, m_CompanySettings, false);
            // Edits made in the dialog reach this control's listeners as if this control made
            // them.
            alarmCodes.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
            alarmCodes.Topmost = true;
            alarmCodes.BringIntoView();
            alarmCodes.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Blocks until the dialog closes; Topmost and the centred start position are set
            // before it is shown so they take effect.
            alarmCodes.ShowDialog();
        }
        #endregion
    }
}
