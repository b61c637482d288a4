/*
 * Holds the saved record of one content item: its title, file or Uri source or embedded XML,
 * device type, modification time and attached-document settings.
 */
using System;
using System.Windows;

namespace Dorderex.InstrumentLink.SavedConfig
{
	public class SavedContentItemInfo
	{
		public string Id { get; set; }

		public bool IsSystemContent { get; set; }

		public string Title { get; set; }

		public bool IsTitleSameAs { get; set; }

		public string Uri { get; set; }

		public string FileName { get; set; }

		public string FileNameShow { get; set; }

		/// <summary>
		/// True only when Uri is null or empty and EmbeddedXML has text, so a set Uri makes this
		/// false.
		/// </summary>
		public bool HasEmbeddedXML()
		{
			return string.IsNullOrEmpty(Uri) && !string.IsNullOrEmpty(EmbeddedXML);
		}

		public string EmbeddedXML { get; set; }

		public string Description { get; set; }

		public string DeviceTypeName { get; set; }

		public DateTime LastModified { get; set; }

		public bool ContainsStateMachine { get; set; }

		public bool ContainsIxrozoTemplate { get; set; }
		
		public String AttachedDocumentID { get; set; }

		/// <summary>
		/// A field, not a property, defaulting to true.
		/// </summary>
		public Boolean AttachedDocumentVisibility = true;
	}
}
