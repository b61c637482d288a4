/*
 * Provides a WPF control for editing one numbered logical expression on the connected device.
 * Every device value it edits is found by building a name such as
 * "LogicalExpression3Operand1SignalType" from the logical number and parsing it into a
 * DeviceValueId. Plain fields are bound through a UIDeviceValuesContainerHelper, and operands and
 * output use SignalPicker children. All of them report edits through this control's
 * DeviceValuesChanged, and ProcessUpdatedValues passes incoming device values back down to each of
 * them. When the operator changes, setLogicalFunctionParameters first lays out the panels for that
 * operator, then UpdateDefaultValues forces operand defaults that suit it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Base;

using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using DeviceValueEnumsAqT = Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3
{
    /// <summary>
    /// Interaction logic for LogicalFunctionItem.xaml
    /// </summary>
    public partial class LogicalFunctionItem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {

        /// <summary>
        /// Lower bound passed with maxOperReg as the allowed range of the two operand register text
        /// boxes, which are registered as UInt32. The range is therefore 0 to 65535.
        /// </summary>
        private const UInt16 minOperReg = 0;
        private const UInt16 maxOperReg = 0xFFFF;

        /// <summary>
        /// Binds the name, operator, counter, delay, time, register and alarm controls to their
        /// device values. ProcessUpdatedValues gives it each update before any picker sees it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Each picker is kept here only so that ProcessUpdatedValues can forward updates to it.
        /// The null checks there cover a field that was never assigned.
        /// </summary>
        private IUIDeviceValuesContainer m_OutputSignalContainer = null;
        private IUIDeviceValuesContainer m_Operant1CWContainer = null;
        private IUIDeviceValuesContainer m_Operant2CWContainer = null;
        private IUIDeviceValuesContainer m_Operant1Container = null;
        private IUIDeviceValuesContainer m_Operant2Container = null;
        private IUIDeviceValuesContainer m_OperantIntegratorContainer = null;

        /// <summary>
        /// Source of current device values, which are read when the control is built and when
        /// operators or operands change. Defaults are also written back through its
        /// IsDefaultForced.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Inserted into every DeviceValueId name, so it must be a number for which ids such as
        /// LogicalExpression{n}Label exist. Otherwise EnumHelper.Parse is given a name it has to
        /// reject.
        /// </summary>
        private int m_logicalNumber;
        private CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// Filled by int.TryParse in the constructor from the LanguageTemplateCurrent value. It
        /// stays 0 when that value is null or not an integer.
        /// </summary>
        private int m_LanguageSelectedRawValue = 0;

        /// <summary>
        /// Per-operator defaults that UpdateDefaultValues reads through Oper1, Oper1SignalNumber,
        /// Oper2 and Oper2SignalNumber. Looking up an operator that has no entry here throws, and
        /// the catch in UpdateDefaultValues logs it. CLOCK uses the parameterless constructor, and
        /// INTEGRATOR and PRESETCOUNTER use two-argument forms.
        /// </summary>
        private Dictionary<LogicalFunctionOperationTypes, LogicalFunctionDefaultValue> IFDefaultValues = new Dictionary<LogicalFunctionOperationTypes, LogicalFunctionDefaultValue>()
        {
            {LogicalFunctionOperationTypes.AND,new LogicalFunctionDefaultValue(0,0,0,0) },
            {LogicalFunctionOperationTypes.NAND,new LogicalFunctionDefaultValue(0,0,0,0) },
            {LogicalFunctionOperationTypes.NOR,new LogicalFunctionDefaultValue(0,0,0,0) },
            {LogicalFunctionOperationTypes.OR,new LogicalFunctionDefaultValue(0,0,0,0) },
            {LogicalFunctionOperationTypes.SETRESET,new LogicalFunctionDefaultValue(0,0,0,0) },
            {LogicalFunctionOperationTypes.CLOCK,new LogicalFunctionDefaultValue() },
            {LogicalFunctionOperationTypes.INTEGRATOR,new LogicalFunctionDefaultValue(10,1) },
            {LogicalFunctionOperationTypes.PRESETCOUNTER,new LogicalFunctionDefaultValue(0,0) }
        };

        /// <summary>
        /// Builds the whole UI for logical expression logicalNumber. The header is set first, then
        /// labels are localised, then controls are bound, and last the register boxes get their
        /// starting visibility from the current operand types.
        /// </summary>
        public LogicalFunctionItem(IDeviceValueSupplier deviceValueSupplier, int logicalNumber, CompanyNameOEM companySettings)
        {
            // Must run before anything else here, because m_HeaderTitle, the presenters and the
            // stacks used below only exist after it.
            InitializeComponent();
           
            m_logicalNumber = logicalNumber;

            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;

            // Plain header, for example "<Logical Functions text> 3" for logicalNumber 3.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions") + " " + m_logicalNumber;
            // The template button and the language suffix only appear in Ixrozo mode. That also
            // needs either a Connect device with 844008 parameters enabled, or 844015 parameters
            // enabled.
            if (CompanyNameOEM.OEMIxrozoModeIsActive && ((ConfigVersion.DeviceTypeConnected == DeviceType.Connect && ConfigVersion.Is844008EnableParams) || ConfigVersion.Is844015EnableParams))
            {
                object LanguageValue = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                // With a null or non-integer language value the plain header from above stays in
                // place.
                if (LanguageValue != null && int.TryParse(LanguageValue.ToString(), out m_LanguageSelectedRawValue))
                {
                    // Enum.Parse accepts any numeric string, even one that names no LanguagesAQV
                    // member. In that case myObj.ToString() returns the digits themselves.
                    object myObj = Enum.Parse(typeof(DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());

                    // Header becomes the plain header followed by the language's UI text, an
                    // underscore and the enum member name.
                    m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions") + " " + logicalNumber + " " + EnumResolver.GetUIText(myObj) + "_" + myObj.ToString();
                }
            
            }
            else
            {
                // Outside template mode the template button takes no layout space.
                this.m_AqTempaleBtn.Visibility = Visibility.Collapsed;
            }


            // Only non-Dorderex OEMs get their labels replaced from OEM language strings. Dorderex
            // keeps the XAML texts. This call also resets m_HeaderTitle to the plain header, so it
            // overwrites any template suffix set above.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();

            }

            // Created after localisation so it registers against controls whose labels are already
            // final.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so listeners see one
            // source for all edits made inside it.
            m_ContainerHelper.DeviceValuesChanged += new EventHandler<DeviceValuesChangedEventArgs>((sender, ea) => DeviceValuesChanged(this, ea));

            // Signal name box, limited by the String20 data type of the Label value.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_LogicalNameTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Label",logicalNumber)), DeviceValueVirtualDataType.String20);
            
            //-- Logical Expression Output
            var deviceValueOutputSignalContainer = new SignalPicker(deviceValueSupplier,
                                                                    EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}OutputSignalType", logicalNumber)),
                                                                    EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}OutputSignalNumber", logicalNumber)),
                                                                    string.Empty,
                                                                    SignalPickerType.DigitalOutputAndIntFlag);

            // FindResource throws when "ComponentFieldStyle" can't be found from this control, so
            // the resource has to be reachable here. The style is applied before the picker is
            // placed in its presenter.
            deviceValueOutputSignalContainer.Style = (System.Windows.Style)this.FindResource("ComponentFieldStyle");
            this.m_OutputTypeSignalPickerPresenter.Content = deviceValueOutputSignalContainer;
            // Same re-raising as for the helper, so edits in the output picker reach this
            // control's listeners.
            deviceValueOutputSignalContainer.DeviceValuesChanged += new EventHandler<DeviceValuesChangedEventArgs>((sender, ea) => DeviceValuesChanged(this, ea));

            // Output picker offering digital outputs and internal flags, bound to the
            // OutputSignalType and OutputSignalNumber values.
            m_OutputSignalContainer = deviceValueOutputSignalContainer;

            //-- Operant 1 Expression
            var deviceValueOperand1SignalContainer = new SignalPicker(deviceValueSupplier,
                                                                      EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1SignalType", logicalNumber)),
                                                                      EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1Number", logicalNumber)),
                                                                      string.Empty,
                                                                      SignalPickerType.AllOperatingSignal);

            // Plain operand 1 picker, of type AllOperatingSignal. setLogicalFunctionParameters
            // shows it only for PRESETCOUNTER.
            deviceValueOperand1SignalContainer.Style = (System.Windows.Style)this.FindResource("ComponentFieldStyle");
            this.m_Operant1TypeSignalPickerPresenter.Content = deviceValueOperand1SignalContainer;
            deviceValueOperand1SignalContainer.DeviceValuesChanged += new EventHandler<DeviceValuesChangedEventArgs>((sender, ea) => DeviceValuesChanged(this, ea));

            // Kept so ProcessUpdatedValues can refresh this picker as well.
            m_Operant1Container = deviceValueOperand1SignalContainer;

            // Operand 1 has three pickers: this control-word picker, the plain picker above, and
            // the integrator picker below. All three bind the same Operand1SignalType and
            // Operand1Number ids and differ only in the signal choices they offer. The operator
            // decides which one is visible.
            var deviceValueOperand1CWSignalContainer = new SignalPicker(deviceValueSupplier,
                                                                      EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1SignalType", logicalNumber)),
                                                                      EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1Number", logicalNumber)),
                                                                      string.Empty,
                                                                      SignalPickerType.AllAndControlWord);

            deviceValueOperand1CWSignalContainer.Style = (System.Windows.Style)this.FindResource("ComponentFieldStyle");
            this.m_Operant1TypeSignalCWPickerPresenter.Content = deviceValueOperand1CWSignalContainer;
            deviceValueOperand1CWSignalContainer.DeviceValuesChanged += new EventHandler<DeviceValuesChangedEventArgs>((sender, ea) => DeviceValuesChanged(this, ea));
            // Listening to the picker's inner type combo keeps the operand 1 register box in step
            // with the type chosen there.
            deviceValueOperand1CWSignalContainer.m_SignalTypeCombo.SelectionChanged += m_SignalTypeCombo_Oper1_SelectionChanged;
            m_Operant1CWContainer = deviceValueOperand1CWSignalContainer;

            // Integrator picker for operand 1, of type AnalogInputIntegrator. It is visible only
            // for the INTEGRATOR operator.
            var deviceValueOperandIntegratorSignalContainer = new SignalPicker(deviceValueSupplier,
                                                          EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1SignalType", logicalNumber)),
                                                          EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1Number", logicalNumber)),
                                                          string.Empty,
                                                          SignalPickerType.AnalogInputIntegrator);

            deviceValueOperandIntegratorSignalContainer.Style = (System.Windows.Style)this.FindResource("ComponentFieldStyle");
            this.m_OperantIntegratorTypeSignalPickerPresenter.Content = deviceValueOperandIntegratorSignalContainer;
            deviceValueOperandIntegratorSignalContainer.DeviceValuesChanged += new EventHandler<DeviceValuesChangedEventArgs>((sender, ea) => DeviceValuesChanged(this, ea));
            m_OperantIntegratorContainer = deviceValueOperandIntegratorSignalContainer;


            // Operator combo bound to OperatorType as UInt16. Its items carry the operator value
            // in Tag, which m_LogicalFunctionComboBox_SelectionChanged unboxes.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_LogicalFunctionComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}OperatorType",logicalNumber)), DeviceValueVirtualDataType.UInt16, typeof(LogicalFunctionOperationTypes));

            //-- Operant 2 Expression
            var deviceValueOperand2SignalContainer = new SignalPicker(deviceValueSupplier, 
                                                                      EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2SignalType", logicalNumber)), 
                                                                      EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2Number", logicalNumber)), 
                                                                      string.Empty,
                                                                      SignalPickerType.AllOperatingSignal);

            // Plain operand 2 picker. For PRESETCOUNTER it is shown but disabled.
            deviceValueOperand2SignalContainer.Style = (System.Windows.Style)this.FindResource("ComponentFieldStyle");
            this.m_Operant2TypeSignalPickerPresenter.Content = deviceValueOperand2SignalContainer;
            deviceValueOperand2SignalContainer.DeviceValuesChanged += new EventHandler<DeviceValuesChangedEventArgs>((sender, ea) => DeviceValuesChanged(this, ea));
            m_Operant2Container = deviceValueOperand2SignalContainer;
 
            // Control-word picker for operand 2, bound to the same two ids as the plain operand 2
            // picker.
            var deviceValueOperand2CWSignalContainer = new SignalPicker(deviceValueSupplier,
                                                                      EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2SignalType", logicalNumber)),
                                                                      EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2Number", logicalNumber)),
                                                                      string.Empty,
                                                                      SignalPickerType.AllAndControlWord);

            deviceValueOperand2CWSignalContainer.Style = (System.Windows.Style)this.FindResource("ComponentFieldStyle");
            this.m_Operant2TypeSignalCWPickerPresenter.Content = deviceValueOperand2CWSignalContainer;
            deviceValueOperand2CWSignalContainer.DeviceValuesChanged += new EventHandler<DeviceValuesChangedEventArgs>((sender, ea) => DeviceValuesChanged(this, ea));
            // Keeps the operand 2 register box in step with this picker's type combo.
            deviceValueOperand2CWSignalContainer.m_SignalTypeCombo.SelectionChanged += m_SignalTypeCombo_Oper2_SelectionChanged;
            m_Operant2CWContainer = deviceValueOperand2CWSignalContainer;


            // Preset counter value, shown inside m_PresetCtrIntegratorStack, which holds values
            // for both PRESETCOUNTER and INTEGRATOR.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_PresetCountValueTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}PresetCounterValue", logicalNumber)), DeviceValueVirtualDataType.UInt16);
            
            // Clock start time. It uses seconds for both time units and is shown in m_ClockStack
            // for CLOCK.
            m_ContainerHelper.RegisterTimePicker(this.m_StartTimeTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}StartTimeHHMM", logicalNumber)), TimeUnit.sec, TimeUnit.sec);

            // Closed time for the preset counter, shown in m_CloseTimeStack.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_PresetCountCloseTimeTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}PresetCounterClosedTime", logicalNumber)), DeviceValueVirtualDataType.UInt16);
            
            // Delay value. CLOCK disables its stack and UpdateDefaultValues forces it to 0.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_DelayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Delay", logicalNumber)), DeviceValueVirtualDataType.UInt16);
 
            m_ContainerHelper.RegisterTimePicker(this.m_StopTimeTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}StopTimeHHMM", logicalNumber)), TimeUnit.sec, TimeUnit.sec);

            // The register boxes write to the same StartTimeHHMM and StopTimeHHMM ids as the two
            // time pickers. A register entry and a clock time therefore share storage, limited
            // here to the 0 to 65535 range.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_Operand1RegTxtBx, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}StartTimeHHMM", logicalNumber)), DeviceValueVirtualDataType.UInt32,minOperReg, maxOperReg);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_Operand2RegTxtBx, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}StopTimeHHMM", logicalNumber)), DeviceValueVirtualDataType.UInt32,minOperReg, maxOperReg);

            // Alarm call setting, using InUseNotInUse values stored as UInt16.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_AlarmCallComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}AlarmCallOnOff", logicalNumber)), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));

            // On a null or unparsable value TryParse leaves operVal16 at 0, so the box visibility
            // is worked out from 0. The empty if body is there only to run the parse.
            ushort operVal16 = 0;
            var ifOption1 = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1SignalType", logicalNumber)));
            if (ifOption1 != null && UInt16.TryParse(ifOption1.ToString(), out operVal16))
            { }
            m_Oper1Regstack.Visibility = OperandTxtBox(operVal16);
            
            ushort operVal16_2 = 0;
            var ifOption2 = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2SignalType", logicalNumber)));
            if (ifOption2 != null && UInt16.TryParse(ifOption2.ToString(), out operVal16_2))
            { }
            // Same starting visibility rule for the operand 2 register box.
            m_Oper2Regstack.Visibility = OperandTxtBox(operVal16_2);

        }
        /// <summary>
        /// Starts with an empty delegate so that every re-raise in the lambdas above can fire
        /// without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        /// <summary>
        /// The helper goes first, then each picker gets the same full dictionary. This includes the
        /// three operand 1 pickers, which all read the same ids, so hidden pickers stay current
        /// too.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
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

            if (m_Operant1CWContainer != null)
            {
                m_Operant1CWContainer.ProcessUpdatedValues(values);
            }

            if (m_Operant2CWContainer != null)
            {
                m_Operant2CWContainer.ProcessUpdatedValues(values);
            }

            if (m_OperantIntegratorContainer != null)
            {
                m_OperantIntegratorContainer.ProcessUpdatedValues(values);
            }
            
        }
        /// <summary>
        /// Runs when the operator changes. It updates the layout first and then forces defaults, so
        /// the defaults land in the controls that are now visible.
        /// </summary>
        private void m_LogicalFunctionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((m_LogicalFunctionComboBox.SelectedItem != null))
                {

                    // If the supplier returns null, ToString throws here. The catch then logs it
                    // and neither the layout nor the defaults change.
                    var x = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1SignalType", m_logicalNumber))).ToString();
                    // Tag must hold a boxed UInt16. A Tag of any other type fails this unboxing
                    // and the error is logged.
                    LogicalFunctionOperationTypes selectedOperation = (LogicalFunctionOperationTypes)(UInt16)((ComboBoxItem)m_LogicalFunctionComboBox.SelectedItem).Tag;
                    
                    
                    setLogicalFunctionParameters(selectedOperation);
                    
                    
                    UpdateDefaultValues(selectedOperation);
                }
            }

            catch (Exception ex) { ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LogicalFunctionItem and func. m_LogicalFunctionComboBox_SelectionChanged()", ex.Message); }

        }
        /// <summary>
        /// Updates the operand 1 register box when the CW picker's type changes. An event with no
        /// added items throws on AddedItems[0], and the catch then collapses the box and logs.
        /// </summary>
        private void m_SignalTypeCombo_Oper1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (e.Source != null && e.AddedItems[0] != null)
                {
                    object e1 = e.AddedItems[0];
                    // Same unboxing rule as the operator combo: Tag must be a boxed UInt16.
                    UInt16 operVal16 = (UInt16)((ComboBoxItem)e1).Tag;
                    m_Oper1Regstack.Visibility = OperandTxtBox(operVal16);
                }

            }
            catch (Exception ex) { m_Oper1Regstack.Visibility = Visibility.Collapsed; ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LogicalFunctionItem and func. m_SignalTypeCombo_Oper1_SelectionChanged()", ex.Message); }

        }
        /// <summary>
        /// Mirror of the operand 1 handler for operand 2 and m_Oper2Regstack.
        /// </summary>
        private void m_SignalTypeCombo_Oper2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (e.Source != null && e.AddedItems[0] != null)
                {
                    object e1 = e.AddedItems[0];
                    UInt16 operVal16 = (UInt16)((ComboBoxItem)e1).Tag;
                    m_Oper2Regstack.Visibility = OperandTxtBox(operVal16);
                }

            }
            catch (Exception ex) { m_Oper2Regstack.Visibility = Visibility.Collapsed; ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LogicalFunctionItem and func. m_SignalTypeCombo_Oper1_SelectionChanged()", ex.Message); }

        }
        /// <summary>
        /// Shows the register box only for the two register-bit members of SignalTypeOptionCW. Any
        /// value that isn't a named member, such as a type that fails to parse and becomes 0
        /// without being defined, gives Collapsed. So does any other defined member.
        /// </summary>
        private Visibility OperandTxtBox(UInt16 operVal16)
        {
            try
            {
                if(!IsDifferentSignalTypeCW(operVal16))
                {
                    SignalTypeOptionCW mySignalCW = (SignalTypeOptionCW)operVal16;
                    if (mySignalCW == SignalTypeOptionCW.NetDataType_UInt_U16_reg_bit || mySignalCW == SignalTypeOptionCW.NetDataType_UInt_U32_reg_bit)
                    {
                        return Visibility.Visible;
                    }
                    else
                    {
                        return Visibility.Collapsed;
                    }
                }
                else
                    return Visibility.Collapsed;
            }
            catch (Exception ex) {  ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LogicalFunctionItem and func. OperandTxtBox()", ex.Message);
            return Visibility.Collapsed;
            }

        }
        /// <summary>
        /// First sets a baseline: CW pickers visible but disabled, delay enabled, plain and
        /// integrator pickers Hidden (keeping their space), and the pulses label, close-time, clock
        /// and preset stacks Collapsed. Each operator then changes only what differs. Operators
        /// without a case keep the baseline. m_PresentCounter_label and m_DelayStack visibility are
        /// not reset in the baseline.
        /// </summary>
        private void setLogicalFunctionParameters(LogicalFunctionOperationTypes operationTypeIF)
        {
            try
            {
                    m_Operant1TypeSignalCWPickerPresenter.Visibility = m_Operant2TypeSignalCWPickerPresenter.Visibility = Visibility.Visible;
                    m_Operant1TypeSignalCWPickerPresenter.IsEnabled = m_Operant2TypeSignalCWPickerPresenter.IsEnabled = false;

                m_DelayStack.IsEnabled = true;

                m_Operant1TypeSignalPickerPresenter.Visibility = m_Operant2TypeSignalPickerPresenter.Visibility = m_OperantIntegratorTypeSignalPickerPresenter.Visibility = Visibility.Hidden;
                m_PulsesPerHour_label.Visibility = Visibility.Collapsed;
                m_CloseTimeStack.Visibility = m_ClockStack.Visibility = m_PresetCtrIntegratorStack.Visibility = Visibility.Collapsed;
                switch (operationTypeIF)
                {
                    // CLOCK shows the start and stop times and disables the delay. The CW pickers
                    // stay visible but disabled from the baseline.
                    case LogicalFunctionOperationTypes.CLOCK:
                        m_ClockStack.Visibility = Visibility.Visible;
                        m_DelayStack.IsEnabled = false;
                        break;
                    // PRESETCOUNTER swaps the CW pickers for the plain ones. Operand 2 stays
                    // disabled, and the close time and preset counter value are shown.
                    case LogicalFunctionOperationTypes.PRESETCOUNTER:
                        m_Operant1TypeSignalPickerPresenter.Visibility = m_Operant2TypeSignalPickerPresenter.Visibility = Visibility.Visible;
                        m_Operant2TypeSignalPickerPresenter.IsEnabled = false;
                        m_CloseTimeStack.Visibility = m_PresetCtrIntegratorStack.Visibility = m_PresentCounter_label.Visibility = Visibility.Visible;
                        m_Operant1TypeSignalCWPickerPresenter.Visibility = m_Operant2TypeSignalCWPickerPresenter.Visibility = Visibility.Hidden;
                        break;
                    // Gate-type operators only enable the two CW pickers that the baseline showed.
                    case LogicalFunctionOperationTypes.AND:
                    case LogicalFunctionOperationTypes.NAND:
                    case LogicalFunctionOperationTypes.OR:
                    case LogicalFunctionOperationTypes.NOR:
                    case LogicalFunctionOperationTypes.SETRESET:
                        m_Operant1TypeSignalCWPickerPresenter.IsEnabled = m_Operant2TypeSignalCWPickerPresenter.IsEnabled = true;
                        break;
                    // INTEGRATOR shows the integrator picker in place of the operand 1 pickers.
                    // The shared preset stack gets the pulses label instead of the preset counter
                    // label. The operand 2 CW picker stays visible and disabled from the baseline.
                    case LogicalFunctionOperationTypes.INTEGRATOR:
                        m_PulsesPerHour_label.Visibility = m_OperantIntegratorTypeSignalPickerPresenter.Visibility = Visibility.Visible;
                        m_DelayStack.Visibility = m_CloseTimeStack.Visibility = m_PresetCtrIntegratorStack.Visibility = Visibility.Visible;
                        m_PresentCounter_label.Visibility = Visibility.Collapsed;
                        m_Operant1TypeSignalCWPickerPresenter.Visibility = m_Operant1TypeSignalPickerPresenter.Visibility = m_Operant2TypeSignalPickerPresenter.Visibility = Visibility.Hidden;
                        break;

                }

            }
            catch (Exception ex) { ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LogicalFunctionItem and func. setLogicalFunctionParameters()", ex.Message); }
        }
        /// <summary>
        /// Forces the defaults from IFDefaultValues when the stored operand types don't fit the new
        /// operator. A null current value makes ToString throw, so nothing is forced and the error
        /// is logged.
        /// </summary>
        private void UpdateDefaultValues(LogicalFunctionOperationTypes logicalOper)
        {
            try
            {
                var ifOption1 = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1SignalType", m_logicalNumber))).ToString();
                var ifOption2 = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2SignalType", m_logicalNumber))).ToString();

                UInt16 operVal16 = 0;
                UInt16 operVal16_2 = 0;
                // A failed parse leaves each type at 0, and the checks below then judge 0.
                if (ifOption1 != null && UInt16.TryParse(ifOption1.ToString(), out operVal16))
                { }
                if (ifOption2 != null && UInt16.TryParse(ifOption2.ToString(), out operVal16_2))
                { }

                switch (logicalOper)
                {

                    case LogicalFunctionOperationTypes.AND:
                    case LogicalFunctionOperationTypes.NAND:
                    case LogicalFunctionOperationTypes.OR:
                    case LogicalFunctionOperationTypes.NOR:
                    case LogicalFunctionOperationTypes.SETRESET:
                        // Each operand is reset on its own, and only when its type isn't a
                        // SignalTypeOptionCW member. A CW type already chosen is kept.
                        if (IsDifferentSignalTypeCW(operVal16))
                        {
                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1SignalType", m_logicalNumber)), IFDefaultValues[logicalOper].Oper1, true);
                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1Number", m_logicalNumber)), IFDefaultValues[logicalOper].Oper1SignalNumber, true);
                        }
                        if (IsDifferentSignalTypeCW(operVal16_2))
                        {
                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2SignalType", m_logicalNumber)), IFDefaultValues[logicalOper].Oper2, true);
                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2Number", m_logicalNumber)), IFDefaultValues[logicalOper].Oper2SignalNumber, true);
                        }
                        break;
                    // PRESETCOUNTER uses the SignalTypeOption set instead, matching the plain
                    // pickers it shows.
                    case LogicalFunctionOperationTypes.PRESETCOUNTER:
                        if (IsDifferentSignalType(operVal16))
                        {
                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1SignalType", m_logicalNumber)), IFDefaultValues[logicalOper].Oper1, true);
                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1Number", m_logicalNumber)), IFDefaultValues[logicalOper].Oper1SignalNumber, true);
                        }
                        if (IsDifferentSignalType(operVal16_2))
                        {
                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2SignalType", m_logicalNumber)), IFDefaultValues[logicalOper].Oper2, true);
                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2Number", m_logicalNumber)), IFDefaultValues[logicalOper].Oper2SignalNumber, true);
                        }
                        break;
                    case LogicalFunctionOperationTypes.INTEGRATOR:
                        // All four operand values are reset whenever operand 1's type differs from
                        // 10. Operand 2's type is not checked.
                        if (operVal16 != 10)
                        {

                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1SignalType", m_logicalNumber)), IFDefaultValues[logicalOper].Oper1, true);
                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1Number", m_logicalNumber)), IFDefaultValues[logicalOper].Oper1SignalNumber, true);

                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2SignalType", m_logicalNumber)), IFDefaultValues[logicalOper].Oper2, true);
                            m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2Number", m_logicalNumber)), IFDefaultValues[logicalOper].Oper2SignalNumber, true);

                        }
                        break;
                    // CLOCK always resets both operands and sets Delay to 0, which fits the delay
                    // stack that the layout disables for it.
                    case LogicalFunctionOperationTypes.CLOCK:
                        m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1SignalType", m_logicalNumber)), IFDefaultValues[logicalOper].Oper1, true);
                        m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand1Number", m_logicalNumber)), IFDefaultValues[logicalOper].Oper1SignalNumber, true);

                        m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2SignalType", m_logicalNumber)), IFDefaultValues[logicalOper].Oper2, true);
                        m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Operand2Number", m_logicalNumber)), IFDefaultValues[logicalOper].Oper2SignalNumber, true);

                        m_DeviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Delay", m_logicalNumber)), (UInt16)0, true);
                        break;
                }

            }
            catch (Exception ex) { ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LogicalFunctionItem and func. UpdateDefaultValues()", ex.Message); }
        }
        /// <summary>
        /// Returns true when the value is not a named member of SignalTypeOptionCW. It is the
        /// inverse of Enum.IsDefined.
        /// </summary>
        private bool IsDifferentSignalTypeCW(UInt16 operd)
        {

            bool b = Enum.IsDefined(typeof(SignalTypeOptionCW), (int)operd);

            if (b == false)
            {
                return true;
            }
            else
            {
                return false;
            }


        }
        /// <summary>
        /// Same test against SignalTypeOption, used only for PRESETCOUNTER.
        /// </summary>
        private bool IsDifferentSignalType(UInt16 operd)
        {

            bool b = Enum.IsDefined(typeof(SignalTypeOption), (int)operd);

            if (b == false)
            {
                return true;
            }
            else
            {
                return false;
            }


        }
        /// <summary>
        /// The sender must be a Hyperlink whose Tag holds the help section. Another sender type or
        /// a null Tag throws here, since this handler has no catch.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string section = (((Hyperlink)sender).Tag).ToString();
            MyHelp.GetHelp(section);
        }
        /// <summary>
        /// Public so labels can be refreshed again later. Any failure is logged, and the labels set
        /// before it keep their new text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions") + " " + m_logicalNumber;
                m_signalName_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
                m_Output.Header = CompanyNameOEM.OEMLanguageString("Global_Output");
                m_LogicOutput_label.Content = CompanyNameOEM.OEMLanguageString("Logic_Output_Type_Label");
                m_DelaySeconds_label.Content = CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds");
                m_CloseTime_label.Content = CompanyNameOEM.OEMLanguageString("Close_Time_In_Seconds_Label");
                m_Logic.Header = CompanyNameOEM.OEMLanguageString("Global_Logic");
                m_Operand1_label.Content = CompanyNameOEM.OEMLanguageString("Operand_1_Type");
                m_Operand2_label.Content = CompanyNameOEM.OEMLanguageString("Operand_2_Type");
                m_Operator_label.Content = CompanyNameOEM.OEMLanguageString("Operator_Type_Label");
                m_PresentCounter_label.Content = CompanyNameOEM.OEMLanguageString("Preset_Counter_Value");
                m_PulsesPerHour_label.Content = CompanyNameOEM.OEMLanguageString("Global_Pulse_Hour_100");
                m_StartTime_label.Content = CompanyNameOEM.OEMLanguageString("Start_Time_Label");
                m_StopTime_label.Content = CompanyNameOEM.OEMLanguageString("Stop_Time_Label");
                m_Alarm_Label.Header = CompanyNameOEM.OEMLanguageString("Global_Alarm");
                CallOnAlarm_Label.Content = CompanyNameOEM.OEMLanguageString("Global_CallOnAlarm");
                
            }
            catch (Exception ex) { ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControl and func. LocalLanguageResource_Initialized()", ex.Message); }
        }

        /// <summary>
        /// Click Event command to the Buttom m_AqTempaleBtn to open the IxrozoAlarmCodeData window for the current logical number.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_AqTempaleBtn_Click(object sender, RoutedEventArgs e)
        {
            // Opens the alarm code window for this logical number with the internal flag signal
            // type.
            IxrozoAlarmCodeData w = new IxrozoAlarmCodeData(m_DeviceValueSupplier, m_logicalNumber, SignalTypeOptionGral.Internal_Flag, m_CompanySettings,false);

            // The window's edits are re-raised from this control, so the same listeners receive
            // them.
            w.DeviceValuesChanged += new EventHandler<DeviceValuesChangedEventArgs>((s, ea) => DeviceValuesChanged(this, ea));
            w.Topmost = true;
            w.BringIntoView();
            // WindowStartupLocation only takes effect if set before the window is shown, so it
            // comes before ShowDialog. ShowDialog blocks until the window closes.
            w.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            w.ShowDialog();
        }

    }
}
