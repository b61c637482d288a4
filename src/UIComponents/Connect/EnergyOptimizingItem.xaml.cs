/*
 * Settings panel that binds the SmartRunVFDInUse device value to an energy-optimizing type combo
 * and asks the virtual device to rebuild its tree after updates. Choosing the SmartRun entry also
 * emits a change that sets EnergyOptimizingPumpControl1InUse to 0 through DeviceValuesChanged.
 * Construction resets the rebuild request to the overview node, and each ProcessUpdatedValues call
 * then requests a rebuild at the EnergyOptimizing node.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for EnergyOptimizingItem.xaml
    /// </summary>
    /// 
    public partial class EnergyOptimizingItem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Combo item Tag value that identifies the SmartRun type.
        /// </summary>
        const ushort m_SmartRunIndicator = 6;

        /// <summary>
        /// Static, so one value is shared by all instances; each constructor resets it to false.
        /// </summary>
        public static bool rebuildPumps = false;

        VirtualDevice m_VirtualDevice;
        IDeviceValueSupplier m_deviceValueSupplier;
        UIDeviceValuesContainerHelper m_ContainerHelper;

        public EnergyOptimizingItem(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) LocalLanguageResource_Initialized();

            // The supplier must be a VirtualDevice; any other implementation makes this cast
            // throw.
            m_VirtualDevice = (VirtualDevice)deviceValueSupplier;
            m_deviceValueSupplier = deviceValueSupplier;
            rebuildPumps = false;
            m_VirtualDevice.RebuildTree = false;
            m_VirtualDevice.SelectedNodetoRebuild = TreeNodeIdentifier.DeviceOverView;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_ContainerHelper.RegisterUIEnergyTypeComboBoxComponent(
                m_FrequencyConverterTypeCombo, 
                DeviceValueId.SmartRunVFDInUse, 
                typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.EnergyOptTypeAvaliable));

        }

        // Implement IUIDeviceValuesContainer
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // Set after the helper has applied the values, so a rebuild is requested after every
            // update from the device.
            m_VirtualDevice.RebuildTree = true;
            m_VirtualDevice.SelectedNodetoRebuild = TreeNodeIdentifier.EnergyOptimizing;
        }

        void Help_Click(object sender, RoutedEventArgs e)
        {
            string strTemp = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(strTemp);
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Energy_Optimizing");
                m_EnergyOptimizingType_label.Content = CompanyNameOEM.OEMLanguageString("Global_Energy_Optimizing_Type");
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DaylightSavingTime and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        private void m_FrequencyConverterTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (m_FrequencyConverterTypeCombo.SelectedItem != null)
            {
                // Item Tags must be boxed ushort values; unboxing any other type throws
                // InvalidCastException here.
                bool smartRun = ((ushort)((ComboBoxItem)m_FrequencyConverterTypeCombo.SelectedItem).Tag == m_SmartRunIndicator);

                if (smartRun)
                {
                    // Only the SmartRun choice raises anything from this handler; other selections
                    // send nothing here.
                    DeviceValueChangedEventArgs newValueEventArgs = new DeviceValueChangedEventArgs();
                    newValueEventArgs.DeviceValueId = DeviceValueId.EnergyOptimizingPumpControl1InUse;
                    newValueEventArgs.NewValue = (ushort)0;

                    DeviceValuesChangedEventArgs newEventArgs = new DeviceValuesChangedEventArgs();
                    newEventArgs.AddChangedDeviceValue(newValueEventArgs.DeviceValueId, newValueEventArgs.NewValue);

                    // Sent through the same DeviceValuesChanged event as the combo's own changes,
                    // so listeners receive it the same way.
                    DeviceValuesChanged(this, newEventArgs);
                }
            }
        }
    }
}
