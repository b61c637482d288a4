#pragma warning disable 1591

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.Devices;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.Common.Reflection;
    using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
    /// <summary>
    /// Interaction logic for ModbusSlavesLabel.xaml
    /// </summary>
    public partial class ModbusSlavesLabel : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// This is created once for each column header on every ShowWindow, so the localized text
        /// is set again on each rebuild.
        /// </summary>
        public ModbusSlavesLabel()
        {
            this.InitializeComponent();

            // Only non-Dorderex OEMs replace the XAML captions with localized strings.
            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            {
                this.LocalLanguageResource_Initialized();
            }
        }
        /// <summary>
        /// gets the string values from Company OPEM main variable and puts it as label at start
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // If a lookup fails, the exception is logged and the captions that were not reached
            // keep their XAML text.
            try
            {
                this.m_ModbusID.Content = CompanyNameOEM.OEMLanguageString("Global_Modbus_ID");
                this.m_RegAddress.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation");
                this.m_DataForm.Content = CompanyNameOEM.OEMLanguageString("Global_Data_Format");
                this.m_IntervalSec.Content = CompanyNameOEM.OEMLanguageString("Global_Interval_sec");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModbusSlavesLabel and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
#pragma warning restore 1591
