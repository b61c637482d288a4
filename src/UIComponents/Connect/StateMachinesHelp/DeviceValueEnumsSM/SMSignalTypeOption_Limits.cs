/*
 * The pulse, time and analog codes of SMSignalTypeAll, keeping their numbers: 0x06–0x12 and
 * 0x16–0x1A. No member is zero, so default(SMSignalTypeOption_Limits) is not a defined value, and
 * Enum.IsDefined returns false for it.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM
{
    public enum SMSignalTypeOption_Limits
    {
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
        /// <summary>
        /// The list resumes at 0x16 because 0x14 and 0x15 are the virtual High/Low codes in
        /// SMSignalTypeOption.
        /// </summary>
        Virtual_Analog_Input_Acronym = 0x16,
        Virtual_Analog_Input_Acronym_High_Pulses_Uppercase = 0x17,
        Virtual_Analog_Input_Acronym_High_Time_Uppercase = 0x18,
        Virtual_Analog_Input_Acronym_Low_Pulses_Uppercase = 0x19,
        Virtual_Analog_Input_Acronym_Low_Time_Uppercase = 0x1A
    }
}
