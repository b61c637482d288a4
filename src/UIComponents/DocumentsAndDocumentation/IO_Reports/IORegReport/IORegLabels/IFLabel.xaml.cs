/*
 * Code-behind for a WPF user control that only loads its XAML layout at construction.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegLabels
{
    /// <summary>
    /// Interaction logic for IFLabel.xaml
    /// </summary>
    public partial class IFLabel : UserControl
    {
        public IFLabel()
        {
            // Builds the XAML content; named elements are unavailable to code until this runs.
            InitializeComponent();
        }
    }
}
