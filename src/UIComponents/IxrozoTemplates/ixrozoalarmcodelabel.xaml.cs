/*
 * Header row of the alarm code list: for every company except Dorderex the constructor replaces
 * the four column titles with localized strings from CompanyNameOEM, logging any failure instead
 * of throwing.
 */
using Dorderex.InstrumentLink.Base;
using System;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates
{
    public partial class IxrozoAlarmCodeLabel : UserControl, IUICompanyLanguages
    {

        public IxrozoAlarmCodeLabel()
        {
            InitializeComponent();
            // For the Dorderex company the column titles stay as the XAML sets them; only other
            // companies get the localized strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
        }



        /// <summary>
        /// Titles are assigned in order, so an exception partway through leaves the earlier ones
        /// localized and the rest as the XAML set them; the error message goes to the program log.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_AlarmcodeLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode");
                m_PriorityLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Priority");
                m_SignalLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Type");
                m_SignalNameLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoAlarmCodeLabel and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

      
    }
}
