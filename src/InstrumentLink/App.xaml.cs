/*
 * Application class whose static properties wrap the persisted user settings, so any window can
 * read or change stored preferences. These include the UI language, mode checkboxes, saved
 * passwords and the last register-list entries. Each getter and setter creates a new Settings
 * instance, so nothing is cached in these properties. Setters save only when the value differs,
 * and several of them then offer a restart that shuts the app down and starts a new copy of the
 * executable. The constructor applies the saved language.
 */
using Dorderex.InstrumentLink.Base;
using System;
using System.Windows;
using System.Globalization;
using System.Threading;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink;

namespace InstrumentLink
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App() : base()
        {
            // Device strings are CP1252 (DeviceValueEncoder), which .NET provides through the code pages provider.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            // Setting CurrentUICulture here, before any window is built, makes resource lookups on
            // this thread use the language saved last time.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(UICulture);
        }

        /// <summary>
        /// Get the user's language they preferred on last time
        /// Set the user's preferred language
        /// </summary>
        public static string UICulture
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings test = new Dorderex.InstrumentLink.Properties.Settings();
                return test.PreferedLanguage;
            }
            // A new language takes effect only after a restart, because the culture is applied
            // only in the constructor. So the user is asked, and on Yes the app shuts down and
            // relaunches itself.
            set
            {
                Dorderex.InstrumentLink.Properties.Settings savedLanguage = new Dorderex.InstrumentLink.Properties.Settings();

                // Comparing first skips both the Save call and the restart question when the
                // language is already the saved one.
                if (savedLanguage.PreferedLanguage != value)
                {
                    savedLanguage.PreferedLanguage = value;
                    savedLanguage.Save();

                    if (MessageBox.Show(CompanyNameOEM.OEMLanguageString("Restart_Now"), CompanyNameOEM.OEMLanguageString("IL_Need_Restart"),
                            MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        // Shutdown only requests the exit and returns, so the next lines still run
                        // and start a new instance through the shell from Environment.ProcessPath.
                        Current.Shutdown();
                        var info = Environment.ProcessPath;
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(info) { UseShellExecute = true });
                    }
                }
            }
        }     

        /// <summary>
        /// Stored as a ushort rather than a bool; a changed value is saved and followed by the same
        /// restart question as the language.
        /// </summary>
        public static ushort RememberAppModeCheckBox
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings test = new Dorderex.InstrumentLink.Properties.Settings();
                return test.AppModeCheckBox;
            }
            set
            {
                Dorderex.InstrumentLink.Properties.Settings appModeLinkState = new Dorderex.InstrumentLink.Properties.Settings();

                if (appModeLinkState.AppModeCheckBox != value)
                {
                    appModeLinkState.AppModeCheckBox = value;
                    appModeLinkState.Save();

                    if (MessageBox.Show(CompanyNameOEM.OEMLanguageString("Restart_Now"), CompanyNameOEM.OEMLanguageString("IL_Need_Restart"),
                            MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        Current.Shutdown();
                        var info = Environment.ProcessPath;
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(info) { UseShellExecute = true });
                    }
                }
            }
        }

        public static Boolean ChangeStatusAppMode
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings test = new Dorderex.InstrumentLink.Properties.Settings();
                return test.AppModeStatus;
            } 
            // Unlike the language setter, this one asks the restart question on every assignment,
            // even when the stored value already matched and nothing was saved.
            set
            {
                Dorderex.InstrumentLink.Properties.Settings appModeLinkStatus = new Dorderex.InstrumentLink.Properties.Settings();

                if (appModeLinkStatus.AppModeStatus != value)
                {
                   appModeLinkStatus.AppModeStatus = value;
                   appModeLinkStatus.Save();
                }

                if (MessageBox.Show(CompanyNameOEM.OEMLanguageString("Restart_Now"), CompanyNameOEM.OEMLanguageString("IL_Need_Restart"),
                        MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Current.Shutdown();
                    var info = Environment.ProcessPath;
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(info) { UseShellExecute = true });
                }
            }
        }

        /// <summary>
        /// Saved exactly as given; assigning the value already stored skips the Save call.
        /// </summary>
        public static string AppModePwd
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings appModePassword = new Dorderex.InstrumentLink.Properties.Settings();
                return appModePassword.AppModePwd;
            }
            set
            {
                Dorderex.InstrumentLink.Properties.Settings appmodePasswordSetting = new Dorderex.InstrumentLink.Properties.Settings();

                if (appmodePasswordSetting.AppModePwd != value)
                {
                    appmodePasswordSetting.AppModePwd = value;
                    appmodePasswordSetting.Save();
                } 
            }
        }

        /// <summary>
        /// Persisted only when it differs from the stored text; no restart is offered.
        /// </summary>
        public static string AppModeQuestionPwd
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings question = new Dorderex.InstrumentLink.Properties.Settings();
                return question.AppModeQuestion;
            }
            set
            {
                Dorderex.InstrumentLink.Properties.Settings appmodeQuestionSetting = new Dorderex.InstrumentLink.Properties.Settings();

                if (appmodeQuestionSetting.AppModeQuestion != value)
                {
                    appmodeQuestionSetting.AppModeQuestion = value;
                    appmodeQuestionSetting.Save();
                }
            }
        }


        /// <summary>
        /// The admin-mode window reads this to decide whether to prefill the password, and its
        /// checkbox handlers and Deactivate button write it.
        /// </summary>
        public static bool RememberAdminModeCheckBox
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings test = new Dorderex.InstrumentLink.Properties.Settings();
                return test.AdminModeCheckBox;
            }
            set
            {
                Dorderex.InstrumentLink.Properties.Settings lastAdminModeState = new Dorderex.InstrumentLink.Properties.Settings();

                if (lastAdminModeState.AdminModeCheckBox != value)
                {
                    lastAdminModeState.AdminModeCheckBox = value;
                    lastAdminModeState.Save();
                }
            }
        }

        /// <summary>
        /// Plain flag: it is saved only when it changes, and no restart is offered.
        /// </summary>
        public static bool AqTemplateModeCheckBox
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings test = new Dorderex.InstrumentLink.Properties.Settings();
                return test.AqTemplateModeCheckBox;
            }
            set
            {
                Dorderex.InstrumentLink.Properties.Settings aqTemplateState = new Dorderex.InstrumentLink.Properties.Settings();

                if (aqTemplateState.AqTemplateModeCheckBox != value)
                {
                    aqTemplateState.AqTemplateModeCheckBox = value;
                    aqTemplateState.Save();
                }
            }
        }
        public static bool RememberIxrozoModeCheckBox
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings test = new Dorderex.InstrumentLink.Properties.Settings();
                return test.AqTemplateModeCheckBox;
            }
            set
            {
                Dorderex.InstrumentLink.Properties.Settings aqTemplateState = new Dorderex.InstrumentLink.Properties.Settings();

                if (aqTemplateState.AqTemplateModeCheckBox != value)
                {
                    aqTemplateState.AqTemplateModeCheckBox = value;
                    aqTemplateState.Save();
                }

                // The restart question is shown on every assignment here, whether or not a new
                // value was saved.
                if (MessageBox.Show(CompanyNameOEM.OEMLanguageString("Restart_Now"), CompanyNameOEM.OEMLanguageString("IL_Need_Restart"),
                        MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Current.Shutdown();
                    var info = Environment.ProcessPath;
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(info) { UseShellExecute = true });
                }
            }
        }

        /// <summary>
        /// Password remembered by the admin-mode window, which assigns an empty string to forget
        /// it; that empty value is saved like any other change.
        /// </summary>
        public static string AdminModePwd
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings lastAdminModePassword = new Dorderex.InstrumentLink.Properties.Settings();
                return lastAdminModePassword.AdminModePwd;
            } 
            set
            {
                Dorderex.InstrumentLink.Properties.Settings lastAdminModePasswordSetting = new Dorderex.InstrumentLink.Properties.Settings();

                if (lastAdminModePasswordSetting.AdminModePwd != value)
                {
                    lastAdminModePasswordSetting.AdminModePwd = value;
                    lastAdminModePasswordSetting.Save();
                }          
            }
        }

        /// <summary>
        /// Entry for the last opened register list, persisted only when it changes.
        /// </summary>
        public static string  LastRegListOpen
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings lastRegisterListOpen = new Dorderex.InstrumentLink.Properties.Settings();
                return lastRegisterListOpen.LastRegListOpen;
            }
            set
            {
                Dorderex.InstrumentLink.Properties.Settings lastRegisterListOpenSetting = new Dorderex.InstrumentLink.Properties.Settings();

                if (lastRegisterListOpenSetting.LastRegListOpen != value)
                {
                    lastRegisterListOpenSetting.LastRegListOpen = value;
                    lastRegisterListOpenSetting.Save();
                }
            }
        }

        /// <summary>
        /// Entry for the last saved register list, persisted only when it changes.
        /// </summary>
        public static string LastRegListSaved
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings lastRegisterListGet = new Dorderex.InstrumentLink.Properties.Settings();
                return lastRegisterListGet.LastRegListSaved;
            }
            set
            {
                Dorderex.InstrumentLink.Properties.Settings lastRegisterListSaved = new Dorderex.InstrumentLink.Properties.Settings();

                if (lastRegisterListSaved.LastRegListSaved != value)
                {
                    lastRegisterListSaved.LastRegListSaved = value;
                    lastRegisterListSaved.Save();
                }
            }
        }

        /// <summary>
        /// Flag saved only when it changes, with no restart question.
        /// </summary>
        public static Boolean RunModeCheckBox
        {
            get
            {
                Dorderex.InstrumentLink.Properties.Settings test = new Dorderex.InstrumentLink.Properties.Settings();
                return test.RunModeCheckBox;
            }
            set
            {
                Dorderex.InstrumentLink.Properties.Settings runModeState = new Dorderex.InstrumentLink.Properties.Settings();

                if (runModeState.RunModeCheckBox != value)
                {
                    runModeState.RunModeCheckBox = value;
                    runModeState.Save();
                }
            }
        }          
    }
}
