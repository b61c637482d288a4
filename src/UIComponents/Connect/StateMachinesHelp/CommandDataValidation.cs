using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM;
using System;
using System.Linq;
using System.Text;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    /// <summary>
    /// Class CommandDataValidation: From BytaArray Check that values are okay
    /// </summary>
    public class CommandDataValidation
    {
        #region Variables

        #region  Signal Variables
        
        //From Signal
        /// <summary>
        /// From Signal
        /// </summary>
        public string ErrorTxt { get; set; }

        #endregion Command Variables

        #region Error  variables

        /// <summary>
        /// From Signal
        /// </summary>
        public SMError IsError { get; set; }

        #endregion

        #region  Private Enum Variables

        SMDataType m_Datatype;

        #endregion
        
        #endregion

        #region Private Variables
        byte[] m_CommandValueBytes = new byte[4];
        byte[] m_FloatValueBytes = new byte[4];
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cmdValue">Current in stack commnd</param>
        /// <param name="dataValue">Current in stack data</param>
        public CommandDataValidation(UInt32 cmdValue, UInt32 dataValue)
        {
            // Checks run in a fixed chain: command, signal type, signal number, data value; each
            // later check only runs when the earlier ones pass, so only the first failure is
            // reported.
            try
            {

                //This shall be made frist
                IsError = SMError.None;
                //Get Command
                m_CommandValueBytes = BitConverter.GetBytes(cmdValue);
                //Get command byte
                SMCommandType cmdByte = (SMCommandType)m_CommandValueBytes[3];
                //Get SignalType byte
                byte sgtypeByte = m_CommandValueBytes[2];
                //Get SignalType byte
                byte sgnumByte = m_CommandValueBytes[1];
                //Get cmd items
                ICommandPickData getCmd = CommandDescription.GetCommandTransObjs(cmdByte);
                //Check that it is okay
                if (CommandOk(getCmd))
                {
                    //Get Signal
                    ISignalPickData SignalTypeItems = CommandDescription.GetSignalDataTransObjs((SMSignalTypeAll)sgtypeByte);
                    //Check that Signal Type is Okay
                    if (SignalTypeOK(getCmd, SignalTypeItems, sgtypeByte))
                    {
                        //Check that signal number is okay
                        if (SignalNumberOK(getCmd, SignalTypeItems, sgnumByte))
                        {
                            //Get data type
                            m_Datatype = GetDataType(getCmd, SignalTypeItems);
                            // Only reached after the signal checks pass, which keeps GetDataType
                            // from being called with a null command entry.
                            IDataTypeTranslation getData = CommandDescription.GetDataTypeTransObjs(m_Datatype);
                            //Check the data value that it is Okay
                            DataValueOK(getData, m_Datatype, dataValue);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataValidation and func. CommandDataValidation()", ex.Message);
                // Any exception escaping the chain is reported as an error with a fixed English
                // text, overwriting an earlier warning.
                IsError = SMError.Error;
                ErrorTxt = "Unknown";
            }
        }
        /// <summary>
        /// Check that the command is known
        /// </summary>
        /// <param name="getCmd">Item from the Enum</param>
        /// <returns>true if the command is known</returns>
        private bool CommandOk(ICommandPickData getCmd)
        {
            // Starts true so a known command passes; only a null lookup fails it.
            bool functionReturnBoolean = true;
            try
            {
                if (getCmd == null)
                {
                    // An unknown command is an Error, not a Warning, and stops all later checks.
                    IsError = SMError.Error;
                    // Text is looked up in the language table at the moment of failure.
                    ErrorTxt = CompanyNameOEM.OEMLanguageString("Global_SM_CMD_UNKNOWN_ERROR");
                    functionReturnBoolean = false;
                }
                return functionReturnBoolean;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataValidation and func. GetCommandName()", ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Check that the signal type is valid for the command
        /// </summary>
        /// <param name="getCmd">Item from the Enum</param>
        /// <param name="signalItems">All Enums in the Enum</param>
        /// <param name="sgType">current byte to be searched for</param>
        /// <returns>true if the signal type is correct</returns>
        private bool SignalTypeOK(ICommandPickData getCmd, ISignalPickData signalItems, byte sgType)
        {
            // When IsError is already set, both branches leave the result true, so this check
            // neither fails nor overwrites an earlier message.
            bool functionReturnBoolean = true;
            try
            {
                if (signalItems != null)
                {
                    //No errors
                    if (IsError == SMError.None)
                    {
                        //Check Signal Type
                        Type sgByte = getCmd.CommandSignalType;
                        // The byte must equal the raw value of a member of the command's signal
                        // type enum; a known signal type that the command does not accept is only
                        // a Warning.
                        if (IsSignalTypeCorrect(sgType, sgByte) == false)
                        {
                            IsError = SMError.Warning;
                            ErrorTxt = CompanyNameOEM.OEMLanguageString("Global_SM_CMD_SIGNALTYPE_ERROR");
                            functionReturnBoolean = false;
                        }
                    }

                }
                else
                {
                    //No errors
                    if (IsError == SMError.None)
                    {
                        // A signal type byte with no table entry is an Error, stronger than the
                        // mismatch above.
                        IsError = SMError.Error;
                        ErrorTxt = CompanyNameOEM.OEMLanguageString("Global_SM_SIGNALTYPE_UNKNOWN_ERROR");
                        functionReturnBoolean = false;
                    }
                }
                return functionReturnBoolean;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataValidation and func. GetSignalTypeName()", ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Check if signal type is correst
        /// </summary>
        /// <param name="sgType">Byte</param>
        /// <param name="enumType">enum type</param>
        /// <returns>true if the byte is a value of the enum type</returns>
        private bool IsSignalTypeCorrect(byte sgType, Type enumType)
        {
            // Starts false, so an empty enum or a reflection failure rejects every byte.
            bool functionReturnBoolean = false;
            //Loop items
            try
            {
                // The enum type is supplied by the command entry at runtime; a null type throws
                // and is reported as a mismatch.
                EnumValueWithRawValue[] evrvs = Common.Reflection.EnumHelper.GetAllValues(enumType);

                //Loop values
                foreach (EnumValueWithRawValue val in evrvs)
                {
                    //Check values
                    if (((byte)val.RawValue) == sgType)
                    {
                        // The raw value is narrowed to a byte, so members above 255 compare on
                        // their low byte only.
                        functionReturnBoolean = true;
                        break;
                    }

                }
                return functionReturnBoolean;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataValidation and func. IsSignalTypeCorrect()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Check the signal number
        /// </summary>
        /// <param name="cmdItems">Item from the Enum</param>
        /// <param name="sgTypeitemsignalType">All Enums in the Enum</param>
        /// <param name="sgNumber">current byte to be searched for</param>
        /// <returns>true if the signal number is correct</returns>
        private bool SignalNumberOK(ICommandPickData cmdItems, ISignalPickData sgTypeitemsignalType, byte sgNumber)
        {
            // Defaults true, so a prior Error skips this check without adding a message; a prior
            // Warning does not skip it.
            bool FunctionReturnBoolean = true;
            try
            {
                //No errors
                if (IsError != SMError.Error)
                {
                    //Check if value shall be not used
                    if (cmdItems.CommandSignalNumber == SMSignalNr.Not_Used)
                    {
                        // Commands with no signal number require the byte to be zero; any other
                        // value is a Warning.
                        if (sgNumber != 0)
                        {
                            IsError = SMError.Warning;
                            ErrorTxt = CompanyNameOEM.OEMLanguageString("Global_Signal_Number_Abbreviation") +  " "  + CompanyNameOEM.OEMLanguageString("Global_Not_Used");
                            FunctionReturnBoolean = false;
                        }
                    }
                    else if(cmdItems.CommandSignalNumber == SMSignalNr.Command_SignalNo)
                    {
                        // The range comes from the command entry when the command itself defines
                        // the signal numbers.
                        FunctionReturnBoolean = IsCommandSignalNumberOK(cmdItems, sgNumber);
                    }
                    else
                    {
                        // Otherwise the range belongs to the signal type; sgTypeitemsignalType is
                        // not null-checked and a null throws into the catch, returning false.
                        FunctionReturnBoolean = IsSgTypeSignalNumberOK(sgTypeitemsignalType, sgNumber);
                    }
                }
                return FunctionReturnBoolean;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataValidation and func. GetSignalNumberName()", ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Check SignalType value is the ranges that should be there
        /// </summary>
        /// <param name="cmdItems">Current Command in stack</param>
        /// <param name="sgNumber">current value</param>
        /// <returns>true if value is correct</returns>
        private bool IsCommandSignalNumberOK(ICommandPickData cmdItems, byte sgNumber)
        {
            //Output value
            bool outputValue = false;
            try
            {
                // Both bounds are inclusive, e.g. with range 1 to 8 the numbers 1 and 8 pass and 0
                // and 9 fail.
                if (sgNumber <= cmdItems.CommandSignalNumberMax && sgNumber >= cmdItems.CommandSignalNumberMin)
                {
                    outputValue = true;
                }
                else
                {
                    // Out of range is a Warning and overwrites any earlier Warning text.
                    IsError = SMError.Warning;
                    // Message shows the allowed inclusive range, e.g. "[1-8]" after the translated
                    // prefix.
                    ErrorTxt = CompanyNameOEM.OEMLanguageString("Global_Signal_Number_Abbreviation") + " " + CompanyNameOEM.OEMLanguageString("Global_Range") + " [" + cmdItems.CommandSignalNumberMin.ToString() + "-" + cmdItems.CommandSignalNumberMax.ToString() + "]";
                }
                return outputValue;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataValidation and func. IsCommandSignalNumberOK()", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Check SignalType value is the ranges that should be there
        /// </summary>
        /// <param name="signalItems">Current Command in stack</param>
        /// <param name="sgNumber">current value</param>
        /// <returns>true if value is correct</returns>
        private bool IsSgTypeSignalNumberOK(ISignalPickData signalItems, byte sgNumber)
        {
            //Output value
            bool outputValue = false;
            try
            {
                // Inclusive bounds as in IsCommandSignalNumberOK, but taken from the signal type
                // entry.
                if (sgNumber <= signalItems.SignalTypeSignalNumberMax && sgNumber >= signalItems.SignalTypeSignalNumberMin)
                {
                    outputValue = true;
                }
                else
                {
                    // Out of range is a Warning and overwrites any earlier Warning text.
                    IsError = SMError.Warning;
                    ErrorTxt = CompanyNameOEM.OEMLanguageString("Global_Signal_Number_Abbreviation") + " " + CompanyNameOEM.OEMLanguageString("Global_Range") + " [" + signalItems.SignalTypeSignalNumberMin.ToString() + "-" + signalItems.SignalTypeSignalNumberMax.ToString() + "]";
                }
                return outputValue;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataValidation and func. IsSgTypeSignalNumberOK()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Check the data value for its data type
        /// </summary>
        /// <param name="dtItem">Translations and Error check</param>
        /// <param name="dtype">Data type of the value</param>
        /// <param name="dValue">Current value i the enum</param>
        /// <returns>result of the data value check</returns>
        private bool DataValueOK(IDataTypeTranslation dtItem,SMDataType dtype, UInt32 dValue)
        {
            //Format data
            Object dataToCheck = dValue;
            //Format data for float
            if (dtype == SMDataType.NetDataType_Float_F32)
            {
                // The data word's bits are reinterpreted as a float, so the limit check sees e.g.
                // 1.5 rather than the integer 1069547520.
                m_FloatValueBytes = BitConverter.GetBytes(dValue);
                // A NaN or infinity bit pattern also reaches IsDataValueOk as text such as "NaN".
                float fl = BitConverter.ToSingle(m_FloatValueBytes, 0);
                dataToCheck = fl;
            }
            //Get value
            return IsDataValueOk(dtItem, dataToCheck);
          
        }
        
        /// <summary>
        /// From byte values get the enume data type for data that
        /// shall be sent
        /// </summary>
        /// <param name="cmdItems">Item from the Enum</param>
        /// <param name="SignalTypeItems">Item from the Enum</param>
        /// <returns>SMDataType enume value</returns>
        private SMDataType GetDataType(ICommandPickData cmdItems, ISignalPickData SignalTypeItems)
        {
            //Output string
            SMDataType dataTypeOutput = SMDataType.NotUsed;
            try
            {
                //Check if value shall be not used
                if (cmdItems.CommandDataType == SMDataType.SignalData)
                {
                    dataTypeOutput = SignalTypeItems.SignalTypeData;
                }
                else
                {
                    dataTypeOutput = cmdItems.CommandDataType;
                }
                //Output
                return dataTypeOutput;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataValidation and func. GetDataType()", ex.Message);
                // On failure the default NotUsed is returned; a null cmdItems cannot reach here
                // through the constructor.
                return dataTypeOutput;
            }
        }
        /// <summary>
        /// Check Real Time vaule is the ranges that should be there
        /// </summary>
        /// <param name="dtItem">Translations and Error check</param>
        /// <param name="value">current value as real time or float</param>
        /// <returns>Always true; a failed check sets IsError and ErrorTxt</returns>
        private bool IsDataValueOk(IDataTypeTranslation dtItem, Object value)
        {
            //Output value
            bool outputValue = true;
            //Check value
            if (dtItem.IsOkay(value.ToString()) == false)
            {
                // Only the first problem is kept; an earlier Warning or Error keeps its text.
                if (IsError == SMError.None)
                {
                    // The data type's own error text is appended after the translated "data"
                    // prefix.
                    ErrorTxt = CompanyNameOEM.OEMLanguageString("Global_Data") + " " + dtItem.ErrorText;
                    IsError = SMError.Warning;
                }
            }
            // Always true whatever the check found; callers must read IsError and ErrorTxt for the
            // result.
            return outputValue;
        }
    }
}
