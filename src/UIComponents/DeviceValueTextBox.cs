/*
 * Turns typed text into a device value for one attached id. Each text change is parsed by the
 * attached data type and, if it parses, raised as DeviceValueChanged with the typed value. Text
 * that fails to parse is replaced with the supplier's current value, and values from the device
 * are written in through UpdateWithValue. The supplier, id and data type are each set once through
 * write-only properties. Text changes are ignored until both id and type are set, and any revert
 * or refill also needs the supplier.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class DeviceValueTextBox : TextBox, IUIDeviceValuePresenter
    {
        /// <summary>
        /// Event for when data being entered in the Text Box.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged =
            delegate (object sender, DeviceValueChangedEventArgs ea) { };

        /// <summary>
        /// Null here means "not yet attached"; the setters below test for it to allow only one
        /// assignment.
        /// </summary>
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        public DeviceValueTextBox()
        {
            // Both handlers are hooked in the constructor, so they run from the first text change,
            // even before any id or type is attached.
            this.TextChanged += new TextChangedEventHandler(TextChangedEventHandler);
            this.LostFocus += new RoutedEventHandler(DeviceValueTextBox_LostFocus);
        }
        /// <summary>
        /// Supplies the current device value again when a non-string field loses focus while empty.
        /// A box with no data type attached yet is left as it is.
        /// </summary>
        private void DeviceValueTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!m_AttachedDeviceValueDataType.HasValue)
            {
                return;
            }
            switch (m_AttachedDeviceValueDataType.Value)
            {
                case DeviceValueVirtualDataType.String40:
                case DeviceValueVirtualDataType.String20:
                case DeviceValueVirtualDataType.String18:
                case DeviceValueVirtualDataType.String32:
                    break;
                default:
                    // An empty numeric field or a lone minus sign raises no change in the text
                    // handler, so the field is refilled from the device here.
                    if (string.IsNullOrEmpty(this.Text) || this.Text == "-")
                    { this.Text = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString(); }

                    break;
            }
        }

        private void TextChangedEventHandler(object sender, TextChangedEventArgs e)
        {
            
            // Without both an id and a type nothing is raised, so text set before attachment
            // produces no event.
            if (this.m_AttachedDeviceValueDataType != null && this.m_AttachedDeviceValueId != null)
            {
                var deviceEventValue = new DeviceValueChangedEventArgs();
                deviceEventValue.DeviceValueId = this.m_AttachedDeviceValueId.Value;

                switch (this.m_AttachedDeviceValueDataType.Value)
                {
                    case DeviceValueVirtualDataType.String40:
                    case DeviceValueVirtualDataType.String32:
                    case DeviceValueVirtualDataType.String20:
                    case DeviceValueVirtualDataType.String18:
                        // String types forward the text unparsed. An empty string is forwarded
                        // too, because it is still a non-null value.
                        deviceEventValue.NewValue = this.Text;

                        break;
                    case DeviceValueVirtualDataType.UInt16:
                        // An empty box waits for input instead of reverting; the LostFocus handler
                        // refills it later.
                        if (string.IsNullOrEmpty(this.Text))
                            return;
                        ushort uInt16Val;
                        if (UInt16.TryParse(this.Text, out uInt16Val))
                        {
                            deviceEventValue.NewValue = uInt16Val;
                        }
                        else
                        {
                            // For example, "70000" is outside the UInt16 range, so TryParse fails
                            // and the text becomes the current value. That assignment runs this
                            // handler again, which parses the restored text and raises it, while
                            // this outer call leaves NewValue null and raises nothing.
                            this.Text = m_DeviceValueSupplier
                                .GetCurrentValue(this.m_AttachedDeviceValueId.Value)
                                .ToString();
                        }

                        break;
                    case DeviceValueVirtualDataType.UInt32:
                        if (string.IsNullOrEmpty(this.Text))
                            return;
                        uint uInt32Val;
                        if (uint.TryParse(this.Text, out uInt32Val))
                        {
                            deviceEventValue.NewValue = uInt32Val;
                        }
                        else
                        {
                            this.Text = m_DeviceValueSupplier
                                .GetCurrentValue(this.m_AttachedDeviceValueId.Value)
                                .ToString();
                        }

                        break;
                    case DeviceValueVirtualDataType.DateTime:
                        if (string.IsNullOrEmpty(this.Text))
                            return;

                        DateTime dateTimeVal;
                        // Text that does not parse as a date is reverted only when the box lacks
                        // keyboard focus, so a partly typed date can be finished without being
                        // overwritten.
                        if (DateTime.TryParse(this.Text, out dateTimeVal))
                        {
                            deviceEventValue.NewValue = dateTimeVal;
                        }
                        else if (!this.IsKeyboardFocused)
                        {
                            this.Text = m_DeviceValueSupplier
                                .GetCurrentValue(this.m_AttachedDeviceValueId.Value)
                                .ToString();
                        }

                        break;
                    case DeviceValueVirtualDataType.SInt16:
                        // A lone minus sign may stand while a negative number is typed. Among the
                        // parsed types, only SInt16 and F32 allow this.
                        if (string.IsNullOrEmpty(this.Text) || this.Text == "-")
                            return;
                        short int16Val;
                        if (Int16.TryParse(this.Text, out int16Val))
                        {
                            deviceEventValue.NewValue = int16Val;
                        }
                        else
                        {
                            this.Text = m_DeviceValueSupplier
                                .GetCurrentValue(this.m_AttachedDeviceValueId.Value)
                                .ToString();
                        }

                        break;
                    case DeviceValueVirtualDataType.F32:
                        if (string.IsNullOrEmpty(this.Text) || this.Text == "-")
                            return;

                        float floatVal;
                        // float.TryParse uses the current culture, so the decimal separator it
                        // accepts depends on that culture.
                        if (float.TryParse(this.Text, out floatVal))
                        {
                            deviceEventValue.NewValue = floatVal;
                        }
                        else
                        {
                            this.Text = m_DeviceValueSupplier
                                .GetCurrentValue(this.m_AttachedDeviceValueId.Value)
                                .ToString();
                        }

                        break;
                    default:
                        // Any data type not listed above has no parse rule here and throws on the
                        // first text change.
                        throw new NotImplementedException(string.Format(
                            "Does not support: {0}", this.m_AttachedDeviceValueDataType.Value));
                }

                // NewValue is still null when the text was rejected and reverted, so no event is
                // raised for the rejected text.
                if (deviceEventValue.NewValue != null)
                    this.DeviceValueChanged(this, deviceEventValue);
            }
        }

        public IDeviceValueSupplier DeviceValueSupplier
        {
            set
            {
                // Write-once: a second assignment throws InvalidOperationException, even when it
                // passes the same supplier. The id and data type setters below follow the same
                // rule.
                if (m_DeviceValueSupplier == null)
                {
                    m_DeviceValueSupplier = value;
                }
                else
                {
                    throw new InvalidOperationException("DeviceValueSupplier already set!");
                }
            }
        }

        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if (this.m_AttachedDeviceValueId == null)
                {
                    this.m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        public DeviceValueVirtualDataType AttachedDeviceValueDataType
        {
            set
            {

                if (this.m_AttachedDeviceValueDataType == null)
                {
                    // Only the string types set MaxLength, each to the size in its name; for
                    // example, String20 limits input to 20 characters. Other types keep the
                    // TextBox's existing MaxLength.
                    if (value == DeviceValueVirtualDataType.String40)
                        this.MaxLength = 40;
                    else if (value == DeviceValueVirtualDataType.String32)
                        this.MaxLength = 32;
                    else if (value == DeviceValueVirtualDataType.String20)
                        this.MaxLength = 20;
                    else if (value == DeviceValueVirtualDataType.String18)
                        this.MaxLength = 18;

                    this.m_AttachedDeviceValueDataType = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueDataType already set!");
                }
            }
        }


        public void UpdateWithValue(DeviceValueId deviceValueId, dynamic value)
        {
            // The id argument is not checked. The value's ToString becomes the text, and setting
            // Text raises TextChanged. Once an id and a type are attached, the value therefore
            // passes through the parse rules above and is raised as DeviceValueChanged.
            var strValue =value.ToString();
            this.Text = strValue;

        }       
    }
}
