using System;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus
{
    /// <summary>
    /// Interaction logic for CustomizedRegLineLabel.xaml
    /// </summary>
    public partial class CustomizedRegLineLabel : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// The captions stay empty until LocalLanguageResource_Initialized is called, because the
        /// constructor does not fill them.
        /// </summary>
        public CustomizedRegLineLabel()
        {
            InitializeComponent();
        }

        #region localization resource interface
        // When the language has been changed, then the position and register address label texts should be changed.
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // If this lookup throws, the register address caption is skipped too, and both
                // labels keep their previous text.
                m_Posx.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation");
                m_RegAddress.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedRegLineLabel and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion
    }
}
