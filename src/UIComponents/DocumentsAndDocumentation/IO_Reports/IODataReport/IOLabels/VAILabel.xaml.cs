/*
 * A WPF user control defined by its XAML, with no logic beyond loading it.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IOLabels
{
    /// <summary>
    /// Interaction logic for VAILabel.xaml
    /// </summary>
    public partial class VAILabel : UserControl
    {
        public VAILabel()
        {
            // Builds the elements declared in the XAML; without this call the control shows
            // nothing.
            InitializeComponent();
        }
    }
}
