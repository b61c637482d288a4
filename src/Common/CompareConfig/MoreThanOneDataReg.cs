/*
 * Holds a name string and a value string as a mutable pair: both are set by the constructor and
 * can be read or replaced through public properties.
 */
namespace Dorderex.InstrumentLink.Common.CompareConfig
{
    public class MoreThanOneDataReg
    {
        private string regName;
        private string regValue;
        public string RegName
        {
            set {regName = value; }
            get { return regName; }
        }
        public string RegValue
        {
            set {regValue = value; }
            get { return regValue; }
        }
        /// <summary>
        /// Assigns through the property setters without checks, so null or empty strings are stored
        /// as given.
        /// </summary>
        public MoreThanOneDataReg(string name, string value)
        {
            RegName = name;
            RegValue = value;
        }
    }
}
