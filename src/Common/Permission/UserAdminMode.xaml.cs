/*
 * Lets the user raise or drop the OEM user-rights level held in the CompanyNameOEM object passed
 * in, and shows whether elevated rights are active. The constructor restores the remember choice
 * and the saved password from the App settings. The login handler then compares the entered text
 * against three configured passwords in turn. A match sets that rights level and closes the
 * window; a miss resets rights to Read_Only and shows a warning. Deactivate, and unchecking the
 * remember box, both clear the stored password.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.Common.Permission
{
    public partial class UserAdminMode : Window, IUICompanyLanguages
    {
        /// <summary>
        /// Object passed in by the caller; every rights change this window makes is written to its
        /// OEMUserRights.
        /// </summary>
        private CompanyNameOEM m_companysettings;

        /// <summary>
        /// The last incorrect-password warning, kept so a new failed attempt can close an earlier
        /// one before opening its own.
        /// </summary>
        private MessageBoxSimpleNoEventWindow ResultCancelTask = null;

        private string m_password;

        /// <summary>
        /// constructor for password entry screen
        /// 
        /// </summary>
        /// <param name="companysettings"></param>
        public UserAdminMode(CompanyNameOEM companysettings)
        { 
            InitializeComponent();

            // The password is prefilled only when the remember flag was saved as set, so a
            // returning user can log in without typing it again.
            m_RememberCheckBoxState.IsChecked = global::InstrumentLink.App.RememberAdminModeCheckBox;

            if (global::InstrumentLink.App.RememberAdminModeCheckBox)
            {
                m_ServiceMode_Password.Password = global::InstrumentLink.App.AdminModePwd;
            }
            m_ServiceMode_Password.Focus();

            // Labels are relocalized only when the OEM company is not Dorderex; otherwise they
            // keep the text they got from InitializeComponent.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }          

            m_companysettings = companysettings;

            // The On/Off label shows the rights level at the moment the window opens: any of the
            // three elevated levels shows On, anything else shows Off.
            if (m_companysettings.OEMUserRights == UserRights.ReadAndWrite ||
               m_companysettings.OEMUserRights == UserRights.ReadAndWriteUsr ||
               m_companysettings.OEMUserRights == UserRights.AllPermissions)
            {
                this.m_OnOff.Content = CompanyNameOEM.OEMLanguageString("Global_On");

            }
            else
            {
                this.m_OnOff.Content = CompanyNameOEM.OEMLanguageString("Global_Off");
            }
        }

        private void m_Btn_Login_Click(object sender, RoutedEventArgs e)
        {
            // The entered password is written to settings only while remembering is on; otherwise
            // the stored one is emptied, so logging in with remember off erases any password saved
            // earlier.
            m_password = m_ServiceMode_Password.Password;
            if (global::InstrumentLink.App.RememberAdminModeCheckBox)
            {
                global::InstrumentLink.App.AdminModePwd = m_password;
            }
            else
            {
                global::InstrumentLink.App.AdminModePwd = "";
            }

            //Dorderex password check
            if (m_password.ToString() == m_companysettings.DorderexPassword)
            {
                m_companysettings.OEMUserRights = UserRights.ReadAndWrite;

                this.m_OnOff.Content = CompanyNameOEM.OEMLanguageString("Global_On");
                this.Close();
            }
            //Designer password check
            else if (m_password.ToString() == m_companysettings.DesignerPassword)
            {
                m_companysettings.OEMUserRights = UserRights.AllPermissions;
                this.m_OnOff.Content = CompanyNameOEM.OEMLanguageString("Global_On");
                this.Close();

            }
            //only for OEM customer part write register
            else if (m_password.ToString() == m_companysettings.DorderexCustomerPassword)
            {
                m_companysettings.OEMUserRights = UserRights.ReadAndWriteUsr;
                this.m_OnOff.Content = CompanyNameOEM.OEMLanguageString("Global_On");
                this.Close();
            }
            //if password is wrong
            else
            {
                // A wrong entry does more than refuse: it also removes any rights granted earlier,
                // and the login window stays open for another try.
                m_companysettings.OEMUserRights = UserRights.Read_Only;

                if (ResultCancelTask != null)
                {
                    ResultCancelTask.Close();
                }

                ResultCancelTask = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Password_Incorrect"), CompanyNameOEM.OEMProductName, global::Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.ErrorType.Warning);
                ResultCancelTask.Focus(); 
                ResultCancelTask.Topmost = true;
                ResultCancelTask.BringIntoView();
                ResultCancelTask.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // ShowDialog blocks until the user closes the warning, and only then does control
                // return to the login window.
                ResultCancelTask.ShowDialog();
            }
        }

        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Drops rights, forgets the saved password and clears the remember choice in one step,
        /// then closes.
        /// </summary>
        private void m_Btn_Deactivate_Click(object sender, RoutedEventArgs e)
        {
            //Read-only
            global::InstrumentLink.App.RememberAdminModeCheckBox = false;
            global::InstrumentLink.App.AdminModePwd = "";
            m_companysettings.OEMUserRights = UserRights.Read_Only;
            this.m_OnOff.Content = CompanyNameOEM.OEMLanguageString("Global_Off");
            this.Close();
        }

        /// <summary>
        /// Called from the constructor only for non-Dorderex OEMs. If a lookup throws, the error is
        /// logged; labels set before the failure keep their new text and the rest keep their old
        /// text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_AdminMode.Content = CompanyNameOEM.OEMLanguageString("Global_Administration_Mode");
                m_ServiceMode_Password_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Password");
                m_Btn_Login.Content = CompanyNameOEM.OEMLanguageString("Global_Login");
                m_Btn_Deactivate.Content = CompanyNameOEM.OEMLanguageString("Global_Deactivate");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in UserAdminMode and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        /// <summary>
        /// Only the flag is saved here; the password itself is stored at the next successful or
        /// failed login.
        /// </summary>
        private void m_RememberCheckBoxState_Checked(object sender, RoutedEventArgs e)
        {
            global::InstrumentLink.App.RememberAdminModeCheckBox = true;
        }

        /// <summary>
        /// Unchecking also wipes the stored password at once, without waiting for a login.
        /// </summary>
        private void m_RememberCheckBoxState_Unchecked(object sender, RoutedEventArgs e)
        {
            global::InstrumentLink.App.RememberAdminModeCheckBox = false;
            global::InstrumentLink.App.AdminModePwd = "";
        }
    }
}
