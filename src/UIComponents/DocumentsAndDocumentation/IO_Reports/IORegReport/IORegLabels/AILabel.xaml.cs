/*
 * Code-behind for a WPF user control that adds no logic beyond loading its XAML.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegLabels
{
    /// <summary>
    /// Interaction logic for AILabel.xaml
    /// </summary>
    public partial class AILabel : UserControl
    {
        public AILabel()
        {
            // Builds the element tree declared in the XAML, so the label shows nothing without it.
            InitializeComponent();
        }
    }
}
