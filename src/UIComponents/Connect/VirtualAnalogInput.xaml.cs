/*
 * A WPF user control that edits the settings of one virtual analog input, chosen by the sequence
 * number given to its constructor. The constructor builds the choice lists and decides which
 * function-type and data-type values to restrict, based on ConfigVersion flags. It then registers
 * each on-screen control with a UIDeviceValuesContainerHelper, under a DeviceValueId name built
 * from the sequence number. Changes the helper reports are re-raised through this control's
 * DeviceValuesChanged event, and incoming device values reach the helper through
 * ProcessUpdatedValues. Selection handlers show or enable the controls that depend on the function
 * type and on the alarm in-use choices, and the template buttons open modal dialogs whose changes
 * are forwarded the same way.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common.Reflection;


namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class VirtualAnalogInput : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Created near the end of the constructor's try block, after the choice lists are built.
        /// ProcessUpdatedValues hands every update to it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Choice list shared by both AI combo boxes: a "none" entry at 0, plus an entry built from
        /// 1 and the analog input count read from the device.
        /// </summary>
        private List<NumericString> m_NumericString;
        /// <summary>
        /// Built only when Is844015EnableParams is true. The two VAI ranges stop at sequenceNumber
        /// - 1 and restart at sequenceNumber + 1, so this input's own number is left out; for
        /// sequence 3 the ranges are 1..2 and 4..16.
        /// </summary>
        private List<NumericString> m_NumericStringVAI;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Passed with m_ftNotAllowedValues when the function type combo is registered; set to true
        /// only when Is844015EnableParams is false.
        /// </summary>
        private bool m_ftCompatibilityRequired = false;
        /// <summary>
        /// Passed with m_notAllowedValues when the data type combo is registered; set to true only
        /// when Is844014Rev3844214Rev3EnableParams is false.
        /// </summary>
        private bool m_dtCompatibilityRequired = false;

        private CompanyNameOEM m_CompanySettings;

        /// <summary>
        /// Used to build every DeviceValueId name and the header texts, and passed on to the
        /// template dialogs.
        /// </summary>
        private int m_SequenceNumber;
        /// <summary>
        /// Filled by int.TryParse in the constructor from the current language template value; it
        /// is read only when that parse succeeds.
        /// </summary>
        private int m_LanguageSelectedRawValue;

        /// <summary>
        /// Together with the next three fields, assigned only when Is844015EnableParams is false;
        /// otherwise they stay null.
        /// </summary>
        private EnumValueWithRawValue m_vaiSumAI;
        private EnumValueWithRawValue m_vaiDiffVAI;
        private EnumValueWithRawValue m_vaiSumVAI;
        private EnumValueWithRawValue[] m_ftNotAllowedValues;

        /// <summary>
        /// Together with the next two fields, assigned only when Is844014Rev3844214Rev3EnableParams
        /// is false; otherwise they stay null.
        /// </summary>
        private EnumValueWithRawValue m_vaiS16Type;
        private EnumValueWithRawValue m_vaiS32Type;
        private EnumValueWithRawValue[] m_notAllowedValues;

        /// <summary>
        /// Starting with an empty handler means the forwarding lambdas can raise the event without
        /// checking for null subscribers.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        /// <summary>
        /// InitializeComponent has to run first, because every named XAML element used below is
        /// only created by that call.
        /// </summary>
        public VirtualAnalogInput(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber, CompanyNameOEM companySettings)
        {
            // Required to initialize variables
            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_SequenceNumber = sequenceNumber;

            // Default header and signal name, each followed by the sequence number; the Ixrozo
            // branch below may replace the header.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym") + " " + sequenceNumber;
            m_SignalNameTxt.Text = CompanyNameOEM.OEMLanguageString("Global_Signal_Name_Default_VAI") + " " + sequenceNumber;

            // Template buttons and the language suffix appear only in Ixrozo mode on a Connect
            // device with 844008 parameters; otherwise the buttons are hidden.
            if (CompanyNameOEM.OEMIxrozoModeIsActive && ConfigVersion.DeviceTypeConnected == DeviceType.Connect &&
                ConfigVersion.Is844008EnableParams)
            {
                // Read only in Ixrozo mode on a Connect device with 844008 parameters; any other
                // mode goes to the else branch and hides both template buttons.
                object deviceValueResponse = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);

                // The null check and TryParse keep a missing or non-numeric value from throwing,
                // and in that case the header keeps its default. Enum.Parse given a numeric string
                // returns the member with that number, and the header then gets that value's UI
                // text and its name joined by "_".
                if (deviceValueResponse != null && int.TryParse(deviceValueResponse.ToString(), out m_LanguageSelectedRawValue))
                {
                    Enum en = (Enum)Enum.Parse(typeof(UIComponents.IxrozoTemplates.DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                    m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym") + " " + sequenceNumber + " " + EnumResolver.GetUIText(en) + "_" + en.ToString();
                }
            }
            else
            {
                // Both Ixrozo template buttons are collapsed together, so neither alarm template
                // dialog can be opened outside that mode.
                m_AqTempaleHighBtn.Visibility = m_AqTempaleLowBtn.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Label texts are replaced only for non-Dorderex OEMs; Dorderex keeps the XAML
            // defaults.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();

            try
            {
                // The unit picker is created in code and placed in the m_UnitTypeUnitPicker panel;
                // the same instance is registered with the helper further down.
                UnitTypeUnitPicker ucUnitTypeUnitPicker = new UnitTypeUnitPicker();
                m_UnitTypeUnitPicker.Children.Add(ucUnitTypeUnitPicker);

                // int.Parse throws if the supplier returns null or non-numeric text. That jumps to
                // the catch, so none of the registrations below it happen.
                int amountAnalogInput = int.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
                  
                m_NumericString = new List<NumericString>(new[] {
                        new NumericString(0, 0, 0, CompanyNameOEM.OEMLanguageString("Global_None")),
                        new NumericString(1, amountAnalogInput, 0, CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym")),
                    });

                // Without 844015 parameters, the three sum/difference function types are put on
                // the not-allowed list. With them, the VAI choice list is built instead.
                if (!ConfigVersion.Is844015EnableParams)
                {
                    m_vaiSumAI = new EnumValueWithRawValue
                    {
                        EnumValue = DeviceValueEnums.FunctionType.AI_Sum,
                        RawValue = (int)DeviceValueEnums.FunctionType.AI_Sum
                    };

                    m_vaiDiffVAI = new EnumValueWithRawValue
                    {
                        EnumValue = DeviceValueEnums.FunctionType.VAI_Difference,
                        RawValue = (int)DeviceValueEnums.FunctionType.VAI_Difference
                    };

                    m_vaiSumVAI = new EnumValueWithRawValue
                    {
                        EnumValue = DeviceValueEnums.FunctionType.VAI_Sum,
                        RawValue = (int)DeviceValueEnums.FunctionType.VAI_Sum
                    };

                    // This array and m_ftCompatibilityRequired go together to the function type
                    // combo registration.
                    m_ftNotAllowedValues = new EnumValueWithRawValue[]
                    {
                        m_vaiSumAI, m_vaiDiffVAI, m_vaiSumVAI      
                    };

                    m_ftCompatibilityRequired = true;
                }
                else
                {
                    // The entry arguments follow the same pattern as m_NumericString, with two VAI
                    // ranges around this input's own number.
                    m_NumericStringVAI = new List<NumericString>(new[] {
                        new NumericString(0, 0, 0, CompanyNameOEM.OEMLanguageString("Global_None")),
                        new NumericString(1, sequenceNumber - 1, 0, CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym")),
                        new NumericString(sequenceNumber + 1, 16, 0, CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym")),
                    });
                }

                // Without the 844014 Rev3 / 844214 Rev3 parameters, the signed 16-bit and 32-bit
                // network data types are put on the not-allowed list.
                if (!ConfigVersion.Is844014Rev3844214Rev3EnableParams)
                {
                    m_vaiS16Type = new EnumValueWithRawValue
                    {
                        EnumValue = DeviceValueEnums.NetDataType.NetDataType_Int_S16,
                        RawValue = (int)DeviceValueEnums.NetDataType.NetDataType_Int_S16
                    };

                    m_vaiS32Type = new EnumValueWithRawValue
                    {
                        EnumValue = DeviceValueEnums.NetDataType.NetDataType_Int_S32,
                        RawValue = (int)DeviceValueEnums.NetDataType.NetDataType_Int_S32
                    };

                    m_notAllowedValues = new EnumValueWithRawValue[]
                    {
                        m_vaiS16Type, m_vaiS32Type      
                    };

                    m_dtCompatibilityRequired = true;
                }

                // The forwarding lambda re-raises the helper's event with this control as sender,
                // so subscribers see the VirtualAnalogInput and not the helper.
                m_ContainerHelper = new UIDeviceValuesContainerHelper(m_DeviceValueSupplier);
                m_ContainerHelper.DeviceValuesChanged += (object sender, DeviceValuesChangedEventArgs ea) => this.DeviceValuesChanged(this, ea);

                // Each DeviceValueId comes from a name built from the sequence number; for
                // sequence 3, this one is "VirtualAnalogInput3" and the next is
                // "VirtualAnalogInput3FunctionType".
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_SignalNameTxt, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}", sequenceNumber)), DeviceValueVirtualDataType.String20);
                // Here the function type restriction built above is applied; when 844015
                // parameters are enabled, the flag is false and the array is null.
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_FunctionTypeValues, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}FunctionType", sequenceNumber)),
                    DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.FunctionType), m_ftCompatibilityRequired, m_ftNotAllowedValues);
                
                // The two AI combos use the analog input list, so each stores 0 for none or an
                // analog input number.
                m_ContainerHelper.RegisterDeviceValueComboBox(m_FirstAIValue, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}AI1", sequenceNumber)), DeviceValueVirtualDataType.UInt16, m_NumericString);
                m_ContainerHelper.RegisterDeviceValueComboBox(m_SecondAIValue, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}AI2", sequenceNumber)), DeviceValueVirtualDataType.UInt16, m_NumericString);
                if (ConfigVersion.Is844015EnableParams)
                {
                    // The VAI combos are bound to the same AI1 and AI2 device values as the AI
                    // combos above, only with the VAI choice list. Which pair is visible depends
                    // on the function type handler.
                    m_ContainerHelper.RegisterDeviceValueComboBox(m_FirstVAIValue, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}AI1", sequenceNumber)), DeviceValueVirtualDataType.UInt16, m_NumericStringVAI);
                    m_ContainerHelper.RegisterDeviceValueComboBox(m_SecondVAIValue, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}AI2", sequenceNumber)), DeviceValueVirtualDataType.UInt16, m_NumericStringVAI);
                }
                
                // The register address is bound as UInt16; RegisterStack, which holds it, is shown
                // only for the Register_Address function type.
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_RegisterAddressTxt, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}RegisterAddress", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
                // Applies the S16/S32 data type restriction built above in the same way as the
                // function type combo.
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_DataTypeValues, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}DataType", sequenceNumber)),
                    DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.NetDataType), m_dtCompatibilityRequired, m_notAllowedValues);

                // One picker covers two device values, the unit type and the unit.
                m_ContainerHelper.RegisterUIUnitTypeUnitPicker(ucUnitTypeUnitPicker, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}UnitType", sequenceNumber)),
                    EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}Unit", sequenceNumber)));
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_DecimalsValues, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}NumberFormat", sequenceNumber)),
                    DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.Decimals));
                // The divide factor is the only scaling field bound as F32; the decimals combo
                // above it stores an enum value as UInt16.
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DivideFactotTxt, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}Divisor", sequenceNumber)), DeviceValueVirtualDataType.F32);

                // The high alarm group binds the in-use choice, name, set point, delay and call
                // on/off; the low alarm group below uses the same layout with Low names.
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_HighAlarmInUseYesNo, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}InUseHighAlarm", sequenceNumber)),
                    DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.YesNo));
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_HighAlarmNameTxt, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}HighAlarmSignalName", sequenceNumber)), DeviceValueVirtualDataType.String20);
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_HighAlarmValueTxt, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}HighAlarmValue", sequenceNumber)), DeviceValueVirtualDataType.F32);
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_HighAlarmDelayTxt, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}HighAlarmDelay", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_HighAlarmCallOnOff, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}HighAlarmCallOnOff", sequenceNumber)),
                    DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.InUseNotInUse));

                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_LowAlarmInUseYesNo, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}InUseLowAlarm", sequenceNumber)),
                    DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.YesNo));
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LowAlarmNameTxt, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}LowAlarmSignalName", sequenceNumber)), DeviceValueVirtualDataType.String20);
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LowAlarmValueTxt, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}LowAlarmValue", sequenceNumber)), DeviceValueVirtualDataType.F32);
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LowAlarmDelayTxt, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}LowAlarmDelay", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_LowAlarmCallOnOff, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}LowAlarmCallOnOff", sequenceNumber)),
                    DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.InUseNotInUse));

            }
            catch (Exception ex)
            {
                // A failure anywhere in the try is logged and swallowed, so the control still
                // appears but has only the registrations made before the failure.
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualAnalogInput and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }


        /// <summary>
        /// Enables the four high-alarm inputs only when the selected item's Tag equals 1. The item
        /// must be a ComboBoxItem whose Tag is a boxed UInt16, because unboxing needs that exact
        /// type.
        /// </summary>
        private void m_HighAlarmInUseYesNo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_HighAlarmCallOnOff.IsEnabled = m_HighAlarmDelayTxt.IsEnabled = m_HighAlarmValueTxt.IsEnabled = m_HighAlarmNameTxt.IsEnabled =
                (UInt16)((ComboBoxItem)m_HighAlarmInUseYesNo.SelectedItem).Tag == 1;
        }

        /// <summary>
        /// Same rule as the high alarm handler, applied to the four low-alarm inputs.
        /// </summary>
        private void m_LowAlarmInUseYesNo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_LowAlarmCallOnOff.IsEnabled = m_LowAlarmDelayTxt.IsEnabled = m_LowAlarmValueTxt.IsEnabled = m_LowAlarmNameTxt.IsEnabled =
                (UInt16)((ComboBoxItem)m_LowAlarmInUseYesNo.SelectedItem).Tag == 1;
        }


        /// <summary>
        /// Shows at most one input panel that fits the chosen function type; any exception is
        /// logged and not rethrown.
        /// </summary>
        private void m_FunctionTypeValues_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_FunctionTypeValues.SelectedItem != null)
                {
                    // All three panels are collapsed first, so switching from one function type to
                    // another never leaves two panels visible.
                    SlectAIStack.Visibility = SlectVAIStack.Visibility = RegisterStack.Visibility = Visibility.Collapsed;
                    UInt16 tag = (UInt16)((ComboBoxItem)m_FunctionTypeValues.SelectedItem).Tag;
                    // A tag that is not a defined FunctionType skips the switch and leaves all
                    // three panels collapsed.
                    bool isEnum = Enum.IsDefined(typeof(DeviceValueEnums.FunctionType), (int)tag);
                    if (isEnum)
                    {
                        switch ((DeviceValueEnums.FunctionType)tag)
                        {
                            case DeviceValueEnums.FunctionType.Register_Address:
                                RegisterStack.Visibility = Visibility.Visible;
                                break;
                            case DeviceValueEnums.FunctionType.AI_Sum:
                            // Both the AI sum and the AI difference function types show the AI
                            // selection panel.
                            case DeviceValueEnums.FunctionType.Analog_Input_Acronym_Difference:
                                SlectAIStack.Visibility = Visibility.Visible;
                                break;
                            case DeviceValueEnums.FunctionType.VAI_Difference:
                            case DeviceValueEnums.FunctionType.VAI_Sum:
                                SlectVAIStack.Visibility = Visibility.Visible;
                                break;
                            // Every other function type keeps all three panels hidden.
                            default:
                                break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualAnalogInput and func. m_FunctionTypeValues_SelectionChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Incoming values go straight to the helper, which updates the registered controls.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// The constructor calls this only for OEMs other than Dorderex, so Dorderex keeps the XAML
        /// label texts. Any failure is logged, and labels set before it keep their new text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Signal_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
                m_Function.Header = CompanyNameOEM.OEMLanguageString("Global_Function");
                m_Function_Type.Content = CompanyNameOEM.OEMLanguageString("Global_Function_Type");
                m_m_FirstAI.Content = CompanyNameOEM.OEMLanguageString("Global_Select_AI_First");
                m_SecondAI.Content = CompanyNameOEM.OEMLanguageString("Global_Select_AI_Second");

                m_m_FirstVAI.Content = CompanyNameOEM.OEMLanguageString("Global_Select_VAI_First");
                m_SecondVAI.Content = CompanyNameOEM.OEMLanguageString("Global_Select_VAI_Second");

                m_Register_Address.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Address");
                m_Data_Type.Content = CompanyNameOEM.OEMLanguageString("Global_Data_Type");
                m_Scaling.Header = CompanyNameOEM.OEMLanguageString("Global_Scale");
                m_Decimal_Point.Content = CompanyNameOEM.OEMLanguageString("Global_Decimal_Point");
                m_Divide_Factor.Content = CompanyNameOEM.OEMLanguageString("Global_Factor_Divide");
                m_High_Alarm_Label.Header = CompanyNameOEM.OEMLanguageString("Global_Alarm_High");
                m_InUse_Question_HighAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_Signal_Name_HighAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
                m_SetPoint_HighAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_SetPoint");
                m_Delay_WithSeconds_HighAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds");
                m_CallonAlarm_HighAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_CallOnAlarm");

                m_Low_Alarm_Label.Header = CompanyNameOEM.OEMLanguageString("Global_Alarm_Low");
                m_InUse_Question_LowAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_Signal_Name_LowAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
                m_SetPoint_LowAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_SetPoint");
                m_Delay_WithSeconds_LowAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds");
                m_CallOnAlarm_LowAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_CallOnAlarm");

            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in VirtualAnalogInput and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The help topic comes from the Tag of the clicked Hyperlink; a missing Tag makes
            // ToString throw.
            string helpTopic = ((Hyperlink)sender).Tag.ToString();

            HelpFile.MyHelp.GetHelp(helpTopic);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            // Unlike Help_Click, this also passes a fixed help context value along with the topic.
            string helpContext = "1311220738";
            HelpFile.MyHelp.GetHelp(helpTopic, helpContext);
        }

        /// <summary>
        /// Opens the alarm template dialog for the high alarm of this input. Its changes are
        /// re-raised through this control's event. ShowDialog blocks until the dialog closes.
        /// </summary>
        private void m_AqTempaleHighBtn_Click(object sender, RoutedEventArgs e)
        {
            UIComponents.IxrozoTemplates.IxrozoAlarmCodeData objCodelistW = new UIComponents.IxrozoTemplates.IxrozoAlarmCodeData(m_DeviceValueSupplier, m_SequenceNumber, 
                DeviceValueEnums.SignalTypeOptionGral.Virtual_Analog_Input_Acronym_High, m_CompanySettings, false);
            objCodelistW.DeviceValuesChanged += (object s, DeviceValuesChangedEventArgs ea) => this.DeviceValuesChanged(this, ea);
            objCodelistW.Topmost = true;
            objCodelistW.BringIntoView();
            objCodelistW.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            objCodelistW.ShowDialog();
        }

        /// <summary>
        /// Same as the high button, but with the low alarm signal type.
        /// </summary>
        private void m_AqTempaleLowBtn_Click(object sender, RoutedEventArgs e)
        {
            UIComponents.IxrozoTemplates.IxrozoAlarmCodeData objCodelistW = new UIComponents.IxrozoTemplates.IxrozoAlarmCodeData(m_DeviceValueSupplier, m_SequenceNumber,
                DeviceValueEnums.SignalTypeOptionGral.Virtual_Analog_Input_Acronym_Low, m_CompanySettings, false);
            objCodelistW.DeviceValuesChanged += (object s, DeviceValuesChangedEventArgs ea) => this.DeviceValuesChanged(this, ea);
            objCodelistW.Topmost = true;
            objCodelistW.BringIntoView();
            objCodelistW.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            objCodelistW.ShowDialog();
        }
    }
}
