/*
 * A WPF user control that shows the counters, start and stop levels and control word of one pump
 * in one pump control, and lets the user start, stop or block it. The constructor builds device
 * value names from the pump control and pump numbers, parses them into DeviceValueId members and
 * registers each XAML control with a UIDeviceValuesContainerHelper, which then fills and writes
 * those controls. ProcessUpdatedValues passes incoming values to that helper, and the helper's
 * change event is raised again from this control. GetLiveElements and GetElementsOnce give the ids
 * to poll repeatedly or to read once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Permission;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    /// <summary>
    /// Interaction logic for PumpUIInfoAndControl.xaml
    /// </summary>
    public partial class PumpUIInfoAndControl : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Values the three buttons write to the monitor control word: 1 for start, 0 for stop, and
        /// 8192 (0x2000, bit 13 alone) for block.
        /// </summary>
        private const ushort startPump = 1;
        private const ushort stopPump = 0;
        private const ushort blockPump = 8192;
        /// <summary>
        /// Holds every registration made in the constructor and does the reading and writing for
        /// the registered controls.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private ushort AnalogInputUnitType = 0;
        private ushort AnalogInputUnit = 0;
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        /// <summary>
        /// The pump control and pump numbers are kept so the help handlers can choose a topic and
        /// the header can show the pump.
        /// </summary>
        private int m_pumpControlNumber;
        private int m_pumpNumber;
        /// <summary>
        /// Analog input number given at construction, used by GetElementsOnce for the label, unit
        /// and unit type ids.
        /// </summary>
        private int m_AiNumber;
        private CompanyNameOEM m_companySettings;
        public PumpUIInfoAndControl(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, int pumpNumber, int pumpControlAnalogInputNumber, ushort unit, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            m_pumpControlNumber = pumpControlNumber;
            m_pumpNumber = pumpNumber;
            m_AiNumber = pumpControlAnalogInputNumber;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Raises this control's own event with this control as sender, so subscribers see the
            // control rather than the helper; the event is never null because it starts with an
            // empty delegate.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // With pump number 2 the header reads the language text followed by " 2".
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + m_pumpNumber;

            m_companySettings = companySettings;

            // The Dorderex company keeps the texts set in the markup; any other OEM company gets
            // them from its language strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // Only ReadAndWrite and AllPermissions show the control word box; Hidden still keeps
            // its space in the layout, unlike Collapsed.
            if (m_companySettings.OEMUserRights == UserRights.ReadAndWrite || m_companySettings.OEMUserRights == UserRights.AllPermissions)
            {
                m_cw.Visibility = System.Windows.Visibility.Visible;
                // The tooltip holds sixteen language texts, one per control word bit 0 to 15, each
                // ending in a newline, including the last.
                m_cw.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit0") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit1") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit2") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit3") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit4") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit5") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit6") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit7") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit8") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit9") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit10") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit11") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit12") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit13") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit14") + "\n" +
                         CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit15") + "\n";
            }
            else
            {
                m_cw.Visibility = System.Windows.Visibility.Hidden;
            }

            // The bit image view is added to the panel before it is registered, so updates to the
            // control word redraw images that are already on screen.
            DeviceValueBitsImages controlwordView = new DeviceValueBitsImages();
            m_controlwordBitStatus.Children.Add(controlwordView);
            // For pump control 1 and pump 2 the name is "PumpControl1Pump2MonitorControlWord";
            // every id below is built the same way.
            m_ContainerHelper.RegisterUIBitStatusImages(controlwordView, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitorControlWord", pumpControlNumber, pumpNumber)));

            // Running times are read as UInt32 and shown by the time label registration, while
            // start counts below are UInt16 plain labels.
            m_ContainerHelper.RegisterUILiveDataTimeLabel(m_OperationTimeToday, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}TodayTime", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUILiveDataTimeLabel(m_OperationTimeYesterday, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}YesterdayTime", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUILiveDataTimeLabel(m_OperationTimeTotal, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}TotalTime", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUILiveDataLabel(m_NumberOfStartsToday, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}TodayStarts", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUILiveDataLabel(m_NumberOfStartsYesterday, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}YesterdayStarts", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUILiveDataLabel(m_NumberOfStartsTotal, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}TotalStarts", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16);

            // All three buttons target the same control word id and differ only in the value
            // written, so a click replaces the whole word with 1, 0 or 8192.
            m_ContainerHelper.RegisterUILiveButton(m_ButtonStartPump, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitorControlWord", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16, startPump);
            m_ContainerHelper.RegisterUILiveButton(m_ButtonStopPump, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitorControlWord", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16, stopPump);
            m_ContainerHelper.RegisterUILiveButton(m_ButtonBlockPump, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitorControlWord", pumpControlNumber, pumpNumber)), DeviceValueVirtualDataType.UInt16, blockPump);

            // Start and stop levels are F32 values edited through formatted text boxes.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StartNiveau, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}StartLevel", pumpControlNumber, pumpNumber)),
                                                              DeviceValueVirtualDataType.F32);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StopNiveau, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}StopLevel", pumpControlNumber, pumpNumber)),
                                                              DeviceValueVirtualDataType.F32);            

            // The alternating setting is a UInt16 shown as the members of InUseNotInUse.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_UseInAltYesNoComboBox, EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}Alternating", m_pumpControlNumber, m_pumpNumber)), DeviceValueVirtualDataType.UInt16, typeof(InUseNotInUse));

            // Both level unit labels take their text from the unit passed to the constructor, cast
            // to AllUnitType; the device's own unit value is not used here.
            m_StartNiveauUnit.Content = EnumResolver.GetUIText((AllUnitType)unit);
            m_StopNiveauUnit.Content = EnumResolver.GetUIText((AllUnitType)unit);
        }

        /// <summary>
        /// Resolves a unit code to display text in two steps. When the code is a defined
        /// AllUnitType member, its UI text wins whatever the unit type. Otherwise the code is cast
        /// to the enum of the given unit type and named with ToString, which gives the member name
        /// or the number as text when the code is undefined there. For example, a code outside
        /// AllUnitType with UnitType.Level becomes ((LevelUnit)code).ToString(). NotInUse, or an
        /// unmatched type, returns the empty string.
        /// </summary>
        private string GetUnit(UnitType unitType, ushort unit)
        {
            string tempunit = "";

            bool tempNumber = Enum.IsDefined(typeof(AllUnitType), (int)unit);

            if (tempNumber)
            {
                AllUnitType valuetext = (AllUnitType)unit;
                tempunit = EnumResolver.GetUIText(valuetext);
            }
            else
            {
                switch (unitType)
                {
                    case UnitType.NotInUse:
                        break;
                    case UnitType.Level:
                        tempunit = ((LevelUnit)unit).ToString();
                        break;
                    case UnitType.Flow:
                        tempunit = ((FlowUnit)unit).ToString();
                        break;
                    case UnitType.Volume:
                        tempunit = ((VolumeUnit)unit).ToString();
                        break;
                    case UnitType.Other:
                        tempunit = ((OtherUnit)unit).ToString();
                        break;
                }
            }
            return tempunit;
        }

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Passes the values on so the helper can update the registered controls.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }
        /// <summary>
        /// Returns, in a fixed order, the seven ids that change while the pump runs: times, starts
        /// and the control word. When a name fails to parse, the failure is logged and the ids
        /// already added are still returned, so the array can be shorter than seven.
        /// </summary>
        public DeviceValueId[] GetLiveElements(int pumpControlNumber, int pumpNumber)
        {
            List<DeviceValueId> retval = new List<DeviceValueId>();
            try
            {
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}TodayTime", pumpControlNumber, pumpNumber)));
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}TotalTime", pumpControlNumber, pumpNumber)));
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}TodayStarts", pumpControlNumber, pumpNumber)));
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}TotalStarts", pumpControlNumber, pumpNumber)));
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}YesterdayTime", pumpControlNumber, pumpNumber)));
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}YesterdayStarts", pumpControlNumber, pumpNumber)));
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}MonitorControlWord", pumpControlNumber, pumpNumber)));
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpUIInfoAndControl in GetLiveElements()! ", ex.Message);
            }
            return retval.ToArray();
        }
        /// <summary>
        /// Returns the ids that are read once: the high alarm value of the given analog input, the
        /// pump's start and stop levels, and the label, unit and unit type of the analog input
        /// stored at construction. A parse failure is logged, and the ids gathered before it are
        /// returned.
        /// </summary>
        public DeviceValueId[] GetElementsOnce(int pumpControlNumber, int pumpNumber, int pumpControl1AnalogInputNumber)
        {
            List<DeviceValueId> retval = new List<DeviceValueId>();

            try
            {
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}HighAlarmValue", pumpControl1AnalogInputNumber)));
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}StartLevel", pumpControlNumber, pumpNumber)));
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}StopLevel", pumpControlNumber, pumpNumber)));
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Label", m_AiNumber)));
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Unit", m_AiNumber)));
                retval.Add(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}UnitType", m_AiNumber)));
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpUIInfoAndControl in GetElementsOnce()! ", ex.Message);
            }

            return retval.ToArray();
        }

        /// <summary>
        /// Replaces the markup texts with the active OEM's language strings; the constructor calls
        /// it only for companies other than the default one. On an exception the failure is logged,
        /// and texts set before the failing line stay changed.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_OperatingTimeHeader.Header = CompanyNameOEM.OEMLanguageString("Global_Time_Running_HHMM");
                m_OperationTimeTodaylb.Content = CompanyNameOEM.OEMLanguageString("Global_Today");
                m_OperationTimeYesterdaylb.Content = CompanyNameOEM.OEMLanguageString("Global_Yesterday");
                m_OperationTimeTotallb.Content = CompanyNameOEM.OEMLanguageString("Global_Total");
                m_NumberOfStarts.Header = CompanyNameOEM.OEMLanguageString("Global_Starts_NumberOf");
                m_NumberOfStartsTodaylb.Content = CompanyNameOEM.OEMLanguageString("Global_Today");
                m_NumberOfStartsYesterdaylb.Content = CompanyNameOEM.OEMLanguageString("Global_Yesterday");
                m_NumberOfStartsTotallb.Content = CompanyNameOEM.OEMLanguageString("Global_Total");
                m_StartNiveaulb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Start");
                m_StopNiveaulb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Stop");
                m_PumpControl.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Control");
                m_ButtonStartPump.Content = CompanyNameOEM.OEMLanguageString("Global_Start");
                m_ButtonStopPump.Content = CompanyNameOEM.OEMLanguageString("Global_Stop");
                m_ButtonBlockPump.Content = CompanyNameOEM.OEMLanguageString("Global_Block");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpEnergyOptzUIInfoAndControl and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        /// <summary>
        /// Opens the help topic named by the Tag of the clicked Hyperlink; the cast expects the
        /// sender to be a Hyperlink with a non-null Tag.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            String tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(tag);
        }

        /// <summary>
        /// Pump control 1 uses the hyperlink's own Tag; any other pump control number opens a fixed
        /// help tag instead.
        /// </summary>
        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            String tag;
            if (m_pumpControlNumber == 1)
            {
                tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            }
            else
            {
                tag = "1502171117";
            }
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(tag);
        }

        /// <summary>
        /// Passes two tags to the help lookup: the hyperlink's Tag, and a second fixed tag that
        /// depends on whether this is pump control 1.
        /// </summary>
        private void Help_Click2(object sender, RoutedEventArgs e)
        {
            String tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            string tag1;
            if (m_pumpControlNumber == 1)
            {
                tag1 = "1311250750";
            }
            else
            {
                tag1 = "1502171117";
            }
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(tag, tag1);
        }
    }

}
