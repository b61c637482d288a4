/*
 * Maps a named user directory and its path entries to a UserDirectory XML element, with the name
 * stored as an attribute.
 */
using System.Xml.Serialization;

namespace Dorderex.InstrumentLink.Common.UserDirectories;

[XmlRoot("UserDirectory")]
public class UserDirectoryType
{
	private string name;

	private PathNumber[] paths;

	[XmlAttribute("name")]
	public string Name
	{
		get
		{
			return name;
		}
		set
		{
			name = value;
		}
	}

	/// <summary>
	/// XmlSerializer wraps the entries in one Path element, naming each child after the PathNumber
	/// type.
	/// </summary>
	[XmlArray("Path")]
	public PathNumber[] Paths
	{
		get
		{
			return paths;
		}
		set
		{
			paths = value;
		}
	}
}
