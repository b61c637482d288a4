/*
 * Pairs a signal type enum value with the text shown for it in the signal-type combo box; both are
 * fixed at construction. The shorter constructors use an empty text and, with no arguments,
 * Not_Used as the type.
 */
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using System;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public class SignalTypeInfo
    {
        private DeviceValueEnumsSM.SMSignalTypeAll signalType;
        private string textValue;

        /// <summary>
        /// Enum value for SM Tag
        /// </summary>
        public DeviceValueEnumsSM.SMSignalTypeAll SignalTypeValue { get => signalType; private set => signalType = value; }
        /// <summary>
        /// Text in the ComboBox of signal Type
        /// </summary>
        public string TextValueValue { get => textValue; private set => textValue = value; }

        /// <summary>
        /// txt is stored as given, so a null text stays null.
        /// </summary>
        public SignalTypeInfo(DeviceValueEnumsSM.SMSignalTypeAll sgType, string txt)
        {
            SignalTypeValue = sgType;
            TextValueValue = txt;
        }

        public SignalTypeInfo(DeviceValueEnumsSM.SMSignalTypeAll sgType)
            : this(sgType, "")
        {
        }

        public SignalTypeInfo()
            : this(DeviceValueEnumsSM.SMSignalTypeAll.Not_Used, "")
        {
        }
    }
}
