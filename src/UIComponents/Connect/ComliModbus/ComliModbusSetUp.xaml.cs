/*
 * Builds the setup panel for 100 ComliHi/Modbus register slots. On creation it reads each slot's
 * current register address from the device value supplier, looks up the data format for that
 * address, and marks rows as enabled or not before handing the list to the line view. Export and
 * import go through ComliHiModbusExcel on the same list. After an import, the list is passed
 * through ChangeDeviceIDValues and the lines are re-read. The register-name expander in the label
 * row re-reads all lines with or without names.
 */
using Microsoft.WindowsAPICodePack.Dialogs;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using System;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus.ComliModbusHelp;


namespace Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus
{
    public partial class ComliModbusSetUp : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// Both bounds are 100, and the loop below adds exactly 100 entries, one for each of
        /// ComliHiModbusRegister1 to ComliHiModbusRegister100.
        /// </summary>
        const int minAmount = 100; 
        const int maxAmount = 100; 
        /// <summary>
        /// Holds the last expander state received from the label row.
        /// </summary>
        bool m_AddRegisterName = false;
        UIDeviceValuesContainerHelper m_ContainerHelper;
        IDeviceValueSupplier m_DeviceValueSupplier;
        CompanyNameOEM m_CompanySettings;
        ConnectUsrControlList m_ComliModbusMbList;
        ComliModbusAllLines newAllLines;
        DirectoryLocations m_DirectoryObject;

        public ComliModbusSetUp(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            this.InitializeComponent();  

            m_DeviceValueSupplier = deviceValueSupplier;            
            m_CompanySettings = companySettings;
            // Captions and tooltips are replaced with OEM language strings only when the OEM
            // company is not the one tested here.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // The lines area gets 80% of the main window's current height when maximized and 70%
            // otherwise, so a window 1000 units high gives 800 or 700. The height is set only
            // here, at construction.
            double MainWindowHeight = Application.Current.MainWindow.ActualHeight;
            WindowState state = Application.Current.MainWindow.WindowState;
            if (state == WindowState.Maximized) { m_CmdLinesRow.Height = MainWindowHeight * 0.8; }            //Setup-maximized;
            else{ m_CmdLinesRow.Height = MainWindowHeight * 0.7; }                                              //Setup-not maximized;

            //Build headers names here
            
            m_ComliHiModbus_LinesLabel.Children.Clear();

            InitializeComliHiModbusList();
            
            m_Header.Content = CompanyNameOEM.OEMLanguageString("Global_ComliHi_Modbus_Customized_Register_Setup");

            // When no Excel ProgID is registered, both buttons are disabled and m_DirectoryObject
            // stays null. The click handlers that call its Refresh are reached only through these
            // buttons.
            if (Type.GetTypeFromProgID("Excel.Application")==null){ m_Btn_Export.IsEnabled = m_Import.IsEnabled = false; }
            else
            {
                string header = CompanyNameOEM.OEMLanguageString("Global_ComliHi_Modbus_Customized_Register_Setup");
                m_DirectoryObject = new DirectoryLocations(header, "ComliDirectory");
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }
        }

        public void InitializeComliHiModbusList()
        {
            // A new list is created on each call, and ValuesList is cleared so that the loop below
            // sets its whole content.
            m_ComliModbusMbList = new ConnectUsrControlList(minAmount, maxAmount, ControlTye.ComliHiModbus);
            m_ComliModbusMbList.ValuesList.Clear();

            int disabledRegs = 0;

            for (int _index = 1; _index <= maxAmount; _index++)
            {
                // The countdown is reduced at the top of each pass. Trace with String8 (count 3)
                // at slot 1: slot 1 is set not enabled and the count becomes 3. Slots 2 and 3
                // bring it down to 2 and then 1 and keep ListData's default IsRegEnable. At slot 4
                // it reaches 0, and that slot is evaluated again.
                if (disabledRegs > 0) { disabledRegs--; }

                ushort result;
                var testValue = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("ComliHiModbusRegister{0}", _index)));
                // A missing value, or one that is not an integer from 0 to 65535, becomes address
                // 0.
                if (testValue == null || !ushort.TryParse(testValue.ToString(), out result)) { result = 0; }
                ListData temp = new ListData();
                temp.ComliHiMBUnit = result;
                string[] regInfo = GetRegInfo.Search_RegNameFromRegAddress(result);
                DeviceValueDataType type = DeviceValueDataType.UInt16;

