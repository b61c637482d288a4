/*
 * Enum of five control types, with ALN as 0, the default.
 */
namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    public enum ControlTyeAQV
    {
        ALN,
		MRC,
		ParameterControl,
		RemoteControl,
		WGS
    }
}
