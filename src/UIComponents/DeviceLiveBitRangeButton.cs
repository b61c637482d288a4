/*
 * A button that writes a preset value into a device value when clicked. For UInt16 values it
 * treats ButtonValue as a bit field: it reads the current word from the supplier, clears the bits
 * between BitStart and BitStop, and ORs in ButtonValue shifted to BitStart. For UInt32, SInt16 and
 * F32 values it sends ButtonValue parsed as that type. The range must be set through BitStart and
 * BitStop, and BitsMask called, before clicks give the intended mask. Errors raised while handling
 * a click are logged, not propagated.
 */
using System;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using System.Windows.Controls;
using System.Windows;
using Dorderex.InstrumentLink.Base;


namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Chaning base, we have to build our own button here.
    /// </summary>
    public class DeviceLiveBitRangeButton : Button, IUIDeviceValuePresenter
    {
        private const byte m_BitOn = 1;

        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// With the default start and stop of 0, BitsMask builds a mask covering bit 0 only.
        /// </summary>
        private ushort m_BitStart = 0x00;
        private ushort m_BitStop = 0x00;
        private int m_BitsMask;
        /// <summary>
        /// The inverse mask keeps the bits outside the range. Until BitsMask runs it is 0, so every
        /// existing bit of the current word would be dropped.
        /// </summary>
        private int m_BitsMaskInv;
        private object m_buttonvalue;

        public DeviceLiveBitRangeButton()
        { this.Click += new RoutedEventHandler(DeviceLiveBitRangeButton_Click); }

        #region Events

        private void DeviceLiveBitRangeButton_Click(object sender, RoutedEventArgs e)
        {
            // Clicks raised off the UI thread are re-run through the Dispatcher, so the supplier
            // read and the event always happen on the UI thread.
            if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
            { this.Dispatcher.Invoke(new Action<object, RoutedEventArgs>(DeviceLiveBitRangeButton_Click), sender, e); }
            else
            {
                try
                {
                    ushort _buttonvalue;
                    ushort _bittemp;
                    ushort buildValue = 0;
                    int checkValue = 0;

                    object _retunobject = null;
                    // The current value is read for every data type, though only the UInt16 path
                    // uses it.
                    object currentvalue = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value);

                    DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                    args.DeviceValueId = m_AttachedDeviceValueId.Value;
                    switch (m_AttachedDeviceValueDataType.Value)
                    {
                        case DeviceValueVirtualDataType.UInt16:
                            {
                                if (ushort.TryParse(m_buttonvalue.ToString(), out _buttonvalue))
                                {
                                    if (ushort.TryParse(currentvalue.ToString(), out _bittemp))
                                    {
                                        // Example: current 0x00F3, BitStart 4, BitStop 5, so the
                                        // mask is 0x30 and the inverse as a ushort is 0xFFCF. 0xF3
                                        // & 0xFFCF gives 0xC3; ButtonValue 2 shifted left by 4
                                        // gives 0x20; the result is 0xE3.
                                        checkValue = ((_bittemp & ((ushort)m_BitsMaskInv)) | (_buttonvalue << m_BitStart));

                                        // If the combined value exceeds 65535, parsing fails,
                                        // NewValue stays null, and the exception thrown below is
                                        // logged instead of raising the event.
                                        if (ushort.TryParse(checkValue.ToString(), out buildValue))	// Make sure we can stuff it into a ushort
                                        {
                                            // NewValue briefly holds the raw button value; the
                                            // combined word replaces it after the switch.
                                            args.NewValue = ushort.Parse(m_buttonvalue.ToString());
                                            _retunobject = buildValue;
                                        }
                                    }
                                }
                                break;
                            }
                        case DeviceValueVirtualDataType.UInt32:
                            {
                                // Parse throws on text that does not fit the type; the exception
                                // is caught and logged, and no event is raised.
                                args.NewValue = UInt32.Parse(ButtonValue.ToString());
                                break;
                            }
                        case DeviceValueVirtualDataType.SInt16:
                            {
                                args.NewValue = Int16.Parse(ButtonValue.ToString());
                                break;
                            }
                        case DeviceValueVirtualDataType.F32:
                            {
                                args.NewValue = Single.Parse(ButtonValue.ToString());
                                break;
                            }

                        default:
                            throw new NotImplementedException(string.Format("Does not support: {0}", m_AttachedDeviceValueDataType.Value));
                    }

                    // The UInt16 path replaces NewValue with the combined word; the other types
                    // keep the value the switch put in NewValue.
                    if (_retunobject != null)
                    {
                        args.NewValue = _retunobject;
                    }
                    if (args.NewValue != null)
                    {
                        DeviceValueChanged(this, args);
                    }
                    else
                    {
                        // Only the UInt16 path can reach this, when one of its parses fails.
                        throw new NotImplementedException(string.Format("Does not support: {0}", m_AttachedDeviceValueId.Value));
                    }
                }
                catch (Exception ex)
                {
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceLiveBitRangeButton and func. DeviceLiveBitRangeButton_Click()", ex.Message);
                }
            }
        }

        #endregion

        #region IUIDeviceValuePresenter Members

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
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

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

        #endregion

        #region-----Bit Mask-----

        /// <summary>
        /// Must be set before a click; a null value throws inside the handler, and the exception is
        /// logged.
        /// </summary>
        public object ButtonValue
        {
            get { return m_buttonvalue; }
            set { m_buttonvalue = value; }
        }

        /// <summary>
        /// Setting BitStart or BitStop does not rebuild the mask; BitsMask must be called
        /// afterwards.
        /// </summary>
        public ushort BitStart
        {
            set { m_BitStart = value; }
        }

        public ushort BitStop
        {
            set { m_BitStop = value; }
        }

        /// <summary>
        /// Builds the mask from the BitStart and BitStop fields, not from its arguments. Example:
        /// start 2, stop 3 gives 0x0C. If start is greater than stop the loop never runs, and the
        /// mask becomes 0xFFFF with inverse 0, so the whole word is replaced by the shifted button
        /// value.
        /// </summary>
        public void BitsMask(ushort start, ushort stop)
        {
            int _bitout = 0;

            for (ushort i = m_BitStart; i <= m_BitStop; i++)
            {
                _bitout = _bitout | (1 << i);
            }

            if (_bitout == 0)
            {
                m_BitsMask = 0xFFFF;
                m_BitsMaskInv = 0x0000;
            }
            else
            {
                m_BitsMask = _bitout;
                m_BitsMaskInv = ~(_bitout);
            }
        }

        #endregion

        //----------
        public DeviceValueVirtualDataType AttachedDeviceValueDataType
        {
            set
            {
                // Unlike the other setters, a second assignment is silently ignored. The click
                // handler reads .Value, so this must be set before the first click.
                if (m_AttachedDeviceValueDataType == null)
                {
                    m_AttachedDeviceValueDataType = value;
                }
            }
        }

        #region IUIDeviceValuePresenter Members

        /// <summary>
        /// Device updates do not change the button; it only writes values.
        /// </summary>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
        }

        #endregion
    }
}
