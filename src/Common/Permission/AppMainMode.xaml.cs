/*
 * Lets the user switch the application's OEM tablet mode behind an optional password. The
 * constructor loads the remembered mode index from App settings into the company settings object
 * and the selector. The selection handler flags whether the choice differs from that index. The
 * login handler then checks the password and writes the new mode back to both places.
 * App.AppModePwd and App.AppModeQuestionPwd are shared with DefinePassword, which this window
 * opens, and the reset button clears them.
 */
using InstrumentLink;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.Common.Permission
{
    /// <summary>
    /// Logique d'interaction pour AppMainMode.xaml
    /// </summary>
    public partial class AppMainMode : Window
    {
        CompanyNameOEM m_companysettings;
        private string m_password;
        /// <summary>
        /// Set only by the selection handler; the login button does nothing while it is false.
        /// </summary>
        private bool isModeChanged = false;
        private bool isLiveViewMode = false;

        public AppMainMode(CompanyNameOEM companysettings)
        {
            InitializeComponent();
            m_companysettings = companysettings;
            // The remembered mode is a number, so its string form is parsed into the OEMState
            // member with that value, e.g. 1 gives the member whose value is 1.
            m_companysettings.OEMAppTabletMode = (OEMState)(Enum.Parse(typeof(OEMState), App.RememberAppModeCheckBox.ToString()));
            m_ServiceMode_Password.Focus();
            // Labels get localized strings only for OEM companies other than the one excluded
            // here; otherwise the markup texts remain.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            string PasswordSettings = App.AppModePwd;
            // The define/recover button is shown only while the remembered index is 0. It reads
            // "forgotten" when a non-blank password exists and "define" otherwise.
            if (App.RememberAppModeCheckBox == 0)
            {
                m_Btn_DefinePwd.Visibility = Visibility.Visible;
                if (PasswordSettings.Trim() != "")
                {
                    m_Btn_DefinePwd.Content = CompanyNameOEM.OEMLanguageString("Global_Password_Forgotten");
                }
                else
                {
                    m_Btn_DefinePwd.Content = CompanyNameOEM.OEMLanguageString("Global_Password_Define");
                }
            }

            // Setting the index raises the selection handler, which finds it equal to the stored
            // value and leaves isModeChanged false.
            this.m_ConnectLinkMode.SelectedIndex = App.RememberAppModeCheckBox;
        }
        private void m_Btn_Login_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (isModeChanged)
                {
                    // A stored password that is blank after trimming accepts any entry; otherwise
                    // the entry must equal the stored value exactly, untrimmed.
                    m_password = m_ServiceMode_Password.Password;
                    string PasswordSettings = App.AppModePwd;
                    //Compare password with the stored password
                    if (PasswordSettings.Trim()=="" || m_password.ToString() == App.AppModePwd)
                    {
                        ushort val;
                        // SelectedIndex is -1 with no selection, which fails the unsigned parse,
                        // so the mode is left as it was but the window still closes.
                        if (UInt16.TryParse((m_ConnectLinkMode.SelectedIndex).ToString(), out val))
                        {
                            m_companysettings.OEMAppTabletMode = (OEMState)val;
                            App.RememberAppModeCheckBox = val;
                        }
                        this.Close();
                    }
                    //Display error message
                    else
                    {
                        // A wrong password keeps the window open behind a modal warning.
                        MessageBoxSimpleNoEventWindow MsgWindow = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Password_Incorrect"), CompanyNameOEM.OEMProductName, DeviceValueEnums.ErrorType.Warning);
                        MsgWindow.Focus();
                        MsgWindow.Topmost = true;
                        MsgWindow.BringIntoView();
                        MsgWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        MsgWindow.ShowDialog();
                    }
                }
            }
            catch (Exception Ex)
            {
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
                m_SelectMode.Content = CompanyNameOEM.OEMLanguageString("Global_ConnectLink_Mode_Select");
                m_ServiceMode_Password_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Password");
                m_Btn_Login.Content = CompanyNameOEM.OEMLanguageString("Global_Login");
                m_Btn_Close.Content = CompanyNameOEM.OEMLanguageString("Global_Close");

            }
            catch (Exception Ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AppMainMode and func. LocalLanguageResource_Initialized()", Ex.Message);
            }
        }

        private void m_ConnectLinkMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // True only when an item is selected and its index differs from the stored one; with
            // stored 0, picking 1 sets it and picking 0 again clears it.
            if (m_ConnectLinkMode.SelectedItem!=null && m_ConnectLinkMode.SelectedIndex!= App.RememberAppModeCheckBox)// current index not equal to Setting
            {
                isModeChanged = true;
            }
            else
            {
                isModeChanged = false;
            }
        }

        private void m_Btn_Reset_Click(object sender, RoutedEventArgs e)
        {
            // Clears the password and its recovery answer when no password is set or the typed one
            // matches; on a mismatch nothing happens and no message is shown.
            if (App.AppModePwd.Trim() == "" || m_ServiceMode_Password.Password == App.AppModePwd)
            {
                App.AppModePwd = "";
                App.AppModeQuestionPwd = "";
            }
        }

        private void m_Btn_DefinePwd_Click(object sender, RoutedEventArgs e)
        {
            // Shown modally, so this window waits until password editing ends.
            DefinePassword DefinePass = new DefinePassword(m_companysettings);

            DefinePass.Focus();
            DefinePass.Topmost = true;
            DefinePass.BringIntoView();
            DefinePass.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            DefinePass.ShowDialog();
        }
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The clicked hyperlink's Tag text is passed to MyHelp.GetHelp as is.
            string str = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(str);
        }
    }
}
