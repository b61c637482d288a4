/*
 * Shows a startup window that lets the user choose to open a connection, open a configuration, or
 * close. Each button handler stores that choice in GetTaskChoice, which the caller reads after the
 * dialog ends. For companies other than Dorderex, the constructor replaces the XAML texts with OEM
 * language strings.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Interaction logic for StartupSelection.xaml
    /// </summary>
    public partial class StartupSelection : Window, IUICompanyLanguages
    {

        private CompanyNameOEM m_companySettings;

        StarUpTask MySelectedTask;
        public StartupSelection(CompanyNameOEM companySettings)
        {
            InitializeComponent();
            m_companySettings = companySettings;

            // Dorderex keeps the texts defined in XAML; every other OEM gets the localized labels,
            // tooltips and header.
            if (companySettings.OEMCompanyName != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
        }

        private void m_OpenConnectionDialog(object sender, RoutedEventArgs e)
        {
            GetTaskChoice = StarUpTask.OpenConnection;
            // Setting DialogResult closes the window and makes ShowDialog return true, which WPF
            // allows only when the window was opened with ShowDialog.
            DialogResult = true;
        }


        private void m_OpenConfigDialog(object sender, RoutedEventArgs e)
        {
            GetTaskChoice = StarUpTask.OpenConfiguration;
            DialogResult = true;
        }


        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            GetTaskChoice = StarUpTask.Close;
            // No DialogResult is set here, so ShowDialog returns false and GetTaskChoice holds
            // Close.
            Close();           
        }


        public StarUpTask GetTaskChoice
        {
            get => MySelectedTask; set => MySelectedTask = value;
        }

        //Localization
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                StartUpWindow_OpenAConnection.Content = CompanyNameOEM.OEMLanguageString("StartUpWindow_OpenAConnection");
                StartUpWindow_OpenAConfig.Content = CompanyNameOEM.OEMLanguageString("StartUpWindow_OpenAConfig");

                m_OpenConfigBtn.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Configuration_Open");
                m_OpenConnectionBtn.ToolTip = CompanyNameOEM.OEMLanguageString("Open_Connection_Manager");

                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("StartUpWindow_HowDoYouWanTToStart");
                m_Btn_Close.Content = CompanyNameOEM.OEMLanguageString("Global_Close");

            }
            catch (Exception ex)
            {
                // A failed lookup skips the remaining assignments, so earlier texts stay localized
                // and later ones keep their XAML values.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StartupSelection and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }


        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Get tag from file maint and send to Help Class.
            var tag1 = ((Hyperlink)sender).Tag.ToString();
            // The hyperlink's Tag text is the help key.
            MyHelp.GetHelp(tag1);
        }



    }
}
