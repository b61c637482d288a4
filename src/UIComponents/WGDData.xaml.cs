/*
 * Shows one 32-bit device value as two 16-bit decimal text boxes: the odd box holds the low half
 * and the optional even box holds the high half. UpdateWithValue splits an incoming value into the
 * two boxes. While the user types, TextChanged only colours a box red with a range tooltip if its
 * text is not a valid UInt16. On LostFocus the edited half is joined with the other box and
 * DeviceValueChanged is raised; if the edited text does not parse, that half is restored from the
 * supplier's current value instead. The id and the supplier are each set once and must be set
 * before edits are sent, because the handlers read both.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Xml.Serialization;

using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Resources;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;



namespace Dorderex.InstrumentLink.UIComponents
{
	/// <summary>
	/// Interaction logic for WGDData.xaml
	/// </summary>
	public partial class WGDData : UserControl, IUIDeviceValuePresenter
	{
        /// <summary>
        /// Labels use consecutive numbers taken from the sequence number, so sequence 3 gives 5 for
        /// the odd box and 6 for the even box. When even is false the even box is collapsed but
        /// still exists, and the odd box's LostFocus still reads its text.
        /// </summary>
        public WGDData(bool even, int sequenceNumber)
        {
            this.InitializeComponent();
            
            m_RegisterOdd_Label.Content = Strings.Global_Signal_Number_Abbreviation + " " + (sequenceNumber * 2 - 1);
            
            if (even)
            {
                m_RegisterTextBoxEven.Visibility = System.Windows.Visibility.Visible;
                m_RegisterEven_Label.Content = Strings.Global_Signal_Number_Abbreviation + " " + (sequenceNumber * 2);
            }
            else
            {
                m_RegisterTextBoxEven.Visibility = System.Windows.Visibility.Collapsed;
            }

            m_UserRightState = UserRights.NoPermission;

            m_RegisterTextBoxEven.TextChanged += new TextChangedEventHandler(RegEvenTextChangedEventHandler);
            m_RegisterTextBoxEven.LostFocus += new RoutedEventHandler(RegisterEvenTextBox_LostFocus);

            m_RegisterTextBoxOdd.TextChanged += new TextChangedEventHandler(RegOddTextChangedEventHandler);
            m_RegisterTextBoxOdd.LostFocus += new RoutedEventHandler(RegisterOddTextBox_LostFocus);
        }

        /// <summary>
        /// Values are sent here rather than on each keystroke. A valid low half is joined with the
        /// even box as the high half: odd 1 and even 2 give 1 | 2 &lt;&lt; 16 = 131073. An invalid
        /// entry is replaced by the low 16 bits of the supplier's current value. Nothing happens
        /// until an id is attached.
        /// </summary>
        private void RegisterOddTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // The error colour is cleared first, since the text below is either sent as valid or
            // overwritten with the current value.
            m_RegisterTextBoxOdd.Background = Brushes.White;
            m_RegisterTextBoxOdd.ToolTip = null;

            if (m_AttachedDeviceValueId != null)
            {
                DeviceValueChangedEventArgs ea = new DeviceValueChangedEventArgs();
                ea.DeviceValueId = m_AttachedDeviceValueId.Value;

                if (m_RegisterTextBoxOdd.Text != null)
                {
                    UInt16 tmp;
                    if (UInt16.TryParse(m_RegisterTextBoxOdd.Text, out tmp))
                    {
                        // The even box is read with Parse rather than TryParse, so its text must
                        // already hold a valid UInt16 when the odd box loses focus.
                        ea.NewValue = tmp | (uint)UInt16.Parse(m_RegisterTextBoxEven.Text) << 16;
                    }
                    else
                    {
                        // Masking with 0xffff keeps only the low half, so 131073 restores "1" into
                        // the odd box.
                        m_RegisterTextBoxOdd.Text = (UInt32.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString()) & 0xffff).ToString();
                    }
                    // Guards the raise on NewValue having been assigned by the parse branch above.
                    if (ea.NewValue != null)
                    {
                        m_DeviceValueChanged(this, ea);
                    }
                }
            }
        }

        /// <summary>
        /// Gives feedback while typing without sending anything. An empty string, a negative number
        /// or anything above 65535 fails TryParse and turns the box IndianRed. No check is made
        /// before an id is attached.
        /// </summary>
        private void RegOddTextChangedEventHandler(object sender, TextChangedEventArgs e)
        {
            if (m_AttachedDeviceValueId != null)
            {
                if (m_RegisterTextBoxOdd.Text != null)
                {
                    UInt16 tmp;
                    if (UInt16.TryParse(m_RegisterTextBoxOdd.Text, out tmp))
                    {
                        m_RegisterTextBoxOdd.Background = Brushes.White;
                        m_RegisterTextBoxOdd.ToolTip = null;
                    }
                    else
                    {
                        m_RegisterTextBoxOdd.Background = Brushes.IndianRed;
                        m_RegisterTextBoxOdd.ToolTip = Strings.Global_Range + " [0-65535]";
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the odd handler with the halves swapped: the edited text becomes bits 16 to 31
        /// and the odd box supplies bits 0 to 15. An invalid entry is reset to the current value
        /// shifted right by 16, so 131073 restores "2".
        /// </summary>
        private void RegisterEvenTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            m_RegisterTextBoxEven.Background = Brushes.White;
            m_RegisterTextBoxEven.ToolTip = null;

            if (m_AttachedDeviceValueId != null)
            {
                DeviceValueChangedEventArgs ea = new DeviceValueChangedEventArgs();
                ea.DeviceValueId = m_AttachedDeviceValueId.Value;

                if (m_RegisterTextBoxEven.Text != null)
                {
                    UInt16 tmp;
                    if (UInt16.TryParse(m_RegisterTextBoxEven.Text, out tmp))
                    {
                        ea.NewValue = ((uint)tmp << 16 ) | UInt16.Parse(m_RegisterTextBoxOdd.Text);
                    }
                    else
                    {
                        m_RegisterTextBoxEven.Text = (UInt32.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString()) >> 16).ToString();
                    }
                    if (ea.NewValue != null)
                    {
                        m_DeviceValueChanged(this, ea);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same UInt16 validation as the odd box, here to the high half.
        /// </summary>
        private void RegEvenTextChangedEventHandler(object sender, TextChangedEventArgs e)
        {
            if (m_AttachedDeviceValueId != null)
            {
                if (m_RegisterTextBoxEven.Text != null)
                {
                    UInt16 tmp;
                    if (UInt16.TryParse(m_RegisterTextBoxEven.Text, out tmp))
                    {
                        m_RegisterTextBoxEven.Background = Brushes.White;
                        m_RegisterTextBoxEven.ToolTip = null;
                    }
                    else
                    {
                        m_RegisterTextBoxEven.Background = Brushes.IndianRed;
                        m_RegisterTextBoxEven.ToolTip = Strings.Global_Range + " [0-65535]";
                    }
                }
            }
        }
	    
        /// <summary>
        /// Write-once: a second assignment throws, so a control stays bound to one device value.
        /// Until it is set, both validation and sending are skipped.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
	    {
		    set 
		    {
                if (m_AttachedDeviceValueId == null)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedUnitTypeDeviceValueId already set!");
                }
		    }
	    }

        /// <summary>
        /// Write-once like the id. It is read only when an invalid entry has to be restored from
        /// the current device value.
        /// </summary>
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
        /// Only ReadAndWrite and AllPermissions enable editing; every other right disables both
        /// boxes together.
        /// </summary>
        public void UpdatePermissions(UserRights userRightState)
        {
            if ((userRightState == UserRights.ReadAndWrite) || (userRightState == UserRights.AllPermissions))
            {
                m_RegisterTextBoxOdd.IsEnabled = true;
                m_RegisterTextBoxEven.IsEnabled = true;
            }
            else
            {
                m_RegisterTextBoxOdd.IsEnabled = false;
                m_RegisterTextBoxEven.IsEnabled = false;
            }
        }

        /// <summary>
        /// Splits the value into decimal halves: 131073 gives even "2" and odd "1". The value is
        /// parsed from its string form, so it must print as a number in UInt32 range. Setting Text
        /// fires TextChanged, which only recolours, so a device update is not echoed back; sending
        /// waits for LostFocus.
        /// </summary>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            UInt32 tmp = UInt32.Parse(value.ToString());

            string even = (tmp >> 16).ToString();
            string odd = ((UInt16)(tmp & 0xffff)).ToString();

            m_RegisterTextBoxOdd.Text = odd;
            m_RegisterTextBoxEven.Text = even;

        }

        /// <summary>
        /// These accessors update the delegate field with a compare-and-swap retry loop, so
        /// concurrent subscribe and unsubscribe calls cannot overwrite each other's change.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged
		{
			add 
			{
				EventHandler<DeviceValueChangedEventArgs> originalValue = m_DeviceValueChanged;
				EventHandler<DeviceValueChangedEventArgs> assumedValue;
				do
				{
					assumedValue = originalValue;
					EventHandler<DeviceValueChangedEventArgs> newValue = (EventHandler<DeviceValueChangedEventArgs>)Delegate.Combine(assumedValue, value);
					originalValue = System.Threading.Interlocked.CompareExchange(ref m_DeviceValueChanged, newValue, assumedValue);
				} while (originalValue != assumedValue);
			}

            remove
			{
				EventHandler<DeviceValueChangedEventArgs> originalValue = m_DeviceValueChanged;
				EventHandler<DeviceValueChangedEventArgs> assumedValue;
				do
				{
					assumedValue = originalValue;
					EventHandler<DeviceValueChangedEventArgs> newValue = (EventHandler<DeviceValueChangedEventArgs>)Delegate.Remove(assumedValue, value);
					originalValue = System.Threading.Interlocked.CompareExchange(ref m_DeviceValueChanged, newValue, assumedValue);
				} while (originalValue != assumedValue);
            }
		}

        

        /// <summary>
        /// Nullable so the handlers can tell whether the control has been bound yet.
        /// </summary>
        private DeviceValueId? m_AttachedDeviceValueId = null;
		private IDeviceValueSupplier m_DeviceValueSupplier = null;

		/// <summary>
		/// Starts as an empty delegate so the handlers can invoke it without a null check; no
		/// caller holds that delegate, so removing subscribers never removes it.
		/// </summary>
		private EventHandler<DeviceValueChangedEventArgs> m_DeviceValueChanged = delegate {};
        private UserRights m_UserRightState;

    }
}
