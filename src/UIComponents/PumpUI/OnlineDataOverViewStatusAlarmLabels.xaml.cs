/*
 * Header row with name, current status and alarm columns, placed above the digital input items in
 * the live overview. Captions are translated only when the configured OEM differs from the one
 * compared in the constructor; a failed lookup is logged and the XAML text stays.
 */
namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    using System;

    /// <summary>
    /// Interaction logic for OnlineDataOverViewStatusAlarmLabels.xaml
    /// </summary>
    public partial class OnlineDataOverViewStatusAlarmLabels : System.Windows.Controls.UserControl, IUICompanyLanguages
    {
        public OnlineDataOverViewStatusAlarmLabels()
        {
            this.InitializeComponent();

            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            {
                LocalLanguageResource_Initialized();
            }
        }

        /// <summary>
        /// Public so a caller can apply the translations again after construction; it sets all
        /// three captions each time.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                m_CurrentStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
                m_AlarmStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm");
            }
            catch (Exception ex)
            {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
