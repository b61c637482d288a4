/*
 * Edits the settings of one pump control. Its combo boxes and text boxes are bound to device
 * values whose ids are built by formatting the pump control number into names such as
 * "PumpControl{0}PumpsCount". A UIDeviceValuesContainerHelper does the binding and raises the
 * changes that this control re-raises as DeviceValuesChanged. The constructor works out the
 * allowed pump count from the configuration flags and the other pump control's count, then
 * registers each field. Selection handlers keep dependent values and areas consistent.
 * ProcessUpdatedValues forwards incoming values and marks the virtual device's tree for rebuild
 * when a pump count arrives.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using DeviceValueId = Dorderex.InstrumentLink.DeviceInfo.DeviceValueId;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
	/// <summary>
	/// Interaction logic for PumpControl.xaml
	/// </summary>
	public partial class PumpControl : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
	{
        #region Constants

        /// <summary>
        /// Bounds for the monitoring retries text box, so 0 through 9 are accepted.
        /// </summary>
        private const ushort m_minRetries = 0;
        private const ushort m_maxRetries = 9;
        /// <summary>
        /// Combined cap on pumps across both pump controls when a Connect device has the 844011
        /// parameters enabled.
        /// </summary>
        private const ushort m_maxNumberOfPumps = 8;

        /// <summary>
        /// Fixed per-control pump limit used when an nConnect device is connected.
        /// </summary>
        private const ushort m_maxNumberOfPumpsnConnect = 2;

        /// <summary>
        /// Voltage range handed to the motor voltage text box.
        /// </summary>
        private readonly static decimal m_minVoltage = 100;
        private readonly static decimal m_maxVoltage = 500;

        #endregion Constants

        #region Members

        /// <summary>
        /// Binds each UI element to its device value id and raises DeviceValuesChanged, which the
        /// constructor forwards.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Numeric value of the pump control enum. It is formatted into every device value id and
        /// compared with 2 to choose help topics.
        /// </summary>
        private int m_pumpControlNumber;
        private EnumValueWithRawValue m_nConnect_AOType;
        /// <summary>
        /// Measurement IO types excluded from the IO type picker. It holds analog output only for
        /// an nConnect configuration and is empty otherwise.
        /// </summary>
        private EnumValueWithRawValue[] m_notMeasurementTypeValues;
        /// <summary>
        /// Bounds for the variable start level. The upper bound is the fallback when pump 1's start
        /// and stop levels cannot be read.
        /// </summary>
        private float minVariableStartLevel = 0;
        private float maxVariableStartLevel = float.MaxValue;
        /// <summary>
        /// Upper end of the number-of-pumps combo box range.
        /// </summary>
        private ushort m_NumberOfPumpsAllowed;
        /// <summary>
        /// Same object as m_deviceValueSupplier, cast so the tree rebuild flags can be set.
        /// </summary>
        private VirtualDevice m_VirtualDevice;
        private IDeviceValueSupplier m_deviceValueSupplier;
        /// <summary>
        /// Static, so it is shared by every instance; each constructor resets it to false.
        /// </summary>
        public static bool rebuildPumps = false;
        #endregion Members

        #region Constructor

        public PumpControl(IDeviceValueSupplier deviceValueSupplier, Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.PumpControlNumber pumpControlNumber, CompanyNameOEM companySettings)
		{
			InitializeComponent();
            m_deviceValueSupplier = deviceValueSupplier;
            // The supplier must be a VirtualDevice, otherwise this cast throws.
            m_VirtualDevice = (VirtualDevice)deviceValueSupplier;
            // Clears any pending rebuild request so a new control starts with none.
            rebuildPumps = false;
            m_VirtualDevice.RebuildTree = false;
            m_pumpControlNumber = (ushort)pumpControlNumber;
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control") + " " + m_pumpControlNumber;
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) LocalLanguageResource_Initialized();
            // Default cap of 8, which the device-specific branches below may replace.
            m_NumberOfPumpsAllowed = m_maxNumberOfPumps;
            if (ConfigVersion.Is844011EnableParams && (ConfigVersion.DeviceTypeConnected == DeviceType.Connect))
            {
                // Example: PumpControl1 has 3 pumps and PumpControl2 has 2, so the sum is 5. Pump
                // control 1 then gets 8 - 2 = 6. With 5 and 5 the sum is 10, which is over 8, so
                // pump control 1 keeps its own count of 5.
                ushort numberPumpControl1Pumps = (ushort)m_deviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount);
                ushort numberPumpControl2Pumps = (ushort)m_deviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount);
                ushort numberOfPumps = (ushort)(numberPumpControl1Pumps + numberPumpControl2Pumps);
                if (pumpControlNumber == DeviceValueEnums.PumpControlNumber.PumpControl1)
                {
                    if (numberOfPumps > m_maxNumberOfPumps)
                    {
                        m_NumberOfPumpsAllowed = numberPumpControl1Pumps;
                    }
                    else
                    {
                        m_NumberOfPumpsAllowed = (ushort)(m_maxNumberOfPumps - numberPumpControl2Pumps);
                    }
                }
                else if (pumpControlNumber == DeviceValueEnums.PumpControlNumber.PumpControl2)
                {
                    // Pump control 2 gets whatever pump control 1 leaves of the 8. With 5 and 5
                    // that is 3, so the stored count of 5 is forced down to 3 through
                    // IsDefaultForced.
                    m_NumberOfPumpsAllowed = (ushort)(m_maxNumberOfPumps - numberPumpControl1Pumps);
                    if (numberPumpControl2Pumps > m_NumberOfPumpsAllowed)
                    {
                        m_deviceValueSupplier.IsDefaultForced(DeviceValueId.PumpControl2PumpsCount, m_NumberOfPumpsAllowed, true);
                    }
                }
            }
            else if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect)
            {
                // On nConnect both pump controls get the same limit of 2, whatever the other's
                // count.
                m_NumberOfPumpsAllowed = m_maxNumberOfPumpsnConnect;
            }
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so listeners see the
            // PumpControl rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            if (ConfigVersion.Is844015EnableParams)
            {
                    // Hidden rather than collapsed, so the layout keeps their space while the IO
                    // type picker takes over.
                    m_PumpControl_AnalogInput.Visibility = m_AnalogInputPicker.Visibility = System.Windows.Visibility.Hidden;
                // Checks the configured device type, unlike the pump-count logic above, which
                // checks the connected type.
                if (ConfigVersion.DeviceTypeConfiguration == DeviceType.nConnect)
                {
                    m_notMeasurementTypeValues = new EnumValueWithRawValue[1];
                    m_nConnect_AOType = new EnumValueWithRawValue();
                    m_nConnect_AOType.EnumValue = DeviceValueEnums.MeasuremenIOType.Analog_Output_Acronym;
                    m_nConnect_AOType.RawValue = (int)DeviceValueEnums.MeasuremenIOType.Analog_Output_Acronym;
                    m_notMeasurementTypeValues[0] = m_nConnect_AOType;
                }
                else
                {
                    m_notMeasurementTypeValues = new EnumValueWithRawValue[0];
                }
                IOTypeIOPicker ioTypeIOPicker = new IOTypeIOPicker(typeof(DeviceValueEnums.MeasuremenIOType), m_notMeasurementTypeValues);
                m_IOTypeUnitPicker.Children.Add(ioTypeIOPicker);
                // One picker drives two ids: the level input type and the analog input number.
                m_ContainerHelper.RegisterIOTypeIOPicker(ioTypeIOPicker, EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}LevelInputType",m_pumpControlNumber)), EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}AnalogInputNumber", m_pumpControlNumber)));
            }
            else
                m_ContainerHelper.RegisterUIAnalogInputPicker(m_AnalogInputPicker, EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}AnalogInputNumber", m_pumpControlNumber)));
            
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_PumpControlInUseComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}InUseYesNo", m_pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.YesNo));
            // The pump count can be chosen from 0 up to the limit computed above.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_NumberOfPumpsNumericSelectionComboBox, 0, m_NumberOfPumpsAllowed, EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}PumpsCount", m_pumpControlNumber)), DeviceValueVirtualDataType.UInt16);
            // The simultaneous-pump range starts at 0 through the currently stored pump count. The
            // pump count handler resets it when the count changes.
            ushort currentNumberOfPumpsDefined = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}PumpsCount", m_pumpControlNumber)));
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_NumberOfSimultanPumpsInPumpControl, 0, currentNumberOfPumpsDefined, EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}SimultaneousWorkingPumpsCount", m_pumpControlNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_ControlWordInUse, EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}MonitoringInUse", m_pumpControlNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.YesNo));


            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_ControlWordNumberOfRetriesTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}MonitoringNumberOfRetry", m_pumpControlNumber)), DeviceValueVirtualDataType.UInt16, m_minRetries, m_maxRetries);

            // Motor voltage is shown and bound only with the 844011 parameters.
            if (ConfigVersion.Is844011EnableParams)
            {
                m_MVoltage.Visibility = Visibility.Visible;
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MotorVoltageTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}MotorVoltage", m_pumpControlNumber)), DeviceValueVirtualDataType.F32, m_minVoltage, m_maxVoltage);

                if (ConfigVersion.Is844011Rev06EnableParams)
                {
                    float maxStartLevel;
                    try
                    {
                        // Pump 1's start and stop levels bound the variable start level. Example:
                        // start 2.0 and stop 1.0 give a maximum of 0.5.
                        float startLevel = (float)m_deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}StartLevel", m_pumpControlNumber, 1)));
                        float stopLevel = (float)m_deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}StopLevel", m_pumpControlNumber, 1)));
                        maxStartLevel = (startLevel - stopLevel) / 2;
                    }
                    catch
                    {
                        maxStartLevel = maxVariableStartLevel;
                    }
                    m_VariableStartLevel_Label.Visibility = m_VariableStartLevelTextBox.Visibility = Visibility.Visible;
                    m_ContainerHelper.RegisterUITextBoxFormatComponent(m_VariableStartLevelTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}VariableStartLevel", m_pumpControlNumber)), DeviceValueVirtualDataType.F32, minVariableStartLevel, maxStartLevel);
                }
            }
        }

        #endregion Constructor

        #region Event Handlers

        /// <summary>
        /// Keeps the simultaneous-pump count consistent with a newly chosen pump count.
        /// </summary>
        private void m_NumberOfPumpsNumericSelectionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The selection can be null while items are rebuilt, so nothing is done then.
                if (m_NumberOfPumpsNumericSelectionComboBox.SelectedItem != null)
                {
                    // keep the number of simultaneous pumps within the new number of pumps
                    ushort currentSelectedNumberOfSimultaneousPumps = (ushort)m_deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}SimultaneousWorkingPumpsCount", m_pumpControlNumber)));
                    // Item tags hold the count as a boxed ushort.
                    int newSelectedNumberOfPumps = (ushort)((ComboBoxItem)m_NumberOfPumpsNumericSelectionComboBox.SelectedItem).Tag;
                    // Skipped until the simultaneous-pump combo box has been populated.
                    if (m_NumberOfSimultanPumpsInPumpControl.Items.Count > 0)
                    {
                        m_NumberOfSimultanPumpsInPumpControl.ResetRange(0, newSelectedNumberOfPumps, 0);
                        // Example: 3 simultaneous pumps and a new pump count of 2 force the
                        // simultaneous count to 2. A new count of 0 forces it to 0.
                        if (currentSelectedNumberOfSimultaneousPumps > newSelectedNumberOfPumps)
                        {
                            m_deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}SimultaneousWorkingPumpsCount", m_pumpControlNumber)), (ushort)newSelectedNumberOfPumps, true);
                        }
                        // Example: going from 0 pumps to 2 while simultaneous is 0 forces it to 1,
                        // so at least one pump can run. This uses the value read before the clamp
                        // above.
                        if((newSelectedNumberOfPumps > 0) && (currentSelectedNumberOfSimultaneousPumps == 0))
                        {
                            m_deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}SimultaneousWorkingPumpsCount", m_pumpControlNumber)), (ushort)1, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a bad selection leaves the UI
                // running.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControl and func. m_NumberOfPumpsNumericSelectionComboBox_SelectionChanged()", ex.Message);
            }
        }


        private void m_PumpControlInUseComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_PumpControlInUseComboBox.SelectedItem != null)
                {
                    // The whole setup area is usable only while the pump control is set to Yes.
                    bool enableColumn = (ushort)((ComboBoxItem)m_PumpControlInUseComboBox.SelectedItem).Tag == (ushort)DeviceValueEnums.YesNo.Yes;
                    m_SetupArea.IsEnabled = enableColumn;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControl and func. m_PumpControlInUseComboBox_SelectionChanged()", ex.Message);
            }
        }

        private void m_ControlWordInUse_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_ControlWordInUse.SelectedItem != null)
                {
                    // The retries box is editable only while monitoring is set to Yes.
                    bool isControlWordInUse = (ushort)((ComboBoxItem)m_ControlWordInUse.SelectedItem).Tag == (ushort)DeviceValueEnums.YesNo.Yes;
                    m_ControlWordNumberOfRetriesTextBox.IsEnabled = isControlWordInUse;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControl and func. m_ControlWordInUse_SelectionChanged()", ex.Message);
            }
        }

        #endregion Event Handlers

        #region Help!
        /// <summary>
        /// Pump control 2 ignores the hyperlink's Tag and uses its own fixed help reference.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            var helpReference = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            if (m_pumpControlNumber == 2)
            {
                helpReference = "1311220721";
            }
            MyHelp.GetHelp(helpReference);
        }
        /// <summary>
        /// Passes the hyperlink's reference plus a control word reference chosen by pump control
        /// number.
        /// </summary>
        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            var helpReference = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            string helpReferenceCW = "1311220726";
            if (m_pumpControlNumber == 2)
            {
                helpReferenceCW = "1502031240";
            }
            MyHelp.GetHelp(helpReference, helpReferenceCW);
        }
        #endregion Help!



		#region IUIDeviceValuesContainer Members

		/// <summary>
		/// Initialized with an empty handler, so raising it needs no null check.
		/// </summary>
		public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

		public void ProcessUpdatedValues(
			Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
		{
			// The helper updates the bound controls first; the tree flags are set afterwards.
			m_ContainerHelper.ProcessUpdatedValues(values);
            // Because this is an else-if, a batch holding both pump counts marks only the
            // PumpControl1 root for rebuild.
            if(values.ContainsKey(DeviceValueId.PumpControl1PumpsCount))
            {
                m_VirtualDevice.RebuildTree = true;
                m_VirtualDevice.SelectedNodetoRebuild = TreeNodeIdentifier.PumpControl1Root;
            }
            else if(values.ContainsKey(DeviceValueId.PumpControl2PumpsCount))
            {
                m_VirtualDevice.RebuildTree = true;
                m_VirtualDevice.SelectedNodetoRebuild = TreeNodeIdentifier.PumpControl2Root;
            }

        }

		#endregion

        #region IUICompanyLanguages Members

        /// <summary>
        /// Replaces the default XAML label text with OEM-localized strings. The constructor calls
        /// this only for companies other than Dorderex. The header title is localized there
        /// instead. A failed lookup is logged, and any labels not yet set keep their XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {

            try
            {
                m_InUseQuestion.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_General.Header = CompanyNameOEM.OEMLanguageString("Global_General");
                m_PumpControl_AnalogInput.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Analog_Input");
                m_NumberOfPumps.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_NumberOf");
                m_NumberOfSimultaneousPumps.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Simultaneous_NumberOf");
                m_MotorVoltage_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Motor_Voltage");
                m_VariableStartLevel_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Start_Variable");
                m_ControlWord.Header = CompanyNameOEM.OEMLanguageString("Global_Control_Word");
                // The control word "in use" label reuses the same key as the general "in use"
                // question.
                m_InUseQuestionCW.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_NumberOfRetries.Content = CompanyNameOEM.OEMLanguageString("Global_Control_Word_Retries_NumberOf");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControl and func. LocalLanguageResource_Initialized()", ex.Message);
            }

        }

        #endregion
    }
}
