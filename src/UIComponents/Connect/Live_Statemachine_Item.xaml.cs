/*
 * Represents one row of the state-machine list, identified by a sequence number n. The row shows a
 * localized abbreviation followed by n, and registers its state label with the helper for the
 * value StateMachine{n}Status, read as UInt16. ProcessUpdatedValues hands updates to the helper,
 * which fills that label. The parent asks the row for its value IDs by passing the same number
 * again.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System.Collections.Generic;
using System;


namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_Statemachine_Item.xaml
    /// </summary>
    public partial class Live_Statemachine_Item : IUIDeviceValuesContainer
    {
        #region Private fields

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Stored by the constructor, but GetLiveElements and GetElementsOnce use their own
        /// parameter instead.
        /// </summary>
        private int m_sequenceNumber;

        #endregion

        #region Constructors

        /// <summary>
        /// For example, sequenceNumber 3 gives a name of the abbreviation followed by "3", and the
        /// value StateMachine3Status.
        /// </summary>
        public Live_Statemachine_Item(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();
            m_sequenceNumber = sequenceNumber;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);

            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged?.Invoke(this, ea);

            m_StatemachineName.Content = string.Concat(CompanyNameOEM.OEMLanguageString("Global_Statemachine_Abbreviation"), sequenceNumber);

            // The ID is parsed from a built name, so a DeviceValueId member with that exact name
            // must exist for n.
            m_ContainerHelper.RegisterUILiveDataLabel(m_StatemachineState, EnumHelper.Parse<DeviceValueId>($"StateMachine{sequenceNumber}Status"), DeviceValueVirtualDataType.UInt16);
        }

        #endregion

        #region IUIDeviceValuesContainer Members

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// For 2 this returns a one-element array holding StateMachine2Status; callers must pass
        /// the number the row was built with.
        /// </summary>
        public DeviceValueId[] GetLiveElements(int sequenceNumber)
        {
            var listelements = new List<DeviceValueId>()
            {
                EnumHelper.Parse<DeviceValueId>($"StateMachine{sequenceNumber}Status"),

            };
            return listelements.ToArray();
        }

        /// <summary>
        /// Returns an empty array whatever number is passed, because a state row needs no once-only
        /// values.
        /// </summary>
        public DeviceValueId[] GetElementsOnce(int sequenceNumber)
        {
            var listelements = new List<DeviceValueId>()
            {
            };
            return listelements.ToArray();
        }

        #endregion
    }
}
