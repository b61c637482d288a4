/*
 * Reads and writes lists of IXmlClassConvert objects in one XML file under a single Data root. The
 * generic Read goes through Read(Type, path), which builds one object per child element with the
 * type's parameterless constructor. The single-object Save goes through the array Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Dorderex.InstrumentLink.Base.XML
{
    /// <summary>
    /// Keeps each object's element under one root element of the file. On reading, each object gets
    /// a root holding only its own element, as ConvertFromXml expects.
    /// </summary>
    public class XMLFileIOClass : IXmlIO
    {
        private const string RootTag = "Data";

        public List<T> Read<T>(string path) where T : IXmlClassConvert
        {
            List<IXmlClassConvert> read = Read(typeof(T), path);
            // A null from Read passes through as null instead of becoming an empty list.
            return read == null ? null : read.Cast<T>().ToList();
        }

        public List<IXmlClassConvert> Read(Type type, string path)
        {
            if (!File.Exists(path))
                return null;

            List<IXmlClassConvert> result = new List<IXmlClassConvert>();
            XElement root = XElement.Load(path);
            foreach (XElement element in root.Elements())
            {
                IXmlClassConvert item = (IXmlClassConvert)Activator.CreateInstance(type);
                // The wrapper takes the file's root name, so a child <X/> is handed over as
                // <Data><X/></Data>. Only elements whose ConvertFromXml returns false (no error)
                // are kept; the others are skipped without a log.
                if (!item.ConvertFromXml(new XElement(root.Name, element)))
                    result.Add(item);
            }
            // An empty root, or one where every element failed, gives null rather than an empty
            // list.
            return result.Count == 0 ? null : result;
        }

        public bool Save(IXmlClassConvert data, string path, bool doBackup)
        {
            return Save(new IXmlClassConvert[] { data }, path, doBackup);
        }

        public bool Save(IXmlClassConvert[] data, string path, bool doBackup)
        {
            try
            {
                // The copy overwrites any earlier .bak and is taken before the new content
                // replaces the file.
                if (doBackup && File.Exists(path))
                    File.Copy(path, path + ".bak", true);

                new XElement(RootTag, data.Select(d => d.ConvertToXml())).Save(path);
                // False means success, as IXmlIO defines.
                return false;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in XMLFileIOClass and func. Save()", ex.Message);
                return true;
            }
        }
    }
}
