/*
 * Builds the file and folder paths the application uses, mostly from values supplied by
 * CompanyNameOEM and UserVariable, and holds a shared main-window size. Each path helper builds a
 * fresh string on every call and caches nothing. CreateStandardUserFolders and
 * CreateStandardLocalFolders use those helpers to create the local folder tree, and they log
 * failures instead of throwing.
 */
using Dorderex.InstrumentLink.Common.UserDirectories;
using System;
using System.IO;
using System.Diagnostics;
using System.Windows;

namespace Dorderex.InstrumentLink.Base
{
    public class AppConst
    {
        public static bool IsBeta { get { return CompanyNameOEM.IsBeta; } }

        public static string FtpUserName()
        {
            return CompanyNameOEM.FtpUserName();
        }
        public static string FtpPassword()
        {
            return CompanyNameOEM.FtpPassword();
        }
        public static string FtpFileUpdateInfoPath()
        {
            // The layout is base folder, then "Beta/" when IsBeta, then OEMProductVersion, "/",
            // the file name, "." and "xml". For example, with IsBeta false and a version of 5, the
            // path ends in "5/-updateinfo.xml".
            return CompanyNameOEM.FtpFileUpdateInfoPath() + (IsBeta ? "Beta/" : "") + CompanyNameOEM.OEMProductVersion + "/" +UpdateInfoFileName() + "." + UpdateInfoFileExtension();
        }
        public static string FtpFileUpdateFirmwarePath()
        {
            // This uses the same base folder, version segment and xml extension as
            // FtpFileUpdateInfoPath, so only the file name differs.
            return CompanyNameOEM.FtpFileUpdateInfoPath() + (IsBeta ? "Beta/" : "") + CompanyNameOEM.OEMProductVersion + "/" +UpdateFirmwareFileName() + "." + UpdateInfoFileExtension();
        }
        public static string FtpFileUpdateConnectFirmwarePath()
        {
            return CompanyNameOEM.FtpFileUpdateInfoPath() + (IsBeta ? "Beta/" : "") + CompanyNameOEM.OEMProductVersion + "/" +UpdateFirmwareConnectFileName() + "." + UpdateInfoFileExtension();
        }
        public static string FtpFileUpdatenConnectFirmwarePath()
        {
            return  CompanyNameOEM.FtpFileUpdateInfoPath()  + (IsBeta ? "Beta/" : "")   + CompanyNameOEM.OEMProductVersion + "/" + UpdateFirmwarenConnectFileName() +  "." + UpdateInfoFileExtension();
        }
        public static string UpdateInfoFileExtension() { return "xml"; }
        public static string UpdateInfoFileName() {   return  "-updateinfo"; }
        public static string UpdateFirmwareFileName() { return "-updateFirmwareFile"; }
        public static string UpdateFirmwareConnectFileName() { return "-updateFirmwareConnectFile"; }
        public static string UpdateFirmwarenConnectFileName() { return "-updateFirmwarenConnectFile"; }
        /// <summary>
        /// The full path of the running process's main module, read again on each call.
        /// </summary>
        public static string ProgramExePath() { return Process.GetCurrentProcess().MainModule.FileName; }
        internal static string AppSettingsInfoFileName() { return "AppSettings"; }
        internal static string AppSettingsFileExtension() { return "xml"; }

        /// <summary>
        /// This is static storage only, and nothing here applies it to MainWindow.
        /// </summary>
        private static Size mainWindowSize;
        public static Size MainWindowSize
        {
            get => mainWindowSize;
            set => mainWindowSize = value;
        }

        /// <summary>
        /// The window is read from Application.Current on every access, so a WPF Application must
        /// be running, and the result is whichever window is main at that moment.
        /// </summary>
        public static Window MainWindow
        {
            get { return System.Windows.Application.Current.MainWindow; }
        }

        public static string OEMPath()
        {
            return CompanyNameOEM.OEMCompanyDir;
        }
        public static string UserPath() { return UserVariable.ConnectLinkDirectory; }

        public static string OEMConfigFileType() {return  CompanyNameOEM.OEMXmlExtension; }
        /// <summary>
        /// These help files sit beside the executable, separate from OEMHelpFilesSavePath, which is
        /// rooted at CompanyNameOEM.OEMManualsDir.
        /// </summary>
        public static string HelpFilesSystemProgramPath() { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help\\"); }
        public static string OEMHelpFilesSavePath() { return System.IO.Path.Combine(CompanyNameOEM.OEMManualsDir, "Help\\"); }
        /// <summary>
        /// Combining with a segment that ends in a backslash gives a folder path with a trailing
        /// separator, so a file name can be appended directly.
        /// </summary>
        public static string OEMConfigFilesSavePath() { return System.IO.Path.Combine(OEMPath(),"Config\\"); }
        public static string UserLogFileSavePath() { return System.IO.Path.Combine(OEMPath(), "Log\\"); }
        public static string UserFileSavePath() { return System.IO.Path.Combine(OEMPath(), "- UserFileSave\\"); }
        public static string UserFileSettingsPath() { return System.IO.Path.Combine(OEMPath(), "- UserSettings\\"); }
        public static string FirmwarePath() { return System.IO.Path.Combine(OEMPath(), "- Firmware\\"); }


        public static void CreateStandardUserFolders()
        {
            // A single try covers every folder, so the first failure skips all folders after it.
            // The error is only logged, and the caller is never told.
            try
            {
                if (!Directory.Exists(OEMPath()))
                    Directory.CreateDirectory(OEMPath());

                if (!Directory.Exists(UserLogFileSavePath()))
                    Directory.CreateDirectory(UserLogFileSavePath());

                if (!Directory.Exists(OEMConfigFilesSavePath()))
                    Directory.CreateDirectory(OEMConfigFilesSavePath());

                if (!Directory.Exists(UserFileSavePath()))
                    Directory.CreateDirectory(UserFileSavePath());

                if (!Directory.Exists(UserFileSettingsPath()))
                    Directory.CreateDirectory(UserFileSettingsPath());

                if (!Directory.Exists(FirmwarePath()))
                    Directory.CreateDirectory(FirmwarePath());

                // The help folder is rooted at CompanyNameOEM.OEMManualsDir rather than OEMPath.
                if (!Directory.Exists(OEMHelpFilesSavePath()))
                    Directory.CreateDirectory(OEMHelpFilesSavePath());
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error creating default user folders ", ex.Message);
            }
        }

        /// <summary>
        /// This creates only the settings and firmware folders. Directory.CreateDirectory also
        /// creates any missing parent folder, such as OEMPath.
        /// </summary>
        public static void CreateStandardLocalFolders()
        {
            try
            {
                if (!Directory.Exists(UserFileSettingsPath()))
                    Directory.CreateDirectory(UserFileSettingsPath());

                if (!Directory.Exists(FirmwarePath()))
                    Directory.CreateDirectory(FirmwarePath());
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error creating default user folders ", ex.Message);
            }
        }


    }
}
