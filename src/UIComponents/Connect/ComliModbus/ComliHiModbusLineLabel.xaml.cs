/*
 * Header row above the register lines. It shows the column captions and swaps an expand button and
 * a reduce button so only one is visible at a time. Each click raises `NotifyRegisterName` with
 * `IsExpanded` set to match the new state, and subscribers decide what to show. For OEM companies
 * other than the one tested, the captions are loaded from OEM strings.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus
{
    /// <summary>
    /// Interaction logic for ComliHiModbusLineLabel.xaml
    /// </summary>
    public partial class ComliHiModbusLineLabel : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// The empty default delegate lets the click handlers raise the event with no subscriber
        /// attached.
        /// </summary>
        public event EventHandler<Dorderex.InstrumentLink.UIComponents.CommonUI.RegNameExpandArgs> NotifyRegisterName = delegate { };

        public ComliHiModbusLineLabel()
        {
            this.InitializeComponent();
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) { LocalLanguageResource_Initialized(); }
        }

        private void m_ReduceBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Collapsing shows the expand button instead, and the event reports `IsExpanded`
                // as false.
                m_ReduceBtn.Visibility = System.Windows.Visibility.Collapsed;
                m_ExpandBtn.Visibility = System.Windows.Visibility.Visible;

                CommonUI.RegNameExpandArgs gralEvent = new CommonUI.RegNameExpandArgs();
                gralEvent.IsExpanded = false;
                this.NotifyRegisterName(this, gralEvent);
            }
            catch (Exception err) { Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusLineLabel and func. m_ReduceBtn_Click()", err.Message); }
        }

        private void m_ExpandBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The mirror of the reduce click: the reduce button becomes visible and the event
                // reports true.
                m_ReduceBtn.Visibility = System.Windows.Visibility.Visible;
                m_ExpandBtn.Visibility = System.Windows.Visibility.Collapsed;

                CommonUI.RegNameExpandArgs gralEvent = new CommonUI.RegNameExpandArgs();
                gralEvent.IsExpanded = true;
                this.NotifyRegisterName(this, gralEvent);
            }
            catch (Exception err) { Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusLineLabel and func. m_ExpandBtn_Click()", err.Message); }
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Replaces the position, register address and register column captions; a failed
                // lookup is logged and leaves the remaining captions as they were.
                m_Posx.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation");
                m_RegAddress.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation");
                m_RegisterNameDataFormat.Content = CompanyNameOEM.OEMLanguageString("Global_Modbus_Register");
            }
            catch (Exception err)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusLineLabel and func. LocalLanguageResource_Initialized()", err.Message);
            }
        }
    }
}
