/*
 * Edits a single device value as text and reports a typed value when the box loses focus. The
 * caller attaches a value ID, a data type and a value supplier, each once. Losing focus does
 * nothing until both the ID and the type are set. The text is then parsed into the CLR type
 * matching the attached data type. A successful parse raises DeviceValueChanged. Text that does
 * not parse is replaced with the supplier's current value. UpdateWithValue only rewrites Text, so
 * pushing a value in never raises the event.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// TextBox that both displays a device value and sends user edits back as typed values.
    /// </summary>
    public class DeviceValueLiveTextBox : TextBox, IUIDeviceValuePresenter
    {
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;

        /// <summary>
        /// Read only when typed text fails to parse, to restore the shown value; it must be set
        /// before that can happen.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Starts with an empty delegate, so it can be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        public DeviceValueLiveTextBox()
        {
            // Edits are reported on focus loss rather than per keystroke, so partial input is
            // never sent.
            this.LostFocus += DeviceValueLiveTextBox_LostFocus;
        }

        private void DeviceValueLiveTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Both attachments are needed: the ID goes into the event args and the type selects
            // the parser.
            if(this.m_AttachedDeviceValueDataType.HasValue && this.m_AttachedDeviceValueId.HasValue)
            {
                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                args.DeviceValueId = m_AttachedDeviceValueId.Value;

                switch (this.m_AttachedDeviceValueDataType.Value)
                {
                    case DeviceValueVirtualDataType.String40:
                    case DeviceValueVirtualDataType.String32:
                    case DeviceValueVirtualDataType.String20:
                    case DeviceValueVirtualDataType.String18:
                        {
                            // String types always produce a non-null value, even "", so clearing
                            // the box sends an empty string. Length is limited by the MaxLength
                            // set when the type was attached.
                            args.NewValue = this.Text;
                        }
                        break;
                    case DeviceValueVirtualDataType.UInt16:
                        {
                            // For numeric and date types, an empty box sends nothing and keeps the
                            // empty text, unlike an unparsable one.
                            if(!string.IsNullOrEmpty(this.Text))
                            {
                                ushort val;
                                if (ushort.TryParse(this.Text, out val))
                                {
                                    args.NewValue = val;
                                }
                                else
                                {
                                    // For example, "70000" overflows ushort, so the text reverts
                                    // to the supplier's current value and no event is raised. This
                                    // needs DeviceValueSupplier to have been set.
                                    this.Text = (this.m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value)).ToString();
                                }
                            }
                        }
                        break;
                    case DeviceValueVirtualDataType.UInt32:
                        {
                            if (!string.IsNullOrEmpty(this.Text))
                            {
                                uint val;
                                if (uint.TryParse(this.Text, out val))
                                {
                                    args.NewValue = val;
                                }
                                else
                                {
                                    this.Text = (this.m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value)).ToString();
                                }
                            }
                        }
                        break;
                    case DeviceValueVirtualDataType.DateTime:
                        {
                            if (!string.IsNullOrEmpty(this.Text))
                            {
                                DateTime val;
                                // Parsing uses the current culture, so the accepted date formats
                                // depend on it.
                                if (DateTime.TryParse(this.Text, out val))
                                {
                                    args.NewValue = val;
                                }
                                else
                                {
                                    this.Text = (this.m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value)).ToString();
                                }
                            }
                        }
                        break;
                    case DeviceValueVirtualDataType.SInt16:
                        {
                            if (!string.IsNullOrEmpty(this.Text))
                            {
                                Int16 val;
                                if (Int16.TryParse(this.Text, out val))
                                {
                                    args.NewValue = val;
                                }
                                else
                                {
                                    this.Text = (this.m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value)).ToString();
                                }
                            }
                        }
                        break;
                    case DeviceValueVirtualDataType.F32:
                        {
                            if (!string.IsNullOrEmpty(this.Text))
                            {
                                float val;
                                // Parsing uses the current culture's decimal separator; for
                                // example "1,5" may fail where "1.5" parses.
                                if (float.TryParse(this.Text, out val))
                                {
                                    args.NewValue = val;
                                }
                                else
                                {
                                    this.Text = (this.m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value)).ToString();
                                }
                            }
                        }
                        break;
                    default:
                        {
                            // Any data type without a case, once attached, makes every focus loss
                            // throw.
                            throw new NotImplementedException(string.Format("Does not support: {0}", this.m_AttachedDeviceValueDataType.Value));
                        }
                }

                // A null NewValue means the text was empty or was reverted, so listeners hear only
                // about successfully parsed input.
                if (args.NewValue != null)
                {
                    DeviceValueChanged(this, args);
                }
            }
        }

        /// <summary>
        /// Write-once; a second assignment throws, keeping one supplier per box.
        /// </summary>
        public IDeviceValueSupplier DeviceValueSupplier
        {
            set
            {
                if (m_DeviceValueSupplier == null)
                {
                    this.m_DeviceValueSupplier = value;
                }
                else
                {
                    throw new InvalidOperationException("DeviceValueSupplier already set!");
                }
            }
        }
        /// <summary>
        /// Write-once; required together with the data type before focus loss does anything.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if(!m_AttachedDeviceValueId.HasValue)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Write-once. For string types it also caps MaxLength at the type's length, for example 20
        /// for String20. Other types leave MaxLength unchanged.
        /// </summary>
        public DeviceValueVirtualDataType AttachedDeviceValueDataType
        {
            set
            {
                if (!m_AttachedDeviceValueDataType.HasValue)
                {
                    m_AttachedDeviceValueDataType = value;

                    if (value == DeviceValueVirtualDataType.String40) { this.MaxLength = 40; }
                    else if (value == DeviceValueVirtualDataType.String32) { this.MaxLength = 32; }
                    else if (value == DeviceValueVirtualDataType.String20) { this.MaxLength = 20; }
                    else if (value == DeviceValueVirtualDataType.String18) { this.MaxLength = 18; }
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueDataType already set!");
                }
            }
        }
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // value must not be null. The deviceValueId argument is ignored, and setting Text here
            // does not raise DeviceValueChanged.
            string actual_val = value.ToString();
            this.Text = actual_val;
        }
    }
}
