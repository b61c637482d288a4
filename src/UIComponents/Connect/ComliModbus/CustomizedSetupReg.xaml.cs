using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus;
using Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus.ComliModbusHelp;

namespace Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus
{
    /// <summary>
    /// Interaction logic for CustomizedSetupReg.xaml
    /// </summary>
    public partial class CustomizedSetupReg : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {

#region Private variables

        /// <summary>
        /// Both bounds are 100, so the list always holds exactly one hundred entries, one per
        /// custom register slot.
        /// </summary>
        private const int minAmount = 100;//Comli-Modbus
        private const int maxAmount = 100;//Comli-Modbus
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        IDeviceValueSupplier m_DeviceValueSupplier;
        CompanyNameOEM m_CompanySettings;

        // Will store this device Id Values
        private ConnectUsrControlList m_ComliModbusMbList;
        private CustomizedAllLines newCRAllLines;


        private readonly Dorderex.InstrumentLink.UIComponents.CommonUI.DirectoryLocations m_DirectoryObject;
 
 #endregion

#region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceValueSupplier">The interface to the data</param>
        /// <param name="companySettings">The company settings</param>
        public CustomizedSetupReg(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {

            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) //Gia na allaxoun ta Texts stin othoni analoga me tin app
            {
                LocalLanguageResource_Initialized();
            }

            #region Se periptosi pou i othoni einai kseFULL
            //Gia na kseroume ti megethos pou einai I othoni O xristis (einai kseFULL I ogi?
            double height_AppCr = System.Windows.Application.Current.MainWindow.ActualHeight;
            var screen_stateCr = System.Windows.Application.Current.MainWindow.WindowState;

            // The grid height follows the main window's height at construction time: 80 percent
            // when maximized, 70 percent otherwise, e.g. 1000 pixels gives 800 or 700. It is not
            // recomputed on resize.
            if (screen_stateCr == WindowState.Maximized)
            {
                // The screen is maximized.
                m_CmdLinesRow.Height = height_AppCr * 0.80;
            }
            else
            {
                // Not maximized!!!
                m_CmdLinesRow.Height = height_AppCr * 0.70;
            }
            #endregion

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);



            

            //ousiastika kano Init apo tin arxi
            m_ComliHiModbus_LinesLabel.Children.Clear();

            // This header text is overwritten by LocalLanguageResource_Initialized for
            // non-Dorderex builds, which ran earlier in the constructor and set a different key.
            m_Header.Content = CompanyNameOEM.OEMLanguageString("Global_Customized_Register_Setup");

            InitializeCustomizedRegList();

            // Export and import drive Excel through its COM ProgID, so without a registered Excel
            // both buttons stay disabled and no directory panel is created.
            Type appType = Type.GetTypeFromProgID("Excel.Application");
            if (appType == null)
            {
                m_Btn_Export.IsEnabled = m_Import.IsEnabled = false;
            }
            else
            {
                string headerText = CompanyNameOEM.OEMLanguageString("Global_ComliHi_Modbus_Customized_Register_Setup");
                // m_DirectoryObject is only assigned here, so it stays null when Excel is missing;
                // the click handlers rely on the buttons being disabled in that case.
                m_DirectoryObject = new DirectoryLocations(headerText, "ComliDirectory");
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }
        }

#endregion


        /// <summary>
        /// Will save or import the list entries in our local list 
        /// </summary>
        public void InitializeCustomizedRegList()
        {
            // A fresh list replaces any earlier one, so calling this again drops the previous
            // entries, though the line controls already added to the panels stay.
            m_ComliModbusMbList = new ConnectUsrControlList(minAmount, maxAmount, ControlTye.CustomizedRegister); //Typos Register Modbus
            m_ComliModbusMbList.ValuesList.Clear();

            //Pernei ola ta values custom register
            for (int i = 1; i <= maxAmount; i++)
            {
                object result;
                uint tmpDeviceId;

                result = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("nConnectSlaves{0}", i)));

