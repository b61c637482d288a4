/*
 * Holds three static lookup tables and three search methods that turn state-machine command,
 * signal and data type values into localized labels plus editing metadata. Command and signal
 * entries are grouped, so every member of a group shares one set of parameters such as value type,
 * signal number role, range and data type. The SMDataType given to many command and signal groups
 * is the same key the data type table is searched by, so a caller can go from a command or signal
 * to its group and then to the input control and numeric range for its value. The tables are built
 * once during static initialization, and each label is fetched then through
 * CompanyNameOEM.OEMLanguageString.
 */
using System;
using System.Linq;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    /// <summary>
    /// Description translations for commands, signals and datatypes in state machines
    /// </summary>
    public class CommandDescription
    {
        /// <summary>
        /// Command groups, searched by GetCommandTransObjs. Each CommandPickData bundles the
        /// commands that are edited the same way, and its constructor overload picks which extras
        /// apply: an option enum type, an optional bool flag, an SMSignalNr role, an optional
        /// number range and an SMDataType. For example, the three register groups for U16, U32 and
        /// F32 all use Command_SignalNo with range 0 to 15 and differ only in data type, while
        /// SM_CMD_SET_VAI uses range 1 to 16. The read and write address commands carry a third
        /// string, a register type label. Lookups return the first group containing a tag, so a
        /// command listed in two groups would only ever resolve to the earlier one.
        /// </summary>
        public static readonly ICommandPickData[] _CCommandTransArray =
            new ICommandPickData[]
        {
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_END_STATE_MACHINE, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_END_STATE_MACHINE") ),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_SEND_ALARM, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_SEND_ALARM") )
            },
            typeof(CommandValueNotUsed)
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_I_O_ON_STATUS, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_I_O_ON_STATUS") ),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_I_O_OFF_STATUS, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_I_O_OFF_STATUS") )
            },
            typeof(SMSignalTypeOption),
            true,
            SMSignalNr.SignalType_SignalNo,
            SMDataType.IO_Line_Number
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_DELAY_WAIT_ON, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_DELAY_WAIT_ON")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_DELAY_WAIT_OFF, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_DELAY_WAIT_OFF"))
            },
            typeof(SMSignalTypeOption),
            SMSignalNr.SignalType_SignalNo,
            SMDataType.NetDataType_UInt_U32
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_PRESET_COUNTER, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_PRESET_COUNTER")) ,
                new SMCommandTypeInfo(SMCommandType.SM_CMD_PRESET_TIME, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_PRESET_TIME"))
            },
            typeof(SMSignalTypeOption),
            true,
            SMSignalNr.SignalType_SignalNo,
            SMDataType.NetDataType_UInt_U32
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_HIGH_LIMIT, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_HIGH_LIMIT")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_LOW_LIMIT, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_LOW_LIMIT"))
            },
            typeof(SMSignalTypeOption_Limits),
            SMSignalNr.SignalType_SignalNo,
            SMDataType.SignalData
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_SET_OUTPUT_ON, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_SET_OUTPUT_ON")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_SET_OUTPUT_OFF, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_SET_OUTPUT_OFF"))
            },
            typeof(SMSignalTypeOption_Set_Output),
            SMSignalNr.SignalType_SignalNo
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_TIME_OF_DAY, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_TIME_OF_DAY")) 
            },
            SMDataType.Time_HHMMSS
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_GOTO_STATE, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_GOTO_STATE"))
            },
            SMDataType.Goto_Line_Number
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_READ_ADR_U16REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_READ_ADR_U16REG"),
                    CompanyNameOEM.OEMLanguageString("Global_Register_Type_U16")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_WRITE_U16REG_ADR, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_WRITE_U16REG_ADR"),
                    CompanyNameOEM.OEMLanguageString("Global_Register_Type_U16")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_READ_ADR_U32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_READ_ADR_U32REG"),
                    CompanyNameOEM.OEMLanguageString("Global_Register_Type_U32")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_WRITE_U32REG_ADR, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_WRITE_U32REG_ADR"),
                    CompanyNameOEM.OEMLanguageString("Global_Register_Type_U32")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_READ_ADR_F32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_READ_ADR_F32REG"),
                    CompanyNameOEM.OEMLanguageString("Global_Register_Type_Float")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_WRITE_F32REG_ADR, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_WRITE_F32REG_ADR"),
                    CompanyNameOEM.OEMLanguageString("Global_Register_Type_Float")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_SET_U16REG_VALUE, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_SET_U16REG_VALUE")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_INC_U16REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_INC_U16REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_DEC_U16REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_DEC_U16REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_HIGH_LIMIT_U16REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_HIGH_LIMIT_U16REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_LOW_LIMIT_U16REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_LOW_LIMIT_U16REG")),
            },
            SMSignalNr.Command_SignalNo, 0, 15,
            SMDataType.NetDataType_UInt_U16
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_SET_U32REG_VALUE, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_SET_U32REG_VALUE")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_INC_U32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_INC_U32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_DEC_U32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_DEC_U32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_HIGH_LIMIT_U32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_HIGH_LIMIT_U32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_LOW_LIMIT_U32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_LOW_LIMIT_U32REG")),
            },
            SMSignalNr.Command_SignalNo, 0, 15,
            SMDataType.NetDataType_UInt_U32
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_SET_F32REG_VALUE, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_SET_F32REG_VALUE")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_INC_F32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_INC_F32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_DEC_F32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_DEC_F32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_HIGH_LIMIT_F32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_HIGH_LIMIT_F32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_LOW_LIMIT_F32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_LOW_LIMIT_F32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_MULTIPLY_F32, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_MULTIPLY_F32")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_DIVIDE_F32, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_DIVIDE_F32")),
            },
            SMSignalNr.Command_SignalNo, 0, 15,
            SMDataType.NetDataType_Float_F32
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_SET_VAI, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_SET_VAI")), 
            },
            SMSignalNr.Command_SignalNo, 1, 16,
            SMDataType.Register_Number_Abbreviation
            ),
            new CommandPickData( new SMCommandTypeInfo[]
            {
                new SMCommandTypeInfo(SMCommandType.SM_CMD_ADD_U16REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_ADD_U16REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_SUB_U16REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_SUB_U16REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_ADD_U32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_ADD_U32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_SUB_U32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_SUB_U32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_ADD_F32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_ADD_F32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_SUB_F32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_SUB_F32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_CONVU16_U32, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_CONVU16_U32")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_CONVU32_U16, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_CONVU32_U16")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_CONVU16_F32, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_CONVU16_F32")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_CONVF32_U16, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_CONVF32_U16")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_CONVU32_F32, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_CONVU32_F32")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_CONVF32_U32, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_CONVF32_U32")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_MULTIPLY_F32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_MULTIPLY_F32REG")),
                new SMCommandTypeInfo(SMCommandType.SM_CMD_DIVIDE_F32REG, CompanyNameOEM.OEMLanguageString("Global_SM_CMD_DIVIDE_F32REG")),
            },
            SMSignalNr.Command_SignalNo, 0, 15,
            SMDataType.Register_Number_Abbreviation
            )
        };

        /// <summary>
        /// Signal groups, searched by GetSignalDataTransObjs, each pairing signal types with a
        /// number range and a data type. Not_Used has neither range nor data type. The pump monitor
        /// allows 1 to 8, and the analog, internal flag and virtual analog high, low, pulse and
        /// time variants allow 1 to 16 as U32. The plain analog, process value and virtual analog
        /// signals allow 1 to 16 as F32, and the digital inputs and outputs allow 1 to 32 as U32.
        /// As with commands, only the first group holding a signal type is ever returned.
        /// </summary>
        public static readonly ISignalPickData[] _CSignalTransArray =
            new ISignalPickData[]
        {
            new SignalPickData( new SignalTypeInfo[]
            {
                new SignalTypeInfo(SMSignalTypeAll.Not_Used, CompanyNameOEM.OEMLanguageString("Global_Not_Used") )
            }
            ),
            new SignalPickData( new SignalTypeInfo[]
            {
                new SignalTypeInfo(SMSignalTypeAll.Pump_Monitor_Uppercase, CompanyNameOEM.OEMLanguageString("Global_Pump_Monitor_Uppercase"))
            },
            1, 8,
            SMDataType.NetDataType_UInt_U32
            ),
            new SignalPickData( new SignalTypeInfo[]
            {
                new SignalTypeInfo(SMSignalTypeAll.Analog_Input_Acronym_High_Pulses_Uppercase, CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_High_Pulses_Uppercase")),
                new SignalTypeInfo(SMSignalTypeAll.Analog_Input_Acronym_High_Time_Uppercase,   CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_High_Time_Uppercase"))   ,
                new SignalTypeInfo(SMSignalTypeAll.Analog_Input_Acronym_High_Uppercase,        CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_High_Uppercase"))        ,
                new SignalTypeInfo(SMSignalTypeAll.Analog_Input_Acronym_Low_Pulses_Uppercase,  CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_Low_Pulses_Uppercase"))  ,
                new SignalTypeInfo(SMSignalTypeAll.Analog_Input_Acronym_Low_Time_Uppercase,    CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_Low_Time_Uppercase"))    ,
                new SignalTypeInfo(SMSignalTypeAll.Analog_Input_Acronym_Low_Uppercase,         CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_Low_Uppercase"))         ,
                new SignalTypeInfo(SMSignalTypeAll.Internal_Flag_Acronym,                      CompanyNameOEM.OEMLanguageString("Global_Internal_Flag_Acronym"))                      ,
                new SignalTypeInfo(SMSignalTypeAll.Internal_Flag_Acronym_Pulses_Uppercase,     CompanyNameOEM.OEMLanguageString("Global_Internal_Flag_Acronym_Pulses_Uppercase"))     ,
                new SignalTypeInfo(SMSignalTypeAll.Internal_Flag_Acronym_Time_Uppercase,       CompanyNameOEM.OEMLanguageString("Global_Internal_Flag_Acronym_Time_Uppercase"))       ,
                new SignalTypeInfo(SMSignalTypeAll.Virtual_Analog_Input_Acronym_High_Pulses_Uppercase,    CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_High_Pulses_Uppercase")),
                new SignalTypeInfo(SMSignalTypeAll.Virtual_Analog_Input_Acronym_High_Time_Uppercase,      CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_High_Time_Uppercase"))  ,
                new SignalTypeInfo(SMSignalTypeAll.Virtual_Analog_Input_Acronym_High_Uppercase,           CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_High_Uppercase"))       ,
                new SignalTypeInfo(SMSignalTypeAll.Virtual_Analog_Input_Acronym_Low_Pulses_Uppercase,     CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_Low_Pulses_Uppercase")) ,
                new SignalTypeInfo(SMSignalTypeAll.Virtual_Analog_Input_Acronym_Low_Time_Uppercase,       CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_Low_Time_Uppercase"))   ,
                new SignalTypeInfo(SMSignalTypeAll.Virtual_Analog_Input_Acronym_Low_Uppercase,            CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_Low_Uppercase"))        ,
            },
             1, 16,
            SMDataType.NetDataType_UInt_U32
            ),
            new SignalPickData( new SignalTypeInfo[]
            {
                new SignalTypeInfo(SMSignalTypeAll.Analog_Input_Acronym, CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym") ),
                new SignalTypeInfo(SMSignalTypeAll.Analog_Output_Acronym, CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym")),
                new SignalTypeInfo(SMSignalTypeAll.Instrumentnet_Process_Value_Abbreviation,  CompanyNameOEM.OEMLanguageString("Global_Instrumentnet_Process_Value_Abbreviation")),
                new SignalTypeInfo(SMSignalTypeAll.Virtual_Analog_Input_Acronym,              CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym")),
            },
             1, 16,
             SMDataType.NetDataType_Float_F32
            ),
            new SignalPickData( new SignalTypeInfo[]
            {
                new SignalTypeInfo(SMSignalTypeAll.Digital_Input_Acronym,         CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym")),
                new SignalTypeInfo(SMSignalTypeAll.Digital_Input_Acronym_Pulses,  CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym_Pulses")),
                new SignalTypeInfo(SMSignalTypeAll.Digital_Input_Acronym_Time,    CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym_Time")),
                new SignalTypeInfo(SMSignalTypeAll.Digital_Output_Acronym,        CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym")),
                new SignalTypeInfo(SMSignalTypeAll.Digital_Output_Acronym_Pulses, CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym_Pulses")),
                new SignalTypeInfo(SMSignalTypeAll.Digital_Output_Acronym_Time,   CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym_Time")),
            },
             1, 32,
            SMDataType.NetDataType_UInt_U32
            ),
        };

        /// <summary>
        /// Data type entries, searched by GetDataTypeTransObjs: each pairs a DataTypeInfo (type
        /// plus label) with the kind of input control and a minimum and maximum held as doubles.
        /// The limits follow the type widths: U16 is 0 to 65535 (2^16 − 1), U32 is 0 to 4294967295
        /// (2^32 − 1), and F32 is ±3.4028234663852886E+38, the largest finite float written as a
        /// double. Time_HHMMSS spans 0 to 24 * 3600 − 1 = 86399 seconds, that is 00:00:00 to
        /// 23:59:59. IO_Line_Number reuses the goto line label but starts at 0 instead of 1.
        /// NotUsed has the literal label "Data", which is not localized. The SignalData entry and
        /// the final entry, whose DataTypeInfo is built with no arguments, use shorter
        /// constructors.
        /// </summary>
        public static readonly IDataTypeTranslation[] _CDataTypeTransArray =
            new IDataTypeTranslation[]
        {
            new DataTypeU32Translation(new DataTypeInfo(SMDataType.NotUsed,                 "Data"),                                            DataTypeUI.cmbbox,    0.0 , 0.0 ),
            new DataTypeU32Translation(new DataTypeInfo(SMDataType.Goto_Line_Number,        CompanyNameOEM.OEMLanguageString("Global_Goto_Line_Number")),                                DataTypeUI.cmbbox,    1.0 , 99.0 ),
            new DataTypeU32Translation(new DataTypeInfo(SMDataType.IO_Line_Number,          CompanyNameOEM.OEMLanguageString("Global_Goto_Line_Number")),                                DataTypeUI.cmbbox,    0.0 , 99.0 ),
            
            new DataTypeU32Translation(new DataTypeInfo(SMDataType.NetDataType_Float_F32,   CompanyNameOEM.OEMLanguageString("Global_NetDataType_Float_F32")),                              DataTypeUI.txtbox,   -3.4028234663852886E+38 , 3.4028234663852886E+38 ),
            new DataTypeU32Translation(new DataTypeInfo(SMDataType.NetDataType_UInt_U16,    CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U16")),                                   DataTypeUI.txtbox,   0.0 ,  65535.0 ),
            new DataTypeU32Translation(new DataTypeInfo(SMDataType.NetDataType_UInt_U32,    CompanyNameOEM.OEMLanguageString("Global_NetDataType_UInt_U32")),                                   DataTypeUI.txtbox,   0.0 , 4294967295.0  ),

            new DataTypeU32Translation(new DataTypeInfo(SMDataType.Register_Number_Abbreviation, CompanyNameOEM.OEMLanguageString("Global_Register_Number_Abbreviation_SM")),         DataTypeUI.cmbbox,    0.0 , 15.0  ),
            new DataTypeU32Translation(new DataTypeInfo(SMDataType.Time_HHMMSS,                 CompanyNameOEM.OEMLanguageString("Global_Time_HHMMSS")),                                               DataTypeUI.timehhmmss,  0 , 24 * 3600 - 1  ),
            new DataTypeU32Translation(new DataTypeInfo(SMDataType.SignalData)),
            new DataTypeU32Translation(new DataTypeInfo(), DataTypeUI.None),
        };


        /// <summary>
        /// Finds the group that holds a command. It pairs every group with each of its tags, keeps
        /// the pairs whose CommandTag equals cmd, and returns the group of the first pair. For
        /// example, SM_CMD_INC_U32REG yields the group with Command_SignalNo, range 0 to 15 and
        /// NetDataType_UInt_U32. The returned object is the shared group instance, so it also
        /// describes SM_CMD_SET_U32REG_VALUE and the other members of that group. Callers must
        /// handle null, which means either that no group holds the command or that the search
        /// failed and was logged.
        /// </summary>
        public static ICommandPickData GetCommandTransObjs(SMCommandType cmd)
        {
            // Any exception raised while the query enumerates the table is caught here, for
            // example one caused by a group whose tag collection is null. The method then falls
            // through to the null return below instead of propagating the exception.
            try
            {
                // This check returns null at once, so the query below never runs over a missing
                // table.
                if (_CCommandTransArray == null) return null;
                // The typed range variables in the from clauses cast each element to the interface
                // or tag type. The nested query flattens the groups into anonymous pairs of group
                // and tag, and the outer query filters and projects back to the group.
                // FirstOrDefault gives null when no tag matches, because the result is an
                // interface type.
                return ( from dataTrans in (from ICommandPickData dataTrans in _CCommandTransArray from SMCommandTypeInfo dataTag in dataTrans.CommandsTags select new { dataTrans, dataTag }) where dataTrans.dataTag.CommandTag == cmd select dataTrans.dataTrans).FirstOrDefault();
            }
            catch (Exception e)
            {
                // The error is written to the program log with the error flag set and the
                // exception message. Execution then continues to the null return, so a caller sees
                // the same result as for an unknown command.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, @"Error in StatemachineControl and func. GetDataTransObjs()",  e.Message);
            }

            // This null return is reached only after an exception has been caught and logged.
            return null;
        }

        /// <summary>
        /// Finds the group that holds a signal type, using the same pairing approach as
        /// GetCommandTransObjs but matching SignalTypeValue. For example,
        /// Digital_Output_Acronym_Time resolves to the digital group with range 1 to 32 and
        /// NetDataType_UInt_U32, and Pump_Monitor_Uppercase resolves to the group with range 1 to
        /// 8. Not_Used resolves to its own group, which carries no range or data type. The result
        /// is the shared group object, or null when nothing matches or an exception occurred.
        /// </summary>
        public static ISignalPickData GetSignalDataTransObjs(SMSignalTypeAll signal)
        {
            // Exceptions raised while the signal groups are enumerated are caught, logged and
            // turned into a null return.
            try
            {
                // This check returns null at once, so the query below never runs over a missing
                // signal table.
                if (_CSignalTransArray == null) return null;
                // Each group is paired with each of its SignalTypeInfo tags, the pairs are
                // filtered on the requested signal, and FirstOrDefault returns the group of the
                // first match, or null when the signal appears in no group.
                return(from signalTrans in (from ISignalPickData signalTrans in _CSignalTransArray from SignalTypeInfo signalTag in signalTrans.SignalTags select new { signalTrans, signalTag }) where signalTrans.signalTag.SignalTypeValue == signal select signalTrans.signalTrans).FirstOrDefault();
            }
            catch (Exception e)
            {
                // The failure is logged with the error flag and the exception message, and the
                // method then returns null like a lookup that found no match.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, @"Error in StatemachineControl and func. GetSignalData()", e.Message);
            }

            // This null return is reached only after an exception has been logged.
            return null;
        }
        /// <summary>
        /// Returns the data type entry for dtype by testing each entry's DataType in table order
        /// and taking the first match. For example, NetDataType_UInt_U16 yields a text box entry
        /// limited to 0 to 65535, and Goto_Line_Number yields a combo box entry limited to 1 to 99.
        /// The table is flat, so unlike the other two lookups no group pairing is needed. The
        /// result is null when no entry carries dtype or when an exception was logged.
        /// </summary>
        public static IDataTypeTranslation GetDataTypeTransObjs(SMDataType dtype)
        {
            // Exceptions raised while the entries are enumerated are caught here, so a null entry
            // in the table, for example, leads to a log record and a null return.
            try
            {
                // This check returns null at once, so Where is never called on a missing table.
                if (_CDataTypeTransArray == null) return null;
                // FirstOrDefault stops at the first entry whose DataType equals dtype, so where
                // two entries share a data type the later one is never returned.
                return _CDataTypeTransArray.Where(dtInfoTrans => dtInfoTrans.DataType == dtype).FirstOrDefault(); 
            }
            catch (Exception e)
            {
                // The exception message is logged with the error flag set, and control falls
                // through to the null return.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, @"Error in StatemachineControl and func. GetDataType()", e.Message);
            }

            // This null return is reached only after a caught and logged exception.
            return null;
        }
    }
}
