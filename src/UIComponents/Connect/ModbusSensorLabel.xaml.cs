/*
 * Header row that shows the column captions for the Modbus sensor list. For OEM companies other
 * than Dorderex, the constructor swaps the XAML captions for OEM language strings. If a lookup
 * fails, the error is written to the program log instead of being thrown.
 */
using Dorderex.InstrumentLink.Base;
using System;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for ModbusSensorLabel.xaml
    /// </summary>
    public partial class ModbusSensorLabel : UserControl, IUICompanyLanguages
    {
        public ModbusSensorLabel()
        {
            InitializeComponent();
            // Dorderex keeps the captions defined in XAML. Only other OEMs load text through
            // OEMLanguageString.
            if( CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex )
            {
                LocalLanguageResource_Initialized();
            }
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
            this.m_SensorTypelb.Content = CompanyNameOEM.OEMLanguageString( "Global_INET_Sensor_Type" );
            this.m_CallOnCommAlarmlb.Content = CompanyNameOEM.OEMLanguageString( "Global_Communication_Alarm_CallOn" );
        }
            catch( Exception ex )
            {
                // The exception message is logged and swallowed, so a failed lookup does not abort
                // construction and any caption already set stays in place.
                ProgramLogCSVFileClass.AddToProgramLogFile( true, string.Format( "Error in ModbusSensorLabel and func. LocalLanguageResource_Initialized()"),
                                                                                                                                ex.Message );
            }
        }
    }
}
