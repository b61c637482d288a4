namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    /// <summary>
    /// One entry of the state-machine function ComboBox: the command, the text shown for it and
    /// the data type name the command gives its value ("" when the data type's own name is used).
    /// </summary>
    public class SMCommandTypeInfo
    {
        private DeviceValueEnumsSM.SMCommandType commandTag;
        private string textValue;
        private string dataTypeCMD;

        /// <summary>
        /// Enum value for SM command
        /// </summary>
        public DeviceValueEnumsSM.SMCommandType CommandTag { get => commandTag; private set => commandTag = value; }
        /// <summary>
        /// Text in the ComboBox of functions
        /// </summary>
        public string TextValueValue { get => textValue; private set => textValue = value; }
        /// <summary>
        /// Data type name given by the command, e.g. the register type; "" falls back to the data type name.
        /// </summary>
        public string DataTypeCMD { get => dataTypeCMD; private set => dataTypeCMD = value; }

        public SMCommandTypeInfo(DeviceValueEnumsSM.SMCommandType cmdType, string txt, string dataTypeTxt)
        {
            CommandTag = cmdType;
            TextValueValue = txt;
            DataTypeCMD = dataTypeTxt;
        }

        public SMCommandTypeInfo(DeviceValueEnumsSM.SMCommandType cmdType, string txt)
            : this(cmdType, txt, "")
        {
        }
    }
}
