using System;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM;

    /// <summary>
    /// Choices for one group of commands: the signal type enum offered, where the signal number
    /// comes from and its range, and the data type of the value. Commands without a signal type
    /// offer CommandValueNotUsed, so only signal type 0 is valid for them.
    /// </summary>
    public class CommandPickData : ICommandPickData
    {
        /// <summary>
        /// SM command elements for use in a comboBox
        /// </summary>
        public SMCommandTypeInfo[] CommandsTags { get; set; }
        /// <summary>
        /// Enum type of the signal types the commands accept
        /// </summary>
        public Type CommandSignalType { get; private set; }
        public SMSignalNr CommandSignalNumber { get; private set; }
        public ushort CommandSignalNumberMin { get; private set; }
        public ushort CommandSignalNumberMax { get; private set; }
        public SMDataType CommandDataType { get; private set; }
        /// <summary>
        /// True when Not_Used may not be picked as signal type
        /// </summary>
        public bool NotAllowedSignalTypeValues { get; private set; }

        private CommandPickData(SMCommandTypeInfo[] cmdTags, Type signalType, bool notAllowedSignalTypeValues, SMSignalNr signalNr, ushort signalNrMin, ushort signalNrMax, SMDataType dataType)
        {
            CommandsTags = cmdTags;
            CommandSignalType = signalType;
            NotAllowedSignalTypeValues = notAllowedSignalTypeValues;
            CommandSignalNumber = signalNr;
            CommandSignalNumberMin = signalNrMin;
            CommandSignalNumberMax = signalNrMax;
            CommandDataType = dataType;
        }

        /// <summary>
        /// Commands without signal number and data.
        /// </summary>
        public CommandPickData(SMCommandTypeInfo[] cmdTags, Type signalType)
            : this(cmdTags, signalType, false, SMSignalNr.Not_Used, 0, 0, SMDataType.NotUsed)
        {
        }

        public CommandPickData(SMCommandTypeInfo[] cmdTags, Type signalType, bool notAllowedSignalTypeValues, SMSignalNr signalNr, SMDataType dataType)
            : this(cmdTags, signalType, notAllowedSignalTypeValues, signalNr, 0, 0, dataType)
        {
        }

        public CommandPickData(SMCommandTypeInfo[] cmdTags, Type signalType, SMSignalNr signalNr, SMDataType dataType)
            : this(cmdTags, signalType, false, signalNr, 0, 0, dataType)
        {
        }

        public CommandPickData(SMCommandTypeInfo[] cmdTags, Type signalType, SMSignalNr signalNr)
            : this(cmdTags, signalType, false, signalNr, 0, 0, SMDataType.NotUsed)
        {
        }

        /// <summary>
        /// Commands with a data value only.
        /// </summary>
        public CommandPickData(SMCommandTypeInfo[] cmdTags, SMDataType dataType)
            : this(cmdTags, typeof(CommandValueNotUsed), false, SMSignalNr.Not_Used, 0, 0, dataType)
        {
        }

        /// <summary>
        /// Commands whose signal number is a register number in [signalNrMin, signalNrMax].
        /// </summary>
        public CommandPickData(SMCommandTypeInfo[] cmdTags, SMSignalNr signalNr, ushort signalNrMin, ushort signalNrMax, SMDataType dataType)
            : this(cmdTags, typeof(CommandValueNotUsed), false, signalNr, signalNrMin, signalNrMax, dataType)
        {
        }
    }
}
