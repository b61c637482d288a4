using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Dorderex.InstrumentLink.Base.XML
{
    /// <summary>
    /// Keeps text that goes into XML within the characters XML allows.
    /// </summary>
    public static class XMLStringClass
    {
        public enum XMLVersion
        {
            V1_1
        }

        /// <summary>
        /// Drops the characters an XML document can't hold, and logs the cell and file when
        /// something was dropped.
        /// </summary>
        public static string StripNonPrintableXMLChars(string text, string id, string file, XMLVersion version)
        {
            string cleaned = new string(text.Where(c => XmlConvert.IsXmlChar(c)).ToArray());
            if (cleaned.Length != text.Length)
                ProgramLogCSVFileClass.AddToProgramLogFile(false, "XMLStringClass: characters removed from " + id + " in " + file, text);
            return cleaned;
        }

        /// <summary>
        /// Writes each character XML can't hold as "&amp;#xHH;" text; ReinsetIllegalXMLChars turns
        /// it back.
        /// </summary>
        public static string StripIllegalXMLChars(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
                sb.Append(XmlConvert.IsXmlChar(c) ? c.ToString() : string.Format("&#x{0:X};", (int)c));
            return sb.ToString();
        }

        public static string ReinsetIllegalXMLChars(string text)
        {
            return Regex.Replace(text, "&#x([0-9A-F]+);", m => ((char)System.Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }
    }
}
