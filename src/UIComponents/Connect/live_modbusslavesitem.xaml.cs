/*
 * A WPF user control for one Modbus slave entry, picked by sequenceNumber. Each device value ID is
 * built by appending that number to a base name and parsing the result into a DeviceValueId. The
 * constructor reads the slave's current data format first, then binds text boxes, a combo box, a
 * PV label, a status label and two buttons to IDs through UIDeviceValuesContainerHelper. Updated
 * values reach the controls through ProcessUpdatedValues, and the helper's change events are
 * re-raised from this control. GetLiveElements and GetElementsOnce report which IDs to read
 * repeatedly and which to read a single time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System.Windows.Markup;

using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_ModbusSlavesItem.xaml
    /// </summary>
    public partial class Live_ModbusSlavesItem : UserControl, IUIDeviceValuesContainer, IComponentConnector
    {
        const ushort m_minModbusId = 1, m_maxModbusId = 247;

        UIDeviceValuesContainerHelper m_ContainerHelper;
        List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        List<DeviceValueId> m_ElementsOnce = new List<DeviceValueId>();
        IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Set only in the constructor and used just to register the PV label, so a later change of
        /// format does not change how PV is displayed.
        /// </summary>
        SmartRunNetDataType m_dataFormat;

        public Live_ModbusSlavesItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so listeners see the
            // control and not the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                // If parsing the ID, reading the value or casting it throws for any reason, the PV
                // label falls back to NetDataType_UInt_U32.
                try
                {
                    m_dataFormat = (SmartRunNetDataType)(ushort)m_DeviceValueSupplier.GetCurrentValue(
              EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveDataFormat{0}", sequenceNumber)));
                }
                catch 
                {
                    m_dataFormat = SmartRunNetDataType.NetDataType_UInt_U32;
                }

            m_ContainerHelper.RegisterUILiveDataLabel(
                m_ModbusIDTextBox,
                EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveID{0}", sequenceNumber)),
                DeviceValueVirtualDataType.UInt16);

            m_ContainerHelper.RegisterUILiveDataLabel(
                m_RegisterTextBox,
                EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveRegAdr{0}", sequenceNumber)),
                DeviceValueVirtualDataType.UInt16);

            m_ContainerHelper.RegisterUILiveDataLabelEnums(
                m_DataFormatComboBox,
                EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveDataFormat{0}", sequenceNumber)),
                DeviceValueVirtualDataType.UInt16,
                typeof(SmartRunNetDataType));

            // Uses the format read above, so PV is shown in the slave's configured data format
            // rather than as a fixed UInt16.
            m_ContainerHelper.RegisterUILiveDataLabel(
m_PV_Value,
EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveOperationPV{0}", sequenceNumber)),
                m_dataFormat);

            // Same status ID that both buttons below are bound to.
            m_ContainerHelper.RegisterUILiveDataLabelBitStatus(
m_CurrentStatus,
EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveStatus{0}", sequenceNumber)),
DeviceValueVirtualDataType.UInt16,
15,
(ushort)128, false, true);


            // Both buttons use the same status ID and the same arguments except the last one: 0
            // here and 1 for the pause button.
            m_ContainerHelper.RegisterUILiveBitsRangeButton(
m_ButtonRunning, EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveStatus{0}", sequenceNumber)),
DeviceValueVirtualDataType.UInt16, 15,
 15, (ushort)0);

            m_ContainerHelper.RegisterUILiveBitsRangeButton(m_ButtonPause,
                EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveStatus{0}", sequenceNumber)),
             DeviceValueVirtualDataType.UInt16, 15,
               15, 1);
        }

        /// <summary>
        /// Starts with an empty handler so raising the event never needs a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }


        /// <summary>
        /// For sequenceNumber 3 this returns ModbusSlaveOperationPV3 and ModbusSlaveStatus3, the
        /// two values that change while the slave runs.
        /// </summary>
        public DeviceValueId[] GetLiveElements(int sequenceNumber)
        {
            return new List<DeviceValueId>
            {
                EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveOperationPV{0}", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveStatus{0}", sequenceNumber))
            }.ToArray();
        }


        /// <summary>
        /// Adds the slave ID, register address and data format IDs, the configuration values that
        /// only need reading once.
        /// </summary>
        public DeviceValueId[] GetElementsOnce(int sequenceNumber)
        {
            m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveID{0}", sequenceNumber)));
            m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveRegAdr{0}", sequenceNumber)));
            m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveDataFormat{0}", sequenceNumber)));

            return m_ElementsOnce.ToArray();
        }
    }
}
