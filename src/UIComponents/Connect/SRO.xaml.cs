using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.HelpFile;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    ///     Interaction logic for SRO.xaml
    /// </summary>
    public partial class SRO : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region member variable
        /// <summary>
        ///     Helper class to hande DeviceID and Uint16 values
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Starts true and is cleared in the constructor only when the connected firmware no longer
        /// needs the Ixrozo option blocked; it is passed to the SCADA combo box registration.
        /// </summary>
        private bool m_CompatibilityRequired = true;
        private VirtualDevice m_VirtualDevice;
        private EnumValueWithRawValue m_Ixrozo;
        private EnumValueWithRawValue[] m_notAllowedValues;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        #endregion
        #region consturctor
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="deviceValueSupplier">
        ///     Tool to update Form
        /// </param>
        public SRO(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            // Hard cast: the supplier must be a VirtualDevice or construction throws
            // InvalidCastException before any control is registered.
            m_VirtualDevice = (VirtualDevice)deviceValueSupplier;
            m_DeviceValueSupplier = deviceValueSupplier;

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // We have to call this function here to changes OEM language string.
                LocalLanguageResource_Initialized();
            }

            // When these parameter sets are enabled Ixrozo stays selectable; otherwise raw value
            // 7 is listed as not allowed for the SCADA combo box.
            if ((ConfigVersion.Is844008EnableParams && ConfigVersion.DeviceTypeConnected == DeviceType.Connect) || (ConfigVersion.Is844014Rev3EnableParams)) // Disable Ixrozo back
            {
                m_CompatibilityRequired = false;
            }
            else
            {
                m_Ixrozo = new EnumValueWithRawValue();
                m_Ixrozo.EnumValue = DeviceValueEnums.SROType.Ixrozo;
                m_Ixrozo.RawValue = (int)DeviceValueEnums.SROType.Ixrozo;
                // Left null on the compatible branch, so the combo box then gets no exclusion
                // list.
                m_notAllowedValues = new EnumValueWithRawValue[] { m_Ixrozo };
                m_CompatibilityRequired = true;
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            #region Get SRO Setup Value

            // Reads the stored SCADA protocol before the controls are registered, so a forced
            // reset below happens before the helper loads the values.
            object oSROID = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.SRO);
            ushort tmpSROID                                     = 0;
            ushort tmpUserCustomRegister                        = 0;
            ushort tmpNoStatusTLG                               = 0;

            // If the value is null or not a ushort, both dependent combo boxes keep their XAML
            // default enabled state.
            if (oSROID != null)
            {
                if (ushort.TryParse(oSROID.ToString(), out tmpSROID))
                {
                    // Raw value 7 is the Ixrozo protocol, which does not take status telegrams
                    // or a custom register list.
                    if (tmpSROID == 7) //Ixrozo
                    {
                        object value                            = m_VirtualDevice.GetCurrentValue(DeviceValueId.NoStatusTLG);
                        object value3                           = m_VirtualDevice.GetCurrentValue(DeviceValueId.CustomizedRegisterlisteYesNo);

                        if (value != null)
                        {
                            if (ushort.TryParse(value.ToString(), out tmpNoStatusTLG))
                            {
                                if (value3 != null)
                                {
                                    if (ushort.TryParse(value3.ToString(), out tmpUserCustomRegister))
                                    {
                                        if (tmpNoStatusTLG != 0 || tmpUserCustomRegister != 0)
                                        {
                                            // Set false before forcing defaults, presumably so the
                                            // forced writes do not trigger a tree rebuild while
                                            // this page is being built.
                                            m_VirtualDevice.RebuildTree = false;
                                            // Both values are forced to 0 whenever either is
                                            // non-zero, e.g. NoStatusTLG 3 and custom list 0
                                            // become 0 and 0.
                                            m_VirtualDevice.IsDefaultForced(DeviceValueId.NoStatusTLG, (ushort)0, true);
                                            m_VirtualDevice.IsDefaultForced(DeviceValueId.CustomizedRegisterlisteYesNo, (ushort)0, true);
                                        }
                                    }
                                }
                            }
                        }

                        // Kept disabled for Ixrozo even when the values were already 0.
                        m_UseCustomRegister.IsEnabled = m_NoStatusTlg.IsEnabled = false; //can't click on it
                    }
                    else
                    {
                        m_UseCustomRegister.IsEnabled = m_NoStatusTlg.IsEnabled = true;
                    }
                }
            }

            #endregion
            #region Container Helper



            m_ContainerHelper.RegisterUIEnumComboBoxComponent   (this.m_SROComboBox, DeviceValueId.SRO, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.SROType), m_CompatibilityRequired, m_notAllowedValues);

            // Offers whole numbers 0 to 7 as the count of status telegrams.
            m_ContainerHelper.RegisterNumericSelectionComboBox  (this.m_NoStatusTlg, 0, 7, DeviceValueId.NoStatusTLG, DeviceValueVirtualDataType.UInt16);

            m_ContainerHelper.RegisterUIEnumComboBoxComponent   (this.m_UseCustomRegister, DeviceValueId.CustomizedRegisterlisteYesNo, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.YesNo));

            if (ConfigVersion.Is844200EnableParams)//20190416
            {
                // The COMLI response ID row is collapsed in XAML and only shown and bound when
                // these parameters are enabled; otherwise the value is never registered on this
                // page.
                this.m_ComliResponslb.Visibility = this.m_ComliRespons.Visibility = Visibility.Visible;
                m_ContainerHelper.RegisterUIEnumComboBoxComponent(this.m_ComliRespons, DeviceValueId.ComliRespons, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.YesNo));
            }//20190416
            #endregion
        }
        #endregion

        #region Public events

        /// <summary>
        ///     Event to announced changes on SRO Setup page
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        #endregion

        #region IUIDeviceValuesContainer implementation

        /// <summary>
        ///     Pass new values to UI components
        /// </summary>
        /// <param name="values">
        ///     The device value container
        /// </param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // Rebuilds the SRO Setup tree node after every update when Ixrozo is allowed or an
            // nConnect is being configured, so the page is recreated and the constructor
            // re-applies the enable rules for the newly chosen protocol.
            if (!m_CompatibilityRequired || ConfigVersion.DeviceTypeConfiguration == DeviceType.nConnect) //Ixrozo incompatible with Connect 6
            {
                // Instead of written all changed codes here. I decided to rebuild the tree as same as we did in m_NoStatusTlg.
                m_VirtualDevice.RebuildTree = true;
                m_VirtualDevice.SelectedNodetoRebuild = TreeNodeIdentifier.SROSetup;
            }
        }
       
        #endregion

        #region Spoken languages updating event handling
        public void LocalLanguageResource_Initialized()
        {
            // A missing language string is only logged, leaving the XAML default text in place.
            try
            {
                m_General                .Header  = CompanyNameOEM.OEMLanguageString("Global_General");
                m_SROSetUp               .Content = CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup");
                m_SROSystem              .Content = CompanyNameOEM.OEMLanguageString("Global_SCADA_System");
                m_NumberStatusTelegram   .Content = CompanyNameOEM.OEMLanguageString("SRO_NumberStatusTelegram");
                m_SROUseCustomRegister   .Content = CompanyNameOEM.OEMLanguageString("SRO_UseCustomRegister");
                m_ComliResponslb         .Content = CompanyNameOEM.OEMLanguageString("Global_COMLI_Respons_ID");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SRO and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Tag is set in XAML to the help bookmark name; a Hyperlink without Tag would throw
            // here.
            string Bookmark = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(Bookmark);
        }
    }
}
