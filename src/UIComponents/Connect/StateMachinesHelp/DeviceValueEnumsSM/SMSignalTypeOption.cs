/*
 * The nine plain signal codes of SMSignalTypeAll, with the same numbers; Pump_Monitor_Uppercase is
 * 0x1C, the number SignalTypeOptionCW gives Control_Word_PC1.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM
{
    public enum SMSignalTypeOption
    {
        Not_Used = 0x00,
        Digital_Input_Acronym = 0x01,
        Digital_Output_Acronym = 0x02,
        Analog_Input_Acronym_High_Uppercase = 0x03,
        Analog_Input_Acronym_Low_Uppercase = 0x04,
        Internal_Flag_Acronym = 0x05,
        Virtual_Analog_Input_Acronym_High_Uppercase = 0x14,
        Virtual_Analog_Input_Acronym_Low_Uppercase = 0x15,
        Pump_Monitor_Uppercase = 0x1C
    }
}
