/*
 * Shows one device value in a text box that accepts only letters, digits and whitespace, and
 * reports each accepted edit as a typed DeviceValueChanged event. The host sets the supplier, the
 * value id and the data type once each. The data type decides both the length limit and how the
 * text is parsed. TextChanged filters the text, parses it by data type and raises the event when
 * parsing succeeds; when it fails, it falls back to the supplier's current value. LostFocus
 * refills an empty non-string box, and UpdateWithValue writes device values back into the text.
 */
namespace Dorderex.InstrumentLink.UIComponents
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Dorderex.InstrumentLink.Common.Permission;
    using Dorderex.InstrumentLink.Common.Reflection;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.Devices;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Implements a textbox as a IUIDeviceValuePresenter
    /// </summary>
    public class DeviceValueWifiTextBox : TextBox, IUIDeviceValuePresenter
    {
        #region Class Variables

        /// <summary>
        /// Holds the last text that passed the character filter. It starts empty, so a first
        /// keystroke that fails the filter reverts the box to empty.
        /// </summary>
        private String old_Text = "";
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private int m_WifiTextBoxKind;
        //ssid(\(one letter or number\):space accept)(password(\(one letter or number\):space accept)
        private string m_Pattern = @"^[a-zA-Z0-9\s]+$";
        /// <summary>
        /// Built once in the constructor from m_Pattern. The pattern needs at least one character,
        /// so empty text never matches and is let through separately in TextChangedEventHandler.
        /// </summary>
        Regex rx;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceValueWifiTextBox"/> class.
        /// </summary>
        public DeviceValueWifiTextBox()
        {
            // Typing is filtered and reported on every change, while losing focus only refills an
            // empty numeric or date box.
            this.TextChanged += new TextChangedEventHandler(this.TextChangedEventHandler);
            this.LostFocus += new RoutedEventHandler(this.DeviceValueTextBox_LostFocus);
            rx = new Regex(m_Pattern); 
        }

        private void DeviceValueTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Before a data type is attached there is no rule for what to restore, so leaving the
            // box does nothing.
            if (!m_AttachedDeviceValueDataType.HasValue)
            {
                return;
            }
            switch (m_AttachedDeviceValueDataType.Value)
            {
            // The three string types accept an empty box as a real value, so nothing is restored
            // for them.
            case DeviceValueVirtualDataType.String32:
            case DeviceValueVirtualDataType.String20:
            case DeviceValueVirtualDataType.String18:
                {
                    // OK to set empty string 
                    break;
                }
            default:
                // For any other type an empty box is refilled from the supplier's current value.
                // This needs the supplier and value id to be set already, and the refill itself
                // raises TextChanged.
                if(String.IsNullOrEmpty(this.Text))
                {
                    // If textbox is not for a string and textbox is empty - put back old value to avoid errors
                    this.Text = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString();
                }
                break;
            }
        }

        private void TextChangedEventHandler(object sender, TextChangedEventArgs e)
        {
            // Text with a character outside letters, digits and whitespace is replaced by the last
            // accepted text; for example, typing '-' after '12' gives back '12'. A minus sign,
            // decimal point or date separator fails this filter as well, so SInt16, F32 and
            // DateTime text reaches its parser only in forms without those characters.
            if (rx.IsMatch(this.Text) == false && this.Text.Length != 0)
            {
                this.Text = old_Text;
                // Setting Text moves the caret, so it is put back at the end of the restored text.
                this.Select(this.Text.Length, 0);
            }
            // Recorded after the revert, so old_Text only ever holds text that passed the filter
            // or was empty.
            old_Text = this.Text;

            // Nothing is reported until both the data type and the value id are attached.
            if (m_AttachedDeviceValueDataType.HasValue == true && m_AttachedDeviceValueId.HasValue == true)
            {
                DeviceValueChangedEventArgs arg = new DeviceValueChangedEventArgs();
                arg.DeviceValueId = m_AttachedDeviceValueId.Value;
                switch (m_AttachedDeviceValueDataType.Value)
                {
                // String types pass the text through unchanged, empty string included, so clearing
                // a string box reports an empty value.
                case DeviceValueVirtualDataType.String32:
                    {
                        arg.NewValue = this.Text;
                        break;
                    }
                case DeviceValueVirtualDataType.String20:
                    {
                            arg.NewValue = this.Text;        
                        break;
                    }
                    case DeviceValueVirtualDataType.String18:
                    {
                        arg.NewValue = this.Text;
                        break;
                    }
                case DeviceValueVirtualDataType.UInt16:
                    {
                        // An empty numeric box reports nothing here; LostFocus restores it once
                        // the box is left.
                        if (String.IsNullOrEmpty(this.Text))
                        {
                            break;
                        }
                        // try parse and fall back on last 
                        ushort regVal = 0;
                        // Out-of-range input falls back. For example, '70000' does not fit a
                        // ushort, so the text is reset to the supplier's current value and
                        // NewValue stays null, and no event is raised for the bad text.
                        if (ushort.TryParse(this.Text, out regVal))
                        {
                            arg.NewValue = regVal;
                        }
                        else
                        {
                            this.Text = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString();
                        }
                    }
                    break;
                case DeviceValueVirtualDataType.UInt32:
                    {
                        if (String.IsNullOrEmpty(this.Text))
                        {
                            break;
                        }
                        // try parse and fall back on last 
                        uint uintVal;
                        if (uint.TryParse(this.Text, out uintVal))
                        {
                            arg.NewValue = uintVal;
                        }
                        else
                        {
                            this.Text = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString();
                        }
                    }
                    break;
                case DeviceValueVirtualDataType.DateTime:
                    {
                        if (String.IsNullOrEmpty(this.Text))
                        {
                            break;
                        }
                        // try parse and fall back on last 
                        DateTime dt;
                        if (DateTime.TryParse(this.Text, out dt))
                        {
                            arg.NewValue = dt;
                        }
                        else
                        {
                            this.Text = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString();
                        }
                    }
                    break;
                case DeviceValueVirtualDataType.SInt16:
                    {
                        if (String.IsNullOrEmpty(this.Text))
                        {
                            break;
                        }
                        // try parse and fall back on last 
                        short regVal;
                        if (short.TryParse(this.Text, out regVal))
                        {
                            arg.NewValue = regVal;
                        }
                        else
                        {
                            this.Text = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString();
                        }
                    }
                    break;
                case DeviceValueVirtualDataType.F32:
                    {
                        if (String.IsNullOrEmpty(this.Text))
                        {
                            break;
                        }
                        // try parse and fall back on last 
                        float regVal;
                        if (float.TryParse(this.Text, out regVal))
                        {
                            arg.NewValue = regVal;
                        }
                        else
                        {
                            this.Text = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString();
                        }
                    }
                    break;
                default:
                    // Any data type without a case here throws on the first text change after it
                    // is attached.
                    throw new NotImplementedException(String.Format("Does not support: {0}", m_AttachedDeviceValueDataType.Value));
                }
                // NewValue is null only when the text was empty or failed to parse, so those edits
                // are not reported.
                if (arg.NewValue != null)
                {
                    this.DeviceValueChanged(this, arg);
                }
            }
        }

        #endregion

        #region IUIDeviceValueProperties

        /// <summary>
        /// Sets the device value supplier.
        /// Different implementations of IUIDeviceValueHandler may 
        /// specify how this is supplied.
        /// </summary>
        /// <value>The device value supplier.</value>
        public IDeviceValueSupplier DeviceValueSupplier
        {
            set
            {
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

        /// <summary>
        /// Sepcify the attached device value id on write.
        /// This can only be set once.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if (!m_AttachedDeviceValueId.HasValue)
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
        /// Sepcify the attached device value data type on write.
        /// This can only be set once.
        /// </summary>
        public DeviceValueVirtualDataType AttachedDeviceValueDataType
        {
            set
            {
                if (!m_AttachedDeviceValueDataType.HasValue)
                {
                    m_AttachedDeviceValueDataType = value;
                    // Only the three string types get a MaxLength, which limits typed input to the
                    // register width; other types keep the TextBox default.
                    if (value == DeviceValueVirtualDataType.String20)
                    {
                        MaxLength = 20;
                    }
                    else if (value == DeviceValueVirtualDataType.String18)
                    {
                        MaxLength = 18;
                    }
                    else if (value == DeviceValueVirtualDataType.String32)
                    {
                        MaxLength = 32;
                    }
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueDataType already set!");
                }
            }
        }

        /// <summary>
        /// For wifi textbox
        /// </summary>
        /// <value>The kind of wifi textbox.</value>
        public int WifiTextBoxKind
        {
            set
            {
                // The kind can be set only before the value id is attached; after that this setter
                // throws.
                if (!m_AttachedDeviceValueId.HasValue)
                {
                    m_WifiTextBoxKind = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }
        #endregion

        #region IUIDeviceValueHandler implementation

        /// <summary>
        /// Update the presentation with updated value from the device.
        /// </summary>
        /// <param name="deviceValueId">The device value id.</param>
        /// <param name="value">The updated value.</param>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            String strVal = value.ToString();
            // Setting Text raises TextChanged, so a device update also goes through the filter.
            // Once the type and id are attached, it is reported back through DeviceValueChanged.
            Text = strVal;
        }

        /// <summary>
        /// Occurs when [device value changed].
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        #endregion

    }
}
