/*
 * Enum telling the two kinds of saved content apart, numbered 0 and 1.
 */
namespace Dorderex.InstrumentLink.SavedConfig
{
	public enum SavedContentType
	{
		ConnectConfiguration,
		ConnectDeviceDescription
	}
}
