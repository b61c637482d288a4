namespace Dorderex.InstrumentLink.Devices
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    public static class ChatterLogHandel
    {
        private static string DORDEREXLogDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DORDEREX Automation\\Chatter\\Log\\";

        /// <summary>
        /// Each byte array becomes one line of decimal byte values separated by spaces, and any
        /// line already present in the file is skipped. The log is kept per serial in a file named
        /// after ChatterUniqSerial.ToString().
        /// </summary>
        public static void MakeChatterLog(List<byte[]> LogData, object ChatterUniqSerial)
        {
            string FileName = DORDEREXLogDir + ChatterUniqSerial.ToString() + ".ChatLog";
            string WholeSetOfLogs = ""; 

            StringBuilder ListSB;

            StreamReader sr;
            StreamWriter sw;


            if (File.Exists(FileName))
            {
                // Open the file to read from.
                sr = new StreamReader(FileName);
                WholeSetOfLogs = sr.ReadToEnd();
                sr.Close();
            }

            
            ListSB = new StringBuilder();


            // Add the new Info to the existing
            int DuplicatesExisted = 0; 
            foreach (byte[] x in LogData){
                string ThisString = ""; 
                foreach (byte y in x){
                    ThisString = ThisString + y.ToString() + " ";
                }
                
                // This is a substring test against the whole file, so an entry that appears inside
                // a longer logged entry also counts as a duplicate. Duplicates within the same
                // LogData batch are not caught, because only the old text is searched.
                if (!WholeSetOfLogs.Contains(ThisString))
                {
                    ListSB.AppendLine(ThisString);
                }
                else { DuplicatesExisted++; }
            }

            // Nuke the Log
            if (File.Exists(FileName))
            {
                File.Delete(FileName);
                // New lines are placed before the old content, so the newest entries end up at the
                // top of the rewritten file.
                ListSB.AppendLine(WholeSetOfLogs);
            }


            // Create File with new Data
            // Create the file and write to it
            sw = new StreamWriter(FileName);
            sw.Write(ListSB.ToString());
            sw.Close();
        }
    }
}
