/*
 * Appends entries to text log files in the OEM folder, counting errors and total entries and
 * raising a static event for each error. AddToProgramLogFile and AddToTimestampLog both feed
 * AddToLogFile, which deletes the file once it passes a size cap and then appends a header line
 * plus the body. OpenLogFile hands a log file to the shell to open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.Base {
    class ProgramLogCSVFileClass {

        /// <summary>
        /// Recomputed on every read, because GetLogFilePath calls AppConst.OEMPath each time.
        /// </summary>
        public static string StdLogFilePath => GetLogFilePath("ProgramLog");
        /// <summary>
        /// When true, timestamp entries are written and the size cap before deletion rises from
        /// 10000 to 1000000 bytes.
        /// </summary>
        public static bool DoTimeStamp = false;

        /// <summary>
        /// Counters start at -1, so the first logged entry brings the total to 0 and the first
        /// error brings the error count to 0.
        /// </summary>
        private static int _LogCountErrors = -1;
        private static int _LogCountTotal = -1;

        public static int LogCountErrors => _LogCountErrors;

        public static int LogCountTotal => _LogCountTotal;

        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does nothing.
        /// </summary>
        public static event EventHandler OnErrorIsAdded = delegate { };

        public static string GetLogFilePath(string logFileName) {
            string OEMPath = AppConst.OEMPath();
            return System.IO.Path.Combine(OEMPath, logFileName + ".txt");
        }

        /// <summary>
        /// Everything is inside a try, so any failure, such as a locked file, is swallowed after
        /// the counters have already been incremented.
        /// </summary>
        internal static void AddToLogFile(bool isError, string LogFilePath,string nameSingleLine, string infoMultibleLines) {

            try {
                if (isError) {
                    _LogCountErrors++;
                    try {
                        // Invoked with null sender and args; a subscriber's exception is swallowed
                        // here so the entry is still written.
                        OnErrorIsAdded?.Invoke(null, null);
                    }
                    catch {
                    }
                }
                _LogCountTotal++;

                if (File.Exists(LogFilePath)) {
                    FileInfo logInfo = new FileInfo(LogFilePath);
                    // Once over the cap, the file is deleted outright and earlier entries are
                    // lost; AppendAllText then creates a fresh file.
                    if (logInfo.Length > (DoTimeStamp ? 1000000 : 10000)) {
                        logInfo.Delete();
                    }
                }
                // Header format is ¤¤¤ name "date" ¤¤¤ on its own line, then the body; a null
                // nameSingleLine throws at Trim and is caught below.
                File.AppendAllText(LogFilePath,
                                    "¤¤¤ " + nameSingleLine.Trim() +
                                    " \"" + DateTime.Now.ToString() + "\"" +
                                    " ¤¤¤ " + Environment.NewLine +
                                    infoMultibleLines + Environment.NewLine);

            }
            catch (Exception ex) {
                string eMessage = ex.Message;
            }

        }
        /// <summary>
        /// Writes only when DoTimeStamp is set, with the time down to milliseconds appended, e.g. "
        /// [14:03:07 125]"; processObj.ToString runs outside any try.
        /// </summary>
        internal static void AddToTimestampLog(object processObj, string desc) {
            if (DoTimeStamp) {
                AddToLogFile(false, StdLogFilePath, processObj.ToString() + DateTime.Now.ToString(" [HH:mm:ss fff]"),desc);
            }
        }
        internal static void AddToProgramLogFile(bool isError, string nameSingleLine, string infoMultibleLines) {
            AddToLogFile(isError, StdLogFilePath, nameSingleLine, infoMultibleLines);
        }
        internal static void OpenProgramLogFile() {
            OpenLogFile(StdLogFilePath);
        }

        internal static void OpenLogFile(string LogFilePath) {
            try {
                // UseShellExecute lets the OS open the file with its associated program; a failure
                // is shown in a message box with a localized title.
                Process.Start(new ProcessStartInfo(LogFilePath) { UseShellExecute = true });
            }
            catch (Exception ex) {
                MessageBox.Show("Error Open Log " + Environment.NewLine + ex.Message,
                                CompanyNameOEM.OEMLanguageString("Global_Error_Alert"));
            }
        }


    }
}
