/*
 * Header row for the remote-control list. It shows a name caption and, when isSource is true, a
 * source caption with a spacer. It has no device bindings and only sets brand-specific text and
 * visibility during construction.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates
{
    /// <summary>
    /// Interaction logic for IxrozoRemoteControlLabel.xaml
    /// </summary>
    public partial class IxrozoRemoteControlLabel : UserControl, IUICompanyLanguages
    {
        public IxrozoRemoteControlLabel(bool isSource)
        {
            InitializeComponent();
            
            // Only non-Dorderex brands replace the XAML "Name" text.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // When isSource is false, the spacer and source caption keep the visibility set in the
            // XAML.
            if(isSource)
            {
                m_spaces.Visibility = Visibility.Visible;
                m_Source_Label.Visibility = Visibility.Visible;
            }
        }
        
        public void LocalLanguageResource_Initialized()
        {
            // A failed lookup is logged, and the caption keeps its XAML text.
            try
            {
                m_Name_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoRemoteControlLabel and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
