/*
 * Moves per-language string tables between saved XML files and string arrays ordered by device
 * value ids. The saved files hold deviceValueCell elements with id and value attributes. KeyValues
 * supplies the ordered key list, and LanguagesExportValues and CommentValue return arrays aligned
 * with those keys. ToPersistanceImportString turns key and value arrays back into XML, which
 * LanguagesImportValues writes after asking first when the language file already exists.
 * ReadAllValues, ReadArrayValues and ReadMenuArrayValues turn loaded XML into a dictionary and
 * then into length-limited or menu-formatted arrays, and one static success window is shared
 * across imports.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.SavedConfig;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.SavedContent;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    public static class StringsFileHandling
    {
        /// <summary>
        /// Returns the string form of each id in the group built from the device description's
        /// string data, in enumeration order. The other methods here take these strings as keys and
        /// convert them back with ToID.
        /// </summary>
        public static string[] KeyValues()
        {
            var _list = new List<string>();
            foreach (DeviceValueId _idItem in DVDGroup.ToDeviceValueIdGroup(ConnectDescriptionOperations.GetDataAqStrings()))
            {
                _list.Add(_idItem.ToString());
            }
            return _list.ToArray();
        }

        /// <summary>
        /// Loads the file for the given name and language if it exists, and returns one value per
        /// key in key order, with "" for keys the file lacks. When the file is missing or yields no
        /// cells, the result is an empty array rather than a row of blanks, so its length can
        /// differ from the length of keys.
        /// </summary>
        public static string[] LanguagesExportValues(string filename, DeviceValueEnumsAqT.LanguagesAQV language, string[] keys)
        {
            var _loadSelectedDataDictionary = new Dictionary<DeviceValueId, string>();
            var _maxDataValues = new List<string>();
            var _iSavedContentManager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);
            var _filePath = new SaveIxrozoStrings(filename, language);
            if (File.Exists(_filePath.AQVFileName))
            {
                var _loadSelectedData = _iSavedContentManager.LoadDataXml(_filePath.AQVFileName);
                foreach (var item in _loadSelectedData.Elements("deviceValueCell"))
                {
                    // Cells whose id converts to DeviceValueId._Empty are skipped. A repeated id
                    // makes Add throw, and a cell without an id or value attribute throws as well;
                    // neither is caught here.
                    var _id = item.Attribute("id").Value.ToID();
                    if (_id != DeviceValueId._Empty)
                    {
                        string _text = item.Attribute("value").Value;
                        _loadSelectedDataDictionary.Add(_id, _text);
                    }
                }
            }

            if (_loadSelectedDataDictionary.Count > 0)
            {
                for (int i = 0; i < keys.Count(); i++)
                {
                    var _key = keys[i].ToID();
                    if (_loadSelectedDataDictionary.ContainsKey(_key))
                    {
                        _maxDataValues.Add(_loadSelectedDataDictionary[_key]);
                    }
                    else
                    {
                        _maxDataValues.Add("");
                    }
                }
            }
            return _maxDataValues.ToArray();
        }

        /// <summary>
        /// Returns, for each key in order, the register name found for its device value id, so the
        /// array has the same length as keys.
        /// </summary>
        public static string[] CommentValue(string[] keys)
        {
            var _list = new List<string>();

            for (int i = 0; i < keys.Count(); i++)
            {
                var _key = keys[i].ToID();
                string _comment = GetRegInfo.Search_RegNameIxrozoFromDeviceValueId(_key);
                _list.Add(_comment);
            }

            return _list.ToArray();
        }

        /// <summary>
        /// Writes the given XML as the string file for this name and language. A new file is
        /// written at once, but an existing one is only overwritten after the user answers Yes.
        /// Only a write shows the success window, which is kept in ResultFileImported and not shown
        /// modally.
        /// </summary>
        public static void LanguagesImportValues(string filename, DeviceValueEnumsAqT.LanguagesAQV language, XElement data)
        {
            bool _SuccesfullImport = false;
            var _iSavedContentManager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);
            var _filePath = new SaveIxrozoStrings(filename, language);
            string _message = EnumResolver.GetUIText(language);
            if (File.Exists(_filePath.AQVFileName))
            {
                // The cursor is stopped while the question is open and started again after either
                // answer.
                var _cursor = new WaitCursor();
                _cursor.Stop();
                // Any earlier success window is closed first so that it is not left open behind
                // the question.
                if (ResultFileImported != null)
                {
                    ResultFileImported.Close();
                    ResultFileImported = null;
                }
                var _File_Exists = new MessageBoxYesNoWindowNoEvent(_message + " " + CompanyNameOEM.OEMLanguageString("Global_File_Exists_Question"),
                                                    CompanyNameOEM.OEMLanguageString("Global_Confirmation"), ErrorType.None);
                _File_Exists.Focus();
                _File_Exists.Topmost = true;
                _File_Exists.BringIntoView();
                _File_Exists.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                _File_Exists.ShowDialog();
                if (_File_Exists.Result == YesNo.Yes)
                {
                    _iSavedContentManager.PersistDataAQVStrings(_filePath.AQVFileName, filename, data);
                    _SuccesfullImport = true;
                    _cursor.Start();
                }
                else
                {
                    _cursor.Start();
                }
            }
            else
            {
                _iSavedContentManager.PersistDataAQVStrings(_filePath.AQVFileName, filename, data);
                _SuccesfullImport = true;
            }

            // Closing the previous window here also covers the new-file path, which never enters
            // the question branch.
            if (_SuccesfullImport)
            {
                if (ResultFileImported != null)
                {
                    ResultFileImported.Close();
                    ResultFileImported = null;
                }
                ResultFileImported = new MessageBoxSimpleWindow(_message + " " + CompanyNameOEM.OEMLanguageString("Global_Excel_Import_Message_Succesful"), CompanyNameOEM.OEMProductName);
                ResultFileImported.Focus();
                ResultFileImported.Topmost = true;
                ResultFileImported.BringIntoView();        
            }

        }

        /// <summary>
        /// Pairs keys[i] with value[i] into one deviceValueCell each, in key order. A pair that
        /// fails, for example because value is shorter than keys or holds null, is logged and left
        /// out, so the result can have fewer cells than keys. Example: keys {"A","B"} with value
        /// {"x"} gives one cell A = x and a log entry for B.
        /// </summary>
        public static XElement ToPersistanceImportString(string[] keys, string[] value)
        {
            var _dataValues = new XElement("deviceValueCells");
            for (int i = 0; i < keys.Count(); i++)
            {
                try
                {
                    var _dataValueCell = new XElement("deviceValueCell", new XAttribute("id", keys[i]),
                                                                         new XAttribute("value", value[i]));
                    _dataValues.Add(_dataValueCell);
                }
                catch (Exception hEx)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(false, "Error in StringsFileHandling and func. ToPersistanceImportString() " + keys[i], hEx.Message);
                }

            }

            return _dataValues;
        }

        /// <summary>
        /// Applies the same filtering as the export load, but keys the dictionary by the id's
        /// string form. A repeated id, or a cell missing its id or value attribute, throws to the
        /// caller.
        /// </summary>
        public static Dictionary<string, string> ReadAllValues(XElement _loadSelectedData)
        {
            var _loadSelectedDataDictionary = new Dictionary<string, string>();
            var _maxDataValues = new List<string>();
            foreach (var item in _loadSelectedData.Elements("deviceValueCell"))
            {
                var _id = item.Attribute("id").Value.ToID();
                if (_id != DeviceValueId._Empty)
                {
                    string _text = item.Attribute("value").Value;
                    _loadSelectedDataDictionary.Add(_id.ToString(), _text);
                }
            }

            return _loadSelectedDataDictionary;
        }

        /// <summary>
        /// Returns one entry per id, in order: the stored text cut to at most max characters, or ""
        /// when the id is absent. Example: with max 4, "Pressure" becomes "Pres".
        /// </summary>
        public static string[] ReadArrayValues(Dictionary<string, string> ReadAllValues, string[] devicesValuesId, int max, bool Spaces)
        {
            var _maxDataValues = new List<string>();
            for (int i = 0; i < devicesValuesId.Count(); i++)
            {
                string _key = devicesValuesId[i].ToString();
                if (ReadAllValues.ContainsKey(_key))
                {
                    string _text = ReadAllValues[_key].ToString();
                    if (_text.Length > max)
                    {
                        _maxDataValues.Add(_text.Substring(0, max));
                    }
                    else
                    {
                        _maxDataValues.Add(_text);
                    }
                }
                else
                {
                    _maxDataValues.Add("");
                }
            }
            return _maxDataValues.ToArray();
        }

        /// <summary>
        /// Builds one menu string for each row i from the first maxArray[i] ids in row i of
        /// devicesValuesIds, with each text cut to max characters and missing texts left empty.
        /// Rows with a count of zero give "". Example: maxArray {2, 0} with texts "On" and "Off"
        /// gives {" ; M{On, Off}", ""}.
        /// </summary>
        public static string[] ReadMenuArrayValues(Dictionary<string, string> ReadAllValues, string[,] devicesValuesIds, ushort[] maxArray, int max)
        {
            var _maxDataValues = new List<string>();
            try
            {

                for (int i = 0; i < maxArray.Count(); i++)
                {
                    if (maxArray[i] > 0)
                    {
                        var _str = new StringBuilder(" ; M{");
                        for (int j = 0; j < maxArray[i]; j++)
                        {
                            string _key = devicesValuesIds[i, j].ToString();
                            if (ReadAllValues.ContainsKey(_key))
                            {
                                string _text = ReadAllValues[_key].ToString();
                                if (_text.Length > max)
                                {
                                    _str.Append(_text.Substring(0, max));
                                }
                                else
                                {
                                    _str.Append(_text);
                                }
                            }
                            else
                            {
                                _str.Append("");
                            }

                            // A separator follows every item except the last, so a missing item
                            // still shows as an empty slot between commas.
                            if ((j >= 0) && (j < (maxArray[i] - 1)))
                            {
                                _str.Append(", ");
                            }

                        }
                        _str.Append("}");
                        _maxDataValues.Add(_str.ToString());
                    }
                    else
                    {
                        _maxDataValues.Add("");
                    }
                }
                return _maxDataValues.ToArray();

            }
            catch (Exception)
            {
                _maxDataValues = new List<string>();
                return _maxDataValues.ToArray();
            }

        }

        

        /// <summary>
        /// Shared by all imports, so each new import can close the window left open by the previous
        /// one.
        /// </summary>
        private static MessageBoxSimpleWindow ResultFileImported;
    }
}
