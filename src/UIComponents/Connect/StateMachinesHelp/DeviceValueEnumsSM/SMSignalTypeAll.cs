/*
 * Combines the codes of SMSignalTypeOption and SMSignalTypeOption_Limits, each with its source's
 * name and number, so a value of either casts here to the same-named member. The two sets do not
 * overlap and together cover 0x00–0x12, 0x14–0x1A and 0x1C; 0x13 and 0x1B have no member. A cast
 * from here back to a subset is defined only for codes in that subset.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM
{
    public enum SMSignalTypeAll
    {
        Not_Used = 0x00,
        Digital_Input_Acronym = 0x01,
        Digital_Output_Acronym = 0x02,
        Analog_Input_Acronym_High_Uppercase = 0x03,
        Analog_Input_Acronym_Low_Uppercase = 0x04,
        Internal_Flag_Acronym = 0x05,
        Digital_Input_Acronym_Pulses = 0x06,
        Digital_Input_Acronym_Time = 0x07,
        Digital_Output_Acronym_Pulses = 0x08,
        Digital_Output_Acronym_Time = 0x09,
        Analog_Input_Acronym = 0x0A,
        Analog_Input_Acronym_High_Pulses_Uppercase = 0x0B,
        Analog_Input_Acronym_High_Time_Uppercase = 0x0C,
        Analog_Input_Acronym_Low_Pulses_Uppercase = 0x0D,
        Analog_Input_Acronym_Low_Time_Uppercase = 0x0E,
        Internal_Flag_Acronym_Pulses_Uppercase = 0x0F,
        Internal_Flag_Acronym_Time_Uppercase = 0x10,
        Analog_Output_Acronym = 0x11,
        Instrumentnet_Process_Value_Abbreviation = 0x12,
        Virtual_Analog_Input_Acronym_High_Uppercase = 0x14,
        Virtual_Analog_Input_Acronym_Low_Uppercase = 0x15,
        Virtual_Analog_Input_Acronym = 0x16,
        Virtual_Analog_Input_Acronym_High_Pulses_Uppercase = 0x17,
        Virtual_Analog_Input_Acronym_High_Time_Uppercase = 0x18,
        Virtual_Analog_Input_Acronym_Low_Pulses_Uppercase = 0x19,
        Virtual_Analog_Input_Acronym_Low_Time_Uppercase = 0x1A,
        Pump_Monitor_Uppercase = 0x1C
    }
}
