/*
 * Enum of firmware kinds: None as 0, the default, plus three others.
 */
namespace Dorderex.InstrumentLink.FirmwareFlash
{
	public enum FirmwareType
	{
		None,
		Connect,
		MyConnect,
		nConnect
	}
}
