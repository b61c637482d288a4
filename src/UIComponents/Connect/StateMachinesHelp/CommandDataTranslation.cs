using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM;
using System;
using System.Linq;
using System.Text;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    /// <summary>
    /// Class CommandDataTranslation:  From commandItem to a string output
    /// </summary>
    public class CommandDataTranslation
    {
        #region Variables

        #region  Command Variables
        
        //From Command
        /// <summary>
        /// Message te be written
        /// </summary>
        public string CommadSM { get; set; }

         //From Signal
        /// <summary>
        /// From Signal
        /// </summary>
        public string SignalTypeSM { get; set; }

        /// <summary>
        /// From Signal
        /// </summary>
        public string ErrorTxt { get; set; }

        //From Signal
        /// <summary>
        /// From Signal
        /// </summary>
        public string SignalNumberSM { get; set; }

        #endregion Command Variables

        #region Data Variables

        //From Type of Data
        /// <summary>
        /// From Datatype
        /// </summary>
        public string DataTypeSM { get; set; }

        /// <summary>
        /// From Datatype
        /// </summary>
        public Object DataValueSM { get; set; }

        /// <summary>
        /// From Datatype
        /// </summary>
        public string DataTypeCMD { get; set; }

        #endregion 

        #region Error  variables

        /// <summary>
        /// From Signal
        /// </summary>
        public SMError IsError { get; set; }

        #endregion

        #region  Private Enum Variables

        SMDataType m_Datatype;
        public string m_DataTypeCMDName;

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
        public CommandDataTranslation(UInt32 cmdValue, UInt32 dataValue)
        {
            // Every step logs and swallows its exception, so a failure leaves the remaining
            // properties at their defaults (null strings, null value) rather than throwing to the
            // caller.
            try
            {
                //Init
                m_DataTypeCMDName = "" ;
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
                //Get Signal
                ISignalPickData SignalTypeItems = CommandDescription.GetSignalDataTransObjs((SMSignalTypeAll)sgtypeByte);
                //Set Command name
                this.CommadSM = GetCommandName(getCmd,cmdByte);
                // Must run after GetCommandName, which is the only place that fills
                // m_DataTypeCMDName; moving it earlier always yields the empty string set above.
                this.DataTypeCMD = m_DataTypeCMDName;
                //Set SignalTypeName
                this.SignalTypeSM = GetSignalTypeName(getCmd,SignalTypeItems, sgtypeByte);
                //Set SignalNumberName
                this.SignalNumberSM = GetSignalNumberName(getCmd,SignalTypeItems, sgnumByte);
                // The data type depends on both the command and the signal type entry, so it can
                // only be resolved after both lookups; an unknown command gives NotUsed.
                m_Datatype = GetDataType(getCmd, SignalTypeItems);
                IDataTypeTranslation getData = CommandDescription.GetDataTypeTransObjs(m_Datatype);
                // IsError is never set in this class, so it keeps the enum default; the name is
                // only produced when that default equals SMError.None.
                this.DataTypeSM = GetDataTypeName(getData);
                // The raw data word is passed unchanged; GetDataValue decides from m_Datatype
                // whether it is reinterpreted as float, time or text.
                this.DataValueSM = GetDataValue(m_Datatype, dataValue);
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataTranslation and func. CommandDataTranslation()", ex.Message);
            }
        }
        /// <summary>
        /// Get Command Name from Enum value
        /// </summary>
        /// <param name="getCmd">Item from the Enum</param>
        /// <param name="cmd">Value in the enum</param>
        /// <returns>Enum value as in string</returns>
        private string GetCommandName(ICommandPickData getCmd, SMCommandType cmd)
        {
            // Falls back to the enum text of the byte, or to the plain number when the byte has no
            // named member, e.g. 0x2A becomes "42".
            string textToReturn = cmd.ToString();
            
            try
            {
                // A null lookup means the command byte is unknown; the fallback text is returned
                // and m_DataTypeCMDName keeps its empty value.
                if (getCmd != null)
                {
                    foreach (SMCommandTypeInfo sgItem in getCmd.CommandsTags)
                    {
                        if (sgItem.CommandTag == cmd)
                        {
                            // The first matching tag wins; later duplicates of the same command
                            // tag are ignored.
                            textToReturn = sgItem.TextValueValue;
                            // Side effect relied on by the constructor, which copies this into
                            // DataTypeCMD.
                            m_DataTypeCMDName = sgItem.DataTypeCMD;
                            break;
                        }
                    }
                }
                return textToReturn;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataTranslation and func. GetCommandName()", ex.Message);

                return textToReturn;
            }
        }

        /// <summary>
        /// Get Command Name from Enm value
        /// </summary>
        /// <param name="getCmd">Item from the Enum</param>
        /// <param name="cmd">Value in the enum</param>
        /// <returns>Enum value as in string</returns>
        public static string GetDataTypeNameCMD(ICommandPickData getCmd, SMCommandType cmd)
        {
            // Static twin of GetCommandName that returns the data type text instead and touches no
            // instance state; falls back to the command enum text when nothing matches.
            string textToReturn = cmd.ToString();

            try
            {
                if (getCmd != null)
                {
                    foreach (SMCommandTypeInfo sgItem in getCmd.CommandsTags)
                    {
                        if (sgItem.CommandTag == cmd)
                        {
                            textToReturn = sgItem.DataTypeCMD;
                            break;
                        }
                    }
                }
                return textToReturn;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataTranslation and func. GetCommandName()", ex.Message);

                return textToReturn;
            }
        }

        /// <summary>
        /// From the signalType number to text
        /// </summary>
        /// <param name="getCmd">Item from the Enum</param>
        /// <param name="signalItems">All Enums in the Enum</param>
        /// <param name="sgType">current byte to be searched for</param>
        /// <returns>Enum value as in string</returns>
        private string GetSignalTypeName(ICommandPickData getCmd, ISignalPickData signalItems, byte sgType)
        {
            // Without a matching entry the raw byte is shown as a decimal number, e.g. 5 becomes
            // "5".
            string textToReturn = sgType.ToString();
            
            try
            {
                // getCmd is not consulted here; the name comes only from the signal type table.
                if (signalItems != null)
                {
                    foreach (SignalTypeInfo sgItem in signalItems.SignalTags)
                    {
                        // The byte is compared against the integer value of each entry, so the
                        // table must use the same numbering as the signal type byte of the command
                        // word.
                        if ((int)sgItem.SignalTypeValue == sgType)
                        {
                            textToReturn = sgItem.TextValueValue;
                            break;
                        }
                    }
                }
                return textToReturn;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataTranslation and func. GetSignalTypeName()", ex.Message);

                return textToReturn;
            }
        }
        /// <summary>
        /// Get SignalNumber from Enum value
        /// </summary>
        /// <param name="cmdItems">Item from the Enum</param>
        /// <param name="sgTypeitemsignalType">All Enums in the Enum</param>
        /// <param name="sgNumber">current byte to be searched for</param>
        /// <returns>Enum value as in string</returns>
        private string GetSignalNumberName(ICommandPickData cmdItems, ISignalPickData sgTypeitemsignalType, byte sgNumber)
        {
            // Default is the decimal byte, so any number not covered below shows as-is, e.g. 3
            // becomes "3".
            string textToReturn = sgNumber.ToString();
            try
            {
                //From command items
                if (cmdItems != null)
                {
                    //Check if value shall be not used
                    if (cmdItems.CommandSignalNumber == SMSignalNr.Not_Used)
                    {
                        // Only a zero number is relabelled for commands that take no signal
                        // number; a non-zero byte keeps its digits, which the validation class
                        // reports as a warning.
                        if (sgNumber == 0)
                        {
                            // Text comes from the language table, so it follows the current user
                            // interface language.
                            textToReturn = CompanyNameOEM.OEMLanguageString("Global_Not_Used");
                        }
                    }
                }
                return textToReturn;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataTranslation and func. GetSignalNumberName()", ex.Message);

                return textToReturn;
            }
        }
        /// <summary>
        /// Get Data Type Name from the data type item
        /// </summary>
        /// <param name="dataTypeItem">Data type translation item</param>
        /// <returns>Data type name as string</returns>
        private string GetDataTypeName(IDataTypeTranslation dataTypeItem)
        {
            //Output string
            try
            {
                // Stays empty when an error is flagged, so callers see no data type name for a
                // rejected word.
                string outputString = "";
                //Check for errors
                if (IsError == SMError.None)
                {
                    // dataTypeItem is dereferenced unchecked; a null lookup throws here and the
                    // catch returns the empty string.
                    outputString = dataTypeItem.ToString();
                }
                return outputString;
            }
            catch (Exception ex)
            {
                //Show in error
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataTranslation and func. GetSignalNumberName()", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Get correct Data value from Enum value
        /// </summary>
        /// <param name="dtype">Data type of the value</param>
        /// <param name="dValue">Current value i the enum</param>
        /// <returns>return the correct data value that is used to send commands</returns>
        private Object GetDataValue(SMDataType dtype, UInt32 dValue)
        {
            //Output string
            try
            {
                //Format data
                Object dataToSent = dValue;
                //Format data for float
                if (dtype == SMDataType.NetDataType_Float_F32)
                {
                    // Reinterprets the 32 data bits as an IEEE single rather than converting the
                    // integer value.
                    dataToSent = DataFormatTranslation.GetFloatingFromUint32(dValue);
                }
                else if (dtype == SMDataType.Time_HHMMSS)
                {
                    dataToSent = DataFormatTranslation.GetHHMMSS(dValue);
                }
                else if(dtype == SMDataType.NotUsed)
                {
                    // For NotUsed the raw word is replaced by fixed English text, not a language
                    // table string.
                    dataToSent = "Not Used";
                }
                //Send back
                return dataToSent;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataTranslation and func. GetSignalNumberName()", ex.Message);

                // On failure an empty string is returned, so DataValueSM then holds a string
                // rather than a number.
                return "";
            }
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
                //From command items
                if (cmdItems != null)
                {
                    //Check if value shall be not used
                    if (cmdItems.CommandDataType == SMDataType.SignalData)
                    {
                        // SignalData means the command defers to the signal type; SignalTypeItems
                        // is not null-checked and a null throws into the catch, giving NotUsed.
                        dataTypeOutput = SignalTypeItems.SignalTypeData;
                    }
                    else
                    {
                        // Any other value is the command's own fixed data type.
                        dataTypeOutput = cmdItems.CommandDataType;
                    }
                    
                }
                return dataTypeOutput;
            }
            catch (Exception ex)
            {
                //Show in log
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommandDataTranslation and func. GetDataType()", ex.Message);
                // Same result as an unknown command, so a lookup failure and a command without
                // data look alike to callers.
                return SMDataType.NotUsed;
            }
        }

    }
}
