/*
 * A WPF user control laid out in XAML, with no behavior added in code.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IOLabels
{
    /// <summary>
    /// Interaction logic for AILabel.xaml
    /// </summary>
    public partial class AILabel : UserControl
    {
        public AILabel()
        {
            // Builds the content defined in the XAML; without this call the control shows nothing.
            InitializeComponent();
        }
    }
}
