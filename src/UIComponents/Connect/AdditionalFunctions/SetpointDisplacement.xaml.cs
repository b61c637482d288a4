/*
 * Builds a panel for one pump control's setpoint displacement settings: an in-use choice, an
 * offset, a time duration, and optional start and stop times. The constructor registers each input
 * with a UIDeviceValuesContainerHelper under a device value id built from the pump control number.
 * That helper fills the inputs from incoming values and reports edits, which this control
 * re-raises as its own DeviceValuesChanged event. Two selection handlers enable or disable parts
 * of the panel from the current choices, and label texts come from the OEM language strings.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;

namespace Dorderex.InstrumentLink.UIComponents.Connect.AdditionalFunctions
{
    /// <summary>
    /// Interaction logic for SetpointDisplacement.xaml
    /// </summary>
    public partial class SetpointDisplacement : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// These are passed as the lower and upper bounds when the time duration box is registered
        /// in the constructor, giving a range of 0 through 60.
        /// </summary>
        private const UInt16 minTimeDurationMin = 0;
        private const UInt16 maxTimeDurationMin = 60;

        /// <summary>
        /// Links the registered inputs to their device values. It is created in the constructor,
        /// before any registration, and later receives every update through ProcessUpdatedValues.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Event to listen for when settings change and need to be updated to the controller.
        /// </summary>
        public event System.EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged =
            delegate(object sender, DeviceValuesChangedEventArgs ea) { };

        /// <summary>
        /// A private index value to keep track of what pump control thus which channel of values to retrieve for.
        /// </summary>
        private int m_pumpControlNumber;

        /// <summary>
        /// The Setpoint Displacement Control Constructor
        /// </summary>
        /// <param name="deviceValueSupplier"></param>
        /// <param name="pumpControlNumber"></param>
        /// <param name="companySettings"></param>
        /// <param name="isPumpControlinUse"></param>
        public SetpointDisplacement(IDeviceValueSupplier deviceValueSupplier, DeviceValueEnums.PumpControlNumber pumpControlNumber, CompanyNameOEM companySettings, bool isPumpControlinUse)
        {
            // This must run before any named element such as m_HeaderTitle is touched, because it
            // creates those elements.
            InitializeComponent();
            // The enum's numeric value is stored, and that number, not the enum member name, is
            // put into each id string below. For a value of 2, the offset id is parsed from
            // "PumpControl2SetpointOffset".
            this.m_pumpControlNumber = (UInt16)pumpControlNumber;
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Setpoint_Displacement_Label");

            // The header has just been set for every company. For other OEM companies, all labels,
            // the header included, are set again through LocalLanguageResource_Initialized.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            m_AddFunctionsNoPumpsInPumpControl.IsEnabled = isPumpControlinUse;     // All UI Functions are Diabled depending on whether a Pump Control is In Use or Not

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so listeners see the panel
            // rather than the helper. The empty default delegate on DeviceValuesChanged means this
            // call never meets a null event.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Both choice lists hold UInt16 device values shown through an enum: YesNo here and
            // InUseNotInUse for the time-operated list. The offset is registered as an F32 and the
            // duration as a UInt16.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_UseSetpointDisplacementComboBox,
                                                              EnumHelper.Parse<DeviceValueId>("PumpControl" + m_pumpControlNumber + "SetpointOffsetInUseYesNo"),
                                                              DeviceValueVirtualDataType.UInt16,
                                                              typeof(YesNo));

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_OffsetTextBox,
                                                              EnumHelper.Parse<DeviceValueId>("PumpControl" + m_pumpControlNumber + "SetpointOffset"),
                                                              DeviceValueVirtualDataType.F32);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_TimeDurationTextBox,
                                                              EnumHelper.Parse<DeviceValueId>("PumpControl" + m_pumpControlNumber + "SetpointOffsetMaxTime"),
                                                              DeviceValueVirtualDataType.UInt16,
                                                              minTimeDurationMin, maxTimeDurationMin);

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_TimeOperatedComboBox,
                                                              EnumHelper.Parse<DeviceValueId>("PumpControl" + m_pumpControlNumber + "SetpointStartStopTimeYesNo"),
                                                              DeviceValueVirtualDataType.UInt16,
                                                              typeof(InUseNotInUse));

            // Start and stop times are registered with seconds for both time unit arguments.
            m_ContainerHelper.RegisterTimePicker(m_StartTimeTextBox,
                                                 EnumHelper.Parse<DeviceValueId>("PumpControl" + m_pumpControlNumber + "SetpointStartTime"),
                                                 TimeUnit.sec,
                                                 TimeUnit.sec);
            m_ContainerHelper.RegisterTimePicker(m_StopTimeTextBox,
                                                 EnumHelper.Parse<DeviceValueId>("PumpControl" + m_pumpControlNumber + "SetpointStopTime"),
                                                 TimeUnit.sec,
                                                 TimeUnit.sec);
        }

        private void m_StartLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The start and stop time inputs are enabled only while the second entry of the
            // time-operated list is chosen. With no selection (index -1) or the first entry
            // chosen, both are disabled.
            m_StartTimeTextBox.IsEnabled = m_TimeOperatedComboBox.SelectedIndex == 1;
            m_StopTimeTextBox.IsEnabled = m_TimeOperatedComboBox.SelectedIndex == 1;
        }

        /// <summary>
        /// Call to process an updated set of device values.
        /// </summary>
        /// <param name="values">A `Dictionary` of `DeviceValueId`'s and values that have been updated.</param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Hands the whole dictionary to the helper, which updates the registered inputs; this
            // control adds no handling of its own.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void m_UseSetpointDisplacementComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // The cast from Tag is an unboxing conversion, so each item's Tag must hold a boxed
            // UInt16. The setup group is enabled only when that value equals 1.
            m_UseSetpointDisplacementGroupBox.IsEnabled = (UInt16)((ComboBoxItem)m_UseSetpointDisplacementComboBox.SelectedItem).Tag == 1;
        }

        #region EventHandlers
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag, turned into text, is the key passed to the help lookup.
            var tagValue = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tagValue);
        }
        #endregion

        /// <summary>
        /// Called by MyLanguages when starting wanting to change language.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // An exception from any lookup is logged and not rethrown. Labels after the failing
            // one keep their previous text, and the panel stays open.
            try
            {
                
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Setpoint_Displacement_Label");
                m_InUseQuestion.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_UseSetpointDisplacementGroupBox.Header = CompanyNameOEM.OEMLanguageString("Global_Setup");
                m_Offsetlb.Content = CompanyNameOEM.OEMLanguageString("Offset_Label");
                m_Time_Durationlb.Content = CompanyNameOEM.OEMLanguageString("Time_Duration_Label");
                m_Use_Time_Operatedlb.Content = CompanyNameOEM.OEMLanguageString("Use_Time_Operated_Label");
                m_StartTimelb.Content = CompanyNameOEM.OEMLanguageString("Start_Time_Label");
                m_StopTimelb.Content = CompanyNameOEM.OEMLanguageString("Stop_Time_Label");
              
            }
            catch (Exception exp)
            {
                // exception in add functions tab control language change
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FlowCalculation and func. LocalLanguageResource_Initialized()", exp.Message);
            }
        }
    }
}
