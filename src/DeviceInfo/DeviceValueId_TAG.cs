/*
 * Declares DeviceValueId_TAG, an enum with two members numbered 0 and 1.
 */
namespace Dorderex.InstrumentLink.DeviceInfo
{
	public enum DeviceValueId_TAG
	{
		__NUMBER_TAG__,
		__NUMBER_TAG1__
	}
}
