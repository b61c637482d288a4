/*
 * Shows a device value as the UI text of the matching member of an attached enum type, optionally
 * prefixed with the raw number. The four attached settings are write-once setters. UpdateWithValue
 * reads the enum values from EnumHelper, compares each raw value with the incoming one as ushort,
 * and writes the UI text from EnumResolver into Content.
 */
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class DeviceLiveLabelEnum : Label, IUIDeviceValuePresenter
    {
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;
        private Type m_AttachedEnumType;
        private bool? m_AttachedShowRawValue;
        /// <summary>
        /// Each attached setter accepts one assignment; a second assignment throws
        /// InvalidOperationException.
        /// </summary>
        public Type AttachedEnumType { set { if (m_AttachedEnumType == null) m_AttachedEnumType = value; else throw new InvalidOperationException("AttachedDeviceValueId already set!"); } }
        public bool AttachedShowRawValue { set { if (m_AttachedShowRawValue == null) m_AttachedShowRawValue = value; else throw new InvalidOperationException("AttachedDeviceValueId already set!"); } }
        public DeviceValueId AttachedDeviceValueId { set { if (m_AttachedDeviceValueId == null) m_AttachedDeviceValueId = value; else throw new InvalidOperationException("AttachedDeviceValueId already set!"); } }
        public DeviceValueVirtualDataType AttachedDeviceValueDataType { set { if (m_AttachedDeviceValueDataType == null) m_AttachedDeviceValueDataType = value; else throw new InvalidOperationException("AttachedDeviceValueDataType already set!"); } }
        public DeviceLiveLabelEnum() { }
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // AttachedEnumType must be assigned before the first update, because it drives the
            // list of candidate values.
            EnumValueWithRawValue[] enumValues = EnumHelper.GetAllValues(m_AttachedEnumType);
          
            foreach (EnumValueWithRawValue enumValue in enumValues) {
                // value arrives as object, so it must be a boxed ushort or this unboxing throws
                // InvalidCastException. There is no break: if several entries match, the last one
                // wins, and with no match Content keeps its previous text.
                if ((ushort)enumValue.RawValue == (ushort)value)
                {
                    // An unset ShowRawValue is treated as false.
                    if (m_AttachedShowRawValue != null && (bool)m_AttachedShowRawValue)
                    {
                        // The "00" format pads to at least two digits, so 7 gives "07 : <text>"
                        // while 123 stays "123 : <text>".
                        Content = ((ushort)value).ToString("00") + " : " + EnumResolver.GetUIText(enumValue.EnumValue);
                    }
                    else
                        Content = EnumResolver.GetUIText(enumValue.EnumValue);
                }
            }
        }
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };
    }
}
