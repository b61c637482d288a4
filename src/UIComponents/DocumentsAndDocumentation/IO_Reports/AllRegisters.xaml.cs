/*
 * WPF control that passes device value updates down to the register views in its stack and exports
 * every register group to one Excel workbook. The constructor re-raises the helper's change event
 * as its own. Only when an Excel COM ProgID is registered does it add a directory panel; otherwise
 * the export button is disabled. Export pre-creates eight sheets and fills them in order with each
 * non-empty register list. It then deletes the leftover sheets, saves, and refreshes the directory
 * panel. The device value supplier passed in is reused for every register list built on export.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Linq;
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
    /// Interaction logic for AllRegisters.xaml
    /// </summary>
    public partial class AllRegisters : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Its change event is re-raised as this control's own; it does not receive the updates
        /// forwarded in ProcessUpdatedValues.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Kept so each export can build its register lists from the same supplier the control was
        /// created with.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Replaced by a new workbook object on every export click.
        /// </summary>
        private ExportToExcel newExcelFile;
        /// <summary>
        /// Stays null when Excel is not registered, since only the else branch below creates it.
        /// </summary>
        private DirectoryLocations m_DirectoryObject;

        /// <summary>
        /// Starting with an empty handler lets the event be raised without a null check, even when
        /// nothing has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public AllRegisters(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's change with this control as sender, so listeners see
            // AllRegisters rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);


            var myType = Type.GetTypeFromProgID("Excel.Application");//checks if excel not installed and diables the button if this is the case. 
            if (myType == null)
            {
                m_ExportAll.IsEnabled =  false;
            }
            else
            {
                // The directory panel is only shown when export is possible; it lists the IO
                // reports directory under the localized report title.
                var cDirectory = CompanyNameOEM.OEMLanguageString("Global_Registers_Report");
                m_DirectoryObject = new DirectoryLocations(cDirectory, nameof(UserVariable.IOReportsDirectory));
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }
        }

        /// <summary>
        /// The foreach casts each child of the stack to IUIDeviceValuesContainer, so any child that
        /// does not implement it throws InvalidCastException.
        /// </summary>
        void IUIDeviceValuesContainer.ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            foreach (IUIDeviceValuesContainer i in m_AllRegistersStack.Children)
            {
                i.ProcessUpdatedValues(values);
            }
        }
        /// <summary>
        /// Public so AllReports can trigger the same export with null sender and args, which this
        /// method never reads. Any exception is written to the program log rather than rethrown, so
        /// a failed export does not propagate to the caller.
        /// </summary>
        public void m_ExportAll_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upper bound on sheets: one each for digital input, digital output, analog input,
                // analog output, virtual analog input, internal flag, PC1 and PC2.
                int numberOfSheetsCreated = 8;
                newExcelFile = new ExportToExcel();
                newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Registers_Report");
                newExcelFile.ExportDirectoryNameXLS = UserVariable.IOReportsDirectory;
                newExcelFile.ExportDirectoryTypeXLS = nameof(UserVariable.IOReportsDirectory);
                newExcelFile.CreateWorkBookAllSheets(numberOfSheetsCreated);
                // Next free sheet position; it only advances after a sheet is written, so filled
                // sheets stay contiguous from 1 with no gaps for skipped groups.
                int sheetCount = 1;

                // Each block follows the same order: build the list, skip it if null or empty,
                // then set title and position on the shared workbook object before handing that
                // object to the exporter.
                var digitalInput = new IORegister(m_DeviceValueSupplier, IOtypes.Digital_Input_Acronym);
                var digitalInputregList = digitalInput.IOList;
                if (digitalInputregList != null && digitalInputregList.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Intput_Acronym_Register"); //Main Title
                    newExcelFile.ExportWorkSheetItemXLS = sheetCount; // this is the int position of the sheet that will be made. 
                    var diRegxcelData = new DIRegxcelData(digitalInputregList, newExcelFile);
                    diRegxcelData.ExcelExportData();
                    sheetCount++;
                }

                var digitalOutput = new IORegister(m_DeviceValueSupplier, IOtypes.Digital_Output_Acronym);
                var digitalOutputregList = digitalOutput.IOList;
                if (digitalOutputregList != null && digitalOutputregList.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym_Register"); //Main Title
                    newExcelFile.ExportWorkSheetItemXLS = sheetCount; // this is the int position of the sheet that will be made. 
                    var doRegxcelData = new DORegxcelData(digitalOutputregList, newExcelFile);
                    doRegxcelData.ExcelExportData();
                    sheetCount++;
                }

                var analogInput = new IORegister(m_DeviceValueSupplier, IOtypes.Analog_Input_Acronym);
                var analogInputregList = analogInput.IOList;
                if (analogInputregList != null && analogInputregList.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_Register"); //Main Title
                    newExcelFile.ExportWorkSheetItemXLS = sheetCount; // this is the int position of the sheet that will be made. 
                    var aiRegxcelData = new AIRegxcelData(analogInputregList, newExcelFile);
                    aiRegxcelData.ExcelExportData();
                    sheetCount++;
                }
                 
                // Analog outputs are exported only if either the connected device or the
                // configuration is of type Connect; otherwise their position goes to the next
                // group.
                if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect || ConfigVersion.DeviceTypeConfiguration==DeviceType.Connect)
                {
                    var analogOutput = new IORegister(m_DeviceValueSupplier, IOtypes.Analog_Output_Acronym);
                    var analogoutputregList = analogOutput.IOList;
                    if (analogoutputregList != null && analogoutputregList.Count() > 0)
                    {
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym_Register"); //Main Title
                        newExcelFile.ExportWorkSheetItemXLS = sheetCount; // this is the int position of the sheet that will be made. 
                        var aoRegxcelData = new AORegxcelData(analogoutputregList, newExcelFile);
                        aoRegxcelData.ExcelExportData();
                        sheetCount++;
                    }
                }
                var virtualAnalogOutput = new IORegister(m_DeviceValueSupplier, IOtypes.Virtual_Analog_Input_Acronym);
                var virtualAnalogOutputregList = virtualAnalogOutput.IOList;
                if (virtualAnalogOutputregList != null && virtualAnalogOutputregList.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_Register"); //Main Title
                    newExcelFile.ExportWorkSheetItemXLS = sheetCount; // this is the int position of the sheet that will be made. 
                    var vaiRegxcelData = new VAIRegxcelData(virtualAnalogOutputregList, newExcelFile);
                    vaiRegxcelData.ExcelExportData();
                    sheetCount++;
                }

                var internalFlag = new IORegister(m_DeviceValueSupplier, IOtypes.Internal_Flag_Acronym);
                var internalFlagregList = internalFlag.IOList;
                if (internalFlagregList != null && internalFlagregList.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Internal_Flag_Acronym_Register"); //Main Title
                    newExcelFile.ExportWorkSheetItemXLS = sheetCount; // this is the int position of the sheet that will be made. 
                    var iFIRegxcelData = new IFIRegxcelData(internalFlagregList, newExcelFile);
                    iFIRegxcelData.ExcelExportData();
                    sheetCount++;
                }




                // Pump control sheets use fixed, unlocalized titles rather than OEM language
                // strings.
                var pC1 = new PCRegisterAndCW(this.m_DeviceValueSupplier, PumpControlNumber.PumpControl1,1, true);
                var pC1RegList = pC1.m_ListReg;
                if (pC1RegList != null && pC1RegList.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = "PC1"; //Main Title
                    newExcelFile.ExportWorkSheetItemXLS = sheetCount; // this is the int position of the sheet that will be made. 
                    // Unlike the IO sheets, this exporter also takes the pump's read and write
                    // lists alongside the register list.
                    var pCReg1xceldData = new PCRegxcelData(pC1RegList, pC1.m_AllPumpRead, pC1.m_AllPumpWrite, newExcelFile);
                    pCReg1xceldData.ExcelExportData();
                    sheetCount++;
                }


                // PC2 follows the same Connect-only rule as the analog output sheet.
                if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect || ConfigVersion.DeviceTypeConfiguration == DeviceType.Connect)
                {
                var pC2 = new PCRegisterAndCW(this.m_DeviceValueSupplier, PumpControlNumber.PumpControl2, 1, true);
                    var pC2RegList = pC2.m_ListReg;
                if (pC2RegList != null && pC2RegList.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = "PC2";
                    newExcelFile.ExportWorkSheetItemXLS = sheetCount; // this is the int position of the sheet that will be made. 
                    var pcReg2xcelData = new PCRegxcelData(pC2RegList, pC2.m_AllPumpRead, pC2.m_AllPumpWrite, newExcelFile);
                    pcReg2xcelData.ExcelExportData();
                    sheetCount++;
                }
                }




                // Removes positions from numberOfSheetsCreated + 1 down to sheetCount, highest
                // first; e.g. with five sheets filled, sheetCount is 6 and positions 9, 8, 7 and 6
                // are deleted.
                for (int i = numberOfSheetsCreated + 1; i >= sheetCount; i--) //close off unused sheets and delete
                {
                    newExcelFile.DeleteWorkSheet(i);
                }

                // Saves only after the unused sheets are gone, then refreshes the panel so the new
                // file appears in its listing.
                newExcelFile.SaveWokSheet(DocType.Excel); 
                m_DirectoryObject.Refresh();
            }





            catch (Exception a)
            {
                // Only the exception message is logged; the stack trace is not passed on.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOSignalsData and func. m_ExportIO_Click_1()", a.Message);
            }

        }

        /// <summary>
        /// The help topic comes from the clicked Hyperlink's Tag, so the sender must be a Hyperlink
        /// whose Tag is set.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpTopic);
        }


    }

}
