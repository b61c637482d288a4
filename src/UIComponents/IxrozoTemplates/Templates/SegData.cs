/*
 * Holds three fixed default text lines in a public array field.
 */
namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Templates

{
    public class SegData
    {
        public string[] segLines = { "; Unique id ","; Station: ","00:00 06:00 09:00 16:00" };

    }
}
