/*
 * Loads and saves one update-info record as XML through an IXmlIO reader and writer, at a path
 * built from a directory, a file name and an extension. The constructors choose the file name,
 * reset the defaults and try to read the file at once. A new handler therefore holds either the
 * stored record or an empty UpdateInfoClass. Open and WriteData set FilePath before they read or
 * save.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dorderex.InstrumentLink.Base.XML;


namespace Dorderex.InstrumentLink.Base.UpdateCheck
{
    public class UpdateInfoFileHandler : IXmlFileData
    {
        #region IXmlFileData
        private IXmlIO _xmlIO;
        private UpdateInfoClass _Data;
        private string _FileName = AppConst.UpdateInfoFileName();
        private string _FilePrefix = "." + AppConst.UpdateInfoFileExtension();
        /// <summary>
        /// The desktop folder plus a trailing backslash, since FilePath joins its parts without a
        /// separator.
        /// </summary>
        private string _Path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\";

        public int Version
        {
            get
            {
                return this._Data.Version;
            }
        }

        public DateTime TimeUTC
        {
            get
            {
                return this._Data.TimeUTC;
            }
        }

        public UpdateInfoClass UpdateInfo
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public string FileDir
        {
            get;
            set;
        }

        public string FileName
        {
            get;
            set;
        }

        public string FilePrefix
        {
            get;
            set;
        }

        /// <summary>
        /// Copies the private defaults into the public path parts and replaces the data with a new
        /// empty record.
        /// </summary>
        public void ClearDataToDefault()
        {
            this.FilePrefix = this._FilePrefix;
            this.FileDir = this._Path;
            this.FileName = this._FileName;

            this._Data = new UpdateInfoClass();
        }

        public UpdateInfoFileHandler()
        {
            this.ClearDataToDefault();

            this._xmlIO = new XMLFileIOClass();

            try
            {
                this.Refresh();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Class name: " + this.GetType().ToString() +
                    " Message " + ex.Message);
            }
        }

        /// <summary>
        /// Picks the file name by type, and a value not listed keeps the update-info name from the
        /// field initializer. The switch must come before ClearDataToDefault, which copies
        /// _FileName into FileName.
        /// </summary>
        public UpdateInfoFileHandler(Common.CreateFileArgs updateFileType)
        {
            switch (updateFileType)
            {
                case Common.CreateFileArgs.CreateUpdateFile:
                    this._FileName = AppConst.UpdateInfoFileName();
                    break;

                case Common.CreateFileArgs.CreateUpdateFirmware:
                    this._FileName = AppConst.UpdateFirmwareFileName();
                    break;

                case Common.CreateFileArgs.CreateUpdateConnectFirmware:
                    this._FileName = AppConst.UpdateFirmwareConnectFileName();
                    break;
                case Common.CreateFileArgs.CreateUpdatenConnectFirmware:
                    this._FileName = AppConst.UpdateFirmwarenConnectFileName();
                    break;
            }

            this.ClearDataToDefault();

            this._xmlIO = new XMLFileIOClass();

            try
            {
                this.Refresh();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Class name: " + this.GetType().ToString() +
                    " Message " + ex.Message);
            }
        }

        /// <summary>
        /// The getter appends _FilePrefix, not the FilePrefix property. With prefix ".xml", the
        /// path "C:\dl\info.xml" gives FileName "info" and FileDir "C:\dl\". A path ending
        /// otherwise takes its extension from the last '.', and a path with no '.' throws
        /// ArgumentOutOfRangeException. A path with no backslash leaves FileDir empty.
        /// </summary>
        public string FilePath
        {
            get { return this.FileDir + this.FileName + this._FilePrefix; }
            set
            {
                var ie_filePath = value.Trim();

                if (!ie_filePath.EndsWith(this._FilePrefix))
                {
                    this._FilePrefix = ie_filePath.Substring(ie_filePath.LastIndexOf('.'));
                }

                this.FileName = ie_filePath.Replace(this._FilePrefix, "").Substring(ie_filePath.LastIndexOf(@"\") + 1);
                this.FileDir = ie_filePath.Remove(ie_filePath.LastIndexOf(@"\") + 1);
            }
        }

        /// <summary>
        /// Returns true when it fell back to an empty record and false when it loaded the first
        /// stored record. It falls back when nothing was read or reading threw, including First on
        /// an empty result.
        /// </summary>
        public bool Refresh()
        {
            try
            {
                var ie_taskProgressLists = this._xmlIO.Read<UpdateInfoClass>(this.FilePath);

                if (ie_taskProgressLists == null)
                {
                    this._Data = new UpdateInfoClass();

                    return true;
                }

                this._Data = ie_taskProgressLists.First();

                return false;
            }
            catch
            {
                this._Data = new UpdateInfoClass();

                return true;
            }
        }

        public bool Save(bool doBackup)
        {
            return this._xmlIO.Save(this._Data, this.FilePath, doBackup);
        }

        /// <summary>
        /// Same as Save(true), so a backup is requested.
        /// </summary>
        public bool Save()
        {
            return this._xmlIO.Save(this._Data, this.FilePath, true);
        }

        /// <summary>
        /// Points the handler at path and returns the loaded record, or an empty one if reading
        /// failed. Later saves go to this new path.
        /// </summary>
        public UpdateInfoClass Open(string path)
        {
            this.FilePath = path;

            this.Refresh();

            return this.UpdateInfo;
        }

        public bool WriteData(UpdateInfoClass updateInfo, string path)
        {
            this.FilePath = path;

            this.UpdateInfo = updateInfo;

            return this.Save();
        }

        #endregion

    }
}
