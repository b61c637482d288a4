/*
 * Holds the remote-control setup panel. The constructor builds a heading from the template
 * language value. It registers a combo box for the register count, bound to RemoteControlNumberOf
 * with a range of 0 to 16, and then builds one IxrozoRemoteControlItem row per configured
 * register. A change in the combo selection reruns ShowWindow, which rereads the count from the
 * supplier and rebuilds every row. The rows are not registered with the helper. Their
 * DeviceValuesChanged events are forwarded directly, and ProcessUpdatedValues feeds the helper and
 * then each row in m_RemoteControl_Register. m_Source depends on the connected device type and is
 * passed to the header label and to every row.
 */
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates
{
    /// <summary>
    /// Interaction logic for IxrozoRemoteControl.xaml
    /// </summary>
    public partial class IxrozoRemoteControl : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Upper bound both for the combo box range and for the number of rows ShowWindow will
        /// build; counts above it collapse the panel.
        /// </summary>
        const ushort m_maxAmountRemoteControl = 16;

        /// <summary>
        /// True only when the connected device type is Connect; set before the header and rows are
        /// created, since both receive it.
        /// </summary>
        bool m_Source = false;

        #region private attributes
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private Dorderex.InstrumentLink.CompanyNameOEM m_CompanySettings;
        private uint m_RemoteControlAmountCurrentValue;
        /// <summary>
        /// Filled by TryParse, which leaves 0 when the current value cannot be parsed.
        /// </summary>
        private Int32 m_LanguageSelectedRawValue = 0x00;
        #endregion

        #region constructor
        // Constructor for Control 
        public IxrozoRemoteControl(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;

            //Initial Translation according to language
            object m_LanguageCurrentValue = m_DeviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.LanguageTemplateCurrent);
            // The heading is only rewritten when the language value is non-null and numeric;
            // otherwise it keeps its XAML content.
            if (m_LanguageCurrentValue != null && Int32.TryParse(m_LanguageCurrentValue.ToString(), out m_LanguageSelectedRawValue))
            {
                // Enum.Parse accepts a numeric string even when it matches no declared member, in
                // which case ToString gives the number back. The heading becomes the translated
                // text, a space, the UI text of the language, "_" and its enum name.
                object m_EnumFromRawValueAoT = Enum.Parse(typeof(DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                m_RemoteControlSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Remote_Control") + " " + EnumResolver.GetUIText(m_EnumFromRawValueAoT) + "_" + m_EnumFromRawValueAoT.ToString();
            }

            //translate the labels unless the company is the default one
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // Add the Device Value Container.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                //set true if device is CONNECT
                m_Source = true;
            }

            //Add header label for registers
            this.m_RemoteControl_RegisterLabel.Children.Clear();
            IxrozoRemoteControlLabel AqVRC_L = new IxrozoRemoteControlLabel(m_Source);
            (this.m_RemoteControl_RegisterLabel).Children.Add(AqVRC_L);

            //Register the combo box for the number of remote control registers
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_Register_Telegram_NumberOfComboBox, 0, m_maxAmountRemoteControl, DeviceValueId.RemoteControlNumberOf, DeviceValueVirtualDataType.UInt16, companySettings.OEMUserRights, Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.WordUint32.None);

            // Builds the rows for the count already stored on the device.
            this.ShowWindow();
        } // end constructor

        //<summary>
        // Method for Control Show Window visible elements.
        //<summary>
        private void ShowWindow()
        {
            try
            {
                // The count comes from the supplier, not from the combo. A missing or non-numeric
                // value throws before the Clear below, so the catch logs it and the old rows stay.
                m_RemoteControlAmountCurrentValue = uint.Parse(m_DeviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.RemoteControlNumberOf).ToString()); 
                // Every rebuild starts empty, so a count change from 5 to 3 leaves rows 1 to 3 as
                // newly built controls.
                this.m_RemoteControl_Register.Children.Clear();
                //General activate & Params Visible
                if (m_RemoteControlAmountCurrentValue > 0 && m_RemoteControlAmountCurrentValue <= m_maxAmountRemoteControl)
                {
                    m_RemoteControl_RegisterGral.Visibility = m_RemoteControl_RegisterLabel.Visibility = Visibility.Visible;
                    //generate remote control registers visual structure
                    for (int i = 1; i <= m_RemoteControlAmountCurrentValue; i++)
                    {
                        IxrozoRemoteControlItem AqVRC_I = new IxrozoRemoteControlItem(m_DeviceValueSupplier, i, m_CompanySettings, m_Source);
                        // Add the Device Value Container (Not from the constructor).
                        AqVRC_I.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                        (this.m_RemoteControl_Register).Children.Add(AqVRC_I);
                    }//end For
                }
                else
                {
                    // Reached for a count of 0 or above 16; only the general area collapses, while
                    // the header label keeps its visibility and the rows are already cleared.
                    m_RemoteControl_RegisterGral.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoRemoteControl and func. ShowWindow()", ex.Message);
            }
        } // end ShowWindow

        // <summary>
        // Method for Control Number Of selection changed.
        // <summary>
        private void m_Register_Telegram_NumberOfComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // ShowWindow rereads RemoteControlNumberOf from the supplier rather than using the
                // new selection directly.
                this.ShowWindow();
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoRemoteControl and func. m_Register_Telegram_NumberOfComboBox_SelectionChanged_1()", ex.Message);
            }
        }

        #endregion

        // <summary>
        // Method for Control Modified Values.
        // <summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        // <summary>
        // Propagate the device values processing to child controls.
        // </summary>
        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
            // Each child is cast to IUIDeviceValuesContainer; ShowWindow adds only
            // IxrozoRemoteControlItem rows here, so the cast matches them.
            foreach (IUIDeviceValuesContainer child in m_RemoteControl_Register.Children)
            {
                child.ProcessUpdatedValues(values);
            }
        }
        #region Local Language Resources

        //<summary>
        // Method for Control Change Language.
        //<summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Register_Telegram_NumberOf_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_RemoteControl_NumberOf");
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoRemoteControl and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion

        //<summary>
        // Method for Control Help link.
        //<summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag holds the help topic name passed to the help viewer.
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(helpTopic);
        }
    } // end class
} // end namespace
