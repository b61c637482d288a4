/*
 * One row of the Q-point table, pairing a level value with a flow value. The row shows its
 * sequence number and binds two text boxes to F32 device values whose ids come from that number.
 * Incoming values are handed to the helper, and edits are re-raised through this row's
 * DeviceValuesChanged event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    #region ConnectStormFlowQListItem

    public partial class StormFlowQListItem : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        int m_sequenceNumber;
        private float m_minQFlow = float.MinValue;
        private float m_maxQFlow = float.MaxValue;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        public StormFlowQListItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;
            m_sequenceNumber = sequenceNumber;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The row raises the event with itself as sender, so listeners see the row and not the
            // helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_StormFlowQNumberLabel.Content = m_sequenceNumber;

            // The id name is built from the sequence number, so 3 gives "StormFlowLevel3". A
            // DeviceValueId member with that name must exist for every sequence number used.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StormFlowLevelTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("StormFlowLevel{0}", sequenceNumber)), DeviceValueVirtualDataType.F32);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_StormFlowFlowTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("StormFlowFlow{0}", sequenceNumber)), DeviceValueVirtualDataType.F32);
        }

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// The empty default delegate lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion
    }
    #endregion
}
