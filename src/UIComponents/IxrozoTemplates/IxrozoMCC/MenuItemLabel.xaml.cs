using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC
{
	/// <summary>
	/// Interaction logic for MenuItemLabel.xaml
	/// </summary>
	public partial class MenuItemLabel : UserControl
	{
		public MenuItemLabel()
		{
			// Loads the XAML; m_Posx and m_Text stay null until this runs.
			this.InitializeComponent();
		}
	}
}
