using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC
{


    public partial class MCCLineLabel : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// the constructor of the class MCCLineLabel
        /// </summary>
        public MCCLineLabel(bool setRegisterName)
        {
            // The labels keep their XAML text for Dorderex; any other OEM company gets its own
            // strings.
            InitializeComponent();
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
        }

        /// <summary>
        /// This event is call when a user want to Expand the menu
        /// </summary>
        public event EventHandler<RegNameExpandArgs> NotifyRegisterName = delegate { };

        /// <summary>
        /// Use to reduce (Hiden) the register name 
        /// </summary>
        private void m_ReduceBtn_Click(object sender, RoutedEventArgs e)
        {
            // Both buttons share one Grid cell, and exactly one is visible. Hidden rather than
            // Collapsed keeps the header width the same when they swap.
            try
            {
                //Use for change button visibility
                m_ReduceBtn.Visibility = Visibility.Hidden;
                m_ExpandBtn.Visibility = Visibility.Visible;
                //call the event notifyregistername
                RegNameExpandArgs args = new RegNameExpandArgs();
                // False asks listeners to hide the register-name column.
                args.IsExpanded = false;
                // The event starts with an empty delegate, so this call works even when no one has
                // subscribed.
                this.NotifyRegisterName(this, args);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCLineLabel and func. m_ReduceBtn_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Use to expand (Show) the register name 
        /// </summary>
        private void m_ExpandBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //Use for change button visibility
                m_ReduceBtn.Visibility = Visibility.Visible;
                m_ExpandBtn.Visibility = Visibility.Hidden;
                //call the event notifyregistername
                RegNameExpandArgs args = new RegNameExpandArgs();
                // True asks listeners to show the register-name column again.
                args.IsExpanded = true;
                this.NotifyRegisterName(this, args);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCLineLabel and func. m_ExpandBtn_Click()", ex.Message);
            }
        }

        /// <summary>
        /// LocalLanguageResource_Initialized has to be called from the class constructor
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // These keys must exist in the OEM language resources. A failure is logged and the
                // default XAML text stays in place.
                m_Posx.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation");
                m_RegAddress.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation");
                m_DataForm.Content = CompanyNameOEM.OEMLanguageString("Global_Data_Format");
                m_RegisterNameDataFormat.Content = CompanyNameOEM.OEMLanguageString("Global_Modbus_Register");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCLineLabel and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
