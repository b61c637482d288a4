/*
 * Fills the m_CW label with the localized "Global_Control_Word" caption, followed by a colon and
 * the given cwReg text.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegLabels
{
    /// <summary>
    /// Interaction logic for PCBitReadLabel.xaml
    /// </summary>
    public partial class PCBitReadLabel : UserControl
    {
        public PCBitReadLabel(string cwReg)
        {
            InitializeComponent();
            m_CW.Content = CompanyNameOEM.OEMLanguageString("Global_Control_Word") + ":" +cwReg.ToString();
        }
    }
}
