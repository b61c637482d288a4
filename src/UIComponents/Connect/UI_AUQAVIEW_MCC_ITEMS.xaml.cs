using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System.Windows.Media.Effects;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for UI_AUQAVIEW_MCC_ITEMS.xaml
    /// </summary>
    public partial class IxroZoMCCItems : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Helper for container functionality
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Helper to route values
        /// </summary>
        private IDeviceValueSupplier m_deviceValueSupplier;

        /// <summary>
        /// Not allowed values 
        /// </summary>
        private EnumValueWithRawValue[] m_notAllowedValues = { };

        /// <summary>
        /// Sequence number of the setup
        /// </summary>
        int m_SequenceNumber;

        /// <summary>
        /// User rights
        /// </summary>
        Dorderex.InstrumentLink.Common.Permission.UserRights m_IxrozoUserRigths;

        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <param name="deviceValueSupplier">The deviceValueSupplier.</param>
        public IxroZoMCCItems(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber, CompanyNameOEM companySettings)
        {
            // InitializeComponent must run first so that the named XAML elements such as m_SetUpx
            // and m_MCCDataHolder exist before they are assigned or filled.
            InitializeComponent();
            m_SequenceNumber = sequenceNumber;
            // The label is set here for every company, so the default wording shows even when the
            // language refresh below is skipped for the Dorderex company.
            m_SetUpx.Content = CompanyNameOEM.OEMLanguageString("Global_Setup") + " " + m_SequenceNumber;

            m_deviceValueSupplier = deviceValueSupplier;

            // OEM
            if (CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                // The rights are read from the company settings only in Ixrozo mode. In every
                // other mode the setup is forced to read only, and that value is what the
                // registration below receives.
                m_IxrozoUserRigths = companySettings.OEMUserRights;
            }
            else
            {
                m_IxrozoUserRigths = Dorderex.InstrumentLink.Common.Permission.UserRights.Read_Only;
            }

            // Add MCCData
            MCCData MCCData = new MCCData(typeof(MCCDataFormat), m_notAllowedValues, 0);
            // The data control must sit in the visual tree before registration, so that the
            // container helper drives a control the user can see.
            m_MCCDataHolder.Children.Add(MCCData);

            // For the Dorderex company the wording stays as set above and the XAML defaults. Every
            // other company is re-labelled through its language strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }         

            // initialize container
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Changes are re-raised with this control as the sender, so parents see the row and
            // not the helper as the source.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // The value id is built from the sequence number. For example, sequence 3 gives
            // "MCCDataSetUp3", which must exist in DeviceValueId or the parse fails while the row
            // is being built.
            m_ContainerHelper.RegisterMCCDataComponent(MCCData, EnumHelper.Parse<DeviceValueId>(string.Format("MCCDataSetUp{0}", m_SequenceNumber)), m_IxrozoUserRigths);
            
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
            // All routing is left to the helper, because the only registered child is the one data
            // control.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion

        #region IUICompanyLanguages implementation
        /// <summary>
        /// Change of language 
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A failing language lookup is only logged, so the constructor still finishes and the
            // label keeps its earlier text.
            try
            {
                m_SetUpx.Content = CompanyNameOEM.OEMLanguageString("Global_Setup") + " " + m_SequenceNumber;          
            }
            catch (Exception e)
            {
                // Add error reason to logfile (errorlog.txt)
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoMCCItems and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }
        #endregion

        #region Help

        /// <summary>
        /// On HelpLink click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string helpMarker;
            // The help marker comes from the Tag of the hyperlink that was clicked, so every help
            // link in the XAML needs a Tag.
            helpMarker = ((Hyperlink)sender).Tag.ToString();
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(helpMarker);
        }

        #endregion

    }
}
