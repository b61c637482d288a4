/*
 * A dialog that asks which device type to check for firmware updates and stores the answer in the
 * public m_FirmwareTask field for the caller to read once the window has closed. The constructor
 * loads the XAML, replaces the label texts for OEM builds other than the one compared against,
 * selects the first device entry and adds a directory-location control. The check button maps the
 * selected combo index to a task, while the close button sets None, and both then close the
 * window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Dialog to choose which device type to check for firmware updates
    /// </summary>
    public partial class FirmwareCheckUpdates : Window, IUICompanyLanguages
    {
        /// <summary>
        /// Directory user control in xaml loaded into list view
        /// </summary>
        CommonUI.DirectoryLocations m_DirectoryObject;

        string m_userDirectoriesFile = "";

        /// <summary>
        /// A window closed without either button, such as from the title bar, keeps this generic
        /// check task rather than None.
        /// </summary>
        public DeviceValueEnums.FirmwareOptions m_FirmwareTask = DeviceValueEnums.FirmwareOptions.CheckFirmwareUpdates;

        public FirmwareCheckUpdates()
        {
            InitializeComponent();

            // For the matching OEM the texts defined in the XAML stay as they are.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            //Establish directory object for program
            m_DeviceTypeCbx.SelectedIndex = 0;
            // The lower-cased firmware label is passed with the "FirmwareDirectory" key to build
            // the directory control.
            string DirectoryHeader = CompanyNameOEM.OEMLanguageString("Global_Firmware").ToLower();

            m_DirectoryObject = new CommonUI.DirectoryLocations(DirectoryHeader, "FirmwareDirectory");
            m_DirectoryHolder.Children.Add(m_DirectoryObject);
        }

        private void Button_CheckForUpdateWindow_Click(object sender, RoutedEventArgs e)
        {
            // Only indexes 1 and 2 pick a specific device task, and index 0, -1 (no selection) or
            // any other index fall back to the generic check.
            switch (m_DeviceTypeCbx.SelectedIndex)
            {
                case 1:
                    m_FirmwareTask = DeviceValueEnums.FirmwareOptions.CheckFirmwareConnectUpdates;
                    break;
                case 2:
                    m_FirmwareTask = DeviceValueEnums.FirmwareOptions.CheckFirmwarenConnectUpdates;
                    break;
                default:
                    m_FirmwareTask = DeviceValueEnums.FirmwareOptions.CheckFirmwareUpdates;
                    break;
            }

            this.Close();
        }

        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            // None tells the caller that the user cancelled.
            m_FirmwareTask = DeviceValueEnums.FirmwareOptions.None;
            this.Close();
        }

        // Open Help file section
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag holds the help section id, so a null Tag throws here.
            string idStr = ((Hyperlink)sender).Tag.ToString();
            HelpFile.MyHelp.GetHelp(idStr);
        }


        /// <summary>
        ///  Set lanuage to OEM language 
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A failure is logged instead of thrown, so the dialog still opens, and labels set
            // before the failure keep their new text.
            try
            {
                //Header Title
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Update_New_Firmware_CheckFor");

                m_SelectDeviceType.Content = CompanyNameOEM.OEMLanguageString("Global_Device_Type_Select");
                cmbitemMyConnect.Content = CompanyNameOEM.OEMLanguageString("Global_MyConnectFirmware");
                cmbitemConnect.Content = CompanyNameOEM.OEMLanguageString("Global_ConnectFirmware");
                cmbitemnConnect.Content = CompanyNameOEM.OEMLanguageString("Global_nConnectFirmware");
            }
            catch (System.Exception e)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true,
                                                                "Error in FirmwareCheckUpdates and func. LocalLanguageResource_Initialized()",
                                                                e.Message.ToString());
            }
        }
    }
}
