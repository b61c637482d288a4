using System;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM;

    /// <summary>
    /// A state-machine data type with its input box and inclusive value range. ToString gives the
    /// data type's text, which the editor shows as the data label.
    /// </summary>
    public class DataTypeU32Translation : IDataTypeTranslation
    {
        private DataTypeInfo dataTypeInfo;

        public SMDataType DataType { get => dataTypeInfo.DataTypeValue; }
        public DataTypeUI IsBox { get; private set; }
        public double DataTypeMinValue { get; private set; }
        public double DataTypeMaxValue { get; private set; }
        /// <summary>
        /// Text of the error after a failed IsOkay check; "" after a passed one.
        /// </summary>
        public string ErrorText { get; private set; }

        public DataTypeU32Translation(DataTypeInfo dtInfo, DataTypeUI isBox, double minValue, double maxValue)
        {
            dataTypeInfo = dtInfo;
            IsBox = isBox;
            DataTypeMinValue = minValue;
            DataTypeMaxValue = maxValue;
            ErrorText = "";
        }

        public DataTypeU32Translation(DataTypeInfo dtInfo, DataTypeUI isBox)
            : this(dtInfo, isBox, 0.0, 0.0)
        {
        }

        public DataTypeU32Translation(DataTypeInfo dtInfo)
            : this(dtInfo, DataTypeUI.None)
        {
        }

        /// <summary>
        /// True when the value lies in [DataTypeMinValue, DataTypeMaxValue].
        /// </summary>
        public bool IsOkay(uint value)
        {
            return IsInRange(value);
        }

        /// <summary>
        /// True when the text is a number (current culture) in [DataTypeMinValue, DataTypeMaxValue].
        /// </summary>
        public bool IsOkay(string value)
        {
            double number;
            // Text that is no number is out of every range.
            if (!double.TryParse(value, out number))
                number = double.NaN;
            return IsInRange(number);
        }

        private bool IsInRange(double number)
        {
            bool ok = number >= DataTypeMinValue && number <= DataTypeMaxValue;
            ErrorText = ok ? "" : CompanyNameOEM.OEMLanguageString("Global_Range") + " [" + DataTypeMinValue.ToString() + "-" + DataTypeMaxValue.ToString() + "]";
            return ok;
        }

        public override string ToString()
        {
            return dataTypeInfo.TextValueValue;
        }
    }
}
