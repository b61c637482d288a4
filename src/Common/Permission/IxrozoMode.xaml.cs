/*
 * Shows one checkbox that turns a company-wide mode flag on or off. The box starts from
 * CompanyNameOEM.OEMIxrozoModeIsActive, and OK writes any change to that flag and to the
 * remembered App setting before closing.
 */
using InstrumentLink;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents;
using System;
using System.Windows;

namespace Dorderex.InstrumentLink.Common.Permission
{
    /// <summary>
    /// Logique d'interaction pour IxrozoMode.xaml
    /// </summary>
    public partial class IxrozoMode : Window, IUICompanyLanguages
    {
        public IxrozoMode()
        {
            InitializeComponent();
            m_RememberCheckBoxState.IsChecked = CompanyNameOEM.OEMIxrozoModeIsActive;
        }

        private void m_Btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            // Writes only when the box has a value that differs from the current flag; the window
            // closes in every case.
            if (m_RememberCheckBoxState.IsChecked.HasValue && m_RememberCheckBoxState.IsChecked != CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                CompanyNameOEM.OEMIxrozoModeIsActive = (bool)m_RememberCheckBoxState.IsChecked;
                App.RememberIxrozoModeCheckBox = (bool)m_RememberCheckBoxState.IsChecked;
            }
            this.Close();
        }
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // A failure here is logged and the markup captions stay.
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Mode");
                m_RememberCheckBoxState.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Activate");
                m_Btn_Ok.Content = CompanyNameOEM.OEMLanguageString("Global_OK");
            }
            catch (Exception Ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoMode and func. LocalLanguageResource_Initialized()", Ex.Message);
            }
        }
    }
}
