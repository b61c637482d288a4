using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Interaction logic for UnderConstruction.xaml
    /// </summary>
    public partial class UnderConstruction : UserControl
    {
        public UnderConstruction()
        {
            // Loads the XAML-defined layout; without this call the panel renders empty.
            InitializeComponent();
        }
    }
}
