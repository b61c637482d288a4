/*
 * Enum with None as 0, the default, plus two toggle states.
 */
namespace Dorderex.InstrumentLink.Devices
{
	public enum OnlineFWStatus
	{
		None,
		ToggeOnline,
		ToggleMain
	}
}
