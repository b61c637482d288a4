/*
 * Holds the directory paths and flags that the rest of the app reads when it opens, reads or
 * writes user files, as process-wide static state that is not saved anywhere by this class.
 * UserDirectoriesList.InitializeDirectories assigns every property at startup, taking each
 * directory category's first stored path.
 */
namespace Dorderex.InstrumentLink.Common.UserDirectories
{
    public static class UserVariable
    {
        /// <summary>
        /// Each string field starts null, and the class supplies no defaults, so anything read
        /// before InitializeDirectories runs is null.
        /// </summary>
        private static string _AttachDocDirectory, _AQVSelectedDirectory, _ComliDirectory, _ConnectLinkDirectory, _CountersDirectory, _FirmwareDirectory,
            _IOReportsDirectory, _LogsDirectory, _StateMachineDirectory, _UpdateInfoCheckDir, _UpdateInfoDirType;
        private static bool _isNewConfigSaved = false;


        public static string AttachDocDirectory { get => _AttachDocDirectory; set => _AttachDocDirectory = value; }
        public static string AQVSelectedDirectory { get => _AQVSelectedDirectory; set => _AQVSelectedDirectory = value; }
        public static string ComliDirectory { get => _ComliDirectory; set => _ComliDirectory = value; }
        /// <summary>
        /// This is the only setter here with a side effect: every assignment sets
        /// DirectorySettings.RefreshDirectory to true, even one that repeats the current value.
        /// </summary>
        public static string ConnectLinkDirectory { get => _ConnectLinkDirectory; set { _ConnectLinkDirectory = value; DirectorySettings.RefreshDirectory = true; } }
        public static string CountersDirectory { get => _CountersDirectory; set => _CountersDirectory = value; }
        public static string FirmwareDirectory { get => _FirmwareDirectory; set => _FirmwareDirectory = value; }
        public static string IOReportsDirectory { get => _IOReportsDirectory; set => _IOReportsDirectory = value; }
        public static string LogsDirectory { get => _LogsDirectory; set => _LogsDirectory = value; }
        public static string StateMachineDirectory { get => _StateMachineDirectory; set => _StateMachineDirectory = value; }
        public static string UpdateInfoCheckDir { get => _UpdateInfoCheckDir; set => _UpdateInfoCheckDir = value; }
        /// <summary>
        /// Starts false, and InitializeDirectories sets it back to false.
        /// </summary>
        public static bool isNewConfigSaved { get => _isNewConfigSaved; set => _isNewConfigSaved = value; }
        public static string UpdateInfoDirType { get => _UpdateInfoDirType; set => _UpdateInfoDirType = value; }

    }
}
