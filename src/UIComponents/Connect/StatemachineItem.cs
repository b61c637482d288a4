/*
 * Hosts the editing panel for one state machine number. The constructor sizes the command-lines
 * row from the main window and sets the header. It then fills the hosts with a
 * StatemachineControl, a StatemachineActions, a column label and a StatemachineProgramming row
 * list. Child events flow back through this class. A line add rebuilds the rows and scrolls to the
 * end; Clear, Import and Restore reload the rows and report the new header; Build reloads with
 * validation; SendSM asks for a device sync. Selecting a list row swaps in a fresh
 * StatemachineControl, and any other list change goes up as a header change through
 * SendThisStatemachine.
 */
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using System;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{

    /// <summary>
    /// Interaction logic for StatemachineItem.xaml
    /// </summary>
    public partial class StatemachineItem : UserControl
    {
        private int _actualHeightCmdLine;

        public int ActualHeightCmdLine
        {
            get
            {
                return this._actualHeightCmdLine;
            }

            set
            {
                this._actualHeightCmdLine = value;
            }
        }


        public StatemachineItem(IDeviceValueSupplier deviceValueSupplier, ushort smNb)
        {
            // InitializeComponent runs outside the try, so a failure while loading the XAML
            // reaches the caller instead of being logged.
            this.InitializeComponent();

            try
            {
                // The row height follows the main window's size at construction time. A maximized
                // window 1000 high gives 1000*0.7-120 = 580. A normal window 800 high gives
                // 800*0.59-100 = 372.
                double mainWindowHeight = Application.Current.MainWindow.ActualHeight;
                WindowState mainWindowState = Application.Current.MainWindow.WindowState;
                if (mainWindowState == WindowState.Maximized) 
                {
                    this.m_CmdLinesRow.Height = mainWindowHeight * 0.7 - 120;
                }
                else
                {
                    this.m_CmdLinesRow.Height = mainWindowHeight * .59 - 100;
                }


                // The number is kept for the event arguments and for the header lookup in the
                // action handlers.
                m_smNb = smNb;
                m_HeaderTitle.Content = (CompanyNameOEM.OEMLanguageString("Global_Statemachine")+" "+ m_smNb);


                m_deviceValueSupplier = deviceValueSupplier;
                // The hosts are emptied first, so only the controls created below remain in them.
                this.m_SMControlFuncion.Children.Clear();
                this.m_SMActions.Children.Clear();
                this.SMLineCommand.Children.Clear();


                // The subscription makes a line added in this control rebuild the row list below.
                // The same subscription is repeated whenever a line selection replaces this
                // control.
                StatemachineControl newStatemachine = new StatemachineControl(smNb);
                newStatemachine.NotifyLineAdd += newStatemachine_NotifyLineAdd;
                this.m_SMControlFuncion.Children.Add(newStatemachine);


                StatemachineActions newStatemachineAction = new StatemachineActions(deviceValueSupplier, smNb);
                newStatemachineAction.NotifyAction += newStatemachineAction_NotifyAction;
                this.m_SMActions.Children.Add(newStatemachineAction);


                // The column label is appended to m_SMHeader above the rows.
                StatemachineLineCommandLabel statemachineLineCommandLabel = new StatemachineLineCommandLabel();
                this.m_SMHeader.Children.Add(statemachineLineCommandLabel);


                

                // The row list is kept in a field because the action, line-add and selection
                // handlers call its rebuild methods.
                this.StatemachineNumbProgramming = new StatemachineProgramming(smNb);
                this.SMLineCommand.Children.Add(this.StatemachineNumbProgramming);
                StatemachineNumbProgramming.NotifyStatemachineControlChanged += this.StatemachineNumbProgramming_NotifyStatemachineControlChanged;
                                                
            }
            catch (Exception ex)
            {

                // An exception skips the rest of the setup, so controls after the failing step are
                // never added. Only the message is logged.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineItem and func. StatemachineItem()", ex.Message);
            }
        }

        private IDeviceValueSupplier m_deviceValueSupplier;
        private StatemachineProgramming StatemachineNumbProgramming;


        ushort m_smNb;

        /// <summary>
        /// Starting with an empty handler lets the class raise the event without a null check, even
        /// when nothing has subscribed.
        /// </summary>
        public event EventHandler<SMSendActionToMainWindowArgs> SendThisStatemachine = new EventHandler<SMSendActionToMainWindowArgs>((param0, param1) =>
        {
        });

        public void StatemachineNumbProgramming_NotifyStatemachineControlChanged(object sender, LineSelectedAndStatusSMChangedArgs e)
        {
            try
            {
                // A selected row replaces the function control with a new StatemachineControl for
                // the event's state machine. It is subscribed again because the old instance and
                // its subscription are dropped by the Clear.
                if (e.SMTask == LineCommandTask.LineSelected)
                {
                    this.m_SMControlFuncion.Children.Clear();
                    StatemachineControl newStatemachine = new StatemachineControl(e.StateMachineNumber);
                    newStatemachine.NotifyLineAdd += newStatemachine_NotifyLineAdd;
                    this.m_SMControlFuncion.Children.Add(newStatemachine);
                }
                else
                {
                    // Any other task is an edit that changed the program. The header text computed
                    // by the list is therefore forwarded upward, tagged with this item's number.
                    SMSendActionToMainWindowArgs args = new SMSendActionToMainWindowArgs();
                    args.StateMachineNumber = m_smNb;
                    args.StateMachineAction = SMItemAction.SMHeaderChanged;
                    args.newHeaderTreeView = e.NewHeaderSM;
                    this.SendThisStatemachine(this, args);
                }

            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineItem and func. StatemachineNumbProgramming_NotifyStatemachineControlChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Maps a toolbar action to a rebuild of the row list. Clear, Import and Restore reload
        /// rows without validation, then report the header that StateMachineList gives for m_smNb.
        /// Build reloads with per-row validation and reports nothing. SendSM only asks for a sync
        /// and leaves the rows alone. Any other action value does nothing. There is no catch here,
        /// so exceptions from the rebuilds reach whoever raised NotifyAction.
        /// </summary>
        public void newStatemachineAction_NotifyAction(object sender, ActionPerformedArgs e)
        {

            switch (e.ActionRequired)
            {
                case ActionType.Clear:
                    // The wait cursor brackets the synchronous rebuild of all rows.
                    WaitCursor waitCursor2 = new WaitCursor();
                    waitCursor2.Start();
                    StatemachineNumbProgramming.ReadAllValues();
                    waitCursor2.Stop();
                    SMSendActionToMainWindowArgs args2 = new SMSendActionToMainWindowArgs();
                    args2.StateMachineNumber = m_smNb;
                    args2.StateMachineAction = SMItemAction.SMHeaderChanged;
                    args2.newHeaderTreeView = StateMachineList.GetStateMachineHeader(m_smNb) ;
                    this.SendThisStatemachine(this, args2);
                    break;
                case ActionType.Import:
                   WaitCursor waitCursor1 = new WaitCursor();
                    waitCursor1.Start();
                    StatemachineNumbProgramming.ReadAllValues();
                    waitCursor1.Stop();
                    SMSendActionToMainWindowArgs args3 = new SMSendActionToMainWindowArgs();
                    args3.StateMachineNumber = m_smNb;
                    args3.StateMachineAction = SMItemAction.SMHeaderChanged;
                    args3.newHeaderTreeView = StateMachineList.GetStateMachineHeader(m_smNb);
                    this.SendThisStatemachine(this, args3);
                    break;
                case ActionType.Restore:
                    WaitCursor waitCursor3 = new WaitCursor();
                    waitCursor3.Start();
                    StatemachineNumbProgramming.ReadAllValues();
                    waitCursor3.Stop();
                    SMSendActionToMainWindowArgs args4 = new SMSendActionToMainWindowArgs();
                    args4.StateMachineNumber = m_smNb;
                    args4.StateMachineAction = SMItemAction.SMHeaderChanged;
                    args4.newHeaderTreeView = StateMachineList.GetStateMachineHeader(m_smNb);
                    this.SendThisStatemachine(this, args4);
                    break;
                case ActionType.Build:
                    WaitCursor waitCursor = new WaitCursor();
                    waitCursor.Start();
                    StatemachineNumbProgramming.ReadAndBuildAllValues();
                    waitCursor.Stop();
                    break;
                case ActionType.SendSM:
                    // No header is set, because only a sync to the device is requested.
                    SMSendActionToMainWindowArgs args = new SMSendActionToMainWindowArgs();
                    args.StateMachineNumber = m_smNb;
                    args.StateMachineAction = SMItemAction.SyncSMToDevice;
                    this.SendThisStatemachine(this, args);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the whole row list from the state list instead of appending one row. It then
        /// scrolls so the last row is visible.
        /// </summary>
        public void newStatemachine_NotifyLineAdd(object sender, LineAdddArgs e)
        {
            this.StatemachineNumbProgramming.AddOneValue();
            this.m_ScrollViewer.ScrollToEnd();
        }

        private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The sender must be a Hyperlink whose Tag holds the help id. Any other sender or a
            // null Tag throws, and this handler has no catch.
            string helpID = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpID);
        }
    }
}
