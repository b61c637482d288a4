using Dorderex.InstrumentLink.Base;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Dorderex.InstrumentLink.Common.UserDirectories
{
    /// <summary>
    /// Holds the per-category recent folder lists in memory; each entry is a Name with up to ten
    /// PathNumber items, newest first once AddOnePath has run.
    /// </summary>
    public static class UserDirectoriesList
    {
        private static List<UserDirectoryType> _allList;
        /// <summary>
        /// Every change deletes this file rather than rewriting it, so the next load after a change
        /// falls back to the defaults unless something else writes the list out.
        /// </summary>
        private static string filename => Path.Combine(AppConst.UserFileSettingsPath(), "userDirectories.xml");

        public static List<UserDirectoryType> AllListUsrList
        {
            get { return _allList; }
        }

        /// <summary>
        /// If the xml file with current user directories exists, it will be deserialized.
        /// If the xml file does not exist, the default settings will be used.
        /// </summary>
        /// <returns>list with the paths of each user directory type.</returns>
        public static List<UserDirectoryType> GetUserDirectoriesListFromXmlorDefault()
        {
            // Any read or parse failure yields an empty list, and _allList keeps its earlier
            // value; GetOneDirectory then treats an empty or null _allList as a reason to rebuild
            // the defaults.
            try
            {
                var serializer = new XmlSerializer(typeof(List<UserDirectoryType>));
                // This local hides the static field of the same name; both build the same path.
                string filename = Path.Combine(AppConst.UserFileSettingsPath(), "userDirectories.xml");
                if (!File.Exists(filename))
                {
                    _allList = CreateDefaultList();
                }
                else
                {
                    using (var reader = new StreamReader(filename))
                    {
                        _allList = (List<UserDirectoryType>)serializer.Deserialize(reader);
                        reader.Close();
                    }
                }
                return _allList;
            }
            catch(Exception)
            {
                return new List<UserDirectoryType>();
            }
        }

        /// <summary>
        /// Returns the matching entry or null, so callers can test the result for null; throws if
        /// the list has not been loaded yet.
        /// </summary>
        public static object IsDirFound(string dirname)
        {
            return _allList.Where(x => x.Name == dirname).FirstOrDefault();
        }

        
        /// <summary>
        /// Get the UserDirectoryType for a specific directory type from the list of user directories.
        /// </summary>
        /// <param name="dirname"></param>
        /// <returns>returns a UserDirectoryType with Paths where between 0 and 10 exist.</returns>
        public static UserDirectoryType GetOneDirectory(string dirname)
        {
            UserDirectoryType _ret, _udt, _newPath;
            try
            {
                //the list may be empty or not loaded
                if (_allList == null || _allList.Count() <= 0)
                {
                    //if it is empty, delete the file and use the default list
                    File.Delete(filename);
                    _allList = CreateDefaultList();
                }
                _udt = _allList.Where(x => x.Name == dirname).FirstOrDefault();
                // A category that is unknown or has no paths gets its default entry; an unknown
                // name that is not among the defaults adds null to the list and returns null.
                if (_udt == null || _udt.Paths == null || _udt.Paths.Count() <= 0)
                {
                    List <UserDirectoryType> tmp_return_list= CreateDefaultList();
                    _newPath = tmp_return_list.Where(x => x.Name == dirname).FirstOrDefault();
                    if (_udt == null)
                    {
                        //add new UserDirectoryType to list _allList
                        _allList.Add(_newPath);
                    }
                    else
                    {
                        // The existing entry takes the default paths in place, keeping its
                        // position in the list.
                        if (_allList.Count() > 0)
                        {
                            _allList.Where(x => x.Name == dirname).FirstOrDefault().Name = dirname;
                            _allList.Where(x => x.Name == dirname).FirstOrDefault().Paths = _newPath.Paths;
                        }
                    }
                    _ret = _newPath;
                    File.Delete(filename);
                }
                // if number of paths with dirname > than 10
                else if(_udt.Paths.Count() > 10)
                {
                    File.Delete(filename);
                    _ret = _udt;
                    List<PathNumber> _listmax10 = _ret.Paths.ToList();
                    while (_listmax10.Count() > 10)
                    {
                        _listmax10.RemoveAt(_listmax10.Count() - 1);
                    }
                    // The same entry is found again by name and given the trimmed array, so the
                    // list and the returned object agree.
                    _allList.Where(x => x.Name == dirname).FirstOrDefault().Name = dirname;
                    _allList.Where(x => x.Name == dirname).FirstOrDefault().Paths = _listmax10.ToArray();
                    _ret.Paths = _listmax10.ToArray();
                }
                else
                {
                    _ret = _udt;
                }
            //return paths, and if dirname has no paths, return the default ones.
                return _ret;
            }
            catch (Exception ex)
            {
                // On failure the default entry for the category is returned, or a blank
                // UserDirectoryType when the category has no default.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in UserDirectoriesList and func. GetOneDirectory()", ex.Message);
                return CreateDefaultList().Where(x => x.Name == dirname).FirstOrDefault() ?? new UserDirectoryType();
            }
        }

        /// <summary>
        /// Add a new path of users in a list for a specific directory type: directory name and path.
        /// </summary>
        /// <param name="dirname"></param>
        /// <param name="newPath"></param>
        public static void AddOnePath(string dirname, string newPath)
        {
            UserDirectoryType _udt;
            List<PathNumber> _oPN;
            try
            {
                _udt = _allList.Where(x => x.Name == dirname).FirstOrDefault();

                //our paths are  a pointer array,for this copy :
                //it will ordered depend of date
                _oPN = _udt.Paths.OrderByDescending(x => x.DateNow).ToList();
                
                //and its max size is 10
                while (_oPN.Count() > 10)
                {
                    _oPN.RemoveAt(_oPN.Count() - 1);
                }
                // FilePath is matched by exact string comparison, so the same folder written with
                // different case or a trailing slash counts as a different entry.
                var pnFile = _oPN.Where(x => x.FilePath == newPath).FirstOrDefault();
                var indexFile = _oPN.Select((value, index) => new { value, index })
                                 .Where(pair => pair.value.FilePath == newPath)
                                 .Select(pair => pair.index).FirstOrDefault();

                if ((pnFile == null) && Directory.Exists(newPath))
                {
                    //if path doesn't exist, we should add a new one directory, and update the DateTime
                    PathNumber oPN = new PathNumber();
                    oPN.FilePath = newPath;
                    oPN.DateNow = DateTime.Now;
                    _oPN.Add(oPN);
                }
                else if ((pnFile != null) && Directory.Exists(newPath))
                {
                    //if path exists, only update the DateTime
                    _oPN.Where(x => x.FilePath == newPath).FirstOrDefault().DateNow = DateTime.Now;
                }
                else if ((pnFile != null) && !Directory.Exists(newPath))
                {
                    //if the directory no longer exists, remove the path
                    _oPN.Remove(pnFile);
                }
                //always order the list, desc and date is more recent
                PathNumber[] _oTOrderedPN = _oPN.OrderByDescending(x => x.DateNow).ToArray();
                _allList.Where(x => x.Name == dirname).FirstOrDefault().Paths = _oTOrderedPN;
                if(File.Exists(filename))
                {
                    File.Delete(filename);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Each category is given a single starting path; the timestamps are all the moment of
        /// creation, so they carry no order among themselves.
        /// </summary>
        private static List<UserDirectoryType> CreateDefaultList()
        {
            //Default directories: own company or desktop for files and one path for firmware
            List<PathNumber> _lofilepath = new List<PathNumber> { new PathNumber {FilePath = CompanyNameOEM.OEMCompanyDir, DateNow = DateTime.Now } };
            List<PathNumber> _lomydocument = new List<PathNumber> { new PathNumber { FilePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop), DateNow = DateTime.Now } };
            List<PathNumber> _lofirmware = new List<PathNumber> { new PathNumber { FilePath = AppConst.FirmwarePath(), DateNow = DateTime.Now } };
            //Default directory for each user directory type
            List<UserDirectoryType> _ret = new List<UserDirectoryType>() 
                    {   new UserDirectoryType { Name = "AQVSelectedDirectory", Paths = _lomydocument.ToArray()},
                        new UserDirectoryType { Name = "ComliDirectory", Paths = _lomydocument.ToArray() },
                        new UserDirectoryType { Name = "ConnectLinkDirectory", Paths = _lofilepath.ToArray()},
                        new UserDirectoryType { Name = "CountersDirectory", Paths = _lofilepath.ToArray() },
                        new UserDirectoryType { Name = "FirmwareDirectory", Paths = _lofirmware.ToArray() },
                        new UserDirectoryType { Name = "IOReportsDirectory", Paths = _lomydocument.ToArray() },
                        new UserDirectoryType { Name = "LogsDirectory", Paths = _lomydocument.ToArray() },
                        new UserDirectoryType { Name = "StateMachineDirectory", Paths = _lomydocument.ToArray() }
                    };
            return _ret;
        }

        /// <summary>
        /// To be called when Connect app starts and overwrites the variables in UserVariable class, that contains directories the users may change.
        /// These variables will be used in all Connect app classes, whenever the user tries to open, write or read a file.
        /// </summary>
        public static void InitializeDirectories()
        {
            UserDirectoryType _pAQVDi = UserDirectoriesList.GetOneDirectory("AQVSelectedDirectory");
            UserVariable.AQVSelectedDirectory = _pAQVDi.Paths[0].FilePath;
            UserDirectoryType _pComli = UserDirectoriesList.GetOneDirectory("ComliDirectory");
            UserVariable.ComliDirectory = _pComli.Paths[0].FilePath;
            UserDirectoryType _pConnLink = UserDirectoriesList.GetOneDirectory("ConnectLinkDirectory");
            UserVariable.ConnectLinkDirectory = _pConnLink.Paths[0].FilePath;
            UserDirectoryType _pCount = UserDirectoriesList.GetOneDirectory("CountersDirectory");
            UserVariable.CountersDirectory = _pCount.Paths[0].FilePath;
            UserDirectoryType _pFirmware = UserDirectoriesList.GetOneDirectory("FirmwareDirectory");
            UserVariable.FirmwareDirectory = _pFirmware.Paths[0].FilePath;
            UserDirectoryType _pIOReports = UserDirectoriesList.GetOneDirectory("IOReportsDirectory");
            UserVariable.IOReportsDirectory = _pIOReports.Paths[0].FilePath;
            UserDirectoryType _pLogs = UserDirectoriesList.GetOneDirectory("LogsDirectory");
            UserVariable.LogsDirectory = _pLogs.Paths[0].FilePath;
            UserDirectoryType _pStates = UserDirectoriesList.GetOneDirectory("StateMachineDirectory");
            UserVariable.StateMachineDirectory = _pStates.Paths[0].FilePath;
            UserVariable.AttachDocDirectory = "";
            UserVariable.isNewConfigSaved = false;
            UserVariable.UpdateInfoCheckDir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            UserVariable.UpdateInfoDirType = "";
        }
    }
}
