/*
 * Shows and edits the settings of one numbered alarm call slot on the device. The constructor
 * decides whether the two SMS alarm call types are offered as restricted values, then registers
 * each child control with a UIDeviceValuesContainerHelper under a device value id built from the
 * slot number. The helper's change events are re-raised from this control, and
 * ProcessUpdatedValues forwards incoming device values to the helper. The call type combo box then
 * enables or disables the phone, message and interval boxes to match the chosen type.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class AlarmCallListItem : UserControl, IUIDeviceValuesContainer
 {

        /// <summary>
        /// Inclusive bounds passed with the call interval box registration, so the interval is
        /// given as 1 to 9.
        /// </summary>
        const ushort minCallIntervalMin = 1;
        const ushort maxCallIntervalMin = 9;

        /// <summary>
        /// Passed to the call type combo box registration together with m_notAllowedValues; the
        /// constructor always sets it again before that registration.
        /// </summary>
        bool m_CompatibilityRequiredSmsA = true;
        UIDeviceValuesContainerHelper m_ContainerHelper;

        EnumValueWithRawValue m_SmsAlarms;
        EnumValueWithRawValue m_SmsAlarmsList;
       
        /// <summary>
        /// Holds the two SMS alarm entries in the restricted branch; in the other branch it stays
        /// null and null is what the helper receives.
        /// </summary>
        EnumValueWithRawValue[] m_notAllowedValues;

        /// <summary>
        /// Starts with an empty handler so raising the event needs no null check when nobody
        /// subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public AlarmCallListItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();

            // Either the config flag or an nConnect device skips building the SMS alarm entries.
            if (ConfigVersion.Is844011Rev06EnableParams || ConfigVersion.DeviceTypeConnected == DeviceType.nConnect)
            {
                m_CompatibilityRequiredSmsA = false;
                
            }
            else
            {
                // Each entry pairs the enum member with its own integer value as the raw value.
                m_SmsAlarms = new EnumValueWithRawValue()
                {
                    EnumValue = DeviceValueEnums.AlarmCallType.Sms_Alarm_Active,
                    RawValue = (int)DeviceValueEnums.AlarmCallType.Sms_Alarm_Active
                };
                m_SmsAlarmsList = new EnumValueWithRawValue()
                {
                    EnumValue = DeviceValueEnums.AlarmCallType.Sms_Alarm_List,
                    RawValue = (int)DeviceValueEnums.AlarmCallType.Sms_Alarm_List
                };

                m_notAllowedValues = new EnumValueWithRawValue[]
                {
                    m_SmsAlarms,
                    m_SmsAlarmsList
                };

                m_CompatibilityRequiredSmsA = true;
            }
            
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so listeners see the list
            // item rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Ids are found by name from the slot number, for example slot 3 gives
            // AlarmSettingCall3CallType, so all four registrations must match existing
            // DeviceValueId names.
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_AlarmCallCallTypeComboBox,
                                                              EnumHelper.Parse<DeviceValueId>("AlarmSettingCall" + sequenceNumber + "CallType"),
															  DeviceValueVirtualDataType.UInt16,
                                                              typeof(DeviceValueEnums.AlarmCallType),
                                                              m_CompatibilityRequiredSmsA,
                                                              m_notAllowedValues);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AlarmCallPhoneNumberTextBox,
                                                               EnumHelper.Parse<DeviceValueId>("AlarmSettingCall" + sequenceNumber + "PhoneNumber"),
															   DeviceValueVirtualDataType.String18);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AlarmCallSmsMessageTextBox,
                                                               EnumHelper.Parse<DeviceValueId>("AlarmSettingCall" + sequenceNumber + "SMSMessage"),
															   DeviceValueVirtualDataType.String18);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AlarmCallCallIntervalTextBox,
                                                               EnumHelper.Parse<DeviceValueId>("AlarmSettingCall" + sequenceNumber + "CallInterval"),
															   DeviceValueVirtualDataType.UInt16,
                                                               minCallIntervalMin,
                                                               maxCallIntervalMin);

            // Shows the slot number in the grid label.
            m_AlarmCallNumberInGridLabel.Content = sequenceNumber;
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Just forwards; values reach the registered controls only through the helper.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void m_AlarmCallCallTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Expects every combo item to be a ComboBoxItem whose Tag converts to a UInt16
            // matching an AlarmCallType value.
            DeviceValueEnums.AlarmCallType type = (DeviceValueEnums.AlarmCallType)Convert.ToUInt16(((ComboBoxItem)m_AlarmCallCallTypeComboBox.SelectedItem).Tag);

            switch (type)
            {
                // NotUsed turns off all three input boxes.
                case DeviceValueEnums.AlarmCallType.NotUsed:
                    m_AlarmCallSmsMessageTextBox.IsEnabled = 
                    m_AlarmCallPhoneNumberTextBox.IsEnabled =
                    m_AlarmCallCallIntervalTextBox.IsEnabled = false;
                    break;
                case DeviceValueEnums.AlarmCallType.Sms:
                    m_AlarmCallSmsMessageTextBox.IsEnabled = true;
                    m_AlarmCallPhoneNumberTextBox.IsEnabled = true;
                    m_AlarmCallCallIntervalTextBox.IsEnabled = true;
                    break;
                // Group SMS keeps only the interval editable; phone number and message are turned
                // off.
                case DeviceValueEnums.AlarmCallType.GroupSms:
                    m_AlarmCallSmsMessageTextBox.IsEnabled = false;
                    m_AlarmCallPhoneNumberTextBox.IsEnabled = false;
                    m_AlarmCallCallIntervalTextBox.IsEnabled = true;
                    break;
                case DeviceValueEnums.AlarmCallType.Call:
                // Call and every value without its own case, such as the SMS alarm types, allow
                // phone number and interval but no message.
                default:
                    m_AlarmCallSmsMessageTextBox.IsEnabled = false;
                    m_AlarmCallPhoneNumberTextBox.IsEnabled = true;
                    m_AlarmCallCallIntervalTextBox.IsEnabled = true;
                    break;
            }
        }

    }
}
