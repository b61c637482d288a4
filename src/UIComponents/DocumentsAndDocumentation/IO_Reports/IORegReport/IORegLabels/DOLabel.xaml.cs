/*
 * Code-behind for a WPF user control whose content is declared entirely in XAML.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegLabels
{
    /// <summary>
    /// Interaction logic for DOLabel.xaml
    /// </summary>
    public partial class DOLabel : UserControl
    {
        public DOLabel()
        {
            // Loads that markup; skipping it leaves the control empty when placed in a report.
            InitializeComponent();
        }
    }
}
