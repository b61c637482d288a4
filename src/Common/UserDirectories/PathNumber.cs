/*
 * An XML-serializable record that pairs a file path with a timestamp, both written as attributes.
 */
using System;
using System.Xml.Serialization;

namespace Dorderex.InstrumentLink.Common.UserDirectories
{
    public class PathNumber
    {
        private string filePath;
        [XmlAttribute("filePath")]
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        private DateTime dateNow;
        /// <summary>
        /// XmlSerializer writes the DateTime as xs:dateTime text.
        /// </summary>
        [XmlAttribute("timeStamp")]
        public DateTime DateNow
        {
            get { return dateNow; }
            set { dateNow = value; }
        }
    }
}
