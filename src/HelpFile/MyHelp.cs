/*
 * Chooses which copy of the help file to show and opens it through Windows Forms Help.ShowHelp.
 * GetPath picks between the program-folder copy and the OEM-folder copy and falls back to the
 * default path. GetHelpFilePath wraps GetPath. Both GetHelp overloads log, open the file, and then
 * optionally navigate by topic id.
 */
using System;

namespace Dorderex.InstrumentLink.HelpFile
{
    public static class MyHelp
    {
        public static string DefaultHelpFileName => Dorderex.InstrumentLink.CompanyNameOEM.OEMManualsName;
        public static string DefaultHelpPath => System.IO.Path.Combine(Base.AppConst.HelpFilesSystemProgramPath(), DefaultHelpFileName);

        
        private static string GetPath(string filename)
        {
            string pathFile = System.IO.Path.Combine(Dorderex.InstrumentLink.Base.AppConst.HelpFilesSystemProgramPath(), filename);
            string pathFileOEM = System.IO.Path.Combine(Dorderex.InstrumentLink.Base.AppConst.OEMHelpFilesSavePath(), filename);

            System.IO.FileInfo fi1 = new System.IO.FileInfo(pathFile);
            System.IO.FileInfo fi2 = new System.IO.FileInfo(pathFileOEM);

            // The OEM copy wins when it exists and is at least as new. For example, if it was
            // written an hour after the program copy, or at the same instant, it is chosen; if the
            // program copy is newer, the program copy is chosen.
            if(fi2.Exists && (!fi1.Exists || fi2.LastWriteTime >= fi1.LastWriteTime))
            { return pathFileOEM; }
            else if(fi1.Exists)
            { return pathFile; }
            else
            {
                // The default path is returned even when it is missing, so Help.CanExecute's
                // File.Exists check fails and the command stays disabled.
                if(!System.IO.File.Exists(DefaultHelpPath))
                { Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "There is no default Help file to open", "Path = " + DefaultHelpPath); }

                return DefaultHelpPath;
            }
        }

        public static string GetHelpFilePath()
        {
            try
            {
                string fullpathHelpFilename = "";
                fullpathHelpFilename = GetPath(DefaultHelpFileName);

                return fullpathHelpFilename;
            }catch(Exception ex)
            {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error when getting help path ", ex.Message);
                // An empty string makes File.Exists false for callers.
                return "";
            }
        }

        public static void GetHelp(string topicID)
        {
            try 
            {
                 bool topic = !string.IsNullOrEmpty(topicID);
                 string fullpathHelpFilename = GetHelpFilePath();
                 Base.ProgramLogCSVFileClass.AddToProgramLogFile(false, "Help started", (topic ? "topicID = " + topicID + " " : "") + "path = " + fullpathHelpFilename);

                // The first call opens the file at its default page; the second call, made only
                // when a topic was given, navigates to topicID as a TopicId.
                System.Windows.Forms.Help.ShowHelp(null, fullpathHelpFilename);
                if (topic)
                    System.Windows.Forms.Help.ShowHelp(null, fullpathHelpFilename, System.Windows.Forms.HelpNavigator.TopicId, topicID);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(false, "Help started", "topicID = " + topicID + " Message =" + ex.Message);
            }
        }

        public static void GetHelp(string topicID, string defaultTopicId)
        {
            try 
            {
                // topicID only decides whether navigation happens and what is logged; the
                // navigation call always passes defaultTopicId.
                bool topic = !string.IsNullOrEmpty(topicID) || !string.IsNullOrEmpty(defaultTopicId);
                 string fullpathHelpFilename = GetHelpFilePath();
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(false, "Help started", (!topic ? " " : "DefaultTopicID = " + defaultTopicId + " topicID = " + topicID + " ")  + "path = " + fullpathHelpFilename);

                System.Windows.Forms.Help.ShowHelp(null, fullpathHelpFilename);
                if (topic)
                    System.Windows.Forms.Help.ShowHelp(null, fullpathHelpFilename, System.Windows.Forms.HelpNavigator.TopicId, defaultTopicId);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(false, "Help started", "DefaultTopicID = " + defaultTopicId + " topicID = " + topicID + " Message =" + ex.Message);
            }
        }
    }
}
