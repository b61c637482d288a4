/*
 * A WPF user control that shows and edits a device's name, communication unit, station ID, IO
 * board counts and firmware details. The constructor wraps the supplied value source in a
 * UIDeviceValuesContainerHelper, relays the helper's change events, and registers each text box or
 * combo box against a DeviceValueId and a virtual data type. ConfigVersion flags, the firmware
 * revision and the company's user rights decide which controls are registered, hidden or made
 * editable. New values arrive through ProcessUpdatedValues, which passes them to the helper and
 * raises ChangeHeaderDeviceInfo when the name is among them. A button handler also writes a CSV
 * listing of all register descriptions.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for DeviceInfo.xaml
    /// </summary>
    public partial class DeviceInfo : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Data Members for Event

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check.
        /// ProcessUpdatedValues raises it with a null sender and null arguments.
        /// </summary>
        public event EventHandler<EventArgs> ChangeHeaderDeviceInfo = delegate { };
        /// <summary>
        /// Raised again from the helper's own event, with this control as the sender.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        /// <summary>
        /// Keeps the mapping from each registered control to its device value, and converts values
        /// in both directions.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        #endregion

        #region Constructor

        /// <summary>
        /// Registration order matters only where a later step changes the same control. The
        /// firmware revision label below overrides the text set by
        /// LocalLanguageResource_Initialized.
        /// </summary>
        public DeviceInfo(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            // Must run first, because every named control used below is created here.
            InitializeComponent();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The lambda swaps the helper as sender for this control, so subscribers see the
            // DeviceInfo instance.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The local resource have to load 
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // Translated label texts are applied only when the OEM company differs from the
                // one tested. Otherwise the XAML texts stay.
                LocalLanguageResource_Initialized();
            }

            // The name is handled as a String20 value, and the IO counts below as UInt16 values.
            m_ContainerHelper.RegisterUITextBoxComponent(m_DeviceNameTextBox, DeviceValueId.Name, DeviceValueVirtualDataType.String20);
            m_ContainerHelper.RegisterUITextBoxComponent(m_AmountDigitalInputsTextBox, DeviceValueId.IOBoardConfigurationAmountDI, DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxComponent(m_AmountDigitalOutputsTextBox, DeviceValueId.IOBoardConfigurationAmountDO, DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxComponent(m_AmountAnalogInputsTextbox, DeviceValueId.IOBoardConfigurationAmountAI, DeviceValueVirtualDataType.UInt16);

            // The combo box items come from the ConnectCommunicationUnitType enum, stored as a
            // UInt16.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_CommunicationUnitComboBox, DeviceValueId.CommunicationUnitType, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.ConnectCommunicationUnitType));


            // Uses only the parameters needed in the Unit version under process in the connect redesing UE UK
            if (ConfigVersion.Is844200EnableParams)
            {
                // Configuration without any parameters
                m_AOs_lb.Visibility = m_AmountAnalogOutputsTextBox.Visibility = m_HardwareDetails.Visibility = Visibility.Collapsed;
                // In this branch the analog output count is never registered and its controls are
                // hidden. The station ID is registered only when the 844214 flag is off.
                if (!ConfigVersion.Is844214EnableParams)
                {
                    m_ContainerHelper.RegisterUITextBoxComponent(m_StationIDTextBox, DeviceValueId.StationID, DeviceValueVirtualDataType.UInt16);
                }
                else
                {
                    // Hides the station ID label and box without registering them, so they never
                    // receive values.
                    m_StationID_lb.Visibility = m_StationIDTextBox.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // The four IO count boxes become editable only with ReadAndWrite or
                // AllPermissions. With any other right they keep the read-only state set in the
                // XAML.
                if (companySettings.OEMUserRights == Common.Permission.UserRights.ReadAndWrite || companySettings.OEMUserRights == Common.Permission.UserRights.AllPermissions)
                {
                    m_AmountDigitalInputsTextBox.IsReadOnly = m_AmountDigitalOutputsTextBox.IsReadOnly = m_AmountAnalogInputsTextbox.IsReadOnly = m_AmountAnalogOutputsTextBox.IsReadOnly = false;
                }

                // Without the 844200 flag the station ID is hidden and the analog output count is
                // registered instead.
                m_StationID_lb.Visibility = m_StationIDTextBox.Visibility = Visibility.Collapsed;
                m_ContainerHelper.RegisterUITextBoxComponent(m_AmountAnalogOutputsTextBox, DeviceValueId.IOBoardConfigurationAmountAO, DeviceValueVirtualDataType.UInt16);
            }

            // Example: revision 950 gives a yellow revision box and a "Custom" suffix. Revision
            // 1200 gives yellow and a "Test" suffix. Revision 899 leaves both unchanged.
            if (ConfigVersion.ConfigFirmwareRev >= 900)
            {
                m_FirmwareDetailsRevisionTextBox.Background = Brushes.Yellow;

                if (ConfigVersion.ConfigFirmwareRev >= 1000)
                {
                    m_FirmwareRev_lb.Content = CompanyNameOEM.OEMLanguageString("Revision_Label") + " (" + CompanyNameOEM.OEMLanguageString("Global_MyConnect_Firmware_Test") + ")";
                }
                else
                {
                    m_FirmwareRev_lb.Content = CompanyNameOEM.OEMLanguageString("Revision_Label") + " (" + CompanyNameOEM.OEMLanguageString("Global_MyConnect_Firmware_Custom") + ")";
                }

            }
            // The firmware number, revision and compile time are registered in every
            // configuration.
            m_ContainerHelper.RegisterUITextBoxComponent(m_FirmwareDetailsNumberTextBox, DeviceValueId.FirmwareDetailsNumber, DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_FirmwareDetailsRevisionTextBox, DeviceValueId.FirmwareDetailsRevision, DeviceValueVirtualDataType.UInt16);
        
            m_ContainerHelper.RegisterUITextBoxComponent(m_FirmwareDetailsCompileTimeTextBox, DeviceValueId.FirmwareDetailsCompileTime, DeviceValueVirtualDataType.DateTime);

            // Both the modem label and its combo box are made visible before registration.
            if (ConfigVersion.Is844017EnableParams) // Where only the HMI has internal modem connection
            {
                m_Internal_Modem.Visibility = m_Internal_ModemComboBox.Visibility = Visibility.Visible;
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_Internal_ModemComboBox, DeviceValueId.InternalModem, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InternalModem));
            }

        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Called with the changed values keyed by id. The helper updates the registered controls
        /// first, so the name box already holds the new name when the header is told to refresh.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // The header is refreshed only when the name key is present, whatever its value.
            if (values.ContainsKey(DeviceValueId.Name))
            {
                ChangeHeaderDeviceInfo(null, null);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag names the help topic. The cast expects the sender to be a
            // Hyperlink.
            String tag = ((Hyperlink)sender).Tag.ToString();
            HelpFile.MyHelp.GetHelp(tag);
        }
        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            String tag = ((Hyperlink)sender).Tag.ToString();
            // Passes a fixed TOC string as the second argument, next to the topic from the tag.
            String TOC = "1311210830";
            HelpFile.MyHelp.GetHelp(tag,TOC);
            
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Sets every label and group header from the OEM language strings. The texts are assigned
        /// one by one, so an exception leaves the labels before it translated and the rest
        /// unchanged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {

            try
            {

                // Label
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Connect_DeviceInfo_HeaderLabel"); ;                           // Device Info 
                m_General.Header = CompanyNameOEM.OEMLanguageString("Global_General");                                           // General   
                m_DeviceName_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Device_Name");                                      // Device Name         
                m_CommunicationUnit_label.Content = CompanyNameOEM.OEMLanguageString("Global_Communication_Unit_Label");             // Communication Unit          
                m_StationID_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Station_ID");                                         // Station ID  
                m_IOBoardConfig.Header = CompanyNameOEM.OEMLanguageString("IOBoard_Configuration_Label");                        // IO Board Configuration
                m_DIs_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural_Amount");                              // Amount of Digital Inputs Parameter
                m_DOs_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural_Amount");                             // Amount of Digital Outputs Parameter
                m_AIs_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural_Amount");                               // Amount of Analog Inputs Parameter
                m_AOs_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural_Amount");                              // Amount of Analog Outputs Parameter
                m_FirmwareDetails.Header = CompanyNameOEM.OEMLanguageString("Firmware_Details_Label");                           // Firmware Details
                m_FirmwareID_lb.Content = CompanyNameOEM.OEMLanguageString("Firmware_Details_Number_Label");                             // Firmware ID
                m_FirmwareRev_lb.Content = CompanyNameOEM.OEMLanguageString("Revision_Label");                                       // Firmware Revision 
                m_Compile_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Compile_Time");                                          // Compiling                   


            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The control stays usable with whatever
                // texts it has.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceInfo and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        /// <summary>
        /// Create DeviceDescription list for all regiters of the device
        /// </summary>
        private void CreateRegisterList_Click(object sender, RoutedEventArgs e)
        {
            // Any exception ends the export silently, and no file is written if it occurs before
            // the save.
            try
            {
                // Get all data from Register
                DeviceValueDescription[] registerDescriptions =
                    Common.RegisterHandling.GetDeviceDescrptionFWFunction.ReturnFunctionData(Common.RegisterHandling.FWAndFunctionData.Data_All);

                // Get register name
                Common.RegisterHandling.RegisterName getRegName = new Common.RegisterHandling.RegisterName();

                // Each register description becomes one row that holds the description, a readable
                // name and a virtual type.
                List<Common.RegisterHandling.RegisterListGralType> newlist = new List<Common.RegisterHandling.RegisterListGralType>();
                List<Type> eType = new List<Type>();
                Dictionary<DeviceValueId, int> pp = new Dictionary<DeviceValueId, int>();
                foreach (var item in registerDescriptions)
                {
                    Common.RegisterHandling.RegisterListGralType subItem = new Common.RegisterHandling.RegisterListGralType();
                    subItem.RegisterDeviceValueDesc = item;
                    // Add register name
                    if (getRegName.AllRegisterName.ContainsKey(item.Id))
                    {
                        // Names are looked up by register id. Ids with no entry get the text
                        // "Missing", so every register still gets a row.
                        subItem.RegisterNameGral = getRegName.AllRegisterName[item.Id];
                    }
                    else // In case of missing for the time being
                    {
                        subItem.RegisterNameGral = "Missing";
                    }
                    // Virtual type
                    subItem.RegVirtualType = Common.OnlineHandling.OnlineDataFormatHandling.GetVirtualFromRegDataType(item.DataType);
                    
                    newlist.Add(subItem);

                    // Collects each distinct enum type once. Registers without an enum type are
                    // skipped.
                    if (item.EnumType != null && !eType.Contains(item.EnumType))
                    {
                        eType.Add(item.EnumType);

                    }
                }

                var newe = eType.ToArray();
                // The rows keep the order in which ReturnFunctionData returned the descriptions.
                var get = newlist.ToArray();


                // Save CSV list of registers
                Common.RegisterHandling.temporaryCreateFile.SaveRegisterListCSV(get);

            }
            catch { }
        }






        #endregion


    }
}
