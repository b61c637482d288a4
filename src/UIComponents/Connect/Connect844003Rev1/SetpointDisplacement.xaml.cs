/*
 * Builds the setpoint displacement settings for one pump control and keeps them in step with the
 * device. The constructor reads the pump count and primary function to enable one block, then
 * binds a yes/no combo, an offset box, a bounded time box, a time-operated combo and start and
 * stop time pickers to device values. Each of those value ids is built from the pump control
 * number. Edits leave through the helper's DeviceValuesChanged event, and device updates come back
 * in through ProcessUpdatedValues to the same helper. The selection handlers then enable or
 * disable the controls that depend on each combo.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using YesNo = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.YesNo;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1
{
    /// <summary>
    /// Interaction logic for SetpointDisplacement.xaml
    /// </summary>
    public partial class SetpointDisplacement : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Lower and upper bounds handed to the helper for the max-time text box, giving a range of
        /// 0 to 60.
        /// </summary>
        private const ushort minTimeDurationMin = 0;
        private const ushort maxTimeDurationMin = 60;
        /// <summary>
        /// Holds every binding made in the constructor, so ProcessUpdatedValues and the change
        /// event both depend on it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        public SetpointDisplacement(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, CompanyNameOEM companySettings)
        {
            InitializeComponent();
           
            //Enable Block Based on Number of Pumps and Primary Function
                bool hasPumps = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"PumpControl{pumpControlNumber}PumpsCount")) > 0;
                bool isInLevelControl = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.PrimaryFunction) == 2;
                // The block is enabled only when both hold: at least one pump, and PrimaryFunction
                // equal to 2.
                m_AddFunctionsNoPumpsInPumpControl.IsEnabled = hasPumps && isInLevelControl;
            
           
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Setpoint_Displacement_Label");
            
            
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raised with this control as sender, so listeners see this panel rather than the
            // helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(
                m_UseSetpointDisplacementComboBox, 
                EnumHelper.Parse<DeviceValueId>($"PumpControl{pumpControlNumber}SetpointOffsetInUseYesNo"),
                DeviceValueVirtualDataType.UInt16,
                typeof(YesNo));

            // The offset is bound as a 32-bit float and is given no range here, unlike the time
            // box below.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                m_OffsetTextBox,
                EnumHelper.Parse<DeviceValueId>($"PumpControl{pumpControlNumber}SetpointOffset"),
                DeviceValueVirtualDataType.F32);            
            
            // The constants pass as min and max, so this box is limited to 0 through 60.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                m_TimeDurationTextBox,
                EnumHelper.Parse<DeviceValueId>($"PumpControl{pumpControlNumber}SetpointOffsetMaxTime"),
                DeviceValueVirtualDataType.UInt16,
                minTimeDurationMin,
                maxTimeDurationMin);    
            
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(
                m_TimeOperatedComboBox,
                EnumHelper.Parse<DeviceValueId>($"PumpControl{pumpControlNumber}SetpointStartStopTimeYesNo"),
                DeviceValueVirtualDataType.UInt16,
                typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.InUseNotInUse));

            // Both unit arguments are seconds, for the start time and the stop time alike.
            m_ContainerHelper.RegisterTimePicker(
                m_StartTimeTextBox,
                EnumHelper.Parse<DeviceValueId>($"PumpControl{pumpControlNumber}SetpointStartTime"),
                TimeUnit.sec, 
                TimeUnit.sec);

            m_ContainerHelper.RegisterTimePicker(
               m_StopTimeTextBox,
               EnumHelper.Parse<DeviceValueId>($"PumpControl{pumpControlNumber}SetpointStopTime"),
               TimeUnit.sec,
               TimeUnit.sec);

        }

        private void m_StartLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 1 is the second combo entry; any other index, including -1 when nothing is
            // selected, disables both pickers.
            m_StartTimeTextBox.IsEnabled = m_TimeOperatedComboBox.SelectedIndex == 1;
            m_StopTimeTextBox.IsEnabled = m_TimeOperatedComboBox.SelectedIndex == 1;
        }

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void m_UseSetpointDisplacementComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {   
            // Expects the selected item to be a ComboBoxItem whose Tag is a boxed ushort; the
            // group is enabled only when that Tag equals 1.
            m_UseSetpointDisplacementGroupBox.IsEnabled = (ushort)((ComboBoxItem)m_UseSetpointDisplacementComboBox.SelectedItem).Tag == 1;
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag carries the help path, so the sender must be a Hyperlink with a
            // Tag set.
            string path = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(path);
        }
    }
}
