/*
 * Shows and edits the flow calculation settings of one pump control. The constructor first works
 * out the allowed start and stop level ranges from the device's sequence and setpoint limits. It
 * then registers each combo box and text box with a UIDeviceValuesContainerHelper under a device
 * value id that carries the pump control number. The helper raises change events, which are
 * forwarded with this control as sender. Updated values pushed through ProcessUpdatedValues are
 * handed to the same helper.
 */
using System.Windows.Controls;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Collections.Generic;
using System.Windows;
using System;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using GetLimitsOperations = Dorderex.InstrumentLink.Common.GetLimitsOperations;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1
{
    /// <summary>
    /// Interaction logic for FlowCalculation.xaml
    /// </summary>
    public partial class FlowCalculation : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// The volume size may be any non-negative float. The start and stop ranges below default
        /// to the full float range and are narrowed only for pump control 1 or 2.
        /// </summary>
        private const float minVolumeSize = 0.0f;
        private const float maxVolumeSize = float.MaxValue;

        private float minStartLevel = float.MinValue;
        private float maxStartLevel = float.MaxValue;

        private float minStopLevel = float.MinValue;
        private float maxStopLevel = float.MaxValue;

        UIDeviceValuesContainerHelper m_ContainerHelper;
        int m_pumpControlNumber;

        public FlowCalculation(IDeviceValueSupplier deviceValueSupplier, DeviceValueEnums.PumpControlNumber pumpControlNumber)
        {
            InitializeComponent();
            // The enum is narrowed to its numeric value, and that value is what gets formatted
            // into every id name below. For example, a value of 1 turns
            // "PumpControl{0}FlowVolumeSize" into "PumpControl1FlowVolumeSize".
            m_pumpControlNumber = (ushort)pumpControlNumber;

            // The limits must be known before the text boxes are registered further down, because
            // they are passed there as min and max. Any other pump control number keeps the full
            // float range.
            if (pumpControlNumber == DeviceValueEnums.PumpControlNumber.PumpControl1)
            {
                // The stop level's minimum comes from the sequence-type limit and its maximum from
                // the setpoint limit. The start level below takes them the other way round, with 0
                // as an extra argument to the max lookup. Each result is cast to float.
                minStopLevel = (float)GetLimitsOperations.SeqTypeAllowed.getMinValuefromMaxSeqType(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1);
                maxStopLevel = (float)GetLimitsOperations.SetPumpLimits.getMaxValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1);
                //startstop 
                minStartLevel = (float)GetLimitsOperations.SetPumpLimits.getMinValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1);
                maxStartLevel = (float)GetLimitsOperations.SeqTypeAllowed.getMaxValuefromMinSeqType(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC1,0);
            }
            else if (pumpControlNumber == DeviceValueEnums.PumpControlNumber.PumpControl2)
            {
                minStopLevel = (float)GetLimitsOperations.SeqTypeAllowed.getMinValuefromMaxSeqType(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2);
                maxStopLevel = (float)GetLimitsOperations.SetPumpLimits.getMaxValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2);
                //startstop
                minStartLevel = (float)GetLimitsOperations.SetPumpLimits.getMinValuefromSetpoint(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2);
                maxStartLevel = (float)GetLimitsOperations.SeqTypeAllowed.getMaxValuefromMinSeqType(deviceValueSupplier, DeviceValueEnums.SeqType.FlowCalcPC2,0); 
            }
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Flow_Calculation_Label");


            // Both flags are read once, here, so later updates through ProcessUpdatedValues do not
            // change whether this control is enabled. Unboxing with (ushort) needs the stored
            // value to be a boxed ushort, or the cast throws InvalidCastException. It is enabled
            // only when the pump control has at least one pump and PrimaryFunction equals 2.
            bool flagPumpControlPumpsCount = (ushort)deviceValueSupplier.GetCurrentValue(
                                             EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}PumpsCount"
                                             , m_pumpControlNumber))) > 0;
            bool flagPrimaryFunction = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.PrimaryFunction) == 2;
            m_AddFunctionsNoPumpsInPumpControl.IsEnabled = flagPumpControlPumpsCount && flagPrimaryFunction;


            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Events are re-raised with this control as sender, so listeners see the container and
            // not the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_UseFlowCalculationComboBox,
                                                            EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowInUseYesNo", m_pumpControlNumber)),
                                                            DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.YesNo));

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_VolumeUnitComboBox,
                                                              EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowVolumeUnit", m_pumpControlNumber)),
                                                              DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.VolumeUnit));
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_VolumeSizeTextBox,
                                                                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowVolumeSize", m_pumpControlNumber)),
                                                                DeviceValueVirtualDataType.F32, minVolumeSize, maxVolumeSize);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StartLevelTextBox,
                                                                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowStartLevelVolume", m_pumpControlNumber)),
                                                                DeviceValueVirtualDataType.F32, minStartLevel, maxStartLevel);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StopLevelTextBox,
                                                                EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowStopLevelVolume", m_pumpControlNumber)),
                                                                DeviceValueVirtualDataType.F32, minStopLevel, maxStopLevel);
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_FlowUnitComboBox,
                                                              EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}FlowFlowUnit", m_pumpControlNumber)),
                                                              DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.FlowUnit));
        }
        
        /// <summary>
        /// The empty default handler means the event can be raised without a null check, even with
        /// no subscribers.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper updates the controls registered with it in the constructor.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void m_UseFlowCalculationComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The settings group is enabled only while the selected item's Tag, unboxed as ushort,
            // equals YesNo.Yes. Any other choice disables the whole group.
            m_UseFlowCalculationGroupBox.IsEnabled = (ushort)((ComboBoxItem)m_UseFlowCalculationComboBox.SelectedItem).Tag == (ushort)DeviceValueEnums.YesNo.Yes;
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink, or the cast throws. A missing Tag gives a null tag
            // string.
            System.Windows.Documents.Hyperlink x = (System.Windows.Documents.Hyperlink)sender;
            string tag = x.Tag?.ToString();
            HelpFile.MyHelp.GetHelp(tag);
        }
    }
}
