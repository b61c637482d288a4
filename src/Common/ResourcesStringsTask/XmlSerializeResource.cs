/*
 * Writes one named string to an XML file by serializing a small data object. The object has a name
 * attribute, an xml:space attribute defaulting to "preserve" and a value element. The caller
 * supplies the target path, and the file there is overwritten on each call.
 */
using System.IO;
using System.Xml.Serialization;

namespace Dorderex.InstrumentLink.Common.ResourcesStringsTask
{
    public class XmlSerializeResource
    {
        public XmlSerializeResource()
        {
        }

        /// <summary>
        /// Builds the data object from name and value and serializes it as the file's single root
        /// element.
        /// </summary>
        public void CreateDorderexResource(string name, string value, string filepath)
        {
            data DorderexResource = new data();
            DorderexResource.name = name;
            DorderexResource.OEMvalue = value;

            XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();

            // Fügen Sie leere Namespaces hinzu, um zu verhindern, 
            // dass Standardwerte verwendet werden.
            ns.Add(string.Empty, string.Empty);

            XmlSerializer Serializer = new XmlSerializer(typeof(Dorderex.InstrumentLink.Common.ResourcesStringsTask.data));

            using (TextWriter writer = new StreamWriter(filepath))
            {
                // Leerer namespace wird als zusätzliches Argument übergeben
                Serializer.Serialize(writer, DorderexResource, ns);
            }
        }
    }

    /// <summary>
    /// Serialized shape: name and xmlSpace become attributes, and OEMvalue becomes a child element
    /// named value.
    /// </summary>
    public class data
    {
        private string m_OEMname;
        [System.Xml.Serialization.XmlAttribute("name")]
        public string name
        {
            get { return this.m_OEMname; }
            set { this.m_OEMname = value; }
        }

        /// <summary>
        /// Defaults to "preserve", so every serialized entry carries it unless a caller assigns
        /// another value.
        /// </summary>
        private string m_OEMtype="preserve";
        [System.Xml.Serialization.XmlAttribute("xml:space")]
        public string xmlSpace
        {
            get { return this.m_OEMtype; }
            set { this.m_OEMtype = value; }
        }

        private string m_Value;
        [System.Xml.Serialization.XmlElement("value")]
        public string OEMvalue
        {
            get { return this.m_Value; }
            set { this.m_Value = value; }
        }
    }
}
