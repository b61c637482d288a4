/*
 * Shows one live row for an INET device slot. The constructor first picks which value and unit
 * labels are visible from the device type code. It then registers the primary and secondary value
 * and unit labels, plus an error-status bit, with a container helper that fills them from incoming
 * device values. The value ids are found by appending the slot's sequence number to fixed name
 * prefixes, so the constructor and GetLiveElements must build the same names. The owner passes
 * updates in through ProcessUpdatedValues, and change notifications from the helper are re-raised
 * with this control as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.INETScanning;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_INETDevicesItem.xaml
    /// </summary>
    public partial class Live_INETDevicesItem : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        IDeviceValueSupplier m_deviceValueSupplier;
        /// <summary>
        /// Passed to the error-status bit registration; nothing in this class changes it after
        /// construction.
        /// </summary>
        private bool isError = true;
        int m_sequenceNumber;
        /// <summary>
        /// Zero-based index of this slot's bit inside the shared error-status word.
        /// </summary>
        int m_bitpos;

        public Live_INETDevicesItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber, ushort _devicetype)
        {
            InitializeComponent();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raised with this control as sender, so listeners see the row rather than the
            // helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_deviceValueSupplier = deviceValueSupplier;
            m_sequenceNumber = sequenceNumber;

            m_DeviceID.Content = sequenceNumber.ToString(); 

            // Slot 3 reads bit 2; a sequence number of 0 or less leaves the field at 0, which is
            // the same bit as slot 1.
            if (sequenceNumber > 0)
            {
                m_bitpos = sequenceNumber - 1;
            }

            // A type code with no INETDevices member is shown as its raw number instead of a UI
            // text.
            var typeDefined = Enum.IsDefined(typeof(INETDevices), (int)_devicetype);
            if (typeDefined)
            {
                m_DeviceType.Content = EnumResolver.GetUIText((INETDevices)_devicetype);
            }
            else
            {
                m_DeviceType.Content = _devicetype.ToString();
            }

            switch (_devicetype)
            {
                // An unused slot hides the whole line and leaves the value and unit visibilities
                // as they are in the markup.
                case (ushort)INETDevices.NotInUse:
                    INETline.Visibility = Visibility.Collapsed;
                    break;
                // HART sensors show only the primary value and unit.
                case (ushort)INETDevices.HartSensor:
                    INETline.Visibility = Visibility.Visible;
                    m_DeviceValuePrimary.Visibility = Visibility.Visible;
                    m_DeviceUnitPrimary.Visibility = Visibility.Visible;
                    m_DeviceValueSecondary.Visibility = Visibility.Collapsed;
                    m_DeviceUnitSecondary.Visibility = Visibility.Collapsed;
                    break;
                // These four types show the line with its ID and type but no values.
                case (ushort)INETDevices.Connect_IO_exp:
                case (ushort)INETDevices.CanSensor:
                case (ushort)INETDevices.RadioMeter:
                case (ushort)INETDevices.Hart4_20mA:
                    INETline.Visibility = Visibility.Visible;
                    m_DeviceValuePrimary.Visibility = Visibility.Collapsed;
                    m_DeviceUnitPrimary.Visibility = Visibility.Collapsed;
                    m_DeviceValueSecondary.Visibility = Visibility.Collapsed;
                    m_DeviceUnitSecondary.Visibility = Visibility.Collapsed;
                    break;
                // Any other code, including codes with no enum member, shows both value and unit
                // pairs.
                default:
                    INETline.Visibility = Visibility.Visible;
                    m_DeviceValuePrimary.Visibility = Visibility.Visible;
                    m_DeviceUnitPrimary.Visibility = Visibility.Visible;
                    m_DeviceValueSecondary.Visibility = Visibility.Visible;
                    m_DeviceUnitSecondary.Visibility = Visibility.Visible;
                    break;
            }

            #region Registrera INET
            string name_P;
            string name_PU;
            string name_S;
            string name_SU;

            // For sequence number 2 this gives INETDeviceValuePrimary2. Each built name must match
            // a DeviceValueId member, and GetLiveElements builds the same four names.
            name_P = string.Format("INETDeviceValuePrimary{0}", sequenceNumber);
            name_PU = string.Format("INETDeviceUnitPrimary{0}", sequenceNumber);

            name_S = string.Format("INETDeviceValueSecondary{0}", sequenceNumber);
            name_SU = string.Format("INETDeviceUnitSecondary{0}", sequenceNumber);

            // Values are read as 32-bit floats and units as 16-bit codes shown through the
            // AllUnitType enum.
            m_ContainerHelper.RegisterUILiveDataLabel(m_DeviceValuePrimary, EnumHelper.Parse<DeviceValueId>(name_P), DeviceValueVirtualDataType.F32);
            m_ContainerHelper.RegisterUILiveDataLabelEnums(m_DeviceUnitPrimary, EnumHelper.Parse<DeviceValueId>(name_PU), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.AllUnitType));
            m_ContainerHelper.RegisterUILiveDataLabel(m_DeviceValueSecondary, EnumHelper.Parse<DeviceValueId>(name_S), DeviceValueVirtualDataType.F32);
            m_ContainerHelper.RegisterUILiveDataLabelEnums(m_DeviceUnitSecondary, EnumHelper.Parse<DeviceValueId>(name_SU), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.AllUnitType));
           
            // The error bit is registered only when the connection firmware value is at least
            // 844014; below that the indicator is hidden, though GetLiveElements still requests
            // the status id.
            if (ConfigVersion.ConfigFirmwareConn >= 844014)
            {
                m_ContainerHelper.RegisterUILiveDataLabelBitStatus(m_CommError, DeviceValueId.InetSensorCom_ErrorStatus, DeviceValueVirtualDataType.UInt16, m_bitpos, 0, isError);
            }
            else
            {
                m_CommError.Visibility = Visibility.Collapsed;
            }
            #endregion

        }

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Return an array with shorts to add to send-spooler
        /// </summary>
        public DeviceValueId[] GetLiveElements(int sequenceNumber)
        {

             // The error-status id is the same for every slot; each row reads only its own bit of
             // it.
             List<DeviceValueId> m_LiveElements = new List<DeviceValueId> { 
             EnumHelper.Parse<DeviceValueId>(string.Format("INETDeviceValuePrimary{0}", sequenceNumber)),
             EnumHelper.Parse<DeviceValueId>(string.Format("INETDeviceUnitPrimary{0}", sequenceNumber)),
             EnumHelper.Parse<DeviceValueId>(string.Format("INETDeviceValueSecondary{0}", sequenceNumber)),
             EnumHelper.Parse<DeviceValueId>(string.Format("INETDeviceUnitSecondary{0}", sequenceNumber)),
             DeviceValueId.InetSensorCom_ErrorStatus
            };

            return m_LiveElements.ToArray();
           
        }
   
        #endregion      

        public DeviceValueId[] GetElementsOnce(int sequenceNumber)
        {

            // Requests the slot's type value once, named ModbusSensorInetType followed by the
            // sequence number.
            List<DeviceValueId> m_ElementsOnce = new List<DeviceValueId> {              
            EnumHelper.Parse<DeviceValueId>(string.Format("ModbusSensorInetType{0}", sequenceNumber))
            };

            return m_ElementsOnce.ToArray();
        }
    }
}
