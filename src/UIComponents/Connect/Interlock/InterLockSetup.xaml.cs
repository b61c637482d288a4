/*
 * Binds a device's interlock settings to a WPF form: transmitter yes/no, up to three receiver "in
 * use" flags and a receiver timeout. The constructor registers each control with a
 * UIDeviceValuesContainerHelper under a device value id. ConfigVersion flags and the SmartRun
 * check decide which controls are bound and which are hidden. The helper's change event is
 * re-raised as this control's own DeviceValuesChanged. ProcessUpdatedValues pushes device values
 * into the bound controls and, when a transmitter value arrives, marks the virtual device so its
 * interlock tree branch is rebuilt. A selection handler enables the timeout box while any checked
 * receiver is in use.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Interlock
{
    public partial class InterLockSetup : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private Dorderex.InstrumentLink.Devices.VirtualDevice m_VirtualDevice;

        public InterLockSetup(IDeviceValueSupplier deviceValueSupplier)
        {
            this.InitializeComponent();
            // The cast requires the supplier to be a VirtualDevice, or construction throws
            // InvalidCastException; the reference is kept so ProcessUpdatedValues can set the
            // device's rebuild flags.
            m_VirtualDevice = ((VirtualDevice)deviceValueSupplier);
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("InterLock_Header_Label");

            // The Dorderex build keeps the texts set in XAML; other OEM companies replace them
            // from the language file.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            m_ReceiverPC1lb.Content   = CompanyNameOEM.OEMLanguageString("Global_Pump_Control") +" 1";
            m_ReceiverPC2lb.Content   = CompanyNameOEM.OEMLanguageString("Global_Pump_Control") +" 2";
            m_ReceiverPC3lb.Content   = CompanyNameOEM.OEMLanguageString("Global_Energy_Optimizing_Pump_Control");
            

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The helper's change event is re-raised with this control as sender, so listeners see
            // the control rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += delegate(object sender, DeviceValuesChangedEventArgs ea) { this.DeviceValuesChanged(this, ea); };


            // When this flag is false the transmitter combo is bound as a UInt16 yes/no value;
            // otherwise its grid is hidden and never bound.
            if (ConfigVersion.Is844214EnableParams == false)
            {
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_TransmitterInUseComboBox, Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.InterLockTranmitterYesNo, DeviceValueVirtualDataType.UInt16,
                    typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.YesNo));
            }
            else
            {
                m_TransmitterGrid.Visibility = System.Windows.Visibility.Hidden;
            }
   
            // Receiver 1 is bit 0 of InterLockReceiverYesNo. Receivers 2 and 3 use bits 1 and 2 of
            // that same value, so all three flags share one device value.
            m_ContainerHelper.RegisterUIEnumOneBitComboBoxComponent(m_ReceiverPC1InUseComboBox, Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.InterLockReceiverYesNo, 0,
                    typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.InUseNotInUse));

            // This is the same condition the selection handler tests before reading receivers 2
            // and 3, so the two checks must stay in step.
            if (ConfigVersion.Is844015EnableParams == true && ConfigVersion.DeviceTypeConfiguration == DeviceType.Connect)
            {
                m_ReceiverPC2PC3Stack.Visibility = System.Windows.Visibility.Visible;
                m_ContainerHelper.RegisterUIEnumOneBitComboBoxComponent(m_ReceiverPC2InUseComboBox, Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.InterLockReceiverYesNo, 1,
                        typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.InUseNotInUse));

                if (CurrentValues.IsSmartRun(deviceValueSupplier) == false)
                {
                    m_ContainerHelper.RegisterUIEnumOneBitComboBoxComponent(m_ReceiverPC3InUseComboBox, Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.InterLockReceiverYesNo, 2,
                            typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.InUseNotInUse));
                }
                else
                {
                    // On a SmartRun device receiver 3 stays unbound and both its label and combo
                    // are hidden.
                    m_ReceiverPC3lb.Visibility = m_ReceiverPC3InUseComboBox.Visibility = System.Windows.Visibility.Hidden;
                }
            }

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_ReceiverTimeOutTextBox, Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.InterLockTimeOutOfSession, DeviceValueVirtualDataType.UInt16);
        }

        private void m_ReciverInUseComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            bool EnableTimeOutBox1= false;
            bool EnableTimeOutBox2= false;
            bool EnableTimeOutBox3 = false;

            // A selected item whose Tag is 1 counts as in use. The Tag must be a boxed UInt16, or
            // the unboxing cast throws.
            if (m_ReceiverPC1InUseComboBox.SelectedItem != null)
            {
                if ((UInt16)((ComboBoxItem)m_ReceiverPC1InUseComboBox.SelectedItem).Tag == 1)
                {
                    EnableTimeOutBox1 = true;
                }
            }

            // Outside this configuration only receiver 1 decides whether the timeout box is
            // enabled.
            if (ConfigVersion.Is844015EnableParams == true && ConfigVersion.DeviceTypeConfiguration == DeviceType.Connect)
            {
                if (m_ReceiverPC2InUseComboBox.SelectedItem != null)
                {
                    if ((UInt16)((ComboBoxItem)m_ReceiverPC2InUseComboBox.SelectedItem).Tag == 1)
                    {
                        EnableTimeOutBox2 = true;
                    }
                }

                if (m_ReceiverPC3InUseComboBox.SelectedItem != null)
                {
                    if ((UInt16)((ComboBoxItem)m_ReceiverPC3InUseComboBox.SelectedItem).Tag == 1)
                    {
                        EnableTimeOutBox3 = true;
                    }
                }
            }
            // Example: receiver 1 has Tag 0 and receiver 2 has Tag 1, so the box is enabled; with
            // nothing selected anywhere it is disabled.
            m_ReceiverTimeOutTextBox.IsEnabled = EnableTimeOutBox1 || EnableTimeOutBox2 || EnableTimeOutBox3;
       }

        #region IUIDeviceValuesContainer Members
        /// <summary>
        /// The empty default delegate lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
        {
            // The bound controls are updated first; the tree rebuild request below depends only on
            // which ids are present.
            m_ContainerHelper.ProcessUpdatedValues(values);

            if (values.ContainsKey(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.InterLockTranmitterYesNo) == true)
            {
                // Any value for the transmitter id triggers the rebuild, whatever the value is,
                // because the presence of the key is all that is tested.
                m_VirtualDevice.RebuildTree = true;
                m_VirtualDevice.SelectedNodetoRebuild = TreeNodeIdentifier.InterlockRoot;
            }
        }
        #endregion

        private void Help_Click( object sender, System.Windows.RoutedEventArgs e)
        {
            // The hyperlink's Tag is used as the help key, so it must be set or ToString fails.
            String StringValue = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            
            HelpFile.MyHelp.GetHelp(StringValue);
        }

        private void Help_Click1( object sender, System.Windows.RoutedEventArgs e)
        {
            String StringValue = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            // A fixed id is passed together with the hyperlink's tag as a second argument to
            // GetHelp.
            String ID = "1311220719";

            HelpFile.MyHelp.GetHelp(StringValue, ID);
        }

        #region	IUICompanyLanguages Members
        public void LocalLanguageResource_Initialized()
        {
            // Failures are logged rather than rethrown, so the constructor continues with the XAML
            // texts.
            try
            {
                // Texts that depend on local language file and/or OEM file
                m_Transmitterlb.Content = CompanyNameOEM.OEMLanguageString("InterLock_Transmitter_Label");
                m_ReceiverGroup.Header = CompanyNameOEM.OEMLanguageString("InterLock_Receiver_Label");
                m_ReceiverTimeOutlb.Content = CompanyNameOEM.OEMLanguageString("InterLock_TimeOut_Label");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DigitalOutput and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion
    }
}
