/*
 * Shows one WGS register row: a position caption, an enum-formatted editor bound to one device
 * value id, and a button that opens a modal template dialog for that position. The row's user
 * rights come from the OEM settings in Ixrozo mode and are read-only otherwise. It forwards device
 * values to its helper and raises change events again with itself as the sender, including those
 * from the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for IxroZoWGSALNMRCitem.xaml
    /// </summary>
    public partial class IxroZoWGSALNMRCitem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages 
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        private DeviceValueEnums.IxrozoWGSPage m_WGSPage;
        /// <summary>
        /// Position counted across pages, i.e. the page offset plus the row number, and passed to
        /// the template dialog.
        /// </summary>
        private int m_PosData;
        Dorderex.InstrumentLink.Common.Permission.UserRights m_IxrozoUserRigths;

        public IxroZoWGSALNMRCitem(Devices.IDeviceValueSupplier deviceValueSupplier, Dorderex.InstrumentLink.DeviceInfo.DeviceValueId DeviceValueIdAq, string pos, DeviceValueEnums.IxrozoWGSPage WGSpage, int posDev, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            m_WGSPage = WGSpage;

            // The template button is removed from the layout when there is no page or when Ixrozo
            // mode is off, so the dialog can't be opened then.
            if( m_WGSPage == DeviceValueEnums.IxrozoWGSPage.None || !CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                m_AqTempaleBtn.Visibility = System.Windows.Visibility.Collapsed;
            }
            m_PosData = posDev;
            m_Posx.Content = pos;
            m_CompanySettings = companySettings;

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();

            }
            if (CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                m_IxrozoUserRigths = companySettings.OEMUserRights ;
            }
            else
            {
                m_IxrozoUserRigths = Common.Permission.UserRights.Read_Only;
            }

            // The editor formats and lists values using the WGSDataFormat enum and is added to the
            // holder before it is bound.
            DeviceValueTxtBoxCmbox WGSDataContainer = new DeviceValueTxtBoxCmbox(typeof(DeviceValueEnums.WGSDataFormat));
            
            m_WGSDataHolder.Children.Add(WGSDataContainer);

            //Attach value container helper
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => { this.DeviceValuesChanged(this, ea); };

            
            // The editor is bound with the rights chosen above, so outside Ixrozo mode it is
            // read-only.
            m_ContainerHelper.RegisterTxBoxEnumComponent(WGSDataContainer, DeviceValueIdAq, typeof(DeviceValueEnums.WGSDataFormat), m_IxrozoUserRigths);
           
        }

        #region IUIDeviceValuesContainer Members

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion
        #region IUICompanyLanguages Members
        /// <summary>
        /// The try block is empty, so no caption is changed even when the constructor calls this
        /// for another OEM company.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGSALNMRCitem and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Opens the template dialog for this row's position and page. ShowDialog blocks until the
        /// dialog closes, and changes made in the dialog are raised as coming from this row.
        /// </summary>
        private void m_AqTempaleBtn_Click(object sender, RoutedEventArgs e)
        {
            Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoWGSData aqTempalte = new Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoWGSData(m_DeviceValueSupplier, m_PosData, m_WGSPage, m_CompanySettings);

            aqTempalte.DeviceValuesChanged += (s, ea) => { this.DeviceValuesChanged(this, ea); };

            aqTempalte.Focus();
            aqTempalte.Topmost = true;
            aqTempalte.BringIntoView();
            aqTempalte.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            aqTempalte.ShowDialog();

            

        }
    }
}
