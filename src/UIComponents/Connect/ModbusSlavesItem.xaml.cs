/*
 * Shows one Modbus slave row and binds its ID, register address, data format and interval controls
 * to device values whose ids are chosen by the row's sequence number. The constructor registers
 * each control with a UIDeviceValuesContainerHelper, re-raises its change events as this control's
 * own, and passes updates to it through ProcessUpdatedValues.
 */
#pragma warning disable 1591

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using Dorderex.InstrumentLink.Devices;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.Common.Reflection;
    using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
    /// <summary>
    /// Interaction logic for ModbusSlavesItem.xaml
    /// </summary>
    public partial class ModbusSlavesItem : UserControl, IUIDeviceValuesContainer
    {
        private const UInt16 m_minModbusId = 1;
        /// <summary>
        /// These bounds match the standard Modbus slave address range of 1 to 247, and they are
        /// passed to the ID text box registration.
        /// </summary>
        private const UInt16 m_maxModbusId = 247;
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        public ModbusSlavesItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            // Caption is the localized register abbreviation plus the sequence number, for example
            // the abbreviation followed by 3 for the third row.
            this.m_Regx.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Abbreviation") + " " + sequenceNumber;

            // Each id is looked up by name from the sequence number, for example ModbusSlaveID3
            // for row 3, so a DeviceValueId with that name is needed for every row number created.
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_ModbusIDTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveID{0}", sequenceNumber)), DeviceValueVirtualDataType.UInt16, m_minModbusId, m_maxModbusId);
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_RegisterTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveRegAdr{0}", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
            this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_DataFormatComboBox, EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveDataFormat{0}", sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.SmartRunNetDataType));
            // Interval combo box is registered with the bit range 0 to 3 of its value and the
            // ModbusInterval enum.
            this.m_ContainerHelper.RegisterUIEnumBitsRangeComboBoxComponent(m_IntervalSecComboBos, EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSlaveIntervalSec{0}", sequenceNumber)), DeviceValueVirtualDataType.UInt16, 0, 3, typeof(DeviceValueEnums.ModbusInterval));
        }

        /// <summary>
        /// The empty default handler lets the event be raised without a null check, even with no
        /// subscribers.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            this.m_ContainerHelper.ProcessUpdatedValues(values);
        }
    }
}
#pragma warning restore 1591
