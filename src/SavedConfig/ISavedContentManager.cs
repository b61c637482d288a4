using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Dorderex.InstrumentLink.FirmwareFlash;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.SavedContent;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.SavedConfig
{
	/// <summary>
	/// Content items are cached by the manager; Refresh reloads the list so that files added or
	/// removed outside it become visible.
	/// </summary>
	public interface ISavedContentManager
	{
		/// <summary>
		/// Deliver a list of saved content items (name, uri, description)
		/// </summary>
		/// <returns>List of stuff</returns>
		SavedContentItemInfo[] GetSavedContent();

        /// <summary>
        /// Get the standard content, i.e. the common content shipped with the package.
        /// We don't want to list again the common files, because the user won't be able
        /// to distinguish between two names (i.e. swivel-valve-axpone and Standad\swivel-valve-axpone)
        /// </summary>
        SavedContentItemInfo[] GetStandardContent();

		/// <param name="filename">It may contain the address, or it may be just the plain name of the file</param>
		SavedContentItemInfo GetSavedContentOneFile(string filename);

		/// <summary>
		/// The setDeviceType flag chooses whether loading the firmware info also sets the device
		/// type.
		/// </summary>
		ProductID LoadFirmwareInfo(SavedContentItemInfo item, bool setDeviceType);

		/// <summary>
		/// Load the stuff from a file and return it to us in XML
		/// </summary>
		/// <param name="item">ConnectDeviceConfiguration</param>
		/// <returns>XML of the device configuration</returns>
		XElement LoadData(SavedContentItemInfo item);

		/// <summary>
		/// This parses XML text passed in as a string, rather than reading the file of a saved
		/// content item as LoadData does.
		/// </summary>
		XElement LoadDataXml(string xmlFileDta);

		/// <summary>
		/// Take the xml (dataToPersist) and save it to a file (named something).
		/// </summary>
		/// <param name="ContainStateMachine"> Stablishes if the configuration currently being saved contains state machine information.</param>
		/// <returns>Some info about the saved file</returns>
		SavedContentItemInfo PersistData(string filename, string description, XElement data, bool ContainStateMachine, bool containsIxrozoTemplate, string attachedDocumentsID);

		/// <summary>
		/// The full file name and the current folder name are passed separately, so callers must
		/// keep them consistent.
		/// </summary>
		void PersistDataAQVStrings(string fullFileName, string currentFolderName, XElement data);
		/// <summary>
		/// The addNodes pairs are extra name and value entries written along with the data.
		/// </summary>
		void PersistDataOneFunction(string fullFileName, string currentFolderName, XElement data, Dictionary<string, string> addNodes);
		/// <summary>
		/// Actually erase the file that contains the data of one SavedContentItemInfo
		/// </summary>
		void Delete(SavedContentItemInfo item);
		/// <summary>
		/// We have cached the list of stuff... pull it again to refresh what we see.
		/// </summary>
		void Refresh();

        /// <summary>
        /// Import returns the items it added, and the paths it could not import are reported
        /// through failedUris.
        /// </summary>
        SavedContentItemInfo[] Import(List<ImportProperties> uris, out string[] failedUris);

        /// <summary>
        /// Export reports the items it could not write through failedItems instead of failing the
        /// whole call.
        /// </summary>
        void Export(SavedContentItemInfo[] items, string destinationUri, out SavedContentItemInfo[] failedItems);
    }
}
