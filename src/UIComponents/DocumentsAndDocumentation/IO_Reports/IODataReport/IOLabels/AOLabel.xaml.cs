/*
 * A WPF user control laid out in XAML; the code-behind adds no logic.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IOLabels
{
    /// <summary>
    /// Interaction logic for AOLabel.xaml
    /// </summary>
    public partial class AOLabel : UserControl
    {
        public AOLabel()
        {
            // Loads the control's XAML content; removing this call would leave the control empty.
            InitializeComponent();
        }
    }
}
