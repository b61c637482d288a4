/*
 * Builds the flow-calculation settings panel for one pump control and binds each of its inputs to
 * a per-pump device value through a UIDeviceValuesContainerHelper. The constructor first works out
 * the start and stop level limits from the device, then sets the label texts, then registers each
 * combo box and text box with the helper, with those limits where they apply. Values coming in
 * from the device are passed on to the helper through ProcessUpdatedValues. Changes reported by
 * the helper are raised again from this control's own DeviceValuesChanged event. The settings
 * group is enabled only while the in-use combo box is set to Yes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;

using Dorderex.InstrumentLink.UIComponents.Connect;
using GetLimitsOperations = Dorderex.InstrumentLink.Common.GetLimitsOperations;

namespace Dorderex.InstrumentLink.UIComponents.Connect.AdditionalFunctions
{
    /// <summary>
    /// Interaction logic for FlowCalculation.xaml
    /// </summary>
    public partial class FlowCalculation : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Range for the volume size text box: any value from zero up to the largest float.
        /// </summary>
        private const float minVolumeSize = 0;
        private const float maxVolumeSize = float.MaxValue;
        /// <summary>
        /// Range for the correction factor, 0.5 to 1 inclusive. It is only used when that field is
        /// registered.
        /// </summary>
        private static readonly decimal m_minCF = 0.5M;
        private static readonly decimal m_maxCF = 1;

        /// <summary>
        /// These start out as the widest float range, so the level text boxes have no real limit
        /// unless the constructor's switch overwrites them.
        /// </summary>
        float minStartLevel = float.MinValue;
        float maxStartLevel = float.MaxValue;
        float minStopLevel = float.MinValue;
        float maxStopLevel = float.MaxValue;

        UIDeviceValuesContainerHelper m_ContainerHelper;

        int m_pumpControlNumber;


        public FlowCalculation(IDeviceValueSupplier deviceValueSupplier, DeviceValueEnums.PumpControlNumber pumpControlNumber, bool isPumpControlinUse)
        {
            InitializeComponent();

            // The enum's numeric value is stored, not its name, and it is formatted into every
            // DeviceValueId name below. The number must match the digit in those ids, or
            // EnumHelper.Parse will not find the matching id.
            m_pumpControlNumber = (ushort)pumpControlNumber;

            switch (pumpControlNumber)
            {
                case DeviceValueEnums.PumpControlNumber.PumpControl1:
                    // The limits are read from the device before any text box is registered,
                    // because registration copies the min/max values given to it. The stop level
                    // takes its minimum from the max-sequence lookup and its maximum from the
                    // setpoint limit. The start level takes its minimum from the setpoint limit
                    // and its maximum from the min-sequence lookup.
                    minStopLevel = (float)GetLimitsOperations.SeqTypeAllowed.getMinValuefromMaxSeqType(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1);
                    maxStopLevel = (float)GetLimitsOperations.SetPumpLimits.getMaxValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1);
                    minStartLevel = (float)GetLimitsOperations.SetPumpLimits.getMinValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1);
                    maxStartLevel = (float)GetLimitsOperations.SeqTypeAllowed.getMaxValuefromMinSeqType(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1, 0);
                    break;
                case DeviceValueEnums.PumpControlNumber.PumpControl2:
                    minStopLevel = (float)GetLimitsOperations.SeqTypeAllowed.getMinValuefromMaxSeqType(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2);
                    maxStopLevel = (float)GetLimitsOperations.SetPumpLimits.getMaxValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2);
                    minStartLevel = (float)GetLimitsOperations.SetPumpLimits.getMinValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2);
                    maxStartLevel = (float)GetLimitsOperations.SeqTypeAllowed.getMaxValuefromMinSeqType(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2, 0);
                    break;
                // Any other pump control number leaves the level limits at
                // float.MinValue/MaxValue, so those fields have no range limit.
                default:
                    break;
            }
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Flow_Calculation_Label");

            // Label texts are replaced only for other OEM companies; for Dorderex the labels keep
            // their designed content.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            // When the pump control has no pumps in use, this part of the panel is disabled.
            m_AddFunctionsNoPumpsInPumpControl.IsEnabled = isPumpControlinUse;

            // The helper must exist before any Register call. Its change event is forwarded with
            // this control as sender, so listeners see the panel rather than the helper.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            //FlowInUseYesNo
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_UseFlowCalculationComboBox,
                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowInUseYesNo", m_pumpControlNumber)),
                DeviceValueVirtualDataType.UInt16,
                typeof(DeviceValueEnums.YesNo));

            //FlowVolumeUnit
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_VolumeUnitComboBox,
                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowVolumeUnit", m_pumpControlNumber)),
                DeviceValueVirtualDataType.UInt16,
                typeof(DeviceValueEnums.VolumeUnit));

            //FlowVolumeSize
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_VolumeSizeTextBox,
                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowVolumeSize", m_pumpControlNumber)),
                DeviceValueVirtualDataType.F32, minVolumeSize, maxVolumeSize);

            //FlowStartLevelVolume           
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StartLevelTextBox,
                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowStartLevelVolume", m_pumpControlNumber)),
                DeviceValueVirtualDataType.F32, minStartLevel, maxStartLevel);

            //FlowStopLevelVolume       
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StopLevelTextBox,
                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowStopLevelVolume", m_pumpControlNumber)),
                DeviceValueVirtualDataType.F32, minStopLevel, maxStopLevel);

            //FlowFlowUnit
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_FlowUnitComboBox,
                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowFlowUnit", m_pumpControlNumber)),
                DeviceValueVirtualDataType.UInt16,
                typeof(DeviceValueEnums.FlowUnit));

            // The correction factor label and text box are shown and bound only when this flag is
            // set. Otherwise the text box is never registered and no device value flows through
            // it.
            if (ConfigVersion.Is844011Rev06EnableParams)
            {
                //FlowCorrectionFactor
                m_CorrFactorlb.Visibility = System.Windows.Visibility.Visible;
                m_CorrFactorTextBox.Visibility = System.Windows.Visibility.Visible;
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_CorrFactorTextBox,
                    EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowCorrectionFactor", m_pumpControlNumber)),
                    DeviceValueVirtualDataType.F32, m_minCF, m_maxCF);
            }

        }



        /// <summary>
        /// It starts with an empty handler, so the forwarding lambda can raise it even when no one
        /// has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, args) =>
        {
        };
        /// <summary>
        /// The helper routes each updated value to the control that was registered for its
        /// DeviceValueId.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void m_UseFlowCalculationComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The item's Tag must hold a boxed ushort, because unboxing needs the exact type. The
            // setup group box becomes editable only when that value equals YesNo.Yes.
            m_UseFlowCalculationGroupBox.IsEnabled = ((ushort)((ComboBoxItem)m_UseFlowCalculationComboBox.SelectedItem).Tag == (ushort)DeviceValueEnums.YesNo.Yes);
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag text names the help topic that is opened.
            string tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tag);
        }

        /// <summary>
        /// This only swaps label texts for OEM strings. Any exception while setting them is written
        /// to the program log, so the panel still loads with its designed labels.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_InUseQuestion.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_UseFlowCalculationGroupBox.Header = CompanyNameOEM.OEMLanguageString("Global_Setup");
                m_Volume_Unitlb.Content = CompanyNameOEM.OEMLanguageString("Volume_Unit_Label");
                m_Volume_Sizelb.Content = CompanyNameOEM.OEMLanguageString("Volume_Size_Label");
                m_StartLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Start");
                m_StopLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Stop");
                m_Flow_Unitlb.Content = CompanyNameOEM.OEMLanguageString("Flow_Unit_Label");
                m_CorrFactorlb.Content = CompanyNameOEM.OEMLanguageString("Global_Capacity_Factor_Multi_Pumps");
            }
            catch (Exception Ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FlowCalculation and func. LocalLanguageResource_Initialized()", Ex.Message);
            }
        }
    }
}
