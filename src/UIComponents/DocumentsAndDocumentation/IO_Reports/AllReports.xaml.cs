/*
 * WPF control offering two exports, IO signal data and all registers, by hosting an IOSignalsData
 * and an AllRegisters built on the same device value supplier. Change events from its helper and
 * both children are re-raised as its own, and value updates are passed to all three. Each export
 * button delegates to the matching child's click handler and then refreshes this control's own
 * directory panel. When no Excel ProgID is registered, both buttons are disabled and no panel is
 * added.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegHelpList;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport.PCRegHelpList;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.CommonReports;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports
{
    /// <summary>
    /// Interaction logic for AllReports.xaml
    /// </summary>
    public partial class AllReports : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private ExportToExcel newExcelFile;
        private DirectoryLocations m_DirectoryObject;
        /// <summary>
        /// Child exporter for IO signal data; its change event is re-raised as this control's.
        /// </summary>
        private IODataReport.IOSignalsData m_AllIOData;
        /// <summary>
        /// Child exporter for registers; it builds its own directory panel, separate from
        /// m_DirectoryObject.
        /// </summary>
        private AllRegisters m_AllIOReg;

        /// <summary>
        /// Empty initial handler lets the event be raised with no subscribers.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public AllReports(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();


            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_AllIOData = new IODataReport.IOSignalsData(deviceValueSupplier);
            m_AllIOData.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_AllIOReg = new AllRegisters(deviceValueSupplier);
            m_AllIOReg.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);





            var myType = Type.GetTypeFromProgID("Excel.Application");//checks if excel not installed and diables the button if this is the case. 
            if (myType == null)
            {
                // Chained assignment disables both export buttons at once.
                m_Btn_Export_IOReg.IsEnabled =  m_Btn_Export_IOData.IsEnabled= false;
            }
            else
            {
                var cDirectory = CompanyNameOEM.OEMLanguageString("Global_Registers_Report");
                m_DirectoryObject = new DirectoryLocations(cDirectory, nameof(UserVariable.IOReportsDirectory));
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }
        }

        void IUIDeviceValuesContainer.ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Updates go to the container helper and are forwarded to the two child exporters.
            m_ContainerHelper.ProcessUpdatedValues(values);
            ((IUIDeviceValuesContainer)m_AllIOData).ProcessUpdatedValues(values);
            ((IUIDeviceValuesContainer)m_AllIOReg).ProcessUpdatedValues(values);
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpTopic);
        }
        /// <summary>
        /// Identical to Help_Click; both read the topic from the sender Hyperlink's Tag.
        /// </summary>
        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpTopic);
        }

        private void m_Btn_Export_IOReg_Click_1(object sender, RoutedEventArgs e)
        {
            // The child never reads sender or args, so nulls are passed; it catches and logs its
            // own errors, so the refresh below still runs.
            m_AllIOReg.m_ExportAll_Click_1(null, null);
            m_DirectoryObject.Refresh();

        }

        private void m_Btn_Export_IOData_Click_1(object sender, RoutedEventArgs e)
        {
            // Runs the child's IO data export with null sender and args, then refreshes this panel
            // to show the new file.
            m_AllIOData.m_ExportIO_Click_1(null, null);
            m_DirectoryObject.Refresh();

        }
    }
}
