using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for UI_IXROZO_WGD_LABEL.xaml
    /// </summary>
    public partial class IxroZoWGDlabel : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
        public IxroZoWGDlabel()
        {
            // InitializeComponent must run first so that the header label exists before its text
            // is replaced.
            InitializeComponent();
            // Only non-Dorderex companies get the register address header from their language
            // strings.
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
            try
            {
                // A failing lookup is logged in the catch below, so the header keeps its XAML text
                // and the control is still created.
                m_RegAddress_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation");
            }
            catch (Exception e)
            {
                // Add error reason to logfile (errorlog.txt)
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGDlabel and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }
        #endregion

    }
}
