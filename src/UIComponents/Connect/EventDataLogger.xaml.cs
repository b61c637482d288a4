/*
 * WPF user control whose content comes entirely from its XAML markup.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for EventDataLogger.xaml
    /// </summary>
    public partial class EventDataLogger : UserControl
    {
        public EventDataLogger()
        {
            // Builds the XAML-defined elements; named elements are null until this has run.
            InitializeComponent();
        }
    }
}
