/*
 * Edits the five level setpoints of energy-optimizing pump control 1 (start, stop, preferred,
 * minimum and maximum) through text boxes registered with a UIDeviceValuesContainerHelper as F32
 * values. The level unit is read once at construction and written as the same text into all five
 * unit labels. The owner feeds new values through ProcessUpdatedValues, which the helper applies,
 * and the helper's change notifications are re-raised with this control as sender. GetElementsOnce
 * lists the six IDs the panel needs: the five setpoints plus the unit code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    /// <summary>
    /// Interaction logic for IOPEOLevelSetPoints.xaml
    /// </summary>
    public partial class IOPEOLevelSetPoints : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        public IOPEOLevelSetPoints(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            // Localized labels are set only for OEM brands other than Dorderex; otherwise the
            // labels keep the content InitializeComponent gave them.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // Initialize the container helper to store all the live values to be displayed in the UI Container. 
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so listeners see the panel
            // rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += ((sender, ea) =>
                DeviceValuesChanged(this, ea));

            // Register the level setpoint text boxes to show the UI.            
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_StartLevel, DeviceValueId.EnergyOptimizingPumpControl1LevelsStart, DeviceValueVirtualDataType.F32);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_StopLevel, DeviceValueId.EnergyOptimizingPumpControl1LevelsStop, DeviceValueVirtualDataType.F32);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_PreferredLevel, DeviceValueId.EnergyOptimizingPumpControl1LevelsPreferred, DeviceValueVirtualDataType.F32);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_MinLevel, DeviceValueId.EnergyOptimizingPumpControl1LevelsMinimum, DeviceValueVirtualDataType.F32);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_MaxLevel, DeviceValueId.EnergyOptimizingPumpControl1LevelsMaximum, DeviceValueVirtualDataType.F32);
            // The unit is read straight from the supplier rather than registered with the helper,
            // so the labels show the unit current at construction. It must be a boxed UInt16,
            // because the unboxing cast below throws otherwise, and unlike the converter read in
            // IOPEOData there is no fallback.
            var UnitCode = deviceValueSupplier.GetCurrentValue(DeviceValueId.OnlinePEOLevelValueUnitCode);
            // The chained assignment gives all five unit labels the one text that EnumResolver
            // returns for the unit code.
            m_MaxLevelUnit.Content = m_StartLevelUnit.Content = m_PreferredLevelUnit.Content = m_MinLevelUnit.Content = m_StopLevelUnit.Content =
                EnumResolver.GetUIText((AllUnitType)(UInt16)UnitCode);

        }

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged =
            ((sender, ea) => { }); // Dummy initialization to prevent null checks when firing event

        /// <summary>
        /// The whole dictionary goes to the helper, which holds the text box registrations made in
        /// the constructor.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            this.m_ContainerHelper.ProcessUpdatedValues(values);
        }


        /// <summary>
        /// To Add the Static Once elements to the List.
        /// </summary>
        /// <returns>Returns the list of elements.</returns>
        public DeviceValueId[] GetElementsOnce(int pumpEnergyOptimizingAnalogInputNumber)
        {
            // A new list is built on each call, so the result does not depend on earlier calls or
            // on the argument. OnlinePEOLevelValueUnitCode is included because the constructor
            // reads it with GetCurrentValue for the unit labels.
            List<DeviceValueId> elemetnsOnce = new List<DeviceValueId>();

            try
            {
                elemetnsOnce.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsStart);
                elemetnsOnce.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsStop);
                elemetnsOnce.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsPreferred);
                elemetnsOnce.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsMinimum);
                elemetnsOnce.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsMaximum);
                elemetnsOnce.Add(DeviceValueId.OnlinePEOLevelValueUnitCode);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                  true, "IOPEOLevelSetPoints in GetElementsOnce()! ", ex.Message);
            }
            return elemetnsOnce.ToArray();
        }

        #region LocalLanguage

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Each lookup runs in order; if one throws, the labels after it keep their
                // previous content and the error is only logged.
                this.m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Setpoints");
                this.m_MaxLevellb.Content   = CompanyNameOEM.OEMLanguageString("Global_Level_Maximum");
                this.m_StartLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Start");
                this.m_PreferredLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Preferred");
                this.m_MinLevellb.Content   = CompanyNameOEM.OEMLanguageString("Global_Level_Minimum");
                this.m_StopLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Stop");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                      true, "Error in IOPumpControlLevelSetPoints and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender is assumed to be a Hyperlink whose Tag is set; its text is the help key.
            var tag = ((Hyperlink)sender).Tag.ToString();
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(tag);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            // Same as Help_Click, but this fixed topic string is passed along with the tag.
            var tag = ((Hyperlink)sender).Tag.ToString();
            var topic = "1311250744";
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(tag, topic);
        }

    }
}
