using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for UI_IXROZO_MCC_LABEL.xaml
    /// </summary>
    public partial class IxroZoMCClabel : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
        public IxroZoMCClabel()
        {
            // InitializeComponent must run first so that the three header labels exist before the
            // language strings are written to them.
            InitializeComponent();
            // Only non-Dorderex companies have the column headers replaced. Dorderex keeps the
            // texts defined in the XAML.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();                
            }
        }

        #region IUICompanyLanguages implementation
        /// <summary>
        /// Change of language 
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A failing lookup is logged and not thrown, so a header row can still be built with
            // some texts missing.
            try
            {
                m_Posx.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation");
                m_RegAddress.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation");
                m_DataForm.Content = CompanyNameOEM.OEMLanguageString("Global_Data_Format");
            }
            catch (Exception e)
            {
                // Add error reason to logfile (errorlog.txt)
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoMCClabel and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }
        #endregion

    }
}
