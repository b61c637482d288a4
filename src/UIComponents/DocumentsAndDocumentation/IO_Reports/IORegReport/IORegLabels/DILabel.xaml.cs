/*
 * Code-behind for a WPF user control that defines no behaviour of its own beyond construction.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegLabels
{
    /// <summary>
    /// Interaction logic for DILabel.xaml
    /// </summary>
    public partial class DILabel : UserControl
    {
        public DILabel()
        {
            // Creates the XAML content; any code added to this constructor should follow this
            // call.
            InitializeComponent();
        }
    }
}
