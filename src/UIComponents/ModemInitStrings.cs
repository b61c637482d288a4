/*
 * Pairs a display label with an AT command string: ToString returns the label for list controls,
 * and getATCommand returns the command.
 */
namespace Dorderex.InstrumentLink.UIComponents
{
    public class ModemInitStrings
    {
        private string m_Display;
        private string m_ATCommand;

        public ModemInitStrings(string Display, string ATCommand)
        {
            m_Display = Display;
            m_ATCommand = ATCommand;
        }

        public override string ToString()
        {
            return m_Display;
        }

        public string getATCommand()
        {
            return m_ATCommand;
        }
    }
}
