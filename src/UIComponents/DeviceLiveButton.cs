/*
 * A button tied to one device value id and one data type. On click it converts ButtonValue into
 * that type and raises DeviceValueChanged with the id and the converted value. Clicks from other
 * threads are marshalled to the dispatcher thread first. Any conversion or setup error is logged
 * instead of being thrown. UpdateWithValue is empty, so incoming device values never change the
 * button.
 */
using System;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Threading;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class DeviceLiveButton : Button, IUIDeviceValuePresenter
    {
        #region Members
        /// <summary>
        /// Both fields stay null until their setters run, and each is assigned at most once.
        /// </summary>
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;
        #endregion

        #region Constructors
        public DeviceLiveButton()
            : base()
        {
            Click += new System.Windows.RoutedEventHandler(DeviceLiveButton_Click);
        }
        #endregion

        #region IUIDeviceValuesPresenter
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {

        }

        private void DeviceLiveButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Dispatcher.Invoke runs the handler again synchronously on the UI thread; the early
            // return stops the original call from running the body a second time.
            if (Dispatcher.Thread != Thread.CurrentThread)
            {
                Dispatcher.Invoke(new Action<object, System.Windows.RoutedEventArgs>(DeviceLiveButton_Click),
                    new object[] { sender, e });

                return;
            }
            try
            {
            

                // Calls Value before HasValue is tested, so a button with no attached id throws
                // here and the catch below logs it with no event raised.
                if (m_AttachedDeviceValueId.Value.ToString() != null && m_AttachedDeviceValueId.HasValue)
                {
                    DeviceValueChangedEventArgs ea = new DeviceValueChangedEventArgs();
                    ea.DeviceValueId = m_AttachedDeviceValueId.Value;

                

                    // Applying `?? null` to a nullable yields the same nullable, so an unset type
                    // falls through to the default branch.
                    switch (m_AttachedDeviceValueDataType ?? null)
                    {
                        // Each branch parses the value's text, so a string or any numeric type
                        // works.
                        case DeviceValueVirtualDataType.UInt16: ea.NewValue = UInt16.Parse(ButtonValue.ToString()); break;
                        case DeviceValueVirtualDataType.UInt32:
                            ea.NewValue = UInt32.Parse(ButtonValue.ToString()); break;
                        case DeviceValueVirtualDataType.SInt16:
                            ea.NewValue = Int16.Parse(ButtonValue.ToString()); break;
                        case DeviceValueVirtualDataType.F32:
                            ea.NewValue = Single.Parse(ButtonValue.ToString()); break;
                        // An unsupported or unset data type throws, which the catch logs; the
                        // click sends nothing.
                        default: throw new NotImplementedException(string.Format("Does not support: {0}", m_AttachedDeviceValueDataType.Value));
                    }
                    if (ea.NewValue != null)
                    {
                        DeviceValueChanged(this, ea);
                    }
                    else
                    {
                        throw new NotImplementedException(string.Format("Does not support: {0}", m_AttachedDeviceValueId.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceLiveButton and func. DeviceLiveButton_Click()", ex.Message);
            } 
            }




        /// <summary>
        /// The property is write-only, and a second assignment throws InvalidOperationException.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId 
        { 
            set {
                if (!m_AttachedDeviceValueId.HasValue) {
                    m_AttachedDeviceValueId = value;
                } else {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// The object whose text is parsed on each click, for example "42" with UInt16 sends 42.
        /// </summary>
        public object ButtonValue { get; set; }
        /// <summary>
        /// The property is write-only, and later assignments are silently ignored, so the first
        /// value wins; this differs from the id setter, which throws.
        /// </summary>
        public DeviceValueVirtualDataType AttachedDeviceValueDataType 
        {            
            set {            
                if (!m_AttachedDeviceValueDataType.HasValue) {
                    m_AttachedDeviceValueDataType = value;
                }
            }
        }

        /// <summary>
        /// The empty delegate lets the click handler raise the event even when there are no
        /// subscribers.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };
        #endregion
    }
}
