/*
 * Shows one command line of a state machine program as a row and lets the user edit the program at
 * that line. The constructor copies a LineDataInputValuesSM into labels. The Delete, Insert,
 * Replace and Reset buttons change a StateMachineList at this row's line number, then raise
 * NotifyLineChanged with a LineChangedArgs so the owning list can rebuild. Clicking the row stores
 * its data in StatemachineControl.SMLineInputValues for its state machine, and Insert and Replace
 * later read that slot as the line to write. BuilCommandLine validates the row and colours it, and
 * MouseLeave restores that colour.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{


    /// <summary>
    /// Event data a row raises after an operation: the operation, the row's line number and its
    /// state machine number. A Select event leaves LineNumber at its default of 0.
    /// </summary>
    public class LineChangedArgs : EventArgs
    {
        private OperationType _operationRequired;

        public OperationType OperationRequired
        {
            get
            {
                return this._operationRequired;
            }

            set
            {
                this._operationRequired = value;
            }
        }

        private int _lineNumber;

        public int LineNumber
        {
            get
            {
                return this._lineNumber;
            }

            set
            {
                this._lineNumber = value;
            }
        }

        private ushort _stateMachineNumber;

        public ushort StateMachineNumber
        {
            get
            {
                return this._stateMachineNumber;
            }

            set
            {
                this._stateMachineNumber = value;
            }
        }
    }

    /// <summary>
    /// Interaction logic for StatemachineLineCommand.xaml
    /// </summary>
    public partial class StatemachineLineCommand : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// smNb is used minus one as an index into SMLineInputValues, so it starts at 1. linenumber
        /// is the row's 0-based position; it is shown in the row and parsed back by the button
        /// handlers.
        /// </summary>
        public StatemachineLineCommand(ushort smNb, int linenumber, LineDataInputValuesSM getCommandTrans)
        {
            this.InitializeComponent();
            
            try
            {
                // White is the resting colour until BuilCommandLine sets a status colour.
                m_currentBrush = Brushes.White;
                // Tooltips get OEM language text for every company except the one compared here,
                // which keeps the XAML text.
                if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                {
                    this.LocalLanguageResource_Initialized();
                }
                if (linenumber == 0)
                {
                    this.m_DeleteButton.Visibility = Visibility.Hidden;
                    this.m_ReplaceButton.Visibility = Visibility.Hidden;
                    this.m_ResetButton.Visibility = Visibility.Hidden;
                    this.m_lineBorder.BorderThickness = new Thickness(0, 0, 0, 0.3);
                }

                m_getCommandTrans = getCommandTrans;
                m_smNb = smNb;
                m_lineNb = linenumber;
                // This label is where the button handlers read the line number back from, using
                // ushort.Parse.
                m_lineNumber.Content = linenumber.ToString();
                m_Command.Content = getCommandTrans.CommandSM;
                m_SignalType.Content = getCommandTrans.SignalTypeSM;
                m_CommandValue.Content = getCommandTrans.CommandValue.ToString();
                m_SignalNumber.Content = getCommandTrans.SignalNumberSM;
                m_DataValue.Content = getCommandTrans.DataValueSM.ToString();
                string dataFormat = getCommandTrans.DataTypeCMD;
                
                // An empty DataTypeCMD falls back to DataTypeSM; otherwise DataTypeCMD is shown.
                if (dataFormat == "")
                {
                    m_DataType.Content = getCommandTrans.DataTypeSM;
                }
                else
                {
                    m_DataType.Content = dataFormat;
                }

                // m_Data shows the same DataValueSM text as m_DataValue.
                m_Data.Content = getCommandTrans.DataValueSM.ToString();



            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineLineCommand and func. StatemachineLineCommand()", ex.Message);
            }
        }

        /// <summary>
        /// The empty initial handler lets the buttons raise the event even when no owner has
        /// subscribed.
        /// </summary>
        public event EventHandler<LineChangedArgs> NotifyLineChanged = new EventHandler<LineChangedArgs>((param0, param1) =>
        {
        });

        private ushort m_smNb = new ushort();
        private int m_lineNb = 0;

        /// <summary>
        /// The row's source data; a click stores it in the shared selection slot.
        /// </summary>
        private LineDataInputValuesSM m_getCommandTrans;

        /// <summary>
        /// Each row has its own StateMachineList instance, through which its button edits are
        /// applied.
        /// </summary>
        private StateMachineList StateMachineListState = new StateMachineList();

        private byte[] m_CommandValueBytes = new byte[4];

        /// <summary>
        /// The status colour from BuilCommandLine. It is restored when the pointer leaves the row
        /// after a click has painted it gray.
        /// </summary>
        private Brush m_currentBrush;




        /// <summary>
        /// Removes this row's line from the state machine, then reports Delete so the owner rereads
        /// the header and reloads the rows. The parsed label and m_lineNb carry the same number.
        /// </summary>
        private void m_DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.m_SelectedLine.Focus();
                this.StateMachineListState.RemoveState(this.m_smNb, ushort.Parse(this.m_lineNumber.Content.ToString()));


                LineChangedArgs args = new LineChangedArgs();
                args.OperationRequired = OperationType.Delete;
                args.LineNumber = this.m_lineNb;
                args.StateMachineNumber = this.m_smNb;
                this.NotifyLineChanged(this, args);
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineLineCommand and func. m_DeleteButton_Click()", ex.Message);
            }
        }

        private void m_InsertButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.m_SelectedLine.Focus();
                // SMLineInputValues is indexed from 0 while state machine numbers start at 1, so
                // state machine 3 reads slot 2. The slot holds the row last clicked in that state
                // machine, and its data is inserted at this row's line number.
                ushort smNumbIndex =(ushort)(m_smNb - 1);
                this.StateMachineListState.InsertState(this.m_smNb, ushort.Parse(this.m_lineNumber.Content.ToString()), StatemachineControl.SMLineInputValues[smNumbIndex]);
                LineChangedArgs args = new LineChangedArgs();
                args.OperationRequired = OperationType.Insert;
                args.LineNumber = this.m_lineNb;
                args.StateMachineNumber = this.m_smNb;
                this.NotifyLineChanged(this, args);
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineLineCommand and func. m_InsertButton_Click()", ex.Message);
            }
        }

        private void m_ReplaceButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.m_SelectedLine.Focus();
                // Overwrites this line with the row last clicked in the same state machine, read
                // from the same slot that Insert uses.
                this.StateMachineListState.Replace(this.m_smNb, ushort.Parse(this.m_lineNumber.Content.ToString()), StatemachineControl.SMLineInputValues[m_smNb - 1]);

                LineChangedArgs args = new LineChangedArgs();
                args.OperationRequired = OperationType.Replace;
                args.LineNumber = this.m_lineNb;
                args.StateMachineNumber = this.m_smNb;
                this.NotifyLineChanged(this, args);
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineLineCommand and func. m_ReplaceButton_Click()", ex.Message);
            }
        }

        private void m_ResetButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.m_SelectedLine.Focus();
                // Resets this line through the state list. The owner then reloads the rows, as it
                // does for the other edits.
                this.StateMachineListState.ResetState(this.m_smNb, ushort.Parse(this.m_lineNumber.Content.ToString()));
                LineChangedArgs args = new LineChangedArgs();
                args.OperationRequired = OperationType.Reset;
                args.LineNumber = this.m_lineNb;
                args.StateMachineNumber = this.m_smNb;
                this.NotifyLineChanged(this, args);
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineLineCommand and func. m_ResetButton_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Highlights the row, stores its data as the selection for this state machine, and reports
        /// Select, after which the owner turns every other row white. The gray lasts only until the
        /// pointer leaves, when MouseLeave restores the status colour.
        /// </summary>
        private void m_SelectedLine_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
               
                this.Background = Brushes.LightGray;
                // Insert and Replace on any row of the same state machine read this slot, so the
                // last clicked row is the source for those edits.
                StatemachineControl.SMLineInputValues[m_smNb-1] = this.m_getCommandTrans;
                LineChangedArgs args = new LineChangedArgs();
                args.OperationRequired = OperationType.Select;
                args.StateMachineNumber = this.m_smNb;
                this.NotifyLineChanged(this, args);
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineLineCommand and func. m_SelectedLine_MouseDown()", ex.Message);
            }
        }


        /// <summary>
        /// Puts OEM language text on the button tooltips; the constructor calls it only for
        /// companies other than Dorderex, which keep the XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                this.m_InsertButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Insert_After");
                this.m_DeleteButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Delete");
                this.m_ReplaceButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Replace");
                this.m_ResetButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Reset");

            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineLineCommandLabel and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        /// <summary>
        /// Validates one command and data pair and marks the row. Error shows the error marker with
        /// its text and paints the row IndianRed. Warning shows the warning marker and paints it
        /// LightYellow. Otherwise both markers are hidden and the row turns white. The colour is
        /// also saved in m_currentBrush so it comes back after a hover. The Error branch leaves the
        /// warning marker as it was, and the Warning branch leaves the error marker as it was.
        /// </summary>
        public void BuilCommandLine(uint cmdValue, uint dataValue)
        {
            CommandDataValidation cmdValidation = new CommandDataValidation(cmdValue, dataValue);
            Brush brConverter;

            if (cmdValidation.IsError == SMError.Error)
            {
                this.m_error.Visibility = Visibility.Visible;
                this.m_error.ToolTip = cmdValidation.ErrorTxt;
                brConverter = Brushes.IndianRed;
                m_currentBrush = Brushes.IndianRed;
                this.Background = brConverter;
            }
            else
            {
                if (cmdValidation.IsError == SMError.Warning)
                {
                    this.m_warning.Visibility = Visibility.Visible;
                    this.m_warning.ToolTip = cmdValidation.ErrorTxt;
                    brConverter = Brushes.LightYellow;
                    m_currentBrush = Brushes.LightYellow;
                    this.Background = brConverter;
                }
                else
                {
                    this.m_error.Visibility = Visibility.Collapsed;
                    this.m_error.ToolTip = null;
                    this.m_warning.Visibility = Visibility.Collapsed;
                    this.m_warning.ToolTip = null;
                    brConverter = Brushes.White;
                    m_currentBrush = Brushes.White;
                    this.Background = brConverter;

                }
            }
        }

        /// <summary>
        /// Undoes the gray from a click by returning to the last validation colour, which is White
        /// if the row was never built.
        /// </summary>
        private void m_SelectedLine_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Background = m_currentBrush;
        }
    }
}
