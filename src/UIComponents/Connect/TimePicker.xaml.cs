using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Custom control presenting a time interval device value as hours, minutes and seconds.
    /// </summary>
    public partial class TimePicker : UserControl, IUIDeviceValuePresenter
    {

        public event EventHandler<TimeOfDayChangedArgs> NotifyTimeOfDayChanged = delegate { };
        public bool NotifyTimechanged { get; set; } = false;

        /// <summary>
        /// See interface.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                // The attachment can be made only once, and a second set throws. Attaching also
                // turns off the time-of-day notification until a caller turns it on again.
                if (m_AttachedDeviceValueId.HasValue) throw new InvalidOperationException("Already set!");
                NotifyTimechanged = false;
                m_AttachedDeviceValueId = value;
            }
        }

        /// <summary>
        /// Timepicker will be displayed in hours and minutes or in hours, minutes and seconds.
        /// </summary>
        public TimeUnit DisplayFormat { get; set; }

        /// <summary>
        /// Base count for input seconds or minutes.
        /// </summary>
        public TimeUnit BaseCountIn { get; set; }

        private System.Nullable<DeviceValueId> m_AttachedDeviceValueId;

        /// <summary>
        /// TimePicker representing a time interval given in seconds or in minutes.
        /// </summary>
        public TimePicker()
        {
            InitializeComponent();


            // The item index equals the number shown, so SelectedIndex serves directly as the
            // hour, minute or second value in SetTheTime and GetTheTime.
            for (int i = 0; i <= 23; i++) //create all the hours
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = i.ToString();
                m_HourSelector.Items.Add(item);
            }
            for (int i = 0; i <= 59; i++) //create all the minutes
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = i.ToString();
                m_MinutSelector.Items.Add(item);
            }

            if (DisplayFormat == TimeUnit.sec)
            {
                m_SecSelector.Visibility = Visibility.Visible; //active the seconds selector
                for (int i = 0; i <= 59; i++)   //create all the seconds
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = i.ToString();
                    m_SecSelector.Items.Add(item);
                }
            }
        }


        /// <summary>
        /// The value is split into selector indices. With a seconds base, 3725 gives hour 1, minute
        /// 2 and second 5. With a minutes base, 125 gives hour 2 and minute 5, and the seconds
        /// selector is hidden.
        /// </summary>
        public void SetTheTime(uint timeUnit)
        {
            if (BaseCountIn == TimeUnit.sec)
            {
                uint TimeInSec = timeUnit;
                uint second = TimeInSec % 60;
                uint TimeInMin = (TimeInSec - second) / 60; ;
                uint minutes = TimeInMin % 60;
                uint TimeInHrs = (TimeInMin - minutes) / 60;
                uint hour = TimeInHrs;

                // Each index assignment fires TimeUpdatedInUI separately, so one SetTheTime call
                // can report up to three intermediate values.
                m_HourSelector.SelectedIndex = (int)hour;
                m_MinutSelector.SelectedIndex = (int)minutes;
                m_SecSelector.SelectedIndex = (int)second;
            }
            else
            {
                uint TimeInMin = timeUnit;
                uint minuteset = TimeInMin % 60;
                uint TimeInHrs = (TimeInMin - minuteset) / 60;
                uint hour = TimeInHrs;

                m_HourSelector.SelectedIndex = (int)hour;
                m_MinutSelector.SelectedIndex = (int)minuteset;
                m_SecSelector.Visibility = Visibility.Collapsed;
            }

        }

        public uint GetTheTime()
        {
            if (BaseCountIn == TimeUnit.sec)
            {
                // This is the inverse of SetTheTime. Hour 1, minute 2 and second 5 give 1*3600 +
                // 2*60 + 5 = 3725.
                return (uint)((Math.Max(0, m_HourSelector.SelectedIndex) * 60 * 60) + (Math.Max(0, m_MinutSelector.SelectedIndex) * 60) + Math.Max(0, m_SecSelector.SelectedIndex));
            }
            else
            {
                // Hour 2 and minute 5 give 2*60 + 5 = 125 minutes.
                return (uint)(Math.Max(0, m_HourSelector.SelectedIndex) * 60 + Math.Max(0, m_MinutSelector.SelectedIndex));
            }
        }

        /// <summary>
        /// The device value is reported only once an id is attached. The time-of-day event is
        /// independent of that and is raised only when NotifyTimechanged is set.
        /// </summary>
        public void TimeUpdatedInUI(object sender, SelectionChangedEventArgs e)
        {
            if (m_AttachedDeviceValueId.HasValue)
            {
                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                args.DeviceValueId = m_AttachedDeviceValueId.Value;
                args.NewValue = GetTheTime();
                DeviceValueChanged(this, args);
            }

            if (NotifyTimechanged == true)
            {
                var args = new TimeOfDayChangedArgs();
                NotifyTimeOfDayChanged(this, args);
            }
        }

        /// <summary>
        /// Updates the combo box to current device value. Internal use only.
        /// </summary>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // The value must be a boxed uint. Any other boxed type throws an InvalidCastException
            // on unboxing.
            uint time = (uint)value;
            SetTheTime(time);
        }

        /// <summary>
        /// Is raised when device value gets changed in UI, i.e. user made selection.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };
    }
}
