/*
 * Enum of sources: None as 0, PC1 to PC3, and Digital_Output_Acronym.
 */
namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT
{
	public enum RControlSourceType
	{
		None,
		PC1,
		PC2,
		PC3,
		Digital_Output_Acronym
	}
}