                // A missing value or one that does not parse as an unsigned integer, including
                // negatives, is stored as register 0 so every slot still gets an entry.
                if (result == null || !uint.TryParse(result.ToString(), out tmpDeviceId))//an iparksi se '1'
                {
                    tmpDeviceId = (uint)0;
                }


                var list = new ListData();

                list.CustomizeddRegister = tmpDeviceId;

                m_ComliModbusMbList.ValuesList.Add(list);
            }

            //1) Bazei stin arxi to Label tou Custom Register
            CustomizedRegLineLabel labelCUstom = new CustomizedRegLineLabel();
            m_ComliHiModbus_LinesLabel.Children.Add(labelCUstom);

            //2) Meta bazei tis grammes me tous katalogous
            newCRAllLines = new CustomizedAllLines(m_DeviceValueSupplier, m_CompanySettings, m_ComliModbusMbList);

            #region Kanoume patame to DeviceValuesChanged gia na paroume je na apothikefsei ta deftera meta apo enallagi stin othoni
            // Changes made in the lines control are re-raised with this control as sender so the
            // owner sees them as coming from this screen.
            newCRAllLines.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            #endregion

            m_ComliHiModbusLines.Children.Add(newCRAllLines);
        }

        /// <summary>
        /// Handles the click event which exports the values of our table to an excel file
        /// </summary>
        private void m_Btn_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is refreshed from the device supplier first so the export and import
                // start from current values rather than those read at construction.
                m_ComliModbusMbList.Refresh(m_DeviceValueSupplier); //refresh ta local values se panel
                var temp_export = new CustomizedRegisterExcel(m_ComliModbusMbList);
                temp_export.ExportExcel();
                m_DirectoryObject.Refresh();
            }
            catch (Exception r)
            {
                 ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedSetupReg and func. m_Btn_Export_Click()", r.Message);
            }
        }

        /// <summary>
        /// Handles the click event which imports a excel file from a given location and grabs the modbus values to our grid
        /// </summary>
        private void m_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                m_ComliModbusMbList.Refresh(m_DeviceValueSupplier); //First, refresh ta local values se panel
                var temp_import = new CustomizedRegisterExcel(m_ComliModbusMbList);

                temp_import.ImportExcel();//call the excel process

                // The wait cursor starts only after the Excel import returns; if an exception is
                // thrown after Start, Stop is skipped.
                var waitDlg = new WaitCursor(); waitDlg.Start();

                #region Kanei send ta values pou eginan import apo to excel
                // The imported values are written back to the device before the lines control
                // rereads them, so the grid shows what was sent.
                m_ComliModbusMbList.ChangeDeviceIDValues(0, m_DeviceValueSupplier);

                this.newCRAllLines.ReadAllValues();
                #endregion

                m_DirectoryObject.Refresh();
                waitDlg.Stop();
            }
            catch (Exception r)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedSetupReg and func. m_Import_Click()", r.Message);
            }
        }

#region IUIDeviceValuesContainer Members

        /// <summary>
        /// Initialized with an empty handler so the event can be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // Every child of the lines panel is cast to IUIDeviceValuesContainer, so only such
            // controls may be added there.
            foreach (IUIDeviceValuesContainer uie in m_ComliHiModbusLines.Children)
            {
                uie.ProcessUpdatedValues(values);
            }
        }

#endregion

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Header.Content = CompanyNameOEM.OEMLanguageString("Global_ComliHi_Modbus_Customized_Register_Setup");
                m_Btn_Export.Content = CompanyNameOEM.OEMLanguageString("Global_Export");
                m_Import.Content = CompanyNameOEM.OEMLanguageString("Global_Import");
                m_Btn_Export.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Excel_Export_Tooltip_ComliHiModbus");
                m_Import.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Excel_Import_Tooltip_ComliHiModbus");
            }

            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedSetupReg and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        /// <summary>
        /// Οpens helpfile
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {

            // The hyperlink's Tag holds the help topic key set in XAML.
            string tagHelp = ((Hyperlink)sender).Tag.ToString();
            HelpFile.MyHelp.GetHelp(tagHelp);
        }

    }
}
