using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoWGS
{
    /// <summary>
    /// WGS Line Abbrevation.
    /// </summary>
	public partial class WGSLineLabel : UserControl
	{
        /// <summary>
        /// The empty delegate means the event is never null, so the click handlers can raise it
        /// without checking for subscribers.
        /// </summary>
        public event EventHandler<RegNameExpandArgs> NotifyRegisterName = delegate { };

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="setRegisterName"></param>
        public WGSLineLabel(bool setRegisterName)
		{
            InitializeComponent();
            // Only for OEMs other than Dorderex are the three header labels filled from the
            // language resources. For Dorderex they keep whatever the XAML gives them.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
        }


        /// <summary>
        /// local register name reduce click event
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ReduceBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both buttons sit in the same grid cell, so exactly one should be visible at a
                // time. Hidden rather than Collapsed keeps the cell's width the same when they
                // swap.
                m_ReduceBtn.Visibility = Visibility.Hidden;
                m_ExpandBtn.Visibility = Visibility.Visible;

                // IsExpanded = false tells listeners to collapse the register names.
                var arg = new RegNameExpandArgs();
                arg.IsExpanded = false;
                // Listeners are notified after the buttons have swapped. If a listener throws, the
                // exception is logged, but the buttons stay swapped.
                NotifyRegisterName(this, arg);
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSLineLabel and func. m_ReduceBtn_Click()", exception.Message);
            }
        }




        /// <summary>
        ///  local register name expand click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ExpandBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                m_ReduceBtn.Visibility = Visibility.Visible;
                m_ExpandBtn.Visibility = Visibility.Hidden;

                // IsExpanded = true tells listeners to expand the register names.
                var arg = new RegNameExpandArgs();
                arg.IsExpanded = true;
                NotifyRegisterName(this, arg);
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSLineLabel and func. m_ExpandBtn_Click()", exception.Message);
            }
        }


        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_RegAddress.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation");
                m_DataForm.Content = CompanyNameOEM.OEMLanguageString("Global_Data_Format");
                m_RegisterNameDataFormat.Content = CompanyNameOEM.OEMLanguageString("Global_Modbus_Register");
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSLineLabel and func. LocalLanguageResource_Initialized()", exception.Message);
            }
        }
    }
}
