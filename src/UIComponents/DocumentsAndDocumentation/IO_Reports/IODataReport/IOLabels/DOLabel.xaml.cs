/*
 * WPF user control code-behind whose constructor only loads the visual content declared in its
 * XAML markup.
 */
using System.Windows;
using System.Windows.Controls;


namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IOLabels
{
    /// <summary>
    /// Interaction logic for DOLabel.xaml
    /// </summary>
    public partial class DOLabel : UserControl
    {
        public DOLabel()
        {
            // Builds the element tree from XAML; named child elements stay null until this runs.
            InitializeComponent();
        }
    }
}
