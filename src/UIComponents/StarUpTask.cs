/*
 * Two enums: live start-up tasks and four general start-up choices.
 */
namespace Dorderex.InstrumentLink.UIComponents
{
	public enum StarUpLiveTask
	{
		None,
		OpenConnectionIPAddress
	}

	public enum StarUpTask
	{
		OpenConnection,
		OpenConfiguration,
		ManageConfigurations,
		Close
	}
}
