/*
 * Builds the setup panel for one pump of an energy-optimizing pump control and binds its combo
 * boxes to device values. The constructor reads the digital output and input counts from the
 * supplier and builds each device value id from the pump control and pump numbers. It registers
 * every combo with a UIDeviceValuesContainerHelper, whose change events are re-raised with this
 * control as sender. Incoming updates go to the same helper, the in-use combo enables or disables
 * the rest of the setup, and the help link opens the topic held in its Tag.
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
   /// Interaction logic for EnergyOptimizingControlSignal.xaml
   /// </summary>
   public partial class EnergyOptimizingControlSignal : UserControl, IUIDeviceValuesContainer
   {
      /// <summary>
      /// Holds the bindings between the combos and their device values; every registration and
      /// every incoming update passes through it.
      /// </summary>
      private UIDeviceValuesContainerHelper m_ContainerHelper;
      /// <summary>
      /// The start/stop and reference AO combos are both registered with this one list instance.
      /// </summary>
      List<DynamicComboBoxStrings> m_StartStopStrings;
      DynamicComboBoxStrings m_StartStopINETStrings;
      DynamicComboBoxStrings m_StartStopDOStrings; 
      
      public EnergyOptimizingControlSignal(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, int pumpNumber)
      {
         InitializeComponent();
         // The digital output count is parsed from its string form and becomes the upper end of
         // the numbered choices.
         int AmountDO = int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
         m_StartStopINETStrings = new DynamicComboBoxStrings();
         m_StartStopDOStrings = new DynamicComboBoxStrings();
         m_StartStopINETStrings.NameComboItem = Dorderex.InstrumentLink.Resources.Strings.Global_InstrumentNet; 
         m_StartStopDOStrings.MinRangeItem = 1;
         // With 4 digital outputs, the numbered range runs from 1 to 4.
         m_StartStopDOStrings.MaxRangeItem = AmountDO;
         m_StartStopStrings = new List<DynamicComboBoxStrings>();
         // The instrument net entry is added before the numbered DO entry, so it comes first in
         // the list.
         m_StartStopStrings.Add(m_StartStopINETStrings);
         m_StartStopStrings.Add(m_StartStopDOStrings);

         m_PumpNumberSetup.Header  = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + pumpNumber.ToString();
         m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
         // Helper changes are re-raised with this control as sender; the event's empty default
         // handler means no null check is needed.
         m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

         // Ids are built by name: pump control 2 and pump 3 give
         // EnergyOptimizingPumpControl2Pump3MANSWITCHInUse, which is parsed into a DeviceValueId.
         m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_PumpControlSignalInUseCombo, Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}MANSWITCHInUse",pumpControlNumber,pumpNumber)),
            DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
         // Switch ids run from 1 to the digital input count, which is read once here at
         // construction.
         m_ContainerHelper.RegisterNumericSelectionComboBox(m_ManualSwitchIdCombo, 1, int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()), Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}MANSWITCHIdNumber", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16);
         m_ContainerHelper.RegisterNumericSelectionComboBox(m_AutoSwitchIdCombo, 1, int.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()), Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}AUTOSWITCHIdNumber", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16);
         m_ContainerHelper.RegisterDeviceValueComboBox(m_StartStopLevelCombo, Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}StartStopDO", pumpControlNumber, pumpNumber)), 
            DeviceValueVirtualDataType.UInt16, m_StartStopStrings);
         m_ContainerHelper.RegisterDeviceValueComboBox(m_ReferenceAOCombobox, Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}Pump{1}RefFrqAO", pumpControlNumber, pumpNumber)),
            DeviceValueVirtualDataType.UInt16, m_StartStopStrings);

         // The converter type is read for this control's pumpControlNumber.
         object frequencyModulationActive = deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.Common.Reflection.EnumHelper.Parse<DeviceValueId>(string.Format("EnergyOptimizingPumpControl{0}FrequencyConverterType", pumpControlNumber)));
         // The value is unboxed as a ushort; 0 disables the reference AO combo, while null or any
         // other value leaves it enabled.
         if (frequencyModulationActive != null && (ushort)frequencyModulationActive == 0)
         {
            m_ReferenceAOCombobox.IsEnabled = false;
         }
      }

      #region IUIDeviceValuesContainer Members

      public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

      public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
      {
         m_ContainerHelper.ProcessUpdatedValues(values);
      }

      #endregion

      private void m_PumpControlSignalInUseCombo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
      {
         // The selected item's Tag is unboxed as a ushort; only InUse enables the setup section,
         // and every other choice disables it.
         m_SetupEnable.IsEnabled = (ushort) ((ComboBoxItem)m_PumpControlSignalInUseCombo.SelectedItem).Tag == (ushort)DeviceValueEnums.InUseNotInUse.InUse;
      }

      private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
      {
         //This calls the MyHelp.cs class to find the appropriate Help File to display
         string topic = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();  //Where in the topics the help file will appear, which is defined in each instance of the Help_Click anchor label
         MyHelp.GetHelp(topic);
      }
   }
}
