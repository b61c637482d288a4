using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.CommonReports;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Microsoft.Office.Interop.Excel;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IODataHelpFiles;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.UIComponents.CommonUI;




namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport
{
    /// <summary>
    /// Interaction logic for IOSignalsData.xaml
    /// </summary>
    public partial class IOSignalsData : UserControl, IUIDeviceValuesContainer
    {
        UIDeviceValuesContainerHelper m_ContainerHelper;                                           //< container with sub containers
        IDeviceValueSupplier m_DeviceValueSupplier;                                                // holds the file info  and id for accessing data

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };  

        ExportToExcel newExcelFile = null;

        // this classes are for the locations to save excel and xml files
        DirectoryLocations m_DirectoryObject;


        /// <summary>
        /// Export is only enabled when Excel is registered under its ProgID; otherwise no directory
        /// list is created.
        /// </summary>
        public IOSignalsData(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);   

            System.Type m_ObjType = System.Type.GetTypeFromProgID("Excel.Application");

            if (m_ObjType == null)
            {
                /// <summary>  MS Excel is not installed, the export is disabled </summary>
                m_ExportIO.IsEnabled = false;
            }
            else
            {
                /// <summary>  Funtion that sets parameters to save excel file to IO Reports directory </summary>
                string label = CompanyNameOEM.OEMLanguageString("Global_IO_Report");
                m_DirectoryObject = new DirectoryLocations(label, "IOReportsDirectory");
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }
        }

        /// <summary>
        /// Passes updated device values to every child line; each child in m_IOData must implement
        /// IUIDeviceValuesContainer or the cast throws.
        /// </summary>
        void IUIDeviceValuesContainer.ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            foreach (IUIDeviceValuesContainer c in m_IOData.Children)
            {
                c.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// Builds a workbook with six blank sheets, fills one sheet for each signal type that has
        /// data, deletes the unused sheets, then saves.
        /// </summary>
        public void m_ExportIO_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // DIDataExcelData Class will export once for Digital 

                int maxSheetResult = 6;  // Index of Max. Work Sheet Name

                // create a new excell workbook to input all the data
                newExcelFile = new ExportToExcel();
                newExcelFile.ExportFilenameXLS = "IO Data";  // edit the File name
                newExcelFile.ExportDirectoryNameXLS = UserVariable.IOReportsDirectory;
                newExcelFile.ExportDirectoryTypeXLS = "IOReportsDirectory";// Copy the specified directory name to open the save file dialog box to
                newExcelFile.CreateWorkBookAllSheets(maxSheetResult);// create a new Excel Work Book



                // worksheet is the next sheet to fill; it only goes up when a type has rows, so
                // empty types leave no gap.
                int worksheet = 1;

                #region Digital Input
                /// <summary>  Calls all the necessary functions during exportation to excel file for the Digital Input  </summary>
                IOData dataObject = new IOData(m_DeviceValueSupplier, IOtypes.Digital_Input_Acronym);
                List<object> list = dataObject.IOList;
                if (list != null && list.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Intput_Acronym_Data");
                    newExcelFile.ExportWorkSheetItemXLS = worksheet;
                    DIDataExcelData DIDataObj = new DIDataExcelData(list, newExcelFile);
                    DIDataObj.ExcelExportData();
                    worksheet++;
                }
                #endregion

                #region Digital Output
                /// <summary>  Calls all the necessary functions during exportation to excel file for the Digital Output  </summary>
                dataObject = new IOData(m_DeviceValueSupplier, IOtypes.Digital_Output_Acronym);
                list = dataObject.IOList;
                if (list != null && list.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym_Data");
                    newExcelFile.ExportWorkSheetItemXLS = worksheet;
                    DODataExcelData DODataObj = new DODataExcelData(list, newExcelFile);
                    DODataObj.ExcelExportData();
                    worksheet++;
                }
                #endregion

                #region Analog Input and Output
                /// <summary>  Calls all the necessary functions during exportation to excel file for the Analog Input  </summary>
                dataObject = new IOData(m_DeviceValueSupplier, IOtypes.Analog_Input_Acronym);
                list = dataObject.IOList;
                if (list != null && list.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_Data");
                    newExcelFile.ExportWorkSheetItemXLS = worksheet;
                    AIDataExcelData AIDataObj = new AIDataExcelData(list, newExcelFile);
                    AIDataObj.ExcelExportData();
                    worksheet++;
                }

                
                // Connect specific ; will not be the function of FlashLink and Programmer

                /// <summary>  Calls all the necessary functions during exportation to excel file for the Analog Output  </summary>
                if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect || ConfigVersion.DeviceTypeConfiguration == DeviceType.Connect)
                {
                    dataObject = new IOData(m_DeviceValueSupplier, IOtypes.Analog_Output_Acronym);
                    list = dataObject.IOList;
                    if (list != null && list.Count() > 0)
                    {
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym_Data");
                        newExcelFile.ExportWorkSheetItemXLS = worksheet;
                        // AO rows go through the AI exporter, because AO and AI values have the
                        // same columns.
                        AIDataExcelData AIDataObj1 = new AIDataExcelData(list, newExcelFile);
                        AIDataObj1.ExcelExportData();
                        worksheet++;
                    }
                }

                /// <summary>  Calls all the necessary functions during exportation to excel file for the Virtual Analog Input  </summary>
                dataObject = new IOData(m_DeviceValueSupplier,IOtypes.Virtual_Analog_Input_Acronym);
                list = dataObject.IOList;
                if (list != null && list.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_Data");
                    newExcelFile.ExportWorkSheetItemXLS = worksheet;
                    VAIDataExcelData VAIDataObj = new VAIDataExcelData(list, newExcelFile);
                    VAIDataObj.ExcelExportData();
                    worksheet++;
                }
                #endregion

                #region Internal Flag

                /// <summary>  Calls all the necessary functions during exportation to excel file for the Internal Flag  </summary>
                dataObject = new IOData(m_DeviceValueSupplier, IOtypes.Internal_Flag_Acronym);
                list = dataObject.IOList;
                if (list != null && list.Count() > 0)
                {
                    newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Internal_Flag_Acronym_Data");
                    newExcelFile.ExportWorkSheetItemXLS = worksheet;
                    IFDataExcelData IFDataObj = new IFDataExcelData(list, newExcelFile);
                    IFDataObj.ExcelExportData();
                    worksheet++;
                }
                #endregion

                ///<summary> Delete the work sheets that were not filled, from the last one down to the current one</summary>
                int Counter = maxSheetResult + 1;
                while (worksheet <= Counter)
                {
                    newExcelFile.DeleteWorkSheet(Counter);
                    Counter--;
                }

                // Save the Spreedsheet to excel file
                newExcelFile.SaveWokSheet(DocType.Excel);
            
                // m_DirectoryObject is only created when Excel is installed; the button is
                // disabled otherwise, so this is reached only with it set.
                m_DirectoryObject.Refresh();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true,
                    "Error in IOSignalsData and func. m_ExportIO_Click_1()", ex.Message);
            }
        }


  ///<summary>
  ///     Implementation of Help Button
  ///</summary> 
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The Tag holds the help topic name, here "IO Data".
            string topic = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            HelpFile.MyHelp.GetHelp(topic);
        }


    }
}
