/*
 * Shows one numbered row of the Modbus sensor list, with combo boxes bound to that sensor's device
 * values through a UIDeviceValuesContainerHelper. The constructor first routes the helper's change
 * event out through this control. It then checks whether the configured firmware is MyConnect, and
 * if so removes Connect_IO_exp from the sensor-type choices. Last, it registers the two combo
 * boxes, but only for sequence numbers 1 to 16. ProcessUpdatedValues just hands incoming values to
 * the helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.FirmwareFlash;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for ModbusSensorItem.xaml
    /// </summary>
    public partial class ModbusSensorItem : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Blocks myConnect from having this
        /// </summary>
        private bool m_CompatibilityRequiredMyConn = false;

        private EnumValueWithRawValue m_ConnectedIOexp;
        /// <summary>
        /// One-element exclusion list for the sensor-type combo box. On firmware other than
        /// MyConnect its single slot stays null.
        /// </summary>
        private EnumValueWithRawValue[] m_notAllowedValues;

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public ModbusSensorItem( IDeviceValueSupplier deviceValueSupplier, int sequenceNumber )
        {
            InitializeComponent();
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper( deviceValueSupplier );
            // Re-raises helper changes with this control as sender, so listeners see the row
            // rather than the helper.
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged( this, ea );

            m_notAllowedValues = new EnumValueWithRawValue[1];

            m_CompatibilityRequiredMyConn = false;
            FirmwareType firmwareType = GetFirmwareType.IsConnect( (int)ConfigVersion.ConfigFirmware );
            if( firmwareType == FirmwareType.MyConnect )
            {
                m_ConnectedIOexp = new EnumValueWithRawValue();
                m_ConnectedIOexp.EnumValue = INETSensorType.Connect_IO_exp;
                m_ConnectedIOexp.RawValue = (int)INETSensorType.Connect_IO_exp;
                m_notAllowedValues[0] = m_ConnectedIOexp;
                m_CompatibilityRequiredMyConn = true;
            }

            m_InetNr.Content = CompanyNameOEM.OEMLanguageString( "Global_Sensor_Number" ) + " " + sequenceNumber;
            // Only sequence numbers 1 through 16 get bound combo boxes. Any other number leaves
            // the row with just its caption.
            if( sequenceNumber > 0 && sequenceNumber < 17 )
            {
                // Zero-based index of this sensor, for example sensor 5 gives 4. It is passed with
                // the shared ModbusSensorCallOnCommunicationAlarm value.
                ushort sensorAlarmCfg = (ushort)( sequenceNumber - 1 );

				// The device value id is found by name from the sequence number: sensor 3 parses
				// "ModbusSensorInetType3" into a DeviceValueId.
				m_ContainerHelper.RegisterUIEnumComboBoxComponent( m_SensorTypeComboBox,
                                                                    EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>( string.Format( "ModbusSensorInetType{0}", sequenceNumber ) ),
                                                                    DeviceValueVirtualDataType.UInt16, typeof( INETSensorType ), m_CompatibilityRequiredMyConn, m_notAllowedValues );

                // Every row uses the same ModbusSensorCallOnCommunicationAlarm value and differs
                // only by the index computed above. The choices come from InUseNotInUse.
                this.m_ContainerHelper.RegisterUIEnumOneBitComboBoxComponent( this.m_CallOnCommAlarmComboBox, Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.ModbusSensorCallOnCommunicationAlarm,
                    sensorAlarmCfg, typeof(InUseNotInUse) );
            }
        }

        public void ProcessUpdatedValues( Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values )
        {
            this.m_ContainerHelper.ProcessUpdatedValues( values );
        }
    }
}