                // DataFormat is set only when the lookup returns a format; otherwise type stays
                // UInt16, which gives a count of 0. Enum.Parse throws on an unknown name, and
                // nothing in this method catches it.
                if (regInfo[1] != "") { var test = Enum.Parse(typeof(DeviceValueDataType), regInfo[1]); type =(DeviceValueDataType)Enum.Parse(typeof(DeviceValueDataType), regInfo[1]); temp.DataFormat = type; }
                // Only slots reached with the countdown at 0 get IsRegEnable set: true for
                // single-row formats, and false when the format spans further rows.
                if (disabledRegs == 0)
                {
                    temp.IsRegEnable = true;
                    disabledRegs = ComliHiModbusOp.GetNumberOfDisableRegDataFormat(type);
                    if (disabledRegs > 0) { temp.IsRegEnable = false; }
                }
                m_ComliModbusMbList.ValuesList.Add(temp);
            }

            ComliHiModbusLineLabel labelRow = new ComliHiModbusLineLabel();            
            labelRow.NotifyRegisterName += NotifyRegisterName;              // register for Register Name expansion
            m_ComliHiModbus_LinesLabel.Children.Add(labelRow);

            // The line view receives the same list object, so an import later changes the very
            // list the view reads in ReadAllValues.
            newAllLines = new ComliModbusAllLines(m_DeviceValueSupplier, m_CompanySettings, m_ComliModbusMbList);
            m_ComliHiModbusLines.Children.Add(newAllLines);            
        }

        void NotifyRegisterName(object sender, RegNameExpandArgs e)
        {
            try
            {
                // The expander state is passed on to ReadAllValues, which re-reads the lines with
                // or without register names.
                m_AddRegisterName = e.IsExpanded;
                newAllLines.ReadAllValues(e.IsExpanded);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliModbusSetUp and func. NotifyRegisterName()", ex.Message);
            }

        }

        private void m_Btn_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is refreshed from the device before export, so the file holds current
                // values rather than those read at construction.
                m_ComliModbusMbList.Refresh(m_DeviceValueSupplier);

                ComliHiModbusExcel comliModbusMbExcel = new ComliHiModbusExcel(m_ComliModbusMbList);
                comliModbusMbExcel.ExportExcel();
                m_DirectoryObject.Refresh();                
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliModbusSetUp and func. m_Btn_Export_Click()", ex.Message);
            }
        }

        private void m_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Refreshing first means that, if the import is cancelled or a header is missing,
                // the later calls work on current device values. ImportExcel handles its own
                // errors, so the steps below run even after a failed import.
                m_ComliModbusMbList.Refresh(m_DeviceValueSupplier);
                ComliHiModbusExcel comliModbusMbExceld = new ComliHiModbusExcel(m_ComliModbusMbList);
                comliModbusMbExceld.ImportExcel();

                WaitCursor wait = new WaitCursor();
                wait.Start();

                // The list is passed to ChangeDeviceIDValues starting at index 0, and then the
                // lines are re-read without register names.
                m_ComliModbusMbList.ChangeDeviceIDValues(0, m_DeviceValueSupplier);
                newAllLines.ReadAllValues(false);
                m_DirectoryObject.Refresh();

                wait.Stop();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliModbusSetUp and func. m_Import_Click()", ex.Message);
            }
        }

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
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliModbusSetUp and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        /// <summary>
        /// Open helpfile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag holds the help topic key. The cast throws if the sender is not a
            // Hyperlink, and this handler has no catch.
            string tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tag);
        }
       
    }
}
