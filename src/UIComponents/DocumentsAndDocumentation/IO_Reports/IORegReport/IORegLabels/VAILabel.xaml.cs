/*
 * A WPF user control whose content comes entirely from its XAML markup, with no added logic.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegLabels
{
    /// <summary>
    /// Interaction logic for VAILabel.xaml
    /// </summary>
    public partial class VAILabel : UserControl
    {
        public VAILabel()
        {
            // Builds the element tree defined in XAML; fields named in the markup stay null until
            // this runs.
            InitializeComponent();
        }
    }
}
