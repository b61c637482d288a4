/*
 * Binds the communication settings to device values through a UIDeviceValuesContainerHelper: the
 * Connect ID, the ID-sensitive choice, the master ID number and, on some devices, the
 * master-or-slave choice. The constructor settles the Connect ID upper limit and whether the
 * master-or-slave controls are shown before registering anything, because the limit is passed by
 * value at registration. The two selection handlers then enable or disable dependent controls from
 * the selected item's Tag, and the help links open topics named by their own Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.ColorAndProperties;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Communication
{
    public partial class CommSetup : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private const ushort minConnectID = 1;
        /// <summary>
        /// Replaced in the constructor by 247, or by 65000 when the device reports SRO equal to 7;
        /// whichever value is in force at registration is the one passed for the text box.
        /// </summary>
        private ushort maxConnectID = UInt16.MaxValue;
        private const ushort maxConnectIDIxrozo = 65000;
        private const ushort maxConnectIDEnt = 247;
        private const ushort minMasterID = 1;
        private const ushort maxMasterID = 247;
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// An empty initial handler lets the forwarding lambda raise the event with no subscribers.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = ( param0, param1) => { };
        
        public CommSetup(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
            try
            {
                m_DeviceValueSupplier = deviceValueSupplier;
                maxConnectID = maxConnectIDEnt;
                // Only non-Dorderex OEM builds replace the labels with OEM strings; otherwise the
                // labels are left as they are.
                if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                {
                    LocalLanguageResource_Initialized();
                }
                if ((ConfigVersion.DeviceTypeConnected == DeviceType.Connect) || ConfigVersion.Is844214EnableParams)
                {
                    // A missing or non-numeric SRO value throws into the catch below, which leaves
                    // the limit at 247.
                    if (int.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.SRO).ToString()) == 7)
                        maxConnectID = 65000;
                }
                else
                {
                    // The controls are hidden rather than removed, and the master-or-slave combo
                    // is also left unregistered below.
                    m_Master_Or_Slavelb.Visibility = Visibility.Hidden;
                    m_MasterOrSlaveComboBox.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Communication and func. Communication() first part", ex.Message);
            }
            // Registration runs even after a failure in the block above, so the controls are still
            // bound.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_ConnectIDCommodul, DeviceValueId.ConnectIDCommodul, DeviceValueVirtualDataType.UInt16, minConnectID, maxConnectID);
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_IDSensitivComboBox, DeviceValueId.IDSensitiv, DeviceValueVirtualDataType.UInt16, typeof(YesNo));
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MasterIDNumberTextBox, DeviceValueId.MasterIDNumber, DeviceValueVirtualDataType.UInt16, minMasterID, maxMasterID);
            // Uses the same condition as above, so the combo is registered only when it was left
            // visible.
            if ((ConfigVersion.DeviceTypeConnected == DeviceType.Connect) || ConfigVersion.Is844214EnableParams)
            {
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_MasterOrSlaveComboBox, DeviceValueId.MasterOrSlave, DeviceValueVirtualDataType.UInt16, typeof(MasterOrSlave));
            }
        }
        private void m_MasterOrSlaveComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Tag 1 enables the master ID box and any other value disables it. A missing
                // selection or a non-ushort Tag throws and is only logged, leaving the box as it
                // was.
                m_MasterIDNumberTextBox.IsEnabled = (ushort)((ComboBoxItem)m_MasterOrSlaveComboBox.SelectedItem).Tag == 1 ? true : false;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Communication and func. m_MasterOrSlaveComboBox_SelectionChanged()", ex.Message);
            }
 
        }
 
        private void m_IDSensitivComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // One comparison sets both controls: Tag 1 enables the master-or-slave combo and
                // the master ID box. Whichever of the two handlers runs last decides the master ID
                // box's state.
                m_MasterOrSlaveComboBox.IsEnabled = m_MasterIDNumberTextBox.IsEnabled = (ushort)((ComboBoxItem)m_IDSensitivComboBox.SelectedItem).Tag == 1 ? true : false;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Communication and func. m_IDSensitivComboBox_SelectionChanged()", ex.Message);
            }
        }
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag names the help topic.
            String helpTopic = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpTopic);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            String helpTopic = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            // Works like Help_Click but also passes a fixed help id.
            String helpId = "1311210824";
            MyHelp.GetHelp(helpTopic, helpId);
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Sets each label from its OEM string key in order; an exception is logged and leaves the
        /// labels after the failing one unchanged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Communication_Setup.Header = CompanyNameOEM.OEMLanguageString("Global_Communication_Setup");
                m_Connect_IDlb.Content = CompanyNameOEM.OEMLanguageString("Global_Connect_ID");
                m_ID_Sensitivlb.Content = CompanyNameOEM.OEMLanguageString("Global_Master_Or_Slave_ID_Sensitiv");
                m_Master_Or_Slavelb.Content = CompanyNameOEM.OEMLanguageString("Global_Master_Or_Slave");
                m_Master_ID_Numberlb.Content = CompanyNameOEM.OEMLanguageString("Global_Master_ID_Number");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Communication and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
