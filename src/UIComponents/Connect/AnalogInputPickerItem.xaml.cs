/*
 * Fills a read-only summary card for one analog input, or a "none selected" card when the sequence
 * number is 0. The constructor first picks the select-prompt text from the config revision flags
 * and the connected device type. It then either shows that prompt alone or reads the input's
 * label, unit type, unit, number format, 4 mA and 20 mA scaling and averaging from the value
 * supplier. Those values become localized text through EnumResolver and OEM strings, written into
 * a header block and four runs. The card is built once; nothing here refreshes it when device
 * values change later.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class AnalogInputPickerItem : UserControl
    {
        /// <summary>
        /// Prompt text chosen in the constructor; it is displayed only on the sequence-number-0
        /// card, where it fills the decimals run.
        /// </summary>
        string m_SelectIO;

        public AnalogInputPickerItem(IDeviceValueSupplier valueSupplier, int sequenceNumber)
        {
            InitializeComponent();

            //**************************************************************************
            //Language: Global_Analog_Input_Acronym_Select / Global_IO_Select
            if ((ConfigVersion.Is844014Rev3EnableParams == true && ConfigVersion.DeviceTypeConnected == DeviceType.Connect) ||
                (ConfigVersion.Is844114Rev3EnableParams == true && ConfigVersion.DeviceTypeConnected == DeviceType.Connect))
            {
                // The IO prompt is used when either Rev3 flag is set and the connected device is a
                // Connect; every other combination falls back to the analog-input prompt.
                m_SelectIO = CompanyNameOEM.OEMLanguageString("Global_IO_Select");
            }
            else
            {
                m_SelectIO = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_Select");
            }
            //***************************************************************************

            if (sequenceNumber == 0)
            {
                // Sequence number 0 means no input is selected: the header says so, the prompt
                // goes into the decimals run, and the other runs are blanked.
                m_HeaderTextBlock.Text = CompanyNameOEM.OEMLanguageString("Global_Selected_None");
                m_UnitTypeUnitRun.Text = "";
                m_DecimalsRun.Text = m_SelectIO;
                m_ScalingRun.Text = "";
                m_AveragingRun.Text = "";
            }
            else
            {
                // Value ids are built by name and parsed into DeviceValueId; for example, sequence
                // number 3 gives "AnalogInput3Label". The casts here and below require the
                // supplier to return a string, UInt16 values and an Int16 for these ids.
                string label = (string)valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Label", sequenceNumber)));
                UInt16 unitType = (UInt16)valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}UnitType", sequenceNumber)));
                string unitTypeString = EnumResolver<UnitType>.GetUIText(unitType);
                UInt16 unit = (UInt16)valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Unit", sequenceNumber)));
                string unitString = String.Empty;
                // The same unit code means different units depending on the unit type, so it is
                // resolved against FlowUnit, LevelUnit, OtherUnit or VolumeUnit; NotInUse and any
                // unlisted type leave the unit text empty.
                switch ((UnitType)unitType)
                {
                    case UnitType.Flow: unitString = EnumResolver<Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.FlowUnit>.GetUIText(unit); break;
                    case UnitType.Level: unitString = EnumResolver<Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.LevelUnit>.GetUIText(unit); break;
                    case UnitType.Other: unitString = EnumResolver<Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.OtherUnit>.GetUIText(unit); break;
                    case UnitType.Volume: unitString = EnumResolver<Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.VolumeUnit>.GetUIText(unit); break;
                    case UnitType.NotInUse: unitString = String.Empty; break;
                    default: unitString = String.Empty; break;
                }
                Int16 NumberFormat = (Int16)valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}NumberFormat", sequenceNumber)));
                string NumberFormatString = EnumResolver<Decimals>.GetUIText(NumberFormat);
                // Scaling and averaging are shown through ToString on whatever the supplier
                // returns, so they are not rounded to the number format read above.
                string Scaling4mA = valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Scaling4mA", sequenceNumber))).ToString();
                string Scaling20mA = valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Scaling20mA", sequenceNumber))).ToString();
                string Averaging = valueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Average", sequenceNumber))).ToString();

                // Horisontal text block
                m_HeaderTextBlock.Text = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym") + sequenceNumber + " \"" + label + "\"";

                // Vertical text block
                m_UnitTypeUnitRun.Text = CompanyNameOEM.OEMLanguageString("Global_Unit") + ": " + unitTypeString;
                // The bracketed unit is appended straight after the type text, so type text T and
                // unit text U give "...: T(U)"; an empty unit string leaves just "...: T".
                if (!String.IsNullOrEmpty(unitString))
                {
                    m_UnitTypeUnitRun.Text = m_UnitTypeUnitRun.Text + "(" + unitString + ")";
                }                
                m_DecimalsRun.Text = CompanyNameOEM.OEMLanguageString("Decimals") + ": " + NumberFormatString;
                m_ScalingRun.Text = CompanyNameOEM.OEMLanguageString("Global_Scale") + ": " + 
                    CompanyNameOEM.OEMLanguageString("Global_Scaling_4mA") + " = " + Scaling4mA + ", " +
                    CompanyNameOEM.OEMLanguageString("Global_Scaling_20mA") + " = " + Scaling20mA; 
                m_AveragingRun.Text = CompanyNameOEM.OEMLanguageString("Averaging_In_Seconds_Label") + ": " + Averaging;
            }
        }
    }
}
