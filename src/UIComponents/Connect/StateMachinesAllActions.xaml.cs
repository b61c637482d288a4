/*
 * Provides the panel for actions that apply to all ten state machines at once: clear, restore,
 * export to Excel and import from Excel. The constructor checks whether Excel is registered on the
 * machine. If it is not, it disables the export and import buttons and hides the directory view.
 * After any action that can change state machine content, ChangeStateMachinesHeader raises
 * SendThisStatemachine once per state machine. The subscriber then receives each machine's current
 * header. Text and tooltips come from CompanyNameOEM language strings.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using Dorderex.InstrumentLink.UIComponents.CommonUI;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for StateMachinesAllActions.xaml
    /// </summary>
    public partial class StateMachinesAllActions : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// The export creates this many worksheets and loops over state machines 1 through this
        /// value.
        /// </summary>
        private const int m_Max_Nr_StateMachines = 10;

        //Excel import/ export
        DirectoryLocations m_DirectoryObject;

        // Used to send the action types to MainWindow
        public event EventHandler<SMSendActionToMainWindowArgs> SendThisStatemachine = delegate { };

        // Virtual Device
        private VirtualDevice m_VirtualDevice;

        #region Hardwired Virtual Device Handling

        public StateMachinesAllActions(IDeviceValueSupplier deviceValueSupplier)
        {
            // Must run before LocalLanguageResource_Initialized, because that method writes to the
            // named XAML controls that this call creates.
            InitializeComponent();
            // The cast throws InvalidCastException if the supplier is not a VirtualDevice, so this
            // control only works with the virtual device.
            m_VirtualDevice = (VirtualDevice)deviceValueSupplier;

            LocalLanguageResource_Initialized();
            
            // GetTypeFromProgID returns null when no COM class is registered under this ProgID, so
            // null here means Excel is not available.
            Type excelType = Type.GetTypeFromProgID("Excel.Application");
            if (excelType == null)
            {
                m_Btn_Export_AllStateMachine.IsEnabled = m_Btn_Import_AllStateMachine.IsEnabled = false;
                m_DirectoryHolder.Visibility = Visibility.Collapsed;
            }
            else
            {
                string headerTitle = CompanyNameOEM.OEMLanguageString("Global_Statemachine_All");
                // Passes the same "StateMachineDirectory" type key that the export uses, so the
                // listing shows the folder that exports are written to.
                m_DirectoryObject = new DirectoryLocations(headerTitle, "StateMachineDirectory");
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }
        }

        #endregion

        private void m_Btn_Clear_AllStateMachine_Click(object sender, RoutedEventArgs e)
        {
            // Calls InitializeStateMachine on a new StateMachineList, then broadcasts all headers
            // so the subscriber's view matches the new content.
            StateMachineList stateMachineList = new StateMachineList();
            stateMachineList.InitializeStateMachine();

            ChangeStateMachinesHeader();      
        }

        private void m_Btn_Restore_AllStateMachine_Click(object sender, RoutedEventArgs e)
        {
            // Asks the virtual device to rebuild its state machines with the flag set to true,
            // then broadcasts all headers.
            m_VirtualDevice.initialStateMachine(true);

            ChangeStateMachinesHeader();
        }

        private void m_Btn_Export_AllStateMachine_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Header list(s) that will be displayed in the excel file.
                int exportWorkSheetNumber = m_Max_Nr_StateMachines;

                ExportToExcel exportBookObject = new ExportToExcel();
                exportBookObject.ExportDirectoryNameXLS = UserVariable.StateMachineDirectory;
                exportBookObject.ExportDirectoryTypeXLS = "StateMachineDirectory";
                exportBookObject.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Export_FileName") + "_SM(1-10)";
                // Creates the workbook with all sheets up front. Each loop pass then selects one
                // sheet by its 1-based index before writing to it.
                exportBookObject.CreateWorkBookAllSheets(exportWorkSheetNumber);

                for (int i = 1; i <= m_Max_Nr_StateMachines; i++)
                {
                    // For i = 4 the sheet name is the localized state machine text followed by
                    // "4". ushort.Parse(i.ToString()) only converts the values 1 to 10 to ushort.
                    exportBookObject.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Statemachine") + ushort.Parse(i.ToString());
                    exportBookObject.ExportWorkSheetItemXLS = i;

                    // SMExcelData writes state machine i through the export object, so the sheet
                    // name and item index must be set first.
                    SMExcelData smInfoInExcelFile = new SMExcelData(exportBookObject, ushort.Parse(i.ToString()));
                    smInfoInExcelFile.ExcelExportData();
                }

                // Saves once, after all sheets are filled, then refreshes the directory listing so
                // the new file appears.
                exportBookObject.SaveWokSheet(DocType.Excel);
                m_DirectoryObject.Refresh();
            }
            catch (Exception er)
            {
                // Any failure is only logged. The user sees no message, and if the failure came
                // before the save, no file is written.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachinesAllActions and func. m_Btn_Export_AllStateMachine_Click()", er.Message);             
            }
        }

        private void m_Btn_Import_AllStateMachine_Click(object sender, RoutedEventArgs e)
        {
            // Created outside the try so that the catch can also stop it.
            WaitCursor myC = new WaitCursor();

            try
            {            
                ImportSMExcel importSM = new ImportSMExcel();
                
                myC.Start();
                // After the import, headers are rebroadcast and the listing refreshed. Stop is
                // called on both the success and the exception path so the wait cursor is not left
                // running, and the exception itself is discarded without logging.
                importSM.ImportExcelAllSM();
                ChangeStateMachinesHeader();
                m_DirectoryObject.Refresh();
                myC.Stop();
            }
            catch (Exception)
            {
                myC.Stop();
            }
       }

        #region IUICompanyLanguages Members

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // If a lookup throws, the labels after it keep their XAML values and the error is
                // logged.
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_All_Actions");
                m_Btn_Clear_AllStateMachine.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Clear_All");
                m_Btn_Clear_AllStateMachine.ToolTip = CompanyNameOEM.OEMLanguageString("Global_StateMachine_Clear_All_these");
                m_Btn_Restore_AllStateMachine.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Restore_All");
                m_Btn_Restore_AllStateMachine.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Dismiss_All_Changes");
                m_Btn_Export_AllStateMachine.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Export_All");
                m_Btn_Export_AllStateMachine.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Excel_Export");
                m_Btn_Import_AllStateMachine.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Import_All");
                m_Btn_Import_AllStateMachine.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Excel_Import");
            }
            catch (Exception er)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineActions and func. LocalLanguageResource_Initialized()", er.Message);             
            }
        }

        #endregion

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink whose Tag holds the help key. A null Tag throws here,
            // outside any try.
            string helpTag = (((System.Windows.Documents.Hyperlink)sender).Tag).ToString();

            MyHelp.GetHelp(helpTag);               
        }

        //
        // Class help methods.
        //
        private void ChangeStateMachinesHeader()
        {
            // Covers ids 1 through 10 inclusive. The subscriber receives ten SMHeaderChanged
            // events per call, each carrying that machine's header from StateMachineList.
            for (int id = 1; id < 11; id++)
            {
                SMSendActionToMainWindowArgs args = new SMSendActionToMainWindowArgs();      
                args.StateMachineNumber = (ushort)id;
                args.StateMachineAction = SMItemAction.SMHeaderChanged;
                args.newHeaderTreeView = StateMachinesHelp.StateMachineList.GetStateMachineHeader((ushort)id);
                SendThisStatemachine(this, args); 
            }
        }
    }
}
