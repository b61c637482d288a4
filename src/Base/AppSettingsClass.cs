/*
 * Holds a format version, a save time and two application timestamps (last update check and last
 * backup), and converts them to and from XML for the IXmlClassConvert contract. ConvertToXml
 * builds an UpdateInfo element containing an Info child with version and time attributes and a
 * Settings child with the two timestamps. ConvertFromXml first resets the fields through
 * ClearDataToDefault and then reads those attributes back, so any attribute missing from the input
 * keeps its reset value.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using Dorderex.InstrumentLink.Base.XML;

namespace Dorderex.InstrumentLink.Base
{
	public class AppSettingsClass : IXmlClassConvert
	{
		/// <summary>
		/// The enum member names are used verbatim as element and attribute names, so renaming a
		/// member changes the XML format.
		/// </summary>
		private enum XmlTag
		{
			UpdateInfo,

			Version,
			Time,
			Info,

			Settings,
			LastUpdateCheck,
			LastBackup
		}

		public int							VersionNew				{ get { return 1; } }
		private int							m_Version;
		public int							Version					{ get { return m_Version; } set { m_Version = value; } }

		private DateTime					m_TimeUTC;
		public DateTime						TimeUTC					{ get { return m_TimeUTC; } set { m_TimeUTC = value; } }

		public void					ClearDataToDefault()
		{
			Version			= VersionNew;

			// TimeUTC gets the current moment, while LastUpdateCheck gets default(DateTime), which
			// is DateTime.MinValue.
			DateTime now	= DateTime.Now;
			TimeUTC			= now.ToUniversalTime();
			now				= default(DateTime);
			LastUpdateCheck	= now;
		}

		public						AppSettingsClass()
		{
			ClearDataToDefault();
		}

		private DateTime					m_LastUpdateCheck;
		public DateTime						LastUpdateCheck			{ get { return m_LastUpdateCheck; } set { m_LastUpdateCheck = value; } }

		private DateTime					m_LastBackup;
		public DateTime						LastBackup				{ get { return m_LastBackup; } set { m_LastBackup = value; } }

		public XElement				ConvertToXml()
		{
			try
			{
				// Dates are written in UTC form, matching the Utc mode used when parsing them
				// back.
				return new XElement(AppSettingsClass.XmlTag.UpdateInfo.ToString(),
					new XElement(AppSettingsClass.XmlTag.Info.ToString(),
						new XAttribute(AppSettingsClass.XmlTag.Version.ToString(),	XmlConvert.ToString(VersionNew)),
						new XAttribute(AppSettingsClass.XmlTag.Time.ToString(),		XmlConvert.ToString(TimeUTC, XmlDateTimeSerializationMode.Utc))),
					new XElement(AppSettingsClass.XmlTag.Settings.ToString(),
						new XAttribute(AppSettingsClass.XmlTag.LastUpdateCheck.ToString(),	XmlConvert.ToString(LastUpdateCheck, XmlDateTimeSerializationMode.Utc)),
						new XAttribute(AppSettingsClass.XmlTag.LastBackup.ToString(),		XmlConvert.ToString(LastBackup, XmlDateTimeSerializationMode.Utc))));
			}
			catch(Exception ex)
			{
				throw new Exception("Error in " + ToString(), ex);
			}
		}
		public bool					ConvertFromXml(XElement element)
		{
			try
			{
				ClearDataToDefault();
				// UpdateInfo is looked for among the children of the given element, so the caller
				// passes the parent of what ConvertToXml returns.
				foreach(XElement root in element.Elements())
				{
					#region App-Data-Base
					if(root.Name == AppSettingsClass.XmlTag.UpdateInfo.ToString())
					{
						foreach(XElement x in root.Elements())
						{
							#region Database Info
							if(x.Name == AppSettingsClass.XmlTag.Info.ToString())
							{
								foreach(XAttribute xa in x.Attributes())
								{
									// Unknown names are skipped; a malformed value throws, ending
									// the loop with earlier fields already set.
									if(xa.Name == AppSettingsClass.XmlTag.Version.ToString())		{ Version			= XmlConvert.ToInt32(xa.Value); continue; }
									if(xa.Name == AppSettingsClass.XmlTag.Time.ToString())			{ TimeUTC			= XmlConvert.ToDateTime(xa.Value, XmlDateTimeSerializationMode.Utc); continue; }
								}
								continue;
							}
							#endregion
							#region Settings
							if(x.Name == AppSettingsClass.XmlTag.Settings.ToString())
							{
								foreach(XAttribute xa in x.Attributes())
								{
									if(xa.Name == AppSettingsClass.XmlTag.LastUpdateCheck.ToString())	{ LastUpdateCheck	= XmlConvert.ToDateTime(xa.Value, XmlDateTimeSerializationMode.Utc); continue; }
									if(xa.Name == AppSettingsClass.XmlTag.LastBackup.ToString())		{ LastBackup		= XmlConvert.ToDateTime(xa.Value, XmlDateTimeSerializationMode.Utc); continue; }
								}
								continue;
							}
							#endregion
						}
						continue;
					}
					#endregion
				}
				return false;
			}
			catch { }
			return true;
		}

		public IXmlClassConvert		New()
		{
			return new AppSettingsClass();
		}
	}
}
