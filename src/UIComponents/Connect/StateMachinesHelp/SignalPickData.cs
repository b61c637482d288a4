/*
 * Bundles what a signal picker needs for one signal type: the SignalTypeInfo entries for a combo
 * box, the allowed signal-number range for an edit box, and the data type. The values are set only
 * through the constructors; the one-argument form fixes the range at 0 to 0 and the type at
 * NotUsed.
 */
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public class SignalPickData : ISignalPickData
    {
        private SignalTypeInfo[] signalTags;
        private ushort signalTypeSignalNumberMin;
        private ushort signalTypeSignalNumberMax;
        private DeviceValueEnumsSM.SMDataType signalTypeData;

        /// <summary>
        ///  SM Tag element for use in a comboBox
        /// </summary>
        public SignalTypeInfo[] SignalTags { get => signalTags; private set => signalTags = value; }
        /// <summary>
        /// SM Tag have min value for Edit Box
        /// </summary>
        public ushort SignalTypeSignalNumberMin { get => signalTypeSignalNumberMin; private set => signalTypeSignalNumberMin = value; }
        /// <summary>
        /// SM Tag have max value for Edit Box
        /// </summary>
        public ushort SignalTypeSignalNumberMax { get => signalTypeSignalNumberMax; private set => signalTypeSignalNumberMax = value; }

        public DeviceValueEnumsSM.SMDataType SignalTypeData { get => signalTypeData; private set => signalTypeData = value; }
        /// <summary>
        /// Leaves the tags null, both range bounds 0 and the data type at the enum's default value.
        /// </summary>
        public SignalPickData()
        {

        }
        /// <summary>
        /// All four values are stored as given; nothing checks that min is not above max or that
        /// sgTags is non-null.
        /// </summary>
        public SignalPickData(SignalTypeInfo[] sgTags, ushort signalNrMin, ushort signalNrmax, DeviceValueEnumsSM.SMDataType datatype)
        {
            SignalTags = sgTags;
            SignalTypeSignalNumberMin = signalNrMin;
            SignalTypeSignalNumberMax = signalNrmax;
            SignalTypeData = datatype;
        }
        public SignalPickData(SignalTypeInfo[] sgTags)
         : this(sgTags, 0, 0, DeviceValueEnumsSM.SMDataType.NotUsed)
        {

        }
    }
}
