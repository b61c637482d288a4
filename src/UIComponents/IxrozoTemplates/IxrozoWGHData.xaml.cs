/*
 * Backs a window that shows and edits the settings of one WGH log channel, chosen by its number.
 * The constructor sets the header, localizes the labels and close button for non-Dorderex OEM
 * builds, and registers each text box with the container helper. Each box is tied to a device
 * value id built from the channel number. Device updates flow in through ProcessUpdatedValues to
 * the helper, and the helper's change notifications are raised again as this window's
 * DeviceValuesChanged.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates
{
    /// <summary>
    /// Interaction logic for IxrozoWGHData.xaml
    /// </summary>
    public partial class IxrozoWGHData : IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Local variables

        /// <summary>
        /// Holds the box-to-value bindings; it is built in the constructor, and
        /// ProcessUpdatedValues depends on it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Sent only with the signal name registration, as the helper's extra flag for that box.
        /// </summary>
        private bool m_NoSpaces = true;

        #endregion


        #region Constructor

        public IxrozoWGHData(IDeviceValueSupplier deviceValueSupplier, int logChannelNumber, CompanyNameOEM companySettings)
        {
            // Has to come first, since the controls referenced below exist only after it runs.
            InitializeComponent();

            // For channel 5 the header is the WGH title text, " : ", the log channel text, a space
            // and 5.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_WGH") + " : " + CompanyNameOEM.OEMLanguageString("Global_Log_Channel") + " " + logChannelNumber;

            // Only OEMs other than Dorderex replace the XAML label text with looked-up strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Raises the helper's event again with this window as sender instead of the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Parsed from enum member names, so channel 5 gives WGHLogChannel5Name. The name box
            // uses String40 and also takes the no-spaces flag.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_SignalNameBox, EnumHelper.Parse<DeviceValueId>($"WGHLogChannel{logChannelNumber}Name"), DeviceValueVirtualDataType.String40, companySettings.OEMUserRights, m_NoSpaces);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MinValue, EnumHelper.Parse<DeviceValueId>($"WGHLogChannel{logChannelNumber}MinValue"), DeviceValueVirtualDataType.F32, companySettings.OEMUserRights);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MaxValueAQV, EnumHelper.Parse<DeviceValueId>($"WGHLogChannel{logChannelNumber}MaxValueAQV"), DeviceValueVirtualDataType.F32, companySettings.OEMUserRights);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MaxValueRTU, EnumHelper.Parse<DeviceValueId>($"WGHLogChannel{logChannelNumber}MaxValueRTU"), DeviceValueVirtualDataType.F32, companySettings.OEMUserRights);
            // The braces interpolate the constant, so channel 5 gives WGHLogChannel5Text1,
            // formatted as String10.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Text1Box, EnumHelper.Parse<DeviceValueId>($"WGHLogChannel{logChannelNumber}Text{1}"), DeviceValueVirtualDataType.String10, companySettings.OEMUserRights);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Text2Box, EnumHelper.Parse<DeviceValueId>($"WGHLogChannel{logChannelNumber}Text{2}"), DeviceValueVirtualDataType.String10, companySettings.OEMUserRights);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Text3Box, EnumHelper.Parse<DeviceValueId>($"WGHLogChannel{logChannelNumber}Text{3}"), DeviceValueVirtualDataType.String10, companySettings.OEMUserRights);
            // The description box gets ReadAndWrite instead of the OEM user rights the other boxes
            // get.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DescriptionBox, EnumHelper.Parse<DeviceValueId>($"WGHLogChannel{logChannelNumber}Description"), DeviceValueVirtualDataType.String255, UserRights.ReadAndWrite);
        }

        #endregion


        #region Event handlers

        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starting with an empty delegate means raising the event never meets a null invocation
        /// list.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        #endregion

        #region Interface implementations
        /// <summary>
        /// IUIDeviceValuesContainer interface method.
        /// Called when new live (or periodic logged) version of monitored value has arrived from device.
        /// UI should update it's display as soon as possible using current thread (i.e. comm thread). 
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Runs on whatever thread calls it; the helper maps each id to its box.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// IUICompanyLanguages interface method.
        /// Re-loads all the language strings that this  module is using.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A throwing lookup skips the labels after it, including the close button caption; the
            // error is logged and not rethrown.
            try
            {
                m_SignalName_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
                m_MinValue_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MinValue");
                m_MaxValueAQV_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MaxValueAQV");
                m_MaxValueRTU_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MaxValueRTU");
                m_Text1_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Text1");
                m_Text2_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Text2");
                m_Text3_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Text3");
                m_Description_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Description");
                m_Btn_Close.Content = CompanyNameOEM.OEMLanguageString("Global_Close");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoWGHData and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        #endregion

        #region Help

        /// <summary>
        /// Help link
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {

            // Expects a Hyperlink sender whose Tag is set; the Tag's string form is what
            // MyHelp.GetHelp receives.
            var tagValue = ((Hyperlink)sender).Tag.ToString();

            MyHelp.GetHelp(tagValue);

        }
        #endregion
    }
}
