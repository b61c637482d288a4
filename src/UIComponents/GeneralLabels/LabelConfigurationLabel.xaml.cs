/*
 * WPF user control code-behind whose constructor only builds the XAML-defined content, adding no
 * behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.GeneralLabels
{
    /// <summary>
    /// Interaction logic for LabelConfigurationLabel.xaml
    /// </summary>
    public partial class LabelConfigurationLabel : UserControl
    {

        public LabelConfigurationLabel()
        {
            // Creates the markup's elements, so any named children are null until this call
            // returns.
            InitializeComponent();
        }

    }

}
