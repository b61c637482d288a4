/*
 * Builds the ALN/ALR setup page: a header label row and four item rows, each bound to one of the
 * device values ALNALRData1 to ALNALRData4. Updated values go to the page's own helper and then to
 * every child of the item panel. Change events from the helper and from each item row are raised
 * again with this control as sender.
 */
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for IxroZoALNALR.xaml
    /// </summary>
    public partial class IxroZoALNALR : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Number of item rows created. With 4, the rows use ALNALRData1 to ALNALRData4 and the
        /// labels V1 to V4.
        /// </summary>
        private const ushort m_ALNALRAmountMax = 4;
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Panels whose children receive updated values. Every child is cast to
        /// IUIDeviceValuesContainer, so a child that does not implement it makes the cast throw.
        /// </summary>
        private List<StackPanel> m_cleanHolders;
        private List<StackPanel> m_cleanLabelsHolders;
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public IxroZoALNALR(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            // Only the item panel is listed here, so the header label row gets no value updates.
            m_cleanHolders = new List<StackPanel>(new[] {m_ALNALR_Register});
            m_cleanLabelsHolders = new List<StackPanel>(new[] { m_ALNALR_RegisterLabel});
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // A single header label row is placed above the item rows.
            var d3 = new IxroZoWGSALNMRClabel();
            m_ALNALR_RegisterLabel.Children.Add(d3);

            for (var ii = 1; ii <= m_ALNALRAmountMax; ii++)
            {
                // The DeviceValueId is looked up by name. For example, ii = 3 gives ALNALRData3
                // with the label "V3" and index 3.
                var cMRCitem = new IxroZoWGSALNMRCitem(m_DeviceValueSupplier, EnumHelper.Parse<DeviceValueId>($"ALNALRData{ii}"), "V"+ii, DeviceValueEnums.IxrozoWGSPage.None, ii, companySettings);
                // Events from each row are forwarded with this page as sender, in the same way as
                // the helper's events.
                cMRCitem.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                m_ALNALR_Register.Children.Add(cMRCitem);
            }
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper is updated first, and then each child of each holder panel. The loop is
            // 1-based, so it reads index ii-1.
            m_ContainerHelper.ProcessUpdatedValues(values);

            //Process all children of client pages
            for (var ii = 1; ii <= m_cleanHolders.Count; ii++)
            {
                var page = m_cleanHolders[ii-1];
                foreach (var child in page.Children)
                {
                    ((IUIDeviceValuesContainer)child).ProcessUpdatedValues(values);
                }
            }
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Only the setup title is translated. A failure is logged and the XAML text stays.
                m_MRCSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_ALN_ALR");
            }
            catch (Exception err)
            {

                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoALNALR and func. LocalLanguageResource_Initialized()", err.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The help topic comes from the clicked Hyperlink's Tag.
            string tag = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tag);
        }
    }
}
