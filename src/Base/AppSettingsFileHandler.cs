/*
 * Loads and saves one AppSettingsClass object as an XML file whose location is kept as separate
 * directory, name and extension parts. The constructor resets those parts to the application
 * defaults, creates the XML reader/writer and then loads the file. After construction, Settings
 * holds either the stored values or a fresh default object. Open and WriteData first repoint
 * FilePath and then call Refresh or Save, which use the same IXmlIO instance.
 */
using Dorderex.InstrumentLink.Base.XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorderex.InstrumentLink.Base
{
    public class AppSettingsFileHandler : IXmlFileData
    {
        private IXmlIO _xmlIO;

        private AppSettingsClass _Data;

        // File extension
        private string _FilePrefix = "." + AppConst.AppSettingsFileExtension();

        // File name
        private string _FileName = AppConst.AppSettingsInfoFileName();

        // File dir
        private string _Path = AppConst.UserFileSettingsPath();

        // Data file version to distinguish from different data files
        public int Version
        {
            get { return _Data.Version; }
        }

        // Time stamp for data file created
        public DateTime TimeUTC
        {
            get { return _Data.TimeUTC; }
        }

        public AppSettingsClass Settings
        {
            get { return _Data; }
            set { _Data = value; }

        }

        public AppSettingsFileHandler()
        {

            // This only sets the path parts and _Data, so it can run before _xmlIO exists; Refresh
            // below needs both, so it must come after.
            ClearDataToDefault();

            _xmlIO = new XMLFileIOClass();

            try
            {
                Refresh();
            }
            catch (Exception e)
            {
                Console.WriteLine("Class name: " + this.GetType().ToString() + " Message " + e.Message);
            }
        }

        public void ClearDataToDefault()
        {


            FilePrefix = _FilePrefix;
            FileDir = _Path;
            FileName = _FileName;

            _Data =  new AppSettingsClass();

        }

        public string FilePath
        {

            // The parts are joined with no separator added, so FileDir must end with a backslash;
            // the extension comes from the _FilePrefix field, which the setter may change.
            get { return FileDir + FileName + _FilePrefix; }

            set
            {
                string s = value.Trim();

                // Example with _FilePrefix ".xml": "C:\cfg\app.xml" keeps the extension, FileName
                // becomes "app" and FileDir "C:\cfg\". A path ending in ".txt" first switches
                // _FilePrefix to ".txt", which later FilePath reads then use.
                if ((s.EndsWith(_FilePrefix)) == false)
                {
                    _FilePrefix = s.Substring(s.LastIndexOf('.'));

                }

                FileName = s.Replace(_FilePrefix, "").Substring(s.LastIndexOf("\\") + 1);
                FileDir = s.Remove(s.LastIndexOf("\\") + 1);

            }
        }

        public string FileDir { get; set; }

        public string FileName { get; set; }

        public string FilePrefix { get; set; }

        /// <summary>
        /// Returns true when defaults were substituted (null result, an empty list making First
        /// throw, or a read failure) and false when the first stored object was loaded; _Data is
        /// never left null.
        /// </summary>
        public bool Refresh()
        {

            try
            {
                // read settings       
                List<AppSettingsClass> t = _xmlIO.Read<AppSettingsClass>(FilePath);

                if (t == null)
                {
                    _Data = new AppSettingsClass();

                    return true;
                }

                _Data = (AppSettingsClass)t.First();

                return false;

            }

            catch (Exception)
            {
                _Data = new AppSettingsClass();

                return true;
            }

        }

        public bool Save()
        {

            // Always asks the writer for a backup of the previous file; Save(false) skips it.
            return _xmlIO.Save(_Data, FilePath, true);
        }

        public bool Save(bool doBackup)
        {

            return _xmlIO.Save(_Data, FilePath, doBackup);
        }

        public AppSettingsClass Open(string path)
        {

            FilePath = path;
            // The Refresh result is ignored, so a missing or unreadable file quietly yields
            // default settings.
            Refresh();

            return Settings;
        }


        public bool WriteData(AppSettingsClass updateInfo, string path)
        {
            FilePath = path;

            Settings = updateInfo;

            return Save();
        }

    }

}
