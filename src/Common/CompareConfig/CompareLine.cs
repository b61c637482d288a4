namespace Dorderex.InstrumentLink.Common.CompareConfig
{
    /// <summary>
    /// One line of the compare result as shown: register name, value in the current configuration,
    /// value in the file.
    /// </summary>
    public class CompareLine
    {
        public CompareLine(string registerName, string currentValue, string fileValue)
        {
            RegisterName = registerName;
            CurrentValue = currentValue;
            FileValue = fileValue;
        }

        public string RegisterName { get; private set; }

        public string CurrentValue { get; private set; }

        public string FileValue { get; private set; }
    }
}
