/*
 * Holds one state-machine line: the raw command and data words exchanged with the device, plus the
 * decoded texts and value that StateMachineList fills from a CommandDataTranslation of those two
 * words. As a struct, each list Add or foreach yields a copy, so setting a property on a retrieved
 * line leaves the stored entry unchanged.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public struct LineDataInputValuesSM
    {
        private UInt32 cmdValue;
        private uint dataValue;
        private DeviceValueEnumsSM.DataTypeUI smIsBoxInput;
        private DeviceValueEnumsSM.SMDataType  smDataTypeInput;
        private string commandSM;
        private string signalTypeSM;
        private string signalNumberSM;
        private string dataTypeSM;
        private string dataTypeCMD;
        /// <summary>
        /// Decoded value of the line; SMExcelData writes an empty cell when it is null.
        /// </summary>
        private object dataValueSM;

        public UInt32 CommandValue { get => cmdValue; set => cmdValue = value; }
        public UInt32 DataValue { get => dataValue; set => dataValue = value; }
        public DeviceValueEnumsSM.DataTypeUI SMIsBoxInputValue { get => smIsBoxInput; set => smIsBoxInput = value; }
        public DeviceValueEnumsSM.SMDataType SMDataTypeInputValue { get => smDataTypeInput; set => smDataTypeInput = value; }
        public string CommandSM { get => commandSM; set => commandSM = value; }
        public string SignalTypeSM { get => signalTypeSM; set => signalTypeSM = value; }
        public string SignalNumberSM { get => signalNumberSM; set => signalNumberSM = value; }
        public string DataTypeSM { get => dataTypeSM; set => dataTypeSM = value; }
        /// <summary>
        /// When non-empty, SMExcelData shows this in the data format column in place of DataTypeSM.
        /// </summary>
        public string DataTypeCMD { get => dataTypeCMD; set => dataTypeCMD = value; }
        public object DataValueSM { get => dataValueSM; set => dataValueSM = value; }

    }
}
