/*
 * Code-behind for a WPF user control whose whole appearance comes from its XAML markup.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegLabels
{
    /// <summary>
    /// Interaction logic for AOLabel.xaml
    /// </summary>
    public partial class AOLabel : UserControl
    {
        public AOLabel()
        {
            // Loads the XAML-defined elements; named elements exist only after this call returns.
            InitializeComponent();
        }
    }
}
