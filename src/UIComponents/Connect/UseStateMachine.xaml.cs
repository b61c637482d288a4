/*
 * A Yes/No dialog that asks about a state machine download and returns the answer only through
 * DialogResult: true for Yes, false for No. The question text always comes from the language
 * resource, while the title and button labels are replaced only for other OEM companies.
 */
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents;
using System;
using System.Windows;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for UseStateMachine.xaml
    /// </summary>
    public partial class UseStateMachine : Window, IUICompanyLanguages
    {
        public UseStateMachine()
        {
            InitializeComponent();


            // The question text is set for every OEM, unlike the labels handled in
            // LocalLanguageResource_Initialized.
            m_QuenstionLabel.Content = CompanyNameOEM.OEMLanguageString("StateMachineDownload");

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
        }

        #region Events handlers

        private void m_NoButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window shown with ShowDialog closes it, so no Close call
            // is needed.
            this.DialogResult = false;
        }

        private void m_YesButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The Hyperlink's Tag supplies the help key passed to MyHelp.GetHelp.
            String _tag = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(_tag);
        }
        #endregion

        #region-----Language-----

        /// <summary>
        /// Sets the title and button labels; any failure is logged and leaves the remaining labels
        /// unchanged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                MainLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine");
                m_NoButton.Content = CompanyNameOEM.OEMLanguageString("YesNo_No");
                m_YesButton.Content = CompanyNameOEM.OEMLanguageString("YesNo_Yes");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in UseStateMachine and func. LocalLanguageResource_Initialized()", ex.Message);
            }

        }


        #endregion

    }

}
