/*
 * IO kinds for reports, using the same numbers as like-named codes in DeviceValueEnums, such as
 * Digital_Input_Acronym 0x01 and Control_Word_PC1 0x1C. IO_All 0x1F follows the last control word
 * and appears in none of those enums.
 */
namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.CommonReports
{
    public enum IOtypes
    {
        NotInUse = 0x00,
        Digital_Input_Acronym = 0x01,
        Digital_Output_Acronym = 0x02,
        Analog_Input_Acronym_High = 0x03,
        Analog_Input_Acronym_Low = 0x04,
        Internal_Flag_Acronym = 0x05,

        Analog_Input_Acronym = 0x0A,

        Analog_Output_Acronym = 0x11,

        Virtual_Analog_Input_Acronym_High = 0x14,
        Virtual_Analog_Input_Acronym_Low = 0x15,
        Virtual_Analog_Input_Acronym = 0x16,

        Control_Word_PC1 = 0x1C,
        Control_Word_PC2 = 0x1D,
        Control_Word_PC3 = 0x1E,
        IO_All = 0x1F
    }
}
