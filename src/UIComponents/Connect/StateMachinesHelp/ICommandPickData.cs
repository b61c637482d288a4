/*
 * Describes the choices for picking a state-machine command: the command tags, the only property
 * with a setter, the signal kind as a System.Type, the signal number kind with ushort bounds, and
 * the data type.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM;

    public interface ICommandPickData
    {
        SMCommandTypeInfo[] CommandsTags { get; set; }
        Type CommandSignalType { get; }
        SMSignalNr CommandSignalNumber { get; }
        ushort CommandSignalNumberMin { get; }
        ushort CommandSignalNumberMax { get; }
        SMDataType CommandDataType { get; }
        bool NotAllowedSignalTypeValues { get; }
    }
}
