/*
 * Keeps a typed list of XML-convertible records in memory and loads or stores it through an XML
 * file reader/writer. The file path is built from a directory, a name and an extension. The
 * constructor resets these to defaults and immediately tries to load that file, so Data is filled
 * on creation. Open and WriteData first set FilePath, which splits a full path into its parts,
 * then read or save.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorderex.InstrumentLink.Base.XML
{
    public class XmlDataFileClass<T> : IXmlFileData where T : IXmlClassConvert
    {
        IXmlIO _xmlIO;

        private string _FilePrefix = "." + AppConst.OEMConfigFileType();
        private string _FileName = "";
        private string _Path = AppConst.OEMConfigFilesSavePath();
        private List<T> _Data;
        public List<T> Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public void ClearDataToDefault()
        {
            FilePrefix = _FilePrefix;
            FileDir = _Path;
            FileName = _FileName;
            _Data = new List<T>();
        }

        public XmlDataFileClass()
        {
            ClearDataToDefault();
            _xmlIO = new XMLFileIOClass();
            try
            {
                Refresh();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Class name: " + this.GetType().ToString() + " Message " + ex.Message);
            }
        }

        /// <summary>
        /// expect FilePath like : _Path + _FileName + _FilePrefix;
        /// </summary>
        public string FilePath
        {
            get { return FileDir + FileName + _FilePrefix; }
            set
            {
                string val = value.Trim();
                if (!val.EndsWith(_FilePrefix))
                    _FilePrefix = val.Substring(val.LastIndexOf('.'));

                FileName = val.Replace(_FilePrefix, "").Substring(val.LastIndexOf("\\") + 1);
                FileDir = val.Remove(val.LastIndexOf("\\") + 1);

            }
        }
        public string FileDir { get; set; }
        public string FileName { get; set; }
        public string FilePrefix { get; set; }
        /// <summary>
        /// Read file and add value to list.
        /// </summary>
        /// <returns>is there any error</returns>
        public bool Refresh()
        {
            try
            {
                List<IXmlClassConvert> data = _xmlIO.Read(typeof(T), FilePath);
                // Replaced before filling, so a null or failed read leaves Data empty rather than
                // stale; true means error.
                _Data = new List<T>();
                if (data == null)
                    return true;
                foreach (IXmlClassConvert element in data)
                    _Data.Add((T)element);

                return false;
            }
            catch
            {
                _Data = new List<T>();
                return true;
            }
        }
        public bool Save()
        {
            return _xmlIO.Save(_Data.ToArray() as IXmlClassConvert[], FilePath, true);
        }
        public bool Save(bool doBackup)
        {
            // Passes doBackup through; the parameterless Save always asks for a backup.
            return _xmlIO.Save(_Data.ToArray() as IXmlClassConvert[], FilePath, doBackup);
        }
        public List<T> Open(string path)
        {
            FilePath = path;
            Refresh();
            return Data;
        }
        public bool WriteData(T[] data, string path)
        {
            FilePath = path;
            _Data = data.ToList();
            return Save();
        }
    }
}
