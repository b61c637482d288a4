using System;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    /// <summary>
    /// Interaction logic for OnlineDataOverViewStatusLabels.xaml
    /// </summary>
    public partial class OnlineDataOverViewStatusLabels : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// Captions from the XAML stay as written for the Dorderex edition; every other edition
        /// replaces them with translated strings at construction.
        /// </summary>
        public OnlineDataOverViewStatusLabels()
        {
            InitializeComponent();

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
        }

        /// <summary>
        /// Any failure while fetching a translated string is logged and leaves the remaining
        /// captions with their XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                m_CurrentStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. LocalLanguageResource_Initialized()", error.Message);
            }
        }
    }
}
