/*
 * Holds update metadata (a numeric version, a UTC time, one install record and a list of per-file
 * records) and converts it to and from an XML tree. ConvertToXml builds an UpdateInfo element
 * holding an Info child with Version and Time attributes, then the install element and one element
 * per file. ConvertFromXml resets to defaults, looks for UpdateInfo among the given element's
 * children, and offers each sub-element to the install parser, then a new file record, then the
 * Info attribute reader. Both parsers treat false as "no error".
 */
using Dorderex.InstrumentLink.Base.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Dorderex.InstrumentLink.Base.UpdateCheck
{
    public class UpdateInfoClass : IXmlClassConvert
    {
        public string VersionNew { get { return CompanyNameOEM.OEMProductVersion; } }
        private int version;
        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        private DateTime utcTime;
        public DateTime TimeUTC
        {
            get { return utcTime; }
            set { utcTime = value; }
        }

        public void ClearDataToDefault()
        {
            // ushort.Parse limits the default version to 0–65535 and throws if the product version
            // string is not a plain integer.
            Version = ushort.Parse(VersionNew);
            // Taken at reset time, so a parse that finds no Time attribute keeps the current
            // moment.
            TimeUTC = DateTime.Now.ToUniversalTime();

            InstallUpdateInfo = new InstallUpdateInfoClass();
            FilesUpdateInfo = new List<FileUpdateInfoClass>();
        }

        public UpdateInfoClass()
        {
            ClearDataToDefault();
        }

        private InstallUpdateInfoClass installUpdateInfo;
        public InstallUpdateInfoClass InstallUpdateInfo
        {
            get { return installUpdateInfo; }
            set { installUpdateInfo = value; }
        }

        private List<FileUpdateInfoClass> filesUpdateInfo;
        public List<FileUpdateInfoClass> FilesUpdateInfo
        {
            get { return filesUpdateInfo; }
            set { filesUpdateInfo = value; }
        }

        private enum XmlTag
        {
            UpdateInfo,
            Version, Time,
            Info,
            FileUpdateInfo,
            InstallInfo
        }

        public XElement ConvertToXml()
        {
            try
            {
                // Time is written in XmlConvert UTC mode to match how ConvertFromXml reads it;
                // file elements are cast to object so they become separate children.
                var xElement = new XElement(XmlTag.UpdateInfo.ToString(), new XElement(XmlTag.Info.ToString(), new XAttribute(XmlTag.Version.ToString(), VersionNew), new XAttribute(XmlTag.Time.ToString(), XmlConvert.ToString(TimeUTC, XmlDateTimeSerializationMode.Utc))), InstallUpdateInfo.ConvertToXml(), FilesUpdateInfo.Select(fileUpdateInfo => fileUpdateInfo.ConvertToXml() as object).ToArray());

                return xElement;
            }
            catch (Exception ex)
            {
                // Wraps any failure, such as a null InstallUpdateInfo, with this object's type
                // name.
                throw new Exception("Error in " + this.ToString(), ex);
            }
        }

        public bool ConvertFromXml(XElement element)
        {
            try
            {
                ClearDataToDefault();

                foreach (var elem in element.Elements())
                {
                    if (elem.Name == XmlTag.UpdateInfo.ToString())
                        foreach (var subElem in elem.Elements())
                        {
                            // A sub-element the install parser accepts without error is not
                            // offered to the other handlers.
                            if (!installUpdateInfo.ConvertFromXml(subElem))
                                continue;

                            var file = new FileUpdateInfoClass();
                            // A fresh record is kept only when it parses the sub-element without
                            // error.
                            if (!file.ConvertFromXml(subElem))
                                FilesUpdateInfo.Add(file);
                            else if (subElem.Name == XmlTag.Info.ToString())
                                foreach (var subSubElem in subElem.Attributes())
                                {
                                    if (subSubElem.Name == XmlTag.Version.ToString())
                                        Version = XmlConvert.ToInt32(subSubElem.Value);

                                    else if (subSubElem.Name == XmlTag.Time.ToString())
                                        TimeUTC = XmlConvert.ToDateTime(subSubElem.Value, XmlDateTimeSerializationMode.Utc);
                                }
                        }

                }
                return false;
            }
            catch
            {
                // Any exception, such as a malformed number or date, is reported as true, meaning
                // error.
                return true;
            }
        }

        public IXmlClassConvert New()
        {
            return new UpdateInfoClass();
        }
    }
}
