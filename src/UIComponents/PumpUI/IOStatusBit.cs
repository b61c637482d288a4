/*
 * A list box item whose content starts as an empty string and which carries an integer number read
 * and set through MyNumber.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    public class IOStatusBit : ListBoxItem
    {
        private int m_MyNumber;

        public IOStatusBit()
        {
            this.Content = "";
        }

        public int MyNumber
        {
            get { return m_MyNumber; }
            set { m_MyNumber = value; }

        }
    }
}
