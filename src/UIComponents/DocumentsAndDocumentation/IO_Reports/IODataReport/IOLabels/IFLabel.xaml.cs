/*
 * A WPF user control laid out in XAML, with no behavior added in code.
 */
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IOLabels
{
    /// <summary>
    /// Interaction logic for IFLabel.xaml
    /// </summary>
    public partial class IFLabel : UserControl
    {
        public IFLabel()
        {
            // Loads the XAML content; removing this call would leave the control blank.
            InitializeComponent();
        }
    }
}
