/*
 * Header row for an overview table with name, current status, alarm and value columns. For any OEM
 * other than the one compared in the constructor, the captions are replaced by translated strings,
 * and a lookup failure is only logged, keeping the XAML captions.
 */
namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    using System;

    /// <summary>
    /// Interaction logic for OnlineDataOverViewLabels.xaml
    /// </summary>
    public partial class OnlineDataOverViewLabels : System.Windows.Controls.UserControl, IUICompanyLanguages
    {
        public OnlineDataOverViewLabels()
        {
            this.InitializeComponent();

            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            {
                LocalLanguageResource_Initialized();
            }
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                m_CurrentStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
                m_AlarmStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm");
                // The value column is what this header has beyond
                // OnlineDataOverViewStatusAlarmLabels.
                m_value.Content = CompanyNameOEM.OEMLanguageString("Global_Value");
            }
            catch (Exception ex)
            {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
