/*
 * Draws the column header shown above the command rows. For OEM companies other than the one
 * compared in the constructor, it replaces the column captions with text from
 * CompanyNameOEM.OEMLanguageString.
 */
using Dorderex.InstrumentLink.Base;
using System;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for StatemachineLineCommandLabel.xaml
    /// </summary>
    public partial class StatemachineLineCommandLabel : UserControl, IUICompanyLanguages
    {
        public StatemachineLineCommandLabel()
        {
            this.InitializeComponent();
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                this.LocalLanguageResource_Initialized();
            }

        }

        /// <summary>
        /// Sets each caption from its language key. An exception stops at the failing caption, so
        /// the remaining captions keep their XAML text, and the message is logged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_lineNumber_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Line_Number");
                m_Command_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Function");
                m_SignalType_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Type") ;
                m_SignalNumber_lb.Content =CompanyNameOEM.OEMLanguageString("Global_Signal_Number_Abbreviation");
                m_Data_lb.Content =CompanyNameOEM.OEMLanguageString("Global_Data");
                m_DataType_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Data_Format");
                m_CommandValue_lb.Content = CompanyNameOEM.OEMLanguageString("");
                m_DataValue_lb.Content = CompanyNameOEM.OEMLanguageString(""); ;
                m_Tasks_lb.Content = CompanyNameOEM.OEMLanguageString("");

            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineLineCommandLabel and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }



    }
}
