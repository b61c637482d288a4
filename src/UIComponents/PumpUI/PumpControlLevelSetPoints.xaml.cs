/*
 * Shows the five energy-optimizing pump control level set points (start, stop, preferred, minimum,
 * maximum) as F32 text boxes, each with a unit label taken from the analog input whose number is
 * passed in. The constructor registers the text boxes with a UIDeviceValuesContainerHelper and
 * sets the unit labels from the supplier's current unit type and unit. That helper's change events
 * are re-raised as this control's DeviceValuesChanged. ProcessUpdatedValues hands incoming values
 * to the helper first and then refreshes the unit labels when the analog input's unit values
 * arrive. GetElementsOnce lists the device value ids the view needs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    public partial class PumpControlLevelSetPoints : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Owns the text box registrations and turns edits into DeviceValuesChanged events.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Analog input number used to build value ids by name; for example, 3 gives
        /// "AnalogInput3Unit".
        /// </summary>
        private int m_AiNumber;
        /// <summary>
        /// Last unit type and unit seen in updates, kept between calls so an update carrying only
        /// one of them still pairs it with the other; both start at 0 and are not filled from the
        /// constructor's reads.
        /// </summary>
        private ushort AnalogInputUnitType = 0;
        private ushort AnalogInputUnit = 0;
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        public PumpControlLevelSetPoints(IDeviceValueSupplier deviceValueSupplier, int pumpEnergyOptimizingAnalogInputNumber, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            // This must be set before any id is built from the analog input number below.
            this.m_AiNumber = pumpEnergyOptimizingAnalogInputNumber;
            // Only non-Dorderex OEM builds replace the XAML label texts with OEM language strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // Create helper and register server values for this view
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The helper's event is re-raised with this control as sender.
            m_ContainerHelper.DeviceValuesChanged +=
                (sender, ea) => DeviceValuesChanged(this, ea);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                       m_StartLevel, DeviceValueId.EnergyOptimizingPumpControl1LevelsStart, DeviceValueVirtualDataType.F32);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                       m_StopLevel, DeviceValueId.EnergyOptimizingPumpControl1LevelsStop, DeviceValueVirtualDataType.F32);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                       m_PreferredLevel, DeviceValueId.EnergyOptimizingPumpControl1LevelsPreferred, DeviceValueVirtualDataType.F32);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                       m_MinLevel, DeviceValueId.EnergyOptimizingPumpControl1LevelsMinimum, DeviceValueVirtualDataType.F32);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
                       m_MaxLevel, DeviceValueId.EnergyOptimizingPumpControl1LevelsMaximum, DeviceValueVirtualDataType.F32);
            
            // All five labels share one unit text; the current values are unboxed straight to
            // ushort outside any try, so a missing id name or another boxed type throws from the
            // constructor.
            m_MaxLevelUnit.Content = 
            m_StartLevelUnit.Content = 
            m_PreferredLevelUnit.Content =
            m_MinLevelUnit.Content = 
            m_StopLevelUnit.Content = GetUnit((Connect.DeviceValueEnums.UnitType)(ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}UnitType", m_AiNumber))), (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Unit", m_AiNumber))));

        }

        private string GetUnit(Connect.DeviceValueEnums.UnitType unitType, ushort unit)
        {
            string _unit = "";

            // The unit code is checked first; when it is a defined AllUnitType value, that enum
            // gives the text and unitType is ignored.
            bool isAllUnitType = Enum.IsDefined(typeof(Connect.DeviceValueEnums.AllUnitType), (int)unit);

            if (isAllUnitType) //Handles all unit types e.g. Meter, Meter / Hour, Second / Meter
            {
                Connect.DeviceValueEnums.AllUnitType myEnumValue = (Connect.DeviceValueEnums.AllUnitType)unit;

                _unit = EnumResolver.GetUIText(myEnumValue);
            }
            else
            {
                // Otherwise unitType picks which enum names the code; for example, Level with code
                // 2 gives the LevelUnit member name for 2, or just "2" if no member has that
                // value.
                switch (unitType) //Handles custom unit types e.g. m3 / kWh, Degree C  etc.
                {
                    case Connect.DeviceValueEnums.UnitType.NotInUse:
                        break;
                    case Connect.DeviceValueEnums.UnitType.Level:
                        _unit = ((Connect.DeviceValueEnums.LevelUnit)unit).ToString();
                        break;
                    case Connect.DeviceValueEnums.UnitType.Flow:
                        _unit = ((Connect.DeviceValueEnums.FlowUnit)unit).ToString();
                        break;
                    case Connect.DeviceValueEnums.UnitType.Volume:
                        _unit = ((Connect.DeviceValueEnums.VolumeUnit)unit).ToString();
                        break;
                    case Connect.DeviceValueEnums.UnitType.Other:
                        _unit = ((Connect.DeviceValueEnums.OtherUnit)unit).ToString();
                        break;
                    default:
                        break;
                }
            }

            // NotInUse and unknown unit types give an empty string.
            return _unit;
        }

        #region IUIComponentValuesContainer Members

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, e) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
           // Let helper handle generic values
            m_ContainerHelper.ProcessUpdatedValues(values);

            // The helper has already taken the values; a failed id parse or cast here is only
            // logged.
            try
            {
                // Each unit value is taken only if present in this update, so the other keeps its
                // stored value.
                if (values.ContainsKey(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}UnitType", m_AiNumber))))
                    AnalogInputUnitType = (ushort)values[EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}UnitType", m_AiNumber))];

                if (values.ContainsKey(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Unit", m_AiNumber))))
                    AnalogInputUnit = (ushort)values[EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Unit", m_AiNumber))];

                // When both stored values are 0 the labels keep what the constructor set; for
                // example, an update carrying only Unit 5 before any unit type arrives yields
                // GetUnit(type 0, 5).
                if (AnalogInputUnitType > 0 || AnalogInputUnit > 0)
                {
                    m_MaxLevelUnit.Content =
               m_StartLevelUnit.Content =
               m_PreferredLevelUnit.Content =
               m_MinLevelUnit.Content =
               m_StopLevelUnit.Content = GetUnit((Connect.DeviceValueEnums.UnitType)AnalogInputUnitType, AnalogInputUnit);

                }
            }
            catch (Exception ex) { ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpControlLevelSetPoints in ProcessUpdatedValues()! ", ex.Message); }

        }

        /// <summary>
        /// The analog-input ids are built from the number given to the constructor.
        /// </summary>
        public DeviceValueId[] GetElementsOnce(int pumpEnergyOptimizingAnalogInputNumber)
        {
            // Return server values which this instance needs
            List<DeviceValueId> elementsOnce = new List<DeviceValueId>();

            // If an id name fails to parse, the error is logged and the ids added so far are still
            // returned.
            try
            {
                elementsOnce.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsStart);
                elementsOnce.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsStop);
                elementsOnce.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsPreferred);
                elementsOnce.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsMinimum);
                elementsOnce.Add(DeviceValueId.EnergyOptimizingPumpControl1LevelsMaximum);
                // Label, unit and unit type of the analog input are requested as well, so updates
                // can bring in the unit values that ProcessUpdatedValues reads.
                elementsOnce.Add(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Label", m_AiNumber)));
                elementsOnce.Add(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Unit", m_AiNumber)));
                elementsOnce.Add(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}UnitType", m_AiNumber)));
            }
            catch (Exception ex) { ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpControlLevelSetPoints in GetElementsOnce()! ", ex.Message); }

            return elementsOnce.ToArray();
        }
        #endregion IUIComponentValuesContainer Members

        /// <summary>
        /// Each label's text is looked up by key; a failure stops the remaining assignments and is
        /// logged, and labels already set keep their new text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Setpoints");
                m_MaxLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Maximum");
                m_StartLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Start");
                m_PreferredLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Preferred");
                m_MinLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Minimum");
                m_StopLevellb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Stop");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControlLevelSetPoints and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink with a non-null Tag, whose text is used as the help
            // key.
            string helpText = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpText);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string helpText = ((Hyperlink)sender).Tag.ToString();
            // This variant also passes a fixed default topic id along with the Tag text.
            string defaultTopicId = "1311250744";
            MyHelp.GetHelp(helpText, defaultTopicId);
        }



    }
}
