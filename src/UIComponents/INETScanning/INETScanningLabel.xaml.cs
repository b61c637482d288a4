/*
 * Panel that lists an item row for each configured device slot, built from the raw device values
 * passed to the constructor. It also sets localized header texts for some OEM builds. The back
 * button hides the panel and tells its listener through BackMainW. Any failure while building rows
 * is logged, and the list keeps the rows added before the failure.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.INETScanning
{
    /// <summary>
    /// Interaction logic for INETScanningLabel.xaml
    /// </summary>
    public partial class INETScanningLabel : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// Starts with an empty handler, so raising the event without subscribers cannot throw.
        /// </summary>
        public event EventHandler<EventArgs> BackMainW = delegate { };

        public INETScanningLabel(DeviceValueDataItem[] INETDevicesData)
        {
            InitializeComponent();

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            try
            {
                INETDevicesGetData inetDevicesData = new INETDevicesGetData(INETDevicesData);
                INETDeviceData[] inetDataArray = inetDevicesData.INETDeviceDataArray;
                
                // When INETDevicesGetData fails, its array is null, this loop throws, and the
                // catch only logs, so no rows appear.
                foreach (var inetData in inetDataArray)
                {
                    // Type 0 is skipped even when the enum defines it, and undefined types are
                    // skipped too.
                    if (Enum.IsDefined(typeof(INETDevices), (int)inetData.DeviceType) && inetData.DeviceType != 0)
                    {
                        INETScanningItem newInetItem = new INETScanningItem(inetData);
                        m_INETList.Children.Add(newInetItem);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in INETScanningLabel and func. INETScanningLabel()", ex.Message);
            }

        }

        private void m_Btn_Back_Click(object sender, RoutedEventArgs e)
        {
            this.Visibility = Visibility.Hidden;
            // The listener receives null for both sender and arguments.
            BackMainW(null, null);
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Each help link carries its help section name in Tag; the handler expects the sender
            // to be a Hyperlink.
            string helpSection = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpSection);
        }
        /// <summary>
        /// Replaces the column header texts with OEM language strings. A failure is logged and
        /// leaves the remaining headers unchanged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_INET_Devices");
                m_DeviceTypelb.Content = CompanyNameOEM.OEMLanguageString("Global_Device");
                m_DevicePrimaryNamelb.Content = CompanyNameOEM.OEMLanguageString("Global_Name_Primary");
                m_DeviceValuePrimarylb.Content = CompanyNameOEM.OEMLanguageString("Global_Value_Primary");
                m_DeviceUnitPrimarylb.Content = CompanyNameOEM.OEMLanguageString("Global_Unit_Primary");
                m_DeviceSecondaryNamelb.Content = CompanyNameOEM.OEMLanguageString("Global_Name_Secondary");
                m_DeviceValueSecondarylb.Content = CompanyNameOEM.OEMLanguageString("Global_Value_Secondary");
                m_DeviceUnitSecondarylb.Content = CompanyNameOEM.OEMLanguageString("Global_Unit_Secondary");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in INETScanningLabel and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
