/*
 * Shows a modal dialog for editing four text fields that belong to one remote-control position.
 * Each field is bound to a device value whose id is built from the position number. The
 * constructor sets the localized text, then creates a container helper that owns all bindings and
 * re-raises its change events with the window as sender. Device updates come in through
 * ProcessUpdatedValues and go straight to that helper, so the constructor must have finished
 * first. The Close button ends the dialog, and help links open a topic taken from their tag.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.UIComponents;
namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates
{
    /// <summary>
    /// Interaction logic for IxrozoRemoteControlData.xaml
    /// </summary> 
    public partial class IxrozoRemoteControlData : Window, IUICompanyLanguages, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check even when nothing
        /// has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };
        /// <summary>
        /// Set once in the constructor before any registration; ProcessUpdatedValues and the
        /// forwarding below depend on it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        
        public IxrozoRemoteControlData(IDeviceValueSupplier deviceValueSupplier, int pos, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            // The header is built from translated strings on every brand, unlike the labels below,
            // which keep their XAML text for Dorderex.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_RemoteControl") + " : " + CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + pos;
            
            // Only non-Dorderex brands replace the field labels and Close text; Dorderex keeps the
            // XAML defaults.
            if(CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises helper events with this window as sender, so a subscriber such as the row
            // that opened the dialog sees the window, not the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The id name joins position and field index; for example pos 3 and field 1 give
            // "RemoteControlName3Field1", parsed into a DeviceValueId. All four boxes use the
            // String25 format and the user rights from companySettings.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Field1Box, EnumHelper.Parse<DeviceValueId>(string.Format("RemoteControlName{0}Field{1}", pos, 1)), DeviceValueVirtualDataType.String25, companySettings.OEMUserRights);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Field2Box, EnumHelper.Parse<DeviceValueId>(string.Format("RemoteControlName{0}Field{1}", pos, 2)), DeviceValueVirtualDataType.String25, companySettings.OEMUserRights);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Field3Box, EnumHelper.Parse<DeviceValueId>(string.Format("RemoteControlName{0}Field{1}", pos, 3)), DeviceValueVirtualDataType.String25, companySettings.OEMUserRights);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Field4Box, EnumHelper.Parse<DeviceValueId>(string.Format("RemoteControlName{0}Field{1}", pos, 4)), DeviceValueVirtualDataType.String25, companySettings.OEMUserRights);
        }
        
        /// <summary>
        /// Hands the whole batch to the helper; the window keeps no copy of the values itself.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Custer Language reader. 
        /// including orders form costumer and own OEM
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A failed lookup is written to the program log instead of stopping construction, and
            // any label not yet set keeps its XAML text.
            try
            {
                m_Field1_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Field1");
                m_Field2_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Field2");
                m_Field3_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Field3");
                m_Field4_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Field4");
                m_Btn_Close.Content = CompanyNameOEM.OEMLanguageString("Global_Close");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoRemoteControlData and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Expects the sender to be a Hyperlink whose Tag names the help topic; any other
            // sender type makes the cast throw.
            Hyperlink link = (Hyperlink)sender;
            string tag = link.Tag.ToString();
            MyHelp.GetHelp(tag);
        }

        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            // Closing the window returns control from the caller's ShowDialog call.
            this.Close();
        }
        
    }
}
