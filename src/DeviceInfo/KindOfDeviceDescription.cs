/*
 * Enum naming four kinds of device description, numbered 0 to 3.
 */
namespace Dorderex.InstrumentLink.DeviceInfo
{
	public enum KindOfDeviceDescription
	{
		CommunicationType,
		FirmwareType,
		OnlineType,
		StateMachineType
	}
}
