/*
 * NA is 0 and the default; Alarm, Stop and Status take 1 to 3.
 */
namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport.PCRegHelpList
{
    public enum BitType
    {
        NA=0x00,
        Alarm =0x01,
        Stop = 0x02,
        Status=0x03
    }
}
