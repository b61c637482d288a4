/*
 * Code-behind for a WPF user control with no logic beyond loading its XAML markup.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegLabels
{
    /// <summary>
    /// Interaction logic for PCLabel.xaml
    /// </summary>
    public partial class PCLabel : UserControl
    {
        public PCLabel()
        {
            // Instantiates the XAML-declared elements, without which the control renders as an
            // empty box.
            InitializeComponent();
        }
    }
}
