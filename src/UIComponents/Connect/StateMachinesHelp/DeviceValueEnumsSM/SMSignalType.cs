/*
 * The first three nonzero names match the enums SMSignalTypeOption, SMSignalTypeOption_Limits and
 * SMSignalTypeOption_Set_Output.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM
{
    public enum SMSignalType
    {
        Not_Used = 0x00,
        SMSignalTypeOption = 0x01,
        SMSignalTypeOption_Limits = 0x02,
        SMSignalTypeOption_Set_Output = 0x03,
        SMSignalTypeOptionCombined = 0x04
    }
}
