/*
 * Presents one 32-bit device value as two log-channel combo boxes: the odd box selects the low 16
 * bits and the optional even box the high 16 bits. Both boxes get the same items from a list of
 * numeric ranges, and each item carries its channel code in Tag. When the user selects in either
 * box, its Tag is combined with the other box's Tag, or with 1 if that box is empty, and
 * DeviceValueChanged is raised. UpdateWithValue goes the other way: it finds the items whose Tags
 * match each half and selects them with the handlers detached. Errors from the handlers and from
 * populating are written to the program log rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Resources;

namespace Dorderex.InstrumentLink.UIComponents
{
	/// <summary>
	/// Interaction logic for WGHData.xaml
	/// </summary>
	public partial class WGHData : UserControl, IUIDeviceValuePresenter
	{
        /// <summary>
        /// Channel code used for the other half when its box has no selection.
        /// </summary>
        private const ushort m_defaultAI1 = 1 ;

        /// <summary>
        /// Items are filled before the SelectionChanged handlers are attached, so populating in the
        /// constructor cannot send a value. Labels number the channels 2n-1 and 2n, so sequence 2
        /// gives channels 3 and 4.
        /// </summary>
        public WGHData(bool even, ushort sequenceNumber,List<NumericString> numericString)
		{
			this.InitializeComponent();

			m_LogChannelOdd_Label.Content = Strings.Global_Log_Channel + " " + (sequenceNumber * 2 - 1);

            if (even)
            {
                m_LogChannelComboBoxEven.Visibility = System.Windows.Visibility.Visible;
                m_LogChannelEven_Label.Content = Strings.Global_Log_Channel + " " + (sequenceNumber * 2);
            }
            else
            {
                m_LogChannelComboBoxEven.Visibility = System.Windows.Visibility.Collapsed;
            }

            PopulateRangewithNumericString(numericString);
            m_LogChannelComboBoxOdd.SelectionChanged += new SelectionChangedEventHandler(LogChannelOddComboBox_SelectionChanged);
            m_LogChannelComboBoxEven.SelectionChanged += new SelectionChangedEventHandler(LogChannelEvenComboBox_SelectionChanged);

		}
        /// <summary>
        /// Builds the full 32-bit value from the new odd selection: Tag 3 with the even box empty
        /// gives 3 | 1 &lt;&lt; 16 = 65539. A cleared selection sends nothing, and any cast or
        /// conversion failure is logged rather than thrown.
        /// </summary>
        private void LogChannelOddComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_AttachedDeviceValueId != null)
                {
                    if (m_LogChannelComboBoxOdd.SelectedItem != null)
                    {
                        UInt16 channelEven = m_defaultAI1;
                        if (m_LogChannelComboBoxEven.SelectedItem != null)
                        {
                            ComboBoxItem selectedItemeven = (ComboBoxItem)m_LogChannelComboBoxEven.SelectedItem;
                            channelEven = Convert.ToUInt16(selectedItemeven.Tag);
                        }
                        ComboBoxItem selectedItemOdd = (ComboBoxItem)m_LogChannelComboBoxOdd.SelectedItem;

                        DeviceValueChangedEventArgs ea = new DeviceValueChangedEventArgs();
                        ea.DeviceValueId = m_AttachedDeviceValueId.Value;
                        ea.NewValue = Convert.ToUInt16(selectedItemOdd.Tag) | ((uint)channelEven << 16);
                        m_DeviceValueChanged(this, ea);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGHData and func LogChannelOddComboBox_SelectionChanged()", ex.Message);
            }

        }
        /// <summary>
        /// Same as the odd handler with the roles swapped: even Tag 2 and odd Tag 5 give 2 &lt;&lt;
        /// 16 | 5 = 131077.
        /// </summary>
        private void LogChannelEvenComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_AttachedDeviceValueId != null)
                {
                    if (m_LogChannelComboBoxEven.SelectedItem != null)
                    {
                        UInt16 channelOdd = m_defaultAI1;// always start with 1
                        if (m_LogChannelComboBoxOdd.SelectedItem != null)
                        {
                            ComboBoxItem selectedItemOdd = (ComboBoxItem)m_LogChannelComboBoxOdd.SelectedItem;
                            channelOdd = Convert.ToUInt16(selectedItemOdd.Tag);
                        }
                        ComboBoxItem selectedItemEven = (ComboBoxItem)m_LogChannelComboBoxEven.SelectedItem;

                        DeviceValueChangedEventArgs ea = new DeviceValueChangedEventArgs();
                        ea.DeviceValueId = m_AttachedDeviceValueId.Value;
                        ea.NewValue = (uint)Convert.ToUInt16(selectedItemEven.Tag) << 16 | (uint)channelOdd;
                        m_DeviceValueChanged(this, ea);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGHData and func LogChannelEvenComboBox_SelectionChanged()", ex.Message);
            }
        }
        /// <summary>
        /// Each range entry adds one item for every value from Min to Max inclusive. Each item goes
        /// to both boxes as a separate ComboBoxItem, because a WPF element can have only one
        /// parent. For a range named Ch with Min 0, Max 2 and Offset 10, the items read Ch, Ch1 and
        /// Ch2 with Tags 10, 11 and 12.
        /// </summary>
        public void PopulateRangewithNumericString(List<NumericString> numericString)
        {
            try
            {

                if (numericString != null)
                {
                    // Clearing first lets the method be called again to replace the ranges.
                    m_LogChannelComboBoxOdd.Items.Clear();
                    m_LogChannelComboBoxEven.Items.Clear();

                    for (int j = 0; j <= (numericString.Count - 1); j++)
                    {
                        for (int i = numericString[j].Min; i <= numericString[j].Max; i++)
                        {
                            ComboBoxItem item = new ComboBoxItem();
                            ComboBoxItem item1 = new ComboBoxItem();
                            if (i == 0)
                            {
                                item.Content = numericString[j].StringName;
                                item1.Content = numericString[j].StringName;
                            }
                            else
                            {
                                item.Content = numericString[j].StringName + i;
                                item1.Content = numericString[j].StringName + i;
                            }

                            // The Tag is what gets sent and what UpdateWithValue matches against;
                            // Content is only display text.
                            item.Tag = (ushort)((ushort)i + (ushort)numericString[j].Offset);
                            item1.Tag = (ushort)((ushort)i + (ushort)numericString[j].Offset);
                            m_LogChannelComboBoxOdd.Items.Add(item);
                            m_LogChannelComboBoxEven.Items.Add(item1);
                        }
                    }
                    // Reselects the device's current value among the new items. This needs both
                    // the attached id and the supplier; if either is still missing, the exception
                    // is caught and logged below, leaving the items filled with nothing selected.
                    UpdateWithValue((DeviceValueId)m_AttachedDeviceValueId, m_DeviceValueSupplier.GetCurrentValue(((DeviceValueId)m_AttachedDeviceValueId)));
                }
                else
                {
                    // A null list is turned into an exception so it reaches the same logging path,
                    // and the boxes are left untouched.
                    throw new NullReferenceException();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGHData and func PopulateRangewithNumericString()", ex.Message);
            }
        }
        /// <summary>
        /// Write-once; a second assignment throws with the existing id in the message.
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
                    throw new InvalidOperationException("AttachedDeviceValueId" + m_AttachedDeviceValueId.ToString() + " already set!");
                }
            }
        }

        /// <summary>
        /// Write-once; PopulateRangewithNumericString needs it to read the current value after
        /// filling the items.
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
        /// Only ReadAndWrite and AllPermissions enable both combo boxes; any other right disables
        /// them.
        /// </summary>
        public void UpdatePermissions(UserRights userRightState)
        {
            if ((userRightState == UserRights.ReadAndWrite) || (userRightState == UserRights.AllPermissions))
            {
                m_LogChannelComboBoxOdd.IsEnabled = true;
                m_LogChannelComboBoxEven.IsEnabled = true;
            }
            else
            {
                m_LogChannelComboBoxOdd.IsEnabled = false;
                m_LogChannelComboBoxEven.IsEnabled = false;
            }
        }

        /// <summary>
        /// Splits the value into decimal strings and matches each against the text of an item's
        /// Tag, so 65539 gives odd "3" and even "1". A half that matches no item leaves its box
        /// with no selection.
        /// </summary>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            uint tmp=UInt32.Parse(value.ToString());
            string even = (tmp>>16).ToString();
            string odd = ((UInt16)(tmp & 0xffff)).ToString();

            ComboBoxItem selectedItemOdd=null;
            foreach (object cbi in m_LogChannelComboBoxOdd.Items)
            {
                ComboBoxItem tmpcbi = (ComboBoxItem)cbi;
                if (odd == tmpcbi.Tag.ToString())
                {
                    selectedItemOdd = tmpcbi; break;
                }
            }
            if(selectedItemOdd == null)
            {
                // These index resets run while the handlers are still attached, but each handler
                // returns early when its own box has no selection, so nothing is sent.
                m_LogChannelComboBoxOdd.SelectedIndex = -1;

            }
            ComboBoxItem selectedItemEven = null;
            foreach (object cbi in m_LogChannelComboBoxEven.Items)
            {
                ComboBoxItem tmpcbi = (ComboBoxItem)cbi;
                if (even == tmpcbi.Tag.ToString())
                {
                    selectedItemEven = tmpcbi; break;
                }
            }
            if(selectedItemOdd==null)
            {
                m_LogChannelComboBoxOdd.SelectedIndex = -1;
            }
            if(selectedItemEven==null)
            {
                m_LogChannelComboBoxEven.SelectedIndex = -1;
            }
            
            // Assigning the selection raises SelectionChanged, so the handlers are detached while
            // both halves are set and nothing is sent back to the device.
            m_LogChannelComboBoxOdd.SelectionChanged -= LogChannelOddComboBox_SelectionChanged;
            m_LogChannelComboBoxEven.SelectionChanged -= LogChannelEvenComboBox_SelectionChanged;
            try
            {
                m_LogChannelComboBoxOdd.SelectedItem = selectedItemOdd;
                m_LogChannelComboBoxEven.SelectedItem = selectedItemEven;
            }
            finally
            {
                m_LogChannelComboBoxOdd.SelectionChanged += LogChannelOddComboBox_SelectionChanged;
                m_LogChannelComboBoxEven.SelectionChanged += LogChannelEvenComboBox_SelectionChanged;
            }
            
        }

        /// <summary>
        /// Subscriptions retry a compare-and-swap until no other thread has changed the field in
        /// between, so concurrent add and remove calls are not lost.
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
        /// Nullable so the selection handlers can skip sending until the control is bound.
        /// </summary>
        private DeviceValueId? m_AttachedDeviceValueId = null;
        private IDeviceValueSupplier m_DeviceValueSupplier = null;

        /// <summary>
        /// The empty initial delegate lets the selection handlers raise the event without a null
        /// check.
        /// </summary>
        private EventHandler<DeviceValueChangedEventArgs> m_DeviceValueChanged = delegate {};
        

    }
}
