namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    /// <summary>
    /// A state-machine data type and the text shown for it.
    /// </summary>
    public class DataTypeInfo
    {
        private DeviceValueEnumsSM.SMDataType dataType;
        private string textValue;

        /// <summary>
        /// Enum value of the data type
        /// </summary>
        public DeviceValueEnumsSM.SMDataType DataTypeValue { get => dataType; private set => dataType = value; }
        /// <summary>
        /// Text shown for the data type
        /// </summary>
        public string TextValueValue { get => textValue; private set => textValue = value; }

        public DataTypeInfo(DeviceValueEnumsSM.SMDataType dtType, string txt)
        {
            DataTypeValue = dtType;
            TextValueValue = txt;
        }

        /// <summary>
        /// Leaves the text empty.
        /// </summary>
        public DataTypeInfo(DeviceValueEnumsSM.SMDataType dtType)
            : this(dtType, "")
        {
        }

        /// <summary>
        /// Defaults to NotUsed with empty text.
        /// </summary>
        public DataTypeInfo()
            : this(DeviceValueEnumsSM.SMDataType.NotUsed, "")
        {
        }
    }
}
