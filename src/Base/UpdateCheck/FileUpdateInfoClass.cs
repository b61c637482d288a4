/*
 * Describes one file in an update set: its name, hash tag, info text, and source and target
 * directories. It converts to and from a single XML element named InstallUpdateInfo whose
 * attributes hold those values. Text is escaped through XMLStringClass on the way out and restored
 * on the way in. CompareTo orders entries by FileName.
 */
using Dorderex.InstrumentLink.Base.XML;
using System;
using System.Xml.Linq;
namespace Dorderex.InstrumentLink.Base.UpdateCheck
{
    public class FileUpdateInfoClass : IComparable<FileUpdateInfoClass>, IXmlClassConvert
    {
        public string FileName { get; set; }

        public int CompareTo(FileUpdateInfoClass other)
        {
            // Compares FileName only, culture-sensitively, so entries with equal names but
            // different directories compare as equal.
            return FileName.CompareTo(other.FileName);
        }

        public string FileHashTag { get; set; }

        public string FileInfo { get; set; }

        public string FromLocationDirectoryPath { get; set; }

        public string ToLocationDirectoryPath {get; set; }

        /// <summary>
        /// Empty strings keep ConvertToXml free of null values on a fresh object and give
        /// attributes missing from imported XML an empty value.
        /// </summary>
        public void ClearDataToDefault()
        {

            FileName = "";
            FileHashTag = "";
            FileInfo = "";
            FromLocationDirectoryPath = "";
            ToLocationDirectoryPath = "";
        }

        /// <summary>
        /// Member names are written verbatim as the XML element and attribute names, so renaming
        /// one changes the file format and stops existing files from matching.
        /// </summary>
        private enum XmlTag
        { 
            InstallUpdateInfo,
            FileName,
            FileHashTag,
            FileInfo,
            FromLocationDirectoryPath,
            ToLocationDirectoryPath

        }

        public FileUpdateInfoClass()
        {

            ClearDataToDefault();

        }
        
        public FileUpdateInfoClass(string fileName, string fileHashTag, string fileInfo, string fromLocationDirectoryPath, string toLocationDirectoryPath)
        {

            ClearDataToDefault();
            FileName = fileName;
            FileHashTag = fileHashTag;
            FileInfo = fileInfo;
            FromLocationDirectoryPath = fromLocationDirectoryPath;
            ToLocationDirectoryPath = toLocationDirectoryPath;
        }

        public XElement ConvertToXml()
        {
            try
            {



                // FileHashTag is trimmed before writing, while the other values are written as
                // they are; StripIllegalXMLChars here is matched by ReinsetIllegalXMLChars on
                // import.
                XElement output = new XElement(XmlTag.InstallUpdateInfo.ToString(),
                new XAttribute(XmlTag.FileName.ToString(), XMLStringClass.StripIllegalXMLChars(FileName.ToString())),
                new XAttribute(XmlTag.FileHashTag.ToString(), XMLStringClass.StripIllegalXMLChars(FileHashTag.Trim())),
                new XAttribute(XmlTag.FileInfo.ToString(), XMLStringClass.StripIllegalXMLChars(FileInfo.ToString())),
                new XAttribute(XmlTag.FromLocationDirectoryPath.ToString(), XMLStringClass.StripIllegalXMLChars(FromLocationDirectoryPath.ToString())),
                new XAttribute(XmlTag.ToLocationDirectoryPath.ToString(), XMLStringClass.StripIllegalXMLChars(ToLocationDirectoryPath.ToString()))  

                );

                return output;

            }

            catch (Exception e)
            {
                // The wrapped message includes the hash tag, or notes that it is null, to identify
                // the failing entry.
                throw new Exception("Error in " + this.ToString() + " ConvertToXml() " + (FileHashTag != null ? " Value = " + FileHashTag.ToString() : "Value is null"), e);

            }

        }

        /// <summary>
        /// Returns false after reading an InstallUpdateInfo element, and true for any other element
        /// name, in which case this object is left unchanged.
        /// </summary>
        public bool ConvertFromXml(XElement element)
        {

            try
            {

                if (element.Name == XmlTag.InstallUpdateInfo.ToString())
                {

                    // Clearing first stops values from an earlier import surviving when an
                    // attribute is absent.
                    ClearDataToDefault();

                    // Unknown attributes are skipped; a failure on one attribute is logged, and
                    // the loop goes on with the rest.
                    foreach (XAttribute a in element.Attributes())
                    {
                        try
                        {

                            if (a.Name == XmlTag.FileName.ToString())
                            {
                                FileName = XMLStringClass.ReinsetIllegalXMLChars(a.Value);
                            }


                            else if (a.Name == XmlTag.FileHashTag.ToString())
                            {
                                FileHashTag = XMLStringClass.ReinsetIllegalXMLChars(a.Value);
                            }

                            else if (a.Name == XmlTag.FileInfo.ToString())
                            {
                                FileInfo = XMLStringClass.ReinsetIllegalXMLChars(a.Value);
                            }
                            else if (a.Name == XmlTag.FromLocationDirectoryPath.ToString())
                            {
                                FromLocationDirectoryPath = XMLStringClass.ReinsetIllegalXMLChars(a.Value);
                            }
                            else if (a.Name == XmlTag.ToLocationDirectoryPath.ToString())
                            {
                                ToLocationDirectoryPath = XMLStringClass.ReinsetIllegalXMLChars(a.Value);
                            }

                        }
                        catch (Exception e)
                        {
                            ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in FileUpdateInfoClass import " + a.Name + " (" + a.Value + ")", System.Environment.NewLine + e.Message);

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


                // Only failures outside the per-attribute handling reach this point, such as a
                // null element.
                throw new Exception("Error in " + this.ToString() + " ConvertFromXml() ", e);

            }

        }


        /// <summary>
        /// Returns a fresh default instance through the interface type, so code holding only an
        /// IXmlClassConvert can create objects of this type.
        /// </summary>
        public IXmlClassConvert New()
        {


            FileUpdateInfoClass p = new FileUpdateInfoClass();

            return p;

        }




    }

}
