/*
 * Pairs a state-machine data type with a UI control kind and a double range, and validates a value
 * given either as a uint or as text, with ErrorText alongside.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM;

    public interface IDataTypeTranslation
    {
        SMDataType DataType { get; }
        DataTypeUI IsBox { get; }
        double DataTypeMinValue { get; }
        double DataTypeMaxValue { get; }
        bool IsOkay(uint value);
        bool IsOkay(string value);
        string ErrorText { get; }
    }
}
