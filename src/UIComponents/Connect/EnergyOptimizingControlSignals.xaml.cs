/*
 * Builds the energy-optimizing control signal section for one pump control, stacking one
 * EnergyOptimizingControlSignal per pump. The constructor shows the signals panel only when the
 * control is in use, creates children numbered from 1 to the pump count, and re-raises their
 * change events with this control as sender. Updates are fanned out to every child in the
 * container.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;


namespace Dorderex.InstrumentLink.UIComponents.Connect
{
   /// <summary>
   /// Interaction logic for EnergyOptimizingControlSignals.xaml
   /// </summary>
   public partial class EnergyOptimizingControlSignals : UserControl, IUIDeviceValuesContainer
   {
      public EnergyOptimizingControlSignals(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber)
      {
         InitializeComponent();
         // The in-use value is unboxed as a ushort and compared with InUse.
         bool inUse = (ushort)deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}InUse", pumpControlNumber))) == (ushort)DeviceValueEnums.InUseNotInUse.InUse; 
         if(inUse)
         {
            m_ControlSignals.Visibility = Visibility.Visible;
         }
         // With a pump count of 3 the loop creates pumps 1, 2 and 3; a count of 0 adds none.
         int numberOfPumps = int.Parse(deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}PumpsCount", pumpControlNumber))).ToString());
         for (int i = 1; i <= numberOfPumps; i++)
         {
            EnergyOptimizingControlSignal EOControlSignal = new EnergyOptimizingControlSignal(deviceValueSupplier, pumpControlNumber,i);
            EOControlSignal.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_ControlSignalContainer.Children.Add(EOControlSignal);
         }
      }

      #region IUIDeviceValuesContainer Members

      public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

      public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
      {
         // Each child is cast to IUIDeviceValuesContainer and receives the full update dictionary,
         // which it passes to its own helper.
         foreach (IUIDeviceValuesContainer eoControl in m_ControlSignalContainer.Children)
         {
            eoControl.ProcessUpdatedValues(values);
         }
      }

      #endregion
      private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
      {
         //This calls the MyHelp.cs class to find the appropriate Help File to display
         string topic = ((System.Windows.Documents.Hyperlink)sender).Tag?.ToString();  //Where in the topics the help file will appear, which is defined in each instance of the Help_Click anchor label
         MyHelp.GetHelp(topic);
      }
   }
}
