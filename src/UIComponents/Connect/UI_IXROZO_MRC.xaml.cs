using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for UI_IxroZo_MRC.xaml
    /// </summary>
    public partial class IxroZoMRC : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        // The max amount of MRC items
        private const UInt16 m_MRCAmountMax = 4;

        /// <summary>
        /// Helper for container functionality
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Helper to route values
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Holders of the MRC items and labels
        /// </summary>
        private List<StackPanel> m_cleanHolders;
        /// <summary>
        /// These lists hold the panels whose children are forwarded updates in
        /// ProcessUpdatedValues. A panel missing from m_cleanHolders never receives values.
        /// </summary>
        private List<StackPanel> m_cleanLabelsHolders;

        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <param name="deviceValueSupplier">The deviceValueSupplier.</param>
        public IxroZoMRC(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            // InitializeComponent must run first so that the holder panels exist before they are
            // put into the lists below.
            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;

            m_cleanHolders = new List<StackPanel> { m_MRC_Register };
            m_cleanLabelsHolders = new List<StackPanel> { m_MRC_RegisterLabel };

            // Only non-Dorderex companies get the heading from their language strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();                
            }

            // initialize container
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The helper has no registrations here. It only provides the change event, and the
            // register items are reached directly in ProcessUpdatedValues.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Add MRC label and items
            IxroZoWGSALNMRClabel MRClabel = new IxroZoWGSALNMRClabel();
            m_MRC_RegisterLabel.Children.Add(MRClabel);            
            // The loop runs from 1 to m_MRCAmountMax inclusive, which gives items 1 to 4. Each
            // item needs a matching "MRCData1" to "MRCData4" id in DeviceValueId.
            for (int i = 1; i <= m_MRCAmountMax; i++)
            {
                // The display name is built the same way, so item 2 is shown as "V2".
                IxroZoWGSALNMRCitem MRC1 = new IxroZoWGSALNMRCitem(m_DeviceValueSupplier, EnumHelper.Parse<DeviceValueId>(string.Format("MRCData{0}", i)), "V" + i, IxrozoWGSPage.None, i, companySettings);
                // Each item's changes are re-raised with this control as the sender, because the
                // helper does not know about these items.
                MRC1.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                m_MRC_Register.Children.Add(MRC1);
            }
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
            // The helper runs first, then the values are pushed into each item by hand.
            m_ContainerHelper.ProcessUpdatedValues(values);

            // The index starts at 1 and subtracts 1 on access, so it visits every holder from
            // index 0 to Count-1.
            for (int j = 1; j <= m_cleanHolders.Count; j++)
            {
                // Each child is cast to IUIDeviceValuesContainer. Any other kind of child added to
                // a holder panel throws an InvalidCastException here.
                foreach (IUIDeviceValuesContainer subItem in m_cleanHolders[j - 1].Children)
                {
                    subItem.ProcessUpdatedValues(values);
                }
            }
            
        }

        #endregion

        #region IUICompanyLanguages implementation
        /// <summary>
        /// Change of language 
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A failing lookup is logged, and the heading keeps its XAML text.
            try
            {
                m_MRCSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MRC");
            }
            catch (Exception e)
            {
                // Add error reason to logfile (errorlog.txt)
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoMRC and func. LocalLanguageResource_Initialized()", e.Message);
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
            // The help marker comes from the Tag of the hyperlink that was clicked.
            helpMarker = ((Hyperlink)sender).Tag?.ToString();
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(helpMarker);
        }

        #endregion

    }
}
