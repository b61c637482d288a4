/*
 * Provides the action buttons for one numbered state machine on a virtual device: build, clear,
 * restore, send, and Excel export and import. Build and Send only raise NotifyAction. Clear and
 * Restore change state first and then raise it, so listeners see the new state. Export and Import
 * call the Excel helpers directly and then refresh the directory view, which exists only when
 * Excel is registered.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect {
    /// <summary>
    /// Interaction logic for StatemachineActions.xaml
    /// </summary>
    public partial class StatemachineActions : UserControl, IUICompanyLanguages {
        /// <summary>
        /// Number of the state machine this control acts on; it is passed to every operation and
        /// appended to each button label.
        /// </summary>
        private ushort m_smNb;
        private VirtualDevice m_VirtualDevice = null;
        /// <summary>
        /// Created only when Excel is registered; the handlers that call Refresh on it can run only
        /// then, because their buttons are otherwise disabled.
        /// </summary>
        private DirectoryLocations m_DirectoryObject;

        /// <summary>
        /// Each control has its own instance, and only the Clear handler uses it, to reset this
        /// state machine.
        /// </summary>
        private StateMachineList StateMachineListState = new StateMachineList();

        /// <summary>
        /// Starts with an empty handler, so the click handlers can raise it without a null check
        /// even when nothing has subscribed.
        /// </summary>
        public event EventHandler<ActionPerformedArgs> NotifyAction = delegate { };

        public StatemachineActions(IDeviceValueSupplier deviceValueSupplier, ushort statemachineNumber) {
            this.InitializeComponent();

            m_smNb = statemachineNumber;
            // Throws InvalidCastException if the supplier is not a VirtualDevice; the Restore
            // handler depends on this cast.
            m_VirtualDevice = (VirtualDevice)deviceValueSupplier;

            // Runs after the number is stored so every label includes it, and after
            // InitializeComponent so the named controls exist.
            LocalLanguageResource_Initialized();
            string dirType;

            // GetTypeFromProgID returns null when no Excel COM server is registered, which is the
            // test for Excel being available.
            Type excelApplicationExistsType = Type.GetTypeFromProgID("Excel.Application");
            if (excelApplicationExistsType == null) {
                // Both Excel buttons are disabled together, and no directory view is created.
                m_Btn_Export_StateMachine.IsEnabled = m_Btn_Import_StateMachine.IsEnabled = false;
            } else {
                dirType = CompanyNameOEM.OEMLanguageString("Global_Statemachine");
                m_DirectoryObject = new DirectoryLocations(dirType, "StateMachineDirectory");
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }
        }

        /// <summary>
        /// Build the states in the state machine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Btn_Build_StateMachine_Click(object sender, RoutedEventArgs e) {
            try {

                // Building itself is left to the NotifyAction subscriber; this handler only
                // reports the request.
                ActionPerformedArgs args = new ActionPerformedArgs();
                args.ActionRequired = ActionType.Build;
                NotifyAction(this, args);
            } catch (Exception ex) {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineActions and func. m_Btn_Build_StateMachine_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Clear all the states in this state machine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Btn_Clear_StateMachine_Click(object sender, RoutedEventArgs e) {
            try {

                // The reset happens before notifying, so the subscriber sees the cleared state
                // machine; if it throws, the exception is logged and no notification is sent.
                StateMachineListState.ClearAndResetStateMachine(m_smNb);

                ActionPerformedArgs args = new ActionPerformedArgs();
                args.ActionRequired = ActionType.Clear;
                NotifyAction(this, args);
            } catch (Exception ex) {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineActions and func. m_Btn_Clear_StateMachine_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Send this state machine to the device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Btn_Send_StateMachine_Click(object sender, RoutedEventArgs e) {
            try {
                ActionPerformedArgs args = new ActionPerformedArgs();
                args.ActionRequired = ActionType.SendSM;
                NotifyAction(this, args);
            } catch (Exception ex) {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineActions and func. m_Btn_Send_StateMachine_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Reset the state machine back to the last change if no build and send button has been used
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Btn_Restore_StateMachine_Click(object sender, RoutedEventArgs e) {
            try {
                // Restores the device's copy of this state machine first and then notifies, so a
                // redraw shows the restored states.
                m_VirtualDevice.RestoreStateMachine(m_smNb);

                ActionPerformedArgs args = new ActionPerformedArgs();
                args.ActionRequired = ActionType.Restore;
                NotifyAction(this, args);
            } catch (Exception ex) {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineActions and func. m_Btn_Restore_StateMachine_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Exports the state machine configuration to Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Btn_Export_StateMachine_Click(object sender, RoutedEventArgs e) {
            // Exceptions from the Excel helpers are not caught in this handler.
            ExportToExcel excelObj = new ExportToExcel();
            excelObj.ExportDirectoryNameXLS = UserVariable.StateMachineDirectory;
            excelObj.ExportDirectoryTypeXLS = "StateMachineDirectory";
            // For state machine 3, the file name is the localized export name followed by _SM3,
            // and the sheet name is the localized state machine name followed by 3.
            excelObj.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Export_FileName") + "_SM" + m_smNb;
            excelObj.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Statemachine") + m_smNb;
            // The workbook must exist before SMExcelData writes this state machine into it, and it
            // is saved only after that write.
            excelObj.CreateWorkBookAllSheets(0);

            SMExcelData smData = new SMExcelData(excelObj, m_smNb);
            smData.ExcelExportData();

            excelObj.SaveWokSheet(DocType.Excel);
            // Refreshes the list so the newly saved file appears in it.
            m_DirectoryObject.Refresh();

        }

        /// <summary>
        /// Imports the state machine configuration from Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Btn_Import_StateMachine_Click(object sender, RoutedEventArgs e) {
            ImportSMExcel smData = new ImportSMExcel();
            // The import finishes before listeners are told, so they read the imported state
            // machine; the directory view is refreshed last.
            smData.ImportExcelOneSM(m_smNb);

            ActionPerformedArgs args = new ActionPerformedArgs();
            args.ActionRequired = ActionType.Import;
            NotifyAction(this, args);

            m_DirectoryObject.Refresh();
        }

        /// <summary>
        /// Each button label is the localized text plus a space and the number, e.g. Build 2 for
        /// state machine 2; an exception stops the remaining assignments and is only logged.
        /// </summary>
        public void LocalLanguageResource_Initialized() {
            try {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Actions");
                m_Btn_Build_StateMachine.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Build") +
                    " " + m_smNb;
                m_Btn_Build_StateMachine.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Check_Syntax");

                m_Btn_Clear_StateMachine.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Clear") +
                    " " + m_smNb;
                m_Btn_Clear_StateMachine.ToolTip = CompanyNameOEM.OEMLanguageString("Global_StateMachine_Clear_This");

                m_Btn_Restore_StateMachine.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Restore") +
                    " " + m_smNb;
                m_Btn_Restore_StateMachine.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Dismiss_All_Changes");

                m_Btn_Export_StateMachine.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Export") +
                    " " + m_smNb;
                m_Btn_Export_StateMachine.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Excel_Export");

                m_Btn_Import_StateMachine.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Import") +
                    " " + m_smNb;
                m_Btn_Import_StateMachine.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Excel_Import");

                m_Btn_Send_StateMachine.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine_Send") +
                    " " + m_smNb;
                m_Btn_Send_StateMachine.ToolTip = CompanyNameOEM.OEMLanguageString("Global_StateMachine_Send_This");
            } catch (Exception ex) {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineActions and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e) {
            // The sender must be a Hyperlink whose Tag holds the help target; otherwise the cast
            // or ToString throws.
            String strURL = ((Hyperlink)(sender)).Tag.ToString();
            MyHelp.GetHelp(strURL);
        }
    }
}
