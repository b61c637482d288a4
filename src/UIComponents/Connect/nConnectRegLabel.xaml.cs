/*
 * WPF user control code-behind whose constructor builds the visual tree defined in its markup.
 */
using System.Windows;
using System.Windows.Controls;


namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for nConnectRegLabel.xaml
    /// </summary>
    public partial class nConnectRegLabel : UserControl
    {
        public nConnectRegLabel()
        {
            // Named markup elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
