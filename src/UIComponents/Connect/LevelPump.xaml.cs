/*
 * Shows and edits the setup of one pump, given by number, within the device's pump control
 * settings. The constructor sets the localized header and OEM labels, enables the setup area only
 * when the device reports a nonzero pump count, and registers each child control with a
 * UIDeviceValuesContainerHelper under a device value id built from the pump number. Helper change
 * events are re-raised from this control, and ProcessUpdatedValues passes device values on to the
 * helper. A help hyperlink opens the help file named in its Tag.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class LevelPump : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Used when the header and the device value ids are built in the constructor.
        /// </summary>
        int m_pumpNumber;

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public LevelPump(IDeviceValueSupplier deviceValueSupplier, int pumpNumber, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            
            m_pumpNumber = pumpNumber;
            // The header is the localized pump label plus the number, for example the label
            // followed by a space and 2 for pump 2.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + m_pumpNumber;

            // Only non-Dorderex OEM builds replace the control labels with OEM strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // The current value is unboxed straight to ushort, so the supplier must return a boxed
            // ushort; with a count of 0 the whole setup area is disabled. This is read once here
            // and is not re-checked when values update.
            m_SetupArea.IsEnabled = ((ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount)) == 0 ? false : true;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Fixed group number used in every id below, for example pump 1 gives
            // PumpControl2Pump1StartLevel.
            const int singlePumpsIndex = 2;

            m_ContainerHelper.RegisterUIDigitalOutputPicker(m_DigitalOutputPicker,
                                                         EnumHelper.Parse<DeviceValueId>("PumpControl" + singlePumpsIndex + "Pump" + m_pumpNumber + "DONumber"));

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StartLevelTextBox,
                                                               EnumHelper.Parse<DeviceValueId>("PumpControl" + singlePumpsIndex + "Pump" + m_pumpNumber + "StartLevel"),
                                                               DeviceValueVirtualDataType.F32);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StopLevelTextBox,
                                                               EnumHelper.Parse<DeviceValueId>("PumpControl" + singlePumpsIndex + "Pump" + m_pumpNumber + "StopLevel"),
                                                               DeviceValueVirtualDataType.F32);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DelayTextBox,
                                                               EnumHelper.Parse<DeviceValueId>("PumpControl" + singlePumpsIndex + "Pump" + m_pumpNumber + "Delay"),
															   DeviceValueVirtualDataType.UInt16);

            // The alternation setting is a UInt16 shown through the InUseNotInUse enum.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_UseInAltYesNoComboBox,
                                                              EnumHelper.Parse<DeviceValueId>("PumpControl" + singlePumpsIndex + "Pump" + m_pumpNumber + "Alternating"),
															  DeviceValueVirtualDataType.UInt16,
                                                              typeof(DeviceValueEnums.InUseNotInUse));
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag holds the help file name passed to the help viewer.
            string fileName = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(fileName);
        }


        /// <summary>
        /// Sets each label to its OEM string; any exception is written to the program log with its
        /// message and is not rethrown, so labels that were set before the failure keep their new
        /// text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Setup_Pump.Header                         =   CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
                m_Pump_Control_Output.Content               =   CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Output");
                m_StartLevellb.Content                      =   CompanyNameOEM.OEMLanguageString("Global_Level_Start");
                m_StopLevellb.Content                       =   CompanyNameOEM.OEMLanguageString("Global_Level_Stop");
                m_DelayWithSeconds.Content                  =   CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds");
                m_UseIn_Alternation.Content                 =   CompanyNameOEM.OEMLanguageString("Global_Pump_Alternation");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

    }
}
