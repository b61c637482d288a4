/*
 * Four stop criteria for depth pumping (flow, speed, current and power change) are edited here.
 * Each criterion pairs a yes/no combo box with a text box. All four combo boxes are bound to one
 * shared device value and each picks its own bit. Each text box is bound to its own UInt16 value
 * within the same 0 to 1000 range. Device updates and user edits pass through the container
 * helper. Each combo box's selection handler enables or disables the matching text box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;

using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;


namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3
{
    /// <summary>
    /// Interaction logic for EnergyOptimizingDepthPumpingStopCriteria.xaml
    /// </summary>
    public partial class EnergyOptimizingDepthPumpingStopCriteria : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Private variables
        /// <summary>
        /// Holds every control-to-device-value binding registered in the constructor;
        /// ProcessUpdatedValues forwards updates to it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// minSec and maxSec are passed, boxed as object, as the range for all four text boxes, so
        /// every criterion shares the limits 0 to 1000.
        /// </summary>
        private const uint minSec = 0;
        private const uint maxSec = 1000;
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceValueSupplier">The interface to the data</param>
        public EnergyOptimizingDepthPumpingStopCriteria(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            // Texts are replaced from the language resources only for other OEM builds; the
            // Dorderex build keeps the XAML defaults.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) //Gia na allaxoun ta Texts stin othoni analoga me tin app
            {
                LocalLanguageResource_Initialized();
            }

            // Must come after InitializeComponent, because the registrations below reference
            // controls created from the XAML; the lambda re-raises the helper's event with this
            // control as sender.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            // All four combo boxes register the same device value,
            // EnergyOptimizingPumpControl1DepthPumpningInUseYesNo, with bit numbers 1 to 4, so
            // flow, speed, current and power each toggle a separate flag inside that one value.
            m_ContainerHelper.RegisterUIEnumOneBitComboBoxComponent(m_FlowChangeComboBox, DeviceValueId.EnergyOptimizingPumpControl1DepthPumpningInUseYesNo, 1, typeof(YesNo));

            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_FlowChangeTextBox, DeviceValueId.EnergyOptimizingPumpControlDepthPumpningFlowChange, DeviceValueVirtualDataType.UInt16, (object)minSec, (object)maxSec);

            m_ContainerHelper.RegisterUIEnumOneBitComboBoxComponent(m_SpeedChangeComboBox, DeviceValueId.EnergyOptimizingPumpControl1DepthPumpningInUseYesNo, 2, typeof(YesNo));

            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_SpeedChangeTextBox, DeviceValueId.EnergyOptimizingPumpControlDepthPumpningSpeedChange, DeviceValueVirtualDataType.UInt16, (object)minSec, (object)maxSec);

            m_ContainerHelper.RegisterUIEnumOneBitComboBoxComponent(m_CurrentChangeComboBox, DeviceValueId.EnergyOptimizingPumpControl1DepthPumpningInUseYesNo, 3, typeof(YesNo));

            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_CurrentChangeTextBox, DeviceValueId.EnergyOptimizingPumpControlDepthPumpningCurrentChange, DeviceValueVirtualDataType.UInt16, (object)minSec, (object)maxSec);

            m_ContainerHelper.RegisterUIEnumOneBitComboBoxComponent(m_PowerChangeComboBox, DeviceValueId.EnergyOptimizingPumpControl1DepthPumpningInUseYesNo, 4, typeof(YesNo));

            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_PowerChangeTextBox, DeviceValueId.EnergyOptimizingPumpControlDepthPumpningPowerChange, DeviceValueVirtualDataType.UInt16, (object)minSec, (object)maxSec);
        }
        #endregion

        #region IUIDeviceValuesContainer Members
        /// <summary>
        /// Starts with an empty handler so the helper's lambda can raise it without a null check
        /// even when nothing has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };


        /// <summary>
        /// Only the helper receives updates, since this control registers no child containers of
        /// its own.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

 
 
        #endregion

        /// <summary>
        /// The text box is editable only while the selected item's Tag is 1; a null selection
        /// leaves its enabled state unchanged. The three handlers below follow the same rule for
        /// speed, current and power.
        /// </summary>
        private void m_FlowChangeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_FlowChangeComboBox.SelectedItem != null)
            {
                m_FlowChangeTextBox.IsEnabled = (ushort)((ComboBoxItem)m_FlowChangeComboBox.SelectedItem).Tag == 1;
            }
        }

        private void m_SpeedChangeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_SpeedChangeComboBox.SelectedItem != null)
            {
                m_SpeedChangeTextBox.IsEnabled = (ushort)((ComboBoxItem)m_SpeedChangeComboBox.SelectedItem).Tag == 1;
            }
        }

        private void m_CurrentChangeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_CurrentChangeComboBox.SelectedItem != null)
            {
                m_CurrentChangeTextBox.IsEnabled = (ushort)((ComboBoxItem)m_CurrentChangeComboBox.SelectedItem).Tag == 1;
            }
        }

        private void m_PowerChangeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_PowerChangeComboBox.SelectedItem != null)
            {
                m_PowerChangeTextBox.IsEnabled = (ushort)((ComboBoxItem)m_PowerChangeComboBox.SelectedItem).Tag == 1;
            }
        }

        /// <summary>
        /// Replaces the four label texts with language-resource strings; on an exception the error
        /// is logged and any labels not yet set keep their XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_FlowChange_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Change_Flow");
                m_SpeedChange_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Change_Speed");
                m_CurrentChange_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Change_Current");
                m_PowerChange_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Change_Power");
            }

            catch (Exception ex)
            {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in EnergyOptimizingDepthPumping and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        /// <summary>
        /// The hyperlink's Tag carries the help topic key passed to the help viewer.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string tagHelp = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tagHelp);
        }
    }
}
