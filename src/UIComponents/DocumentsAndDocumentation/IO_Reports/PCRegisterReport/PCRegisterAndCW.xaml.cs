/*
 * A WPF panel that shows and exports the registers and control-word bits of one pump control,
 * either for a single pump or for every pump it has. The constructor reads the control's in-use
 * flags and pump count from the device value supplier, builds a PCRegisters view, and then calls
 * ShowWindow. ShowWindow rebuilds one read/write control-word panel per pump, plus read and write
 * lists keyed for Excel. Value updates flow in through ProcessUpdatedValues to the helper and to
 * each per-pump panel. Change events from those panels are re-raised as this control's own
 * DeviceValuesChanged. Export calls ShowWindow again, then passes the register list and both
 * dictionaries to the Excel writer.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport.PCRegHelpList;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport
{

    /// <summary>
    /// Export all variables depending on pump control number and if we export all pumps or one pump at the time. 
    /// </summary>
    public partial class PCRegisterAndCW : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Register list from the PCRegisters view, handed to the Excel export; it stays null when
        /// no pump is shown.
        /// </summary>
        public List<object> m_ListReg { get; set; }
        /// <summary>
        /// Keyed by a 1-based running index in the order pumps were added, not by pump number:
        /// starting at pump 3 puts pump 3 under key 1.
        /// </summary>
        public Dictionary<int, List<object>> m_AllPumpRead { get; set; }
        public Dictionary<int, List<object>> m_AllPumpWrite { get; set; }
        UIDeviceValuesContainerHelper m_ContainerHelper;
        Devices.IDeviceValueSupplier m_DeviceValueSupplier;

        // Control Word in use
        YesNo m_pumpControlControlWordInUse = YesNo.No;

        /// <summary>
        /// First pump shown, and, in m_amountPumps, the inclusive last pump. For a single pump both
        /// equal pumpNumber, so ShowWindow's loop runs once, e.g. 3..3.
        /// </summary>
        int m_startPump;
        int m_amountPumps;
        int m_pumpControlNumber;

        /// <summary>
        /// Used as the header text and as both the export file name and the worksheet name.
        /// </summary>
        public string m_filename = "";
        string m_Sheetname = "";
        List<object> m_ListReadBits;
        List<object> m_ListWriteBits;

        ExportToExcel newExcelFile;
        DirectoryLocations m_DirectoryObject;

        public PCRegisterAndCW(IDeviceValueSupplier deviceValueSupplier, PumpControlNumber pumpControl, int pumpNumber, bool allPumps)
        {
            // The event forwarding below needs the supplier and helper assigned first.
            InitializeComponent();
            this.m_DeviceValueSupplier = deviceValueSupplier;
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Any failure here is only logged, so the control can be left partly built; for
            // example, the export stack may stay visible with no register view.
            try
            {
                // pump control number
                m_pumpControlNumber = (int)pumpControl; //conv from enum

                //Normal Monitoring
                YesNo pumpControlInUse = YesNo.Yes;

                // Pum control 1 and 2 is only on 844 text field.
                if( ConfigVersion.Is844011EnableParams && pumpControl == PumpControlNumber.PumpControl2 || pumpControl == PumpControlNumber.PumpControl1)
                {
                    // Pump control in use
                    object temp = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceInfo.DeviceValueId>("PumpControl" + m_pumpControlNumber + "InUseYesNo"));
                    // By precedence the condition reads (844 params && PumpControl2) ||
                    // PumpControl1. Any other control keeps the default Yes, as does a null value.
                    if (temp != null)
                    {
                        pumpControlInUse = (YesNo)((ushort)(temp));
                    }
                }

                // excel filename
                m_filename = CompanyNameOEM.OEMLanguageString( "Global_Pump_Control" )+ " " + m_pumpControlNumber;

                // How to determine amount of pumps and what pumps to start with
                m_startPump = pumpNumber;
                // Overwritten with the pump count from the device when all pumps are exported.
                m_amountPumps = pumpNumber;

                // Control Word In Use
                m_pumpControlControlWordInUse = YesNo.No;

                if (pumpControlInUse == YesNo.Yes)
                {
                    if (allPumps)
                    {
                        this.m_filename = CompanyNameOEM.OEMLanguageString("Global_Pump_Control") + " " + m_pumpControlNumber;
                        this.m_Sheetname = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Abbreviation")+ " " + m_pumpControlNumber;

                        m_startPump = 1;
                        // The count is read as text and parsed; with a count of 4 the pumps shown
                        // are 1..4.
                        m_amountPumps = int.Parse(m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceInfo.DeviceValueId>("PumpControl" + m_pumpControlNumber + "PumpsCount")).ToString());
                    }
                    else
                    {
                        this.m_filename = CompanyNameOEM.OEMLanguageString("Global_Pump_Control") + " "  + m_pumpControlNumber + " P" + pumpNumber;
                       this.m_Sheetname = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Abbreviation")+ " "  + m_pumpControlNumber + " P" + pumpNumber;
                    }

                    this.m_HeaderTitle.Content = m_filename;

                    //844 only pump control 1 and 2 because other might have hardware resources reserved
                    if (ConfigVersion.Is844011EnableParams && pumpControl == PumpControlNumber.PumpControl2 || pumpControl == PumpControlNumber.PumpControl1)
                    {
                        //Control Word In Use
                        object temp = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceInfo.DeviceValueId>("PumpControl" + m_pumpControlNumber + "MonitoringInUse"));
                        if (temp != null)
                        {
                            // Outside the same 844/PumpControl1 condition this stays No, so
                            // ShowWindow adds no control-word panels.
                            m_pumpControlControlWordInUse = (YesNo)((ushort)m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceInfo.DeviceValueId>("PumpControl" + m_pumpControlNumber + "MonitoringInUse")));
                        }
                    }

                    //write out all pump related to one pump control 
                    if (m_amountPumps > 0)
                    {
                        // A count of 0, for example pumpNumber 0 in single-pump mode, skips this
                        // view and hides the export stack instead.
                        PCRegisters newPumpControlIO = new PCRegisters(deviceValueSupplier, m_pumpControlNumber, m_pumpControlControlWordInUse, m_startPump, m_amountPumps);
                        m_ListReg = newPumpControlIO.IOList;
                        m_PumRegisterCw.Children.Add(newPumpControlIO);

                        ShowWindow();
                    }
                    else
                    {
                        m_ExportStack.Visibility = Visibility.Collapsed;
                    }
                }
                else //pump control in use is NO
                {
                    m_ExportStack.Visibility = Visibility.Collapsed;
                }

                // is excel installed?
                Type officeType = Type.GetTypeFromProgID("Excel.Application");
                // GetTypeFromProgID returns null when the Excel ProgID is not registered. The
                // export stack is then disabled and no directory browser is created.
                if (officeType == null)
                {
                    m_ExportStack.IsEnabled = false;
                }
                else
                {
                    string tooltip = CompanyNameOEM.OEMLanguageString("Global_Registers_Report");
                    m_DirectoryObject = new DirectoryLocations(tooltip, "IOReportsDirectory");
                    // Kept in a field so that export can refresh its listing after saving.
                    m_DirectoryHolder.Children.Add(m_DirectoryObject);
                }
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PCRegisterAndCW and func. PCRegisterAndCW()", e.Message);

            }


        }

        public void ShowWindow()
        {
            try
            {
                // Clears earlier panels so that repeated calls rebuild them rather than duplicate
                // them.
                m_ReadWriteCW.Children.RemoveRange(0, m_ReadWriteCW.Children.Count);

                // excel lists
                m_AllPumpRead = new Dictionary<int, List<object>>();
                // New dictionaries replace the old ones, so the export sees only lists from this
                // rebuild.
                m_AllPumpWrite = new Dictionary<int, List<object>>();

                int excelCounter = 1;

                //only write out pump part if control use is YES
                if (m_pumpControlControlWordInUse == YesNo.Yes)
                {
                    //write out all pump related to one pump control 
                    for (int pc_Count = m_startPump; pc_Count <= m_amountPumps; pc_Count++)
                    {
                        // view ReadWriteCW : CW Read
                        PumpReadCW pumpReadCW = new PumpReadCW(m_DeviceValueSupplier, m_pumpControlNumber, pc_Count);
                        // Events from the read panel and from the combined panel are re-raised
                        // with this control as the sender.
                        pumpReadCW.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        m_AllPumpRead.Add(excelCounter, pumpReadCW.IOList); // array for Excel

                        // CW Write
                        PumpWriteCW pumpWriteCW = new PumpWriteCW(m_DeviceValueSupplier, m_pumpControlNumber, pc_Count);
                        m_AllPumpWrite.Add(excelCounter, pumpWriteCW.IOList); //array for excel

                        // ReadWriteCW
                        PCReadWrite readWriteCW = new PCReadWrite(m_DeviceValueSupplier, pumpReadCW, pumpWriteCW);
                        readWriteCW.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        m_ReadWriteCW.Children.Add(readWriteCW);

                        // Advances the Excel key separately from the pump number.
                        excelCounter = excelCounter + 1;
                    }
                }
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PCRegisterAndCW and func. ShowWindow()", e.Message);
            }
        }


        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check when nobody has
        /// subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => {};
 
        public void ProcessUpdatedValues(Dictionary<DeviceInfo.DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // Each child is a PCReadWrite added in ShowWindow and is cast to the container
            // interface so it receives the same value batch.
            foreach (var child in m_ReadWriteCW.Children)
            {
                ((IUIDeviceValuesContainer)child).ProcessUpdatedValues(values);
            }
        }



        private void Help_Click(object sender, RoutedEventArgs e)
        {         
            // The help topic id comes from the clicked hyperlink's Tag; pump control 2 always uses
            // a fixed topic instead.
            string m_Hyperlink = ((Hyperlink)sender).Tag.ToString();

            if (m_pumpControlNumber == 2)
            {
                m_Hyperlink = "1902041031";
            }
            MyHelp.GetHelp(m_Hyperlink);

        }

        private void m_ExportPC_Click_1(object sender, RoutedEventArgs e)
        {
            // Rebuilds the panels and lists so the export uses freshly created read/write data.
            ShowWindow(); // make sure all info are exported

            // create workbook if all green
            newExcelFile = new ExportToExcel();
            newExcelFile.ExportFilenameXLS = m_filename; // filename in export process spreadsheet
            newExcelFile.ExportWorkSheetNamenameXLS = m_filename;// name for export tap spreadsheet
            newExcelFile.ExportDirectoryNameXLS = UserVariable.IOReportsDirectory;// name of directory
            newExcelFile.ExportDirectoryTypeXLS = "IOReportsDirectory"; // UserVariable.* directory type

            // Creates the workbook before any data is written; the save call further down needs it
            // to exist.
            newExcelFile.CreateWorkBookAllSheets(0);//create file and remove extra

            // send lists to be exported
            PCRegxcelData UnitCfgExcelXport = new PCRegxcelData(m_ListReg, m_AllPumpRead, m_AllPumpWrite, newExcelFile);
            // Writes the register list and both per-pump dictionaries into the workbook.
            UnitCfgExcelXport.ExcelExportData();

            // save file
            newExcelFile.SaveWokSheet(DocType.Excel);
            // Refreshes the directory browser so the saved file appears.
            m_DirectoryObject.Refresh();
        }

    }
}
