/*
 * A WPF user control whose whole appearance comes from its XAML markup.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IOLabels
{
    /// <summary>
    /// Interaction logic for DILabel.xaml
    /// </summary>
    public partial class DILabel : UserControl
    {
        public DILabel()
        {
            // Builds the elements defined in the XAML; without this call the control renders
            // empty.
            InitializeComponent();
        }
    }
}
