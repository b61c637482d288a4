/*
 * Enum choosing among three language lists, with LanguageListAll as 0.
 */
namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT
{
    public enum AllLanguageList
    {
        LanguageListAll,
        LanguageListExcel,
        LanguageListTemplates
    }
}
