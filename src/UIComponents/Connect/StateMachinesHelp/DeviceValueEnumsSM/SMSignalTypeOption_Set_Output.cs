/*
 * Only Digital_Output_Acronym 0x02; the default zero is not a member.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM
{
    public enum SMSignalTypeOption_Set_Output
    {
        Digital_Output_Acronym = 0x02
    }
}
