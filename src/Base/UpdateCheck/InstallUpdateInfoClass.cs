/*
 * Holds one installer entry: file name, build info and source directory. It converts to and from
 * one XML element named FileUpdateInfo, with those three values as attributes escaped through
 * XMLStringClass. CompareTo is a plain method here rather than an IComparable implementation, so
 * it takes effect only when called directly.
 */
using Dorderex.InstrumentLink.Base.XML;
using System;
using System.Xml.Linq;
namespace Dorderex.InstrumentLink.Base.UpdateCheck
{
    public class InstallUpdateInfoClass : IXmlClassConvert
    {
        public string FileName { get; set; }

        public int CompareTo(InstallUpdateInfoClass other)
        {
            // Orders by FileName alone, using culture-sensitive comparison.
            return FileName.CompareTo(other.FileName);
        }

        public string BuildInfo { get; set; }

        public string FromLocationDirectoryPath { get; set; }

        /// <summary>
        /// Empty strings keep ConvertToXml free of null values and give missing imported attributes
        /// an empty value.
        /// </summary>
        public void ClearDataToDefault()
        {

            FileName = "";
            BuildInfo = "";
            FromLocationDirectoryPath = "";
        }

        /// <summary>
        /// Member names become the XML element and attribute names verbatim, so renaming one
        /// changes the file format.
        /// </summary>
        private enum XmlTag
        { 
            FileUpdateInfo,
            FileName,
            BuildInfo,
            FromLocationDirectoryPath

        }

        public InstallUpdateInfoClass()
        {

            ClearDataToDefault();

        }
        
        public InstallUpdateInfoClass(string fileName, string buildInfo, string fromLocationDirectoryPath)
        {

            ClearDataToDefault();
            FileName = fileName;
            BuildInfo = buildInfo;
            FromLocationDirectoryPath = fromLocationDirectoryPath;
        }

        public XElement ConvertToXml()
        {
            try
            {



                // No value is trimmed here; each passes through StripIllegalXMLChars, which
                // ReinsetIllegalXMLChars reverses on import.
                XElement output = new XElement(XmlTag.FileUpdateInfo.ToString(),
                new XAttribute(XmlTag.FileName.ToString(), XMLStringClass.StripIllegalXMLChars(FileName.ToString())),
                new XAttribute(XmlTag.BuildInfo.ToString(), XMLStringClass.StripIllegalXMLChars(BuildInfo.ToString())),
                new XAttribute(XmlTag.FromLocationDirectoryPath.ToString(), XMLStringClass.StripIllegalXMLChars(FromLocationDirectoryPath.ToString()))  

                );

                return output;

            }

            catch (Exception e)
            {
                // The wrapped message carries FileName to identify the failing entry.
                throw new Exception("Error in " + this.ToString() + " ConvertToXml() " + (FileName != null ? " Value = " + FileName.ToString() : "Value is null"), e);

            }

        }

        /// <summary>
        /// Returns false after reading a FileUpdateInfo element, and true for any other element
        /// name, leaving this object unchanged.
        /// </summary>
        public bool ConvertFromXml(XElement element)
        {

            try
            {

                if (element.Name == XmlTag.FileUpdateInfo.ToString())
                {

                    // Clearing first means attributes absent from the element end up empty instead
                    // of keeping earlier values.
                    ClearDataToDefault();

                    foreach (XAttribute a in element.Attributes())
                    {
                        try
                        {

                            if (a.Name == XmlTag.FileName.ToString())
                            {
                                FileName = XMLStringClass.ReinsetIllegalXMLChars(a.Value);
                            }


                            else if (a.Name == XmlTag.BuildInfo.ToString())
                            {
                                BuildInfo = XMLStringClass.ReinsetIllegalXMLChars(a.Value);
                            }

                            else if (a.Name == XmlTag.FromLocationDirectoryPath.ToString())
                            {
                                FromLocationDirectoryPath = XMLStringClass.ReinsetIllegalXMLChars(a.Value);
                            }

                        }
                        catch (Exception e)
                        {
                            // A bad attribute is logged and skipped; the remaining attributes are
                            // still read.
                            ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in InstallUpdateInfoClass import " + a.Name + " (" + a.Value + ")", System.Environment.NewLine + e.Message);

                        }

                    }


                    return false;


                }

                else
                {
                    return true;

                }

            }

            catch (Exception e)
            {


                throw new Exception("Error in " + this.ToString() + " ConvertFromXml() ", e);

            }

        }


        /// <summary>
        /// Factory through the interface type for creating new default instances.
        /// </summary>
        public IXmlClassConvert New()
        {


            InstallUpdateInfoClass p = new InstallUpdateInfoClass();

            return p;

        }




    }

}
