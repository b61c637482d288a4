using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public class StateMachineList
    {
        /// <summary>
        /// Static, so these lists last for the process and are shared by every instance and by
        /// SMExcelData.
        /// </summary>
        public static List<LineDataInputValuesSM> Statemachine1_Values = new List<LineDataInputValuesSM>();
        public static List<LineDataInputValuesSM> Statemachine2_Values = new List<LineDataInputValuesSM>();
        public static List<LineDataInputValuesSM> Statemachine3_Values = new List<LineDataInputValuesSM>();
        public static List<LineDataInputValuesSM> Statemachine4_Values = new List<LineDataInputValuesSM>();
        public static List<LineDataInputValuesSM> Statemachine5_Values = new List<LineDataInputValuesSM>();
        public static List<LineDataInputValuesSM> Statemachine6_Values = new List<LineDataInputValuesSM>();
        public static List<LineDataInputValuesSM> Statemachine7_Values = new List<LineDataInputValuesSM>();
        public static List<LineDataInputValuesSM> Statemachine8_Values = new List<LineDataInputValuesSM>();
        public static List<LineDataInputValuesSM> Statemachine9_Values = new List<LineDataInputValuesSM>();
        public static List<LineDataInputValuesSM> Statemachine10_Values = new List<LineDataInputValuesSM>();
        
        /// <summary>
        /// Maps numbers 1 to 10 to the same list objects as the fields above, so a change through
        /// either route shows in both; any other key throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<UInt16, List<LineDataInputValuesSM>> AllStatemachines = new Dictionary<UInt16, List<LineDataInputValuesSM>>()
        {
            { 1, Statemachine1_Values },
            { 2, Statemachine2_Values },
            { 3, Statemachine3_Values },
            { 4, Statemachine4_Values },
            { 5, Statemachine5_Values },
            { 6, Statemachine6_Values },
            { 7, Statemachine7_Values },
            { 8, Statemachine8_Values },
            { 9, Statemachine9_Values },
            { 10, Statemachine10_Values }
        };
        private const UInt16 m_Command2Line = 1;

        /// <summary>
        /// Output of GetStateMachineVirtualMemory: the command and data words of one state machine,
        /// rebuilt on each call.
        /// </summary>
        public static Dictionary<DeviceValueId, object> m_VirtualMemorySMChanged = new Dictionary<DeviceValueId, object>();


        /// <summary>
        /// Relies on each line's Command entry being enumerated just before its Data entry: a
        /// Command entry starts a new line and the next non-Command entry completes and appends it.
        /// A Data entry with no Command before it is decoded against a zero command. The (uint)
        /// unbox throws for any value not boxed as uint, and the catch then ends the whole load
        /// with only the lines already added.
        /// </summary>
        public void LoadStateMachine(Dictionary<DeviceValueId, object> m_VirtualMemorySM)
        {
            try
            {
                LineDataInputValuesSM lineValue = new LineDataInputValuesSM();
                // All ten lists are emptied first, so a state machine with no entries in the
                // dictionary ends with zero lines, not a reset line.
                ClearAllStateMachine();
                foreach (var item in m_VirtualMemorySM)
                {
                    DeviceValueId getID = item.Key;
                    // Example: "StateMachine10Command3" gives 10 and "StateMachine2Data5" gives 2;
                    // an id that does not parse gives 0.
                    UInt16 stateMachineNumber = GetStatemachineNumber(getID.ToString());
                    // Numbers outside 1 to 10, including the 0 for unparsed ids, are skipped.
                    if (stateMachineNumber > 0 && stateMachineNumber < 11)
                    {
                        // Any id whose name contains Command is taken as a command word; every
                        // other in-range id is taken as the data word.
                        if (getID.ToString().Contains("Command"))
                        {
                            lineValue = new LineDataInputValuesSM();
                            lineValue.CommandValue = (uint)item.Value;
                        }
                        else
                        { 
                            lineValue.DataValue = (uint)item.Value;
                            CommandDataTranslation ourState = new CommandDataTranslation(lineValue.CommandValue, lineValue.DataValue);
                            lineValue.CommandSM = ourState.CommadSM;
                            lineValue.SignalTypeSM = ourState.SignalTypeSM;
                            lineValue.SignalNumberSM = ourState.SignalNumberSM;
                            lineValue.DataTypeSM = ourState.DataTypeSM;
                            lineValue.DataTypeCMD = ourState.DataTypeCMD;
                            lineValue.DataValueSM = ourState.DataValueSM;
                            // The struct is copied into the list; lineValue keeps its
                            // CommandValue, so a further non-Command entry would add another line
                            // with the same command.
                            AllStatemachines[stateMachineNumber].Add(lineValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. LoadStateMachine()", ex.Message);
            }
        }

        /// <summary>
        /// Leaves each of the ten state machines holding exactly one line decoded from command 0
        /// and data 0; a failure for one number is caught inside ClearAndResetStateMachine, so the
        /// loop goes on to the rest.
        /// </summary>
        public void InitializeStateMachine()
        {
            try
            {
                for (int i = 1; i < 11; i++)
                {
                    UInt16 statemachineNumber = (UInt16)i;
                    ClearAndResetStateMachine(statemachineNumber);
                }
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. InitializeStateMachine()", ex.Message);
            }
        }
        
        /// <summary>
        /// Leaves all ten lists empty, without the reset line that InitializeStateMachine adds.
        /// </summary>
        public void ClearAllStateMachine()
        {
            try
            {
                for (int i = 1; i < 11; i++)
                {
                    UInt16 statemachineNumber = (UInt16)i;
                    AllStatemachines[statemachineNumber].Clear();
                }
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. ClearAllStateMachine()", ex.Message);
            }
        }

        /// <summary>
        /// The reset line is built before the list is touched, so an unknown sMNo is logged and
        /// leaves every list unchanged.
        /// </summary>
        public void ClearAndResetStateMachine(UInt16 sMNo)
        {
            try
            {
                LineDataInputValuesSM resetLine = ResetStateValues();
                AllStatemachines[sMNo].Clear();
                AllStatemachines[sMNo].Add(resetLine);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. ClearStateMachine()", ex.Message);
            }
        }

        /// <summary>
        /// Same pairing rule as LoadStateMachine but for one state machine: only its list is
        /// cleared and entries with another parsed number are ignored, so the other nine keep their
        /// lines.
        /// </summary>
        public void RestoreStateMachineList(Dictionary<DeviceValueId, object> m_VirtualMemorySM, UInt16 smNbRestored)
        {
            try
            {
                LineDataInputValuesSM lineValue = new LineDataInputValuesSM();
                AllStatemachines[smNbRestored].Clear();
                foreach (var item in m_VirtualMemorySM)
                {
                    DeviceValueId getID = item.Key;
                    UInt16 stateMachineNumber = GetStatemachineNumber(getID.ToString());
                    if (stateMachineNumber == smNbRestored)
                    {
                        if (getID.ToString().Contains("Command"))
                        {
                            lineValue = new LineDataInputValuesSM();
                            lineValue.CommandValue = (uint)item.Value;
                        }
                        else
                        {
                            lineValue.DataValue = (uint)item.Value;
                            CommandDataTranslation ourState = new CommandDataTranslation(lineValue.CommandValue, lineValue.DataValue);
                            lineValue.CommandSM = ourState.CommadSM;
                            lineValue.SignalTypeSM = ourState.SignalTypeSM;
                            lineValue.SignalNumberSM = ourState.SignalNumberSM;
                            lineValue.DataTypeSM = ourState.DataTypeSM;
                            lineValue.DataTypeCMD = ourState.DataTypeCMD;
                            lineValue.DataValueSM = ourState.DataValueSM;
                            AllStatemachines[stateMachineNumber].Add(lineValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. LoadStateMachine()", ex.Message);
            }
        }

        /// <summary>
        /// Builds the line for command 0 and data 0 with its decoded texts; used as the initial
        /// line and by ResetState.
        /// </summary>
        private LineDataInputValuesSM ResetStateValues()
        {
            uint cmdValue = (uint)0;
            uint dataValue = (uint)0;
            LineDataInputValuesSM lineValue = new LineDataInputValuesSM();
            lineValue = new LineDataInputValuesSM();
            lineValue.CommandValue = cmdValue;
            lineValue.DataValue = dataValue;
            CommandDataTranslation ourState = new CommandDataTranslation(cmdValue, dataValue);
            lineValue.CommandSM = ourState.CommadSM;
            lineValue.SignalTypeSM = ourState.SignalTypeSM;
            lineValue.SignalNumberSM = ourState.SignalNumberSM;
            lineValue.DataTypeSM = ourState.DataTypeSM;
            lineValue.DataTypeCMD = ourState.DataTypeCMD;
            lineValue.DataValueSM = ourState.DataValueSM;
            return lineValue;
        }

        /// <summary>
        /// Same decoding as ResetStateValues for any pair of words; the result is returned, not
        /// stored.
        /// </summary>
        public LineDataInputValuesSM GetStateValue(UInt32 cmd, UInt32 data)
        {
            LineDataInputValuesSM lineValue = new LineDataInputValuesSM();
            lineValue.CommandValue = cmd;
            lineValue.DataValue = data;
            CommandDataTranslation ourState = new CommandDataTranslation(cmd, data);
            lineValue.CommandSM = ourState.CommadSM;
            lineValue.SignalTypeSM = ourState.SignalTypeSM;
            lineValue.SignalNumberSM = ourState.SignalNumberSM;
            lineValue.DataTypeSM = ourState.DataTypeSM;
            lineValue.DataTypeCMD = ourState.DataTypeCMD;
            lineValue.DataValueSM = ourState.DataValueSM;
            return lineValue;
        }
        
        public bool IsStateMachineFull(UInt16 sMNo)
        {
            try
            {
                if (AllStatemachines[sMNo].Count() >= 100)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. IsStateMachineFull()", ex.Message);
                return true;
            }
        }
        
        public static bool IsStateMachinesInUse()
        {
            try
            {
                bool returnValue = false;
                for (int i = 1; i < 11; i++)
                {
                    UInt16 statemachineNumber = (UInt16)i;
                    if (AllStatemachines[statemachineNumber].Count() >= 2)
                    {
                        if (AllStatemachines[statemachineNumber].ElementAt(1).CommandValue != 0)
                            return true;
                    }
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. IsStateMachinesInUse()", ex.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Appends at the end only while under the cap; on a full state machine newState is dropped
        /// without notice.
        /// </summary>
        public void AddState(UInt16 sMNo, LineDataInputValuesSM newState)
        {
            try
            {
                if (!IsStateMachineFull(sMNo))
                    AllStatemachines[sMNo].Add(newState);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. InsertState()", ex.Message);
            }

        }

        public void InsertState(UInt16 sMNo, UInt16 line, LineDataInputValuesSM newState)
        {
            try
            {
                AllStatemachines[sMNo].Insert(line + 1, newState);
                if (AllStatemachines[sMNo].Count() > 100)
                    AllStatemachines[sMNo].RemoveAt(AllStatemachines[sMNo].Count() - 1);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. InsertState()", ex.Message);
            }
        }
        
        public void RemoveState(UInt16 sMNo, UInt16 line) 
        {
            try
            {
                if (line > 0)
                    AllStatemachines[sMNo].RemoveAt(line);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. RemoveState()", ex.Message);
            }
        }
        
        public void ResetState(UInt16 sMNo, UInt16 line)
        {
            try
            {
                AllStatemachines[sMNo].RemoveAt(line);
                AllStatemachines[sMNo].Insert(line, ResetStateValues());
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. ResetState()", ex.Message);
            }
        }
       
        public void Replace(UInt16 sMNo, UInt16 line, LineDataInputValuesSM newSMElement)
        {
            try
            {
                if (line > 0)
                {
                    AllStatemachines[sMNo].RemoveAt(line);
                    AllStatemachines[sMNo].Insert(line, newSMElement);
                }
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. Replace()", ex.Message);
            }
        }
        /// <summary>
        /// Reads the number from character 12 on, just past the 12-character prefix of names such
        /// as "StateMachine10Command3", where the two characters "10" parse. For
        /// "StateMachine2Data5" the pair "2D" fails and the single "2" is used. An id that parses
        /// neither way gives 0, while an id shorter than 14 characters makes Substring throw
        /// instead.
        /// </summary>
        public UInt16 GetStatemachineNumber(string id)
        {
            string sub = id.Substring(12, 2);
            string sub1 = id.Substring(12, 1);
            UInt16 sMNumber;
            if (UInt16.TryParse(id.Substring(12, 2), out sMNumber))
            {
                return sMNumber;
            }
            else if (UInt16.TryParse(id.Substring(12, 1), out sMNumber))
            { 
                return sMNumber;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// List index i becomes line number i + 1, so for state machine 3 index 0 is written as
        /// StateMachine3Command1 and StateMachine3Data1, matching how LoadStateMachine reads them
        /// back. The dictionary is cleared first; any exception ends the loop in the catch with
        /// only the lines already added.
        /// </summary>
        public void GetStateMachineVirtualMemory(UInt16 statemachineNumber)
        {
            try
            {
                m_VirtualMemorySMChanged.Clear();
                UInt16 smIndex = statemachineNumber;
                
                UInt16 lineNumber = 1;
                foreach (var item in AllStatemachines[smIndex])
                {
                    DeviceValueId lineCommandNumker = Common.Reflection.EnumHelper.Parse<DeviceValueId>($"StateMachine{smIndex}Command{lineNumber}");
                    m_VirtualMemorySMChanged.Add(lineCommandNumker, item.CommandValue);
                    DeviceValueId lineDataNumker = Common.Reflection.EnumHelper.Parse<DeviceValueId>($"StateMachine{smIndex}Data{lineNumber}");
                    m_VirtualMemorySMChanged.Add(lineDataNumker, item.DataValue);
                    lineNumber++;
                }
               
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StateMachineList and func. GetStateMachineVirtualMemory()", ex.Message);
            }
        }
        public static string GetStateMachineHeader(UInt16 smNbChgHeader)
        {
            string inUse = CompanyNameOEM.OEMLanguageString("Global_NotInUse");
            if (AllStatemachines[smNbChgHeader].Count() > 1)
            {
                if (AllStatemachines[smNbChgHeader].ElementAt(1).CommandValue != 0)
                    inUse = CompanyNameOEM.OEMLanguageString("Global_InUse");
            }
            string sMHeadeString = "SM {0} {1} :";
            sMHeadeString = string.Format(sMHeadeString, smNbChgHeader, inUse).Replace("{{1}}", "{0}");
            return sMHeadeString;
        }
    }
}
