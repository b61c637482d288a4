namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC
{
    /// <summary>
    /// String resource keys the MCC data window looks up by name (ToString gives the key).
    /// </summary>
    public enum LanguageKeys
    {
        Global_Setup,
        Global_Description,
        Global_Close
    }
}
