/*
 * Holds one parameter entry: a 16-bit text number that defaults to zero and its text that defaults
 * to an empty string. Both properties store and return their values unchanged.
 */
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    public class ParameterDataAqvValues
    {
        private ushort m_TextNumber = 0;
        public ushort TextNumber
        {
            set
            {
                m_TextNumber = value;
            }
            get { return m_TextNumber; }
        }

        private string m_Text = "";
        public string Text
        {
            set
            {
                m_Text = value;
            }
            get { return m_Text; }
        }

        public ParameterDataAqvValues()
        {

        }



    }
}
