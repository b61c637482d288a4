using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for UI_IXROZO_WGD_ITEM.xaml
    /// </summary>
    public partial class IxroZoWGDitem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {

        /// <summary>
        /// Helper for container functionality
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Help values
        /// </summary>
        private int m_SequenceNumber;
        /// <summary>
        /// This is false when sequenceNumber*2 is greater than NumberOf. It controls the data
        /// control's mode and whether the even template button is shown.
        /// </summary>
        private bool m_Even;

        /// <summary>
        /// Helper to route values
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Company settings
        /// </summary>
        private CompanyNameOEM m_CompanySettings;

        /// <summary>
        /// User rights
        /// </summary>
        Dorderex.InstrumentLink.Common.Permission.UserRights m_IxrozoUserRigths;

        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <param name="deviceValueSupplier">The deviceValueSupplier.</param>
        public IxroZoWGDitem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber, uint NumberOf, CompanyNameOEM companySettings)
        {
            // InitializeComponent must run first so that the buttons and holder exist before their
            // visibility is set.
            InitializeComponent();

            m_SequenceNumber = sequenceNumber;
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;

            // For example, with NumberOf 7, sequence 3 gives 6 ≤ 7, so m_Even is true, while
            // sequence 4 gives 8 > 7, so m_Even is false. The last row of an odd count therefore
            // has no even partner.
            if ((sequenceNumber * 2) > NumberOf)
            {
                m_Even = false;
            }
            else
            {
                m_Even = true;
            }

            // OEM
            if (CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                if (!m_Even)
                {
                    // The even template button is hidden on a row that has no even entry. The odd
                    // button stays visible.
                    m_AqTempaleEvenBtn.Visibility = System.Windows.Visibility.Collapsed;
                }
                m_IxrozoUserRigths = companySettings.OEMUserRights;
            }
            else
            {
                // Outside Ixrozo mode, both template buttons are hidden and the row is read
                // only.
                m_WGDDataAqViewTemplates.Visibility = System.Windows.Visibility.Collapsed;
                m_IxrozoUserRigths = Dorderex.InstrumentLink.Common.Permission.UserRights.Read_Only;
            }

            // Add WGDData
            WGDData WGDData = new WGDData(m_Even, m_SequenceNumber);
            // The data control is added to the holder before it is registered, so the registered
            // control is the one on screen.
            m_WGDDataHolder.Children.Add(WGDData);

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // initialize container
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // The id is parsed from "WGDRegAdrSignal" plus the sequence number, so every row
            // number needs a matching DeviceValueId.
            m_ContainerHelper.RegisterWGDDataComponent(WGDData, EnumHelper.Parse<DeviceValueId>(string.Format("WGDRegAdrSignal{0}", m_SequenceNumber)), m_IxrozoUserRigths);  

        }


        #region IUIDeviceValuesContainer implementation
        /// <summary>
        ///     Event if some of the device values has been changed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        ///     Adds new values to the container. Distributes the values to child containers or user
        ///     controls based on the registrations. If some of the values has been changed, then
        ///     event DeviceValuesChageds is emitted.
        /// </summary>
        /// <param name="values">The values.</param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion

        #region IUICompanyLanguages implementation
        /// <summary>
        /// Change of language 
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {               
            }
            catch (Exception e)
            {
                // Add error reason to logfile (errorlog.txt)
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGDitem and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }
        #endregion


        #region DeviceValues

        private void m_AqTempaleOddBtn_Click(object sender, RoutedEventArgs e)
        {
            // Row n edits odd entry 2n-1. For example, row 3 opens entry 5.
            int Number = (m_SequenceNumber*2) - 1;
            IxrozoWGDData wgdDataWindow = new IxrozoTemplates.IxrozoWGDData(m_DeviceValueSupplier, Number, m_CompanySettings);
            // Edits made in the template window are re-raised with this row as the sender.
            wgdDataWindow.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);

            wgdDataWindow.Focus();
            wgdDataWindow.Topmost = true;
            wgdDataWindow.BringIntoView();
            wgdDataWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // ShowDialog blocks until the template window closes. Topmost and centering are set
            // before it opens so the window appears in front.
            wgdDataWindow.ShowDialog();
            
        }


        private void m_AqTempaleEvenBtn_Click(object sender, RoutedEventArgs e)
        {
            // Row n edits even entry 2n. For example, row 3 opens entry 6.
            int Number = (m_SequenceNumber * 2);
            IxrozoWGDData wgdDataWindow = new IxrozoTemplates.IxrozoWGDData(m_DeviceValueSupplier, Number, m_CompanySettings);
            wgdDataWindow.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);

            wgdDataWindow.Focus();
            wgdDataWindow.Topmost = true;
            wgdDataWindow.BringIntoView();
            wgdDataWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            wgdDataWindow.ShowDialog();
        }

        #endregion

    }
}
