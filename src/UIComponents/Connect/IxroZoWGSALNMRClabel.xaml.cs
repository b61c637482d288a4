using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{ 
    /// <summary>
    /// Interaction logic for IxroZoWGSALNMRClabel.xaml
    /// </summary>
    public partial class IxroZoWGSALNMRClabel : UserControl, IUICompanyLanguages
    {
        public IxroZoWGSALNMRClabel()
        {
            this.InitializeComponent();
            // Only non-Dorderex builds swap in OEM strings; otherwise the labels keep the static
            // resource text bound in the XAML.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) { LocalLanguageResource_Initialized(); }
        }

        /// <summary>
        /// Change the text to be shown in the screen with the language requested by the user
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A failed string lookup is only logged, so the label keeps its previous text.
            try
            {
                m_RegAddress.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation");
                m_DataForm.Content = CompanyNameOEM.OEMLanguageString("Global_Data_Format");
            }
            catch (Exception err)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGSALNMRClabel and func. LocalLanguageResource_Initialized()", err.Message);
            }
        }
    }
}
