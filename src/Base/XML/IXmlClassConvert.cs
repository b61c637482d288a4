using System.Xml.Linq;

namespace Dorderex.InstrumentLink.Base.XML
{
    /// <summary>
    /// A class that writes itself to and reads itself from XML. ConvertFromXml gets the element that
    /// holds the element ConvertToXml built, and returns true on error.
    /// </summary>
    public interface IXmlClassConvert
    {
        XElement ConvertToXml();

        bool ConvertFromXml(XElement element);

        IXmlClassConvert New();
    }
}
