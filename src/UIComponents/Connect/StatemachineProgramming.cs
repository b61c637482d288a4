/*
 * Defines the task and operation codes passed between the state machine controls.
 * StatemachineProgramming shows one StatemachineLineCommand row for each entry of its state
 * machine in StateMachineList. Each rebuild method clears all rows and recreates them from
 * StatesStateMachines[number - 1].Values, subscribing every row to NotifyLineChanged; only
 * ReadAndBuildAllValues also validates and colours them. A row selection whitens the other rows
 * and raises LineSelected. An edit raises Statemachine with the new header and then reloads the
 * rows, discarding the row that raised it.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Tells StatemachineItem whether a row was selected or the program changed; it treats any
    /// value other than LineSelected as a header change.
    /// </summary>
    public enum LineCommandTask
    {
       LineSelected,
       Statemachine
    }

    /// <summary>
    /// The operation a row reports. Select only highlights; the other values are edits that make
    /// the list reread the header and reload.
    /// </summary>
    public enum OperationType
    {
        None,
        Select,
        Delete,
        Insert,
        Replace,
        Reset    
    }

    /// <summary>
    /// Interaction logic for StatemachineProgramming.xaml
    /// </summary>
    public partial class StatemachineProgramming : UserControl
    {
        /// <summary>
        /// Hooks any rows declared in the XAML. The foreach casts each child to
        /// StatemachineLineCommand, so a child of another type throws and the message is logged.
        /// </summary>
        public StatemachineProgramming(ushort smNb)
        {
            this.InitializeComponent();
            try
            {
                m_stateMachineNumber = smNb;
                foreach (StatemachineLineCommand statemachineLineCommand in this.m_SMLineCommand.Children)
                {
                    statemachineLineCommand.NotifyLineChanged += this.StatemachineLineCommand_NotifyLineChanged;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineProgramming and func. StatemachineProgramming()", ex.Message);
            }
        }

        /// <summary>
        /// The empty initial handler lets rows trigger this event even before StatemachineItem
        /// subscribes.
        /// </summary>
        public event EventHandler<LineSelectedAndStatusSMChangedArgs> NotifyStatemachineControlChanged = new EventHandler<LineSelectedAndStatusSMChangedArgs>((param0, param1) =>
        {
        });
       


        /// <summary>
        /// This list instance is the source for every rebuild. The state machine number minus one
        /// selects its entry, so number 2 uses StatesStateMachines[1].
        /// </summary>
        private StateMachineList m_StateMachinesList = new StateMachineList();
        ushort m_stateMachineNumber = new ushort();

        private void StateMachineList_StateMachineListChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineProgramming and func. StateMachineList_StateMachineListChanged()", ex.Message);
            }
        }



        /// <summary>
        /// Rebuilds every row from the current state list, the same way ReadAllValues does, so a
        /// line added to the list appears at its position. The count is read once before the loop.
        /// </summary>
        public void AddOneValue()
        {
            this.m_SMLineCommand.Children.Clear();
            var length = this.m_StateMachinesList.StateMachineStates.StatesStateMachines[this.m_stateMachineNumber - 1].Values.Count;
            // Each row gets its 0-based index as its line number, so the first row is built with
            // only the insert button.
            for (ushort i = 0; i < length; i = (ushort)(1 + i))
            {
                StatemachineLineCommand statemachineLineCommand = new StatemachineLineCommand(m_stateMachineNumber, i, this.m_StateMachinesList.StateMachineStates.StatesStateMachines[this.m_stateMachineNumber - 1].Values[i]);
                statemachineLineCommand.NotifyLineChanged += this.StatemachineLineCommand_NotifyLineChanged;

                this.m_SMLineCommand.Children.Add(statemachineLineCommand);
            }
        }


        /// <summary>
        /// Reloads the rows without validation, so every row starts white with no markers,
        /// including rows coloured by an earlier Build.
        /// </summary>
        public void ReadAllValues()
        {
            this.m_SMLineCommand.Children.Clear();
            var length = this.m_StateMachinesList.StateMachineStates.StatesStateMachines[this.m_stateMachineNumber - 1].Values.Count;
            for (ushort i = 0; i < length; i = (ushort)(1 + i))
            {
                StatemachineLineCommand statemachineLineCommand = new StatemachineLineCommand(m_stateMachineNumber, i, this.m_StateMachinesList.StateMachineStates.StatesStateMachines[this.m_stateMachineNumber - 1].Values[i]);
                statemachineLineCommand.NotifyLineChanged += this.StatemachineLineCommand_NotifyLineChanged;

                this.m_SMLineCommand.Children.Add(statemachineLineCommand);
            }
        }

        /// <summary>
        /// Same rebuild, but each row is coloured by BuilCommandLine before it is added to the
        /// panel.
        /// </summary>
        public void ReadAndBuildAllValues()
        {

         
            this.m_SMLineCommand.Children.Clear();
            var length = this.m_StateMachinesList.StateMachineStates.StatesStateMachines[this.m_stateMachineNumber - 1].Values.Count;
            for (ushort i = 0; i < length; i = (ushort)(1 + i))
            {


                StatemachineLineCommand statemachineLineCommand = new StatemachineLineCommand(m_stateMachineNumber, i, this.m_StateMachinesList.StateMachineStates.StatesStateMachines[this.m_stateMachineNumber - 1].Values[i]);
                statemachineLineCommand.NotifyLineChanged += this.StatemachineLineCommand_NotifyLineChanged;
                // Each row is validated with its own command and data.
                statemachineLineCommand.BuilCommandLine(this.m_StateMachinesList.StateMachineStates.StatesStateMachines[this.m_stateMachineNumber - 1].Values[i].CommandValue, this.m_StateMachinesList.StateMachineStates.StatesStateMachines[this.m_stateMachineNumber - 1].Values[i].DataValueSM);

                this.m_SMLineCommand.Children.Add(statemachineLineCommand);
            }

            
        }

        /// <summary>
        /// Handles a row event. For Select, it whitens the other rows and reports LineSelected with
        /// the row's state machine number. Any other operation has already changed the state list
        /// inside the row. The header is therefore reread and reported as Statemachine, and the
        /// rows are reloaded.
        /// </summary>
        public void StatemachineLineCommand_NotifyLineChanged(object sender, LineChangedArgs e)
        {
            try
            {
                if (e.OperationRequired == OperationType.Select)
                {
                    try
                    {
                        foreach (StatemachineLineCommand statemachineLineCommand in this.m_SMLineCommand.Children)
                        {
                            // Clears the highlight of all other rows, including the error and warning
                            // colours, until the next build. The clicked row is skipped, so the
                            // gray set before this handler runs stays.
                            if (!ReferenceEquals(statemachineLineCommand, sender))
                            {
                                statemachineLineCommand.Background = System.Windows.Media.Brushes.White;
                            }
                        }


                        this.NotifyStatemachineControlChanged(this, new LineSelectedAndStatusSMChangedArgs { StateMachineNumber = e.StateMachineNumber, SMTask = LineCommandTask.LineSelected });
                    }
                    catch (Exception ex)
                    {

                        ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineProgramming and func. StatemachineLineCommand_NotifyLineChanged()", ex.Message);
                    }
                }

                else
                {
                    // The header comes from StateMachineList for the event's state machine, after
                    // the row's edit.
                    string headerText = StateMachineList.GetStateMachineHeader(e.StateMachineNumber);
                    this.NotifyStatemachineControlChanged(this, new LineSelectedAndStatusSMChangedArgs { StateMachineNumber = e.StateMachineNumber, SMTask = LineCommandTask.Statemachine , NewHeaderSM = headerText});
                    // Reloading after the event makes the new rows reflect the edit. The sender
                    // row is removed by the Clear inside ReadAllValues, and any validation colours
                    // are lost until the next Build.
                    this.ReadAllValues();
                }
            }
            catch (Exception ex)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineProgramming and func. StatemachineLineCommand_NotifyLineChanged()", ex.Message);
            }

           
        }
    }
}
