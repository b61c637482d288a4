using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3
{
    /// <summary>
    /// Interaction logic for EnergyOptimizingControlSignals.xaml
    /// </summary>
    public partial class EnergyOptimizingControlSignals : UserControl, IUIDeviceValuesContainer
    {
        public EnergyOptimizingControlSignals(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            //Display Container if YES
            //Do not Display when User selected NO
            ushort PumpControlCrCtInUse = 0;

            // The in-use flag is read from the pump control given by pumpControlNumber.
            object _EnergyOptimizingPumpControlInUse = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}InUse", pumpControlNumber)));
            // If the value does not parse, the flag stays 0 and the border stays collapsed as set
            // in the XAML.
            if (ushort.TryParse(_EnergyOptimizingPumpControlInUse.ToString(), out PumpControlCrCtInUse)) { }

            bool IsPumpControlInUse = (PumpControlCrCtInUse == 1);
            if (IsPumpControlInUse)
            {
                m_ControlSignals.Visibility = Visibility.Visible;
            }

            //Number of Control Signals will match the Number of Pumps
            //Retrieve the Number of Pumps
            ushort NumberOfPumps = 0;

            // The pump count is also read from that pump control; an unparsable value leaves it at 0
            // and no panels are built.
            object PumpsInUse = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("EnergyOptimizingPumpControl{0}PumpsCount", pumpControlNumber)));
            if (ushort.TryParse(PumpsInUse.ToString(), out NumberOfPumps)) { }


            // Panels are numbered from 1, so a count of 3 builds pumps 1, 2 and 3, each bound to
            // its own device values.
            for (int i = 1; i <= int.Parse(NumberOfPumps.ToString()); i++)
            {
                EnergyOptimizingControlSignal newControlSignal = new EnergyOptimizingControlSignal(deviceValueSupplier, pumpControlNumber, i);
                // Child changes are re-raised with this container as sender.
                newControlSignal.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                m_ControlSignalContainer.Children.Add(newControlSignal);
            }
        }

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        //Passes the values on to each Control Signal
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Every child is a single-pump panel added in the constructor, so the cast to the
            // container interface holds; each child picks out its own values.
            foreach (IUIDeviceValuesContainer child in m_ControlSignalContainer.Children)
            {
                child.ProcessUpdatedValues(values);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string path = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(path);
        }
    }
}
