/*
 * Writes the text of a StringBuilder to a fixed ErrorLog.txt under the user's Personal folder,
 * replacing any earlier file. WriteErrorLog builds the path and deletes the old file, and
 * WriteFile then creates the file with no sharing and writes it in the system default encoding.
 */
using System;
using System.IO;
using System.Text;

namespace Dorderex.InstrumentLink.Common {
    public static class FileHandler {
        public static void WriteErrorLog(StringBuilder sb) {
            // The Log folder must already exist, because FileMode.Create creates only the file.
            string s = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DORDEREX Automation\\Connect\\Log\\ErrorLog.txt";
            if (File.Exists(s)) {
                File.Delete(s);
            }
            WriteFile(sb, s);
        }
        private static void WriteFile(StringBuilder sb, string path) {
            using (FileStream fs = new FileStream(path,
                                                  FileMode.Create,
                                                  FileAccess.Write,
                                                  FileShare.None)) {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.Default)) {
                    sw.Write(sb.ToString());
                    sw.Close();
                }
                fs.Close();
            }
        }
    }
}
