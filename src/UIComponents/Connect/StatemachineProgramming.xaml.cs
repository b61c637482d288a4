using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using System;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for StatemachineProgramming.xaml
    /// </summary>
    public partial class StatemachineProgramming : UserControl
    {
        // Class variables.
        private uint m_cmd, m_data;

        // Class local variables.
        private ushort m_smNb;

        public event EventHandler<LineSelectedAndStatusSMChangedArgs> NotifyStatemachineControlChanged = delegate { };

        #region Hardwired Virtual Device Handling
        /// <summary>
        /// The int is cast to ushort without a check. The rows are built from the shared list
        /// straight away.
        /// </summary>
        public StatemachineProgramming(int smNb)
        {
            InitializeComponent();
            m_smNb = (ushort)smNb;

            ReadAllValues();
        }
        #endregion

        void ChangeLine(object sender, LineChangedArgs e)
        { 
            try
            {           
                // A selection only forwards LineSelected with the machine number and rebuilds
                // nothing.
                if (e.OperationRequired == OperationType.Select)
                {
                    LineSelectedAndStatusSMChangedArgs args = new LineSelectedAndStatusSMChangedArgs();
                    args.SMTask = LineCommandTask.LineSelected;
                    args.StateMachineNumber = m_smNb;
                    NotifyStatemachineControlChanged(this, args);
                }
                else if (e.OperationRequired == OperationType.Reset || e.OperationRequired == OperationType.Replace)
                {
                    // Reset and Replace leave the line count unchanged, so only the one row at
                    // e.LineNumber is rebuilt.
                    ReadOneValues(e.LineNumber);
                    if (e.LineNumber == 1)
                    {
                        LineSelectedAndStatusSMChangedArgs args = new LineSelectedAndStatusSMChangedArgs();
                        args.SMTask = LineCommandTask.StatemachineHeader;
                        args.NewHeaderSM = StateMachinesHelp.StateMachineList.GetStateMachineHeader(m_smNb);
                        args.StateMachineNumber = m_smNb;
                        NotifyStatemachineControlChanged(this, args);
                    }                    
                }
                else
                {
                    // Every other operation rebuilds from e.LineNumber to the end, because the
                    // rows after it may no longer match the list.
                    ReadMoreThanOneValues(e.LineNumber);
                    if (e.LineNumber == 1)
                    {
                        LineSelectedAndStatusSMChangedArgs args = new LineSelectedAndStatusSMChangedArgs();
                        args.SMTask = LineCommandTask.StatemachineHeader;
                        args.NewHeaderSM = StateMachinesHelp.StateMachineList.GetStateMachineHeader(m_smNb);
                        args.StateMachineNumber = m_smNb;
                        NotifyStatemachineControlChanged(this, args);
                    }
                }
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineProgramming and func. ChangeLine()", error.Message);           
            }
        }

        /// <summary>
        /// Only used to change the value in the StateMachine control
        /// </summary>
        /// <param name="line"></param>
        public void ReadOneValues(int line)
        { 
            try
            {
                // Removing and then inserting at the same index keeps the child index equal to the
                // line number. The new row needs its own ChangeLine subscription because the old
                // control is discarded.
                m_commandLine.Children.RemoveAt(line); 
                LineDataInputValuesSM lineData = StateMachineList.AllStatemachines[m_smNb].ElementAt(line);
                StatemachineLineCommand commandLine = new StatemachineLineCommand(m_smNb, line, lineData);
                m_commandLine.Children.Insert(line, commandLine);
                
                commandLine.NotifyLineChanged += new EventHandler<LineChangedArgs>(ChangeLine);
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineProgramming and func. ReadOneValues()", error.Message);    
            }
        }

        public void AddOneValue()
        {
            try
            {
                // Takes the last list entry, so it must be called after the entry has been
                // appended to the shared list. With an empty list line is -1, ElementAt throws,
                // and the error is only logged.
                int line = StateMachineList.AllStatemachines[m_smNb].Count - 1;    
                LineDataInputValuesSM lineData = StateMachineList.AllStatemachines[m_smNb].ElementAt(line);
                StatemachineLineCommand commandLine = new StatemachineLineCommand(m_smNb, line, lineData);
                m_commandLine.Children.Add(commandLine);
                commandLine.NotifyLineChanged += new EventHandler<LineChangedArgs>(ChangeLine);
                if (line == 1)
                {
                    LineSelectedAndStatusSMChangedArgs  args = new LineSelectedAndStatusSMChangedArgs();
                    args.SMTask = LineCommandTask.StatemachineHeader;
                    args.NewHeaderSM = StateMachinesHelp.StateMachineList.GetStateMachineHeader(m_smNb);
                    args.StateMachineNumber = m_smNb;
                    NotifyStatemachineControlChanged(this, args);
                }   
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineProgramming and func. ReadOneValues()", error.Message);
            }
        }

        /// <summary>
        /// Only used to change the value in the StateMachine control
        /// </summary>
        /// <param name="line"></param>
        public void ReadMoreThanOneValues(int line)
        {
            try
            {
                // Example: 5 rows are shown, line is 2 and the list now holds 6 entries. Rows 2 to
                // 4 are removed (nextLines = 3), then list entries 2 to 5 are added, leaving 6
                // rows.
                int prevLine = m_commandLine.Children.Count;
                int allLines = StateMachineList.AllStatemachines[m_smNb].Count;
                int nextLines = prevLine - line;

                // When line is at or past the number of shown rows, nextLines is not positive and
                // nothing is removed or added.
                if (nextLines > 0)
                {
                    //Remove the rest of the lines
                    m_commandLine.Children.RemoveRange(line, nextLines);

                    //Replace with new data
                    for (int i = line; i < allLines; i++)
                    {
                        LineDataInputValuesSM lineData = StateMachineList.AllStatemachines[m_smNb].ElementAt(i);
                        StatemachineLineCommand commandLine = new StatemachineLineCommand(m_smNb, i, lineData);
                        m_commandLine.Children.Add(commandLine);

                        commandLine.NotifyLineChanged += new EventHandler<LineChangedArgs>(ChangeLine);
                    }
                }
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineProgramming and func. ReadOneValues()", error.Message);
            }
        }

        /// <summary>
        /// Only used to change the value in the StateMachine control
        /// </summary>
        public void ReadAllValues()
        {
            try
            {               
                StatemachineLineCommandLabel labels = new StatemachineLineCommandLabel();
                // Clears all rows and rebuilds them, numbering from 0 so that each row's line
                // number matches its child index.
                m_commandLine.Children.Clear();

                int lineNumber = 0;
                foreach (var lineStatemachine in StateMachineList.AllStatemachines[m_smNb])
                {
                    StatemachineLineCommand commandLine = new StatemachineLineCommand(m_smNb, lineNumber, lineStatemachine);
                    m_commandLine.Children.Add(commandLine);

                    commandLine.NotifyLineChanged += new EventHandler<LineChangedArgs>(ChangeLine);
                    lineNumber++;
                }
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineProgramming and func. ReadAllValues()", error.Message);
            }
        }

        /// <summary>
        /// Only used to change the value in the StateMachine control
        /// </summary>
        public void ReadAndBuildAllValues()
        {
            try
            {
                StatemachineLineCommandLabel labels = new StatemachineLineCommandLabel();
                m_commandLine.Children.Clear();

                int lineNumber = 0;
                foreach (var lineStatemachine in StateMachineList.AllStatemachines[m_smNb])
                {
                    m_cmd = lineStatemachine.CommandValue;
                    m_data = lineStatemachine.DataValue;

                    StatemachineLineCommand commandLine = new StatemachineLineCommand(m_smNb, lineNumber, lineStatemachine);
                    // Same rebuild as ReadAllValues, except each row is built with BuilCommandLine
                    // from its line's CommandValue and DataValue before being added.
                    commandLine.BuilCommandLine(m_cmd, m_data);
                    m_commandLine.Children.Add(commandLine);

                    commandLine.NotifyLineChanged += new EventHandler<LineChangedArgs>(ChangeLine);
                    lineNumber++;
                }
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineProgramming and func. ReadAllValues()", error.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink with a non-null Tag holding the help key, otherwise
            // this throws outside any try.
            string helpTag = (((Hyperlink)sender).Tag).ToString();

            MyHelp.GetHelp(helpTag);                
        }
 
    }
}
