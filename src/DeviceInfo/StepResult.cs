/*
 * Enum of five results: two for one step, three ending a task.
 */
namespace Dorderex.InstrumentLink.DeviceInfo
{
	public enum StepResult
	{
		StepSucceeded,
		StepFailed,
		TaskSucceeded,
		TaskFailed,
		TaskCanceled
	}
}
