/*
 * Builds one EnergyOptimizingControlSignal row per pump of a given pump control and places the
 * rows in m_ControlSignalContainer. The constructor decides whether to show any rows from the
 * device's primary function and pump count, read through the supplier. Each row's
 * DeviceValuesChanged is re-raised from this control, and ProcessUpdatedValues passes incoming
 * device values down to every row.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1
{
    /// <summary>
    /// Interaction logic for EnergyOptimizingControlSignals.xaml
    /// </summary>
    public partial class EnergyOptimizingControlSignals : UserControl, IUIDeviceValuesContainer
    {
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public EnergyOptimizingControlSignals(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, CompanyNameOEM companySettings)
        {
            this.InitializeComponent();                    // Required for InitializeComponent() of UserControl            

            // Hidden by default and made visible only when both checks below pass, so a pump
            // control with zero pumps, or a device with another primary function, shows no
            // signals.
            m_ControlSignals.Visibility = Visibility.Hidden;

            // The unboxing cast needs the supplier to return a boxed UInt16; any other boxed type
            // throws InvalidCastException.
            if ((UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.PrimaryFunction) == (int)PrimaryFunction.PumpControl2and3)
            {
                if ((UInt16)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}PumpsCount", pumpControlNumber))) > 0)
                {
                    m_ControlSignals.Visibility = Visibility.Visible;
                    // Pump numbers are 1-based: a count of 3 creates rows for pumps 1, 2 and 3.
                    for (int c = 1; c <= int.Parse(deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}PumpsCount", pumpControlNumber))).ToString()); c++)
                    {
                        EnergyOptimizingControlSignal uc = new EnergyOptimizingControlSignal(deviceValueSupplier, pumpControlNumber, c);
                        // Re-raised with this control as sender, so listeners subscribe once here
                        // instead of to each row.
                        uc.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        m_ControlSignalContainer.Children.Add(uc);
                    }
                }     
            }
        }

        /// <summary>
        /// Update the UserControls on DeviceData received.
        /// </summary>
        /// <param name="values"></param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Every child is cast to IUIDeviceValuesContainer, so only such rows may be added to
            // the container.
            foreach (IUIDeviceValuesContainer uc in m_ControlSignalContainer.Children)
            {
                uc.ProcessUpdatedValues(values);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The Hyperlink's Tag carries the help key; a null Tag throws here.
            string m_MyData = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(m_MyData);
        }
    }
}
