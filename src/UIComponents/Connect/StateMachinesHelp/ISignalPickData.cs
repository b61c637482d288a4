/*
 * Read-only description of signal choices: the signal tags, the ushort signal number bounds and
 * the data type.
 */
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public interface ISignalPickData
{
        SignalTypeInfo[] SignalTags { get;}
        ushort SignalTypeSignalNumberMin { get;}
        ushort SignalTypeSignalNumberMax { get;}
        SMDataType SignalTypeData { get;}
    }
}
