/*
 * Sets a new app-mode password, or replaces a forgotten one by way of a stored recovery answer.
 * The constructor copies App.AppModePwd and App.AppModeQuestionPwd once. The OK handler checks the
 * entries against those copies before writing both App values and closing. AppMainMode later
 * compares logins with the saved password.
 */
using InstrumentLink;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System;
using System.Windows;
using System.Windows.Documents;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.Common.Permission
{
    /// <summary>
    /// Logique d'interaction pour DefinePassword.xaml
    /// </summary>
    public partial class DefinePassword : Window
    {
        CompanyNameOEM m_companysettings;
        MessageBoxSimpleNoEventWindow ResultCancelTask;
        /// <summary>
        /// Snapshots taken at construction; changes to the App values while this window is open are
        /// not seen by the OK check.
        /// </summary>
        private string m_passwordSettings;
        private string m_password;
        private string m_passwordConfirm;
        private string m_Question;
        private bool isModeChanged = false;

        public DefinePassword(CompanyNameOEM companysettings)
        {
            InitializeComponent();
            m_companysettings = companysettings;
            m_ServiceMode_Password.Focus();
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            m_passwordSettings = App.AppModePwd;
            m_Question = App.AppModeQuestionPwd;
        }
        private void m_Btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saving requires the two entries to match and also one of two conditions. The
                // first is that no password is stored (blank after trimming). The second is that a
                // non-blank stored answer equals the trimmed text in the question box. Example:
                // with no stored password, "abc" and "abc" pass. Two empty entries also match and
                // store an empty password.
                m_password = m_ServiceMode_Password.Password;
                m_passwordConfirm = m_Confirm_Password.Password;
                //Compare password and passwordConfirm string
                if ((m_passwordSettings.Trim() == "" && m_password == m_passwordConfirm) || (!string.IsNullOrWhiteSpace(m_Question) && m_Question_Password.Text.ToString().Trim() == m_Question && m_password == m_passwordConfirm))
                {
                    App.AppModePwd = m_ServiceMode_Password.Password.ToString();
                    // The question box text is saved untrimmed and becomes the answer required
                    // next time.
                    App.AppModeQuestionPwd = m_Question_Password.Text.ToString();
                    this.Close();
                }
                //Display error message
                else
                {
                    // On failure nothing is saved and a modal warning is shown; the window stays
                    // open for another try.
                    MessageBoxSimpleNoEventWindow MsgWindow = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Password_Define_Unsuccessfull"), CompanyNameOEM.OEMProductName, DeviceValueEnums.ErrorType.Warning);
                    MsgWindow.Focus();
                    MsgWindow.Topmost = true;
                    MsgWindow.BringIntoView();
                    MsgWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    MsgWindow.ShowDialog();
                }
            }
            catch (Exception Ex)
            {
                // Exceptions are only logged, leaving the window open.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in m_Btn_Login_Click and func. LocalLanguageResource_Initialized()", Ex.Message);
            }

        }

        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_ConnectLink_Mode");
                m_ServiceMode_Password_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Password");
                m_Confirm_Password_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Password_Confirm");
                m_Question_Password_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Password_Question");
                m_Btn_Ok.Content = CompanyNameOEM.OEMLanguageString("Global_OK");
                m_Btn_Close.Content = CompanyNameOEM.OEMLanguageString("Global_Cancel");
            }
            catch (Exception Ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AppMainMode and func. LocalLanguageResource_Initialized()", Ex.Message);
            }
        }
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Passes the clicked hyperlink's Tag text to the help viewer.
            string str = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(str);
        }
    }
}
