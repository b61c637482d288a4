/*
 * Writes a list of CompareLine to a UTF-8 text file picked through a save dialog. The constructor
 * does the whole job: it shows the dialog and writes the text ToText builds. Exceptions are
 * logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.Common.CompareConfig
{
    /// <summary>
    /// Saves the compare result as a text file the user picks, one tab-separated line per
    /// difference under a header line.
    /// </summary>
    public class CompareSave
    {
        public CompareSave(List<CompareLine> lines)
        {
            try
            {
                var dialog = SaveTxtFile.NewTxtFile(CompanyNameOEM.OEMLanguageString("Global_Compare_Result"));
                // ShowDialog returns bool?, so both cancel and null skip the write.
                if (dialog.ShowDialog() == true)
                {
                    File.WriteAllText(dialog.FileName, ToText(lines), Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CompareSave and func. CompareSave()", ex.Message);
            }
        }

        public static string ToText(List<CompareLine> lines)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(CompanyNameOEM.OEMLanguageString("Global_Compare_Configuration_Current"));
            foreach (CompareLine line in lines)
            {
                // For example, "Level", "5" and "7" give the line "Level\t5\t7".
                text.AppendLine(line.RegisterName + "\t" + line.CurrentValue + "\t" + line.FileValue);
            }
            return text.ToString();
        }
    }
}
