/*
 * Both enums take implicit values 0 and 1 from declaration order.
 */
namespace Dorderex.InstrumentLink.UIComponents.SavedContent
{
    public enum ManageConfigType
    {
        None,
        CompareFileAndCurrentConfig
    }

    public enum SaveResult
    {
        Save,
        SaveAs

    }
}
