/*
 * A text box that republishes one field of a signal value. Whenever its text changes, it reads the
 * current value of a separate signal id from the supplier. It then takes either the alarm code or
 * the priority out of that string and raises DeviceValueChanged with it under the attached device
 * value id. The string is split on asterisks: the alarm code is the text between the first and
 * second asterisk, and the priority is everything after the second. All configuration properties
 * are write-once, and all four must be set before a text change can publish anything.
 */
using System;
using System.Linq;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using System.Windows.Controls;
using System.Windows;
using Dorderex.InstrumentLink.Base;


namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Adding Alarm Code, Priority into device value text_box, since calling here it has all the things(device value id and welcome message). Value is from text_box
    /// </summary>

    public class DeviceAlarmCodeValueTextBox : TextBox, IUIDeviceValuePresenter
    {
        /// <summary>
        /// These fields are nullable so that each setter can tell a first assignment from a
        /// repeated one.
        /// </summary>
        private DeviceValueId? m_AttachedDeviceValueId;
        private DeviceValueId? m_AttachedSignalId;
        private bool? m_AttachedAlarmcode;

        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Starts with an empty delegate, so the event can be raised without any subscriber and
        /// without a null check.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        public DeviceAlarmCodeValueTextBox()
        {
            this.TextChanged += new TextChangedEventHandler(TextChangedEventHandler);
        }

        #region Events

        void TextChangedEventHandler(object sender, TextChangedEventArgs e)
        {
            // The new text itself is not used; a change only triggers a fresh read of the signal.
            // The supplier and AttachedAlarmcode must also be set, because the supplier is called
            // directly and the nullable flag is cast below.
            if ((m_AttachedSignalId != null) && (m_AttachedDeviceValueId != null))
            {
                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                args.DeviceValueId = (DeviceValueId)m_AttachedDeviceValueId;
                // The supplier's value must not be null, since ToString is called on it below.
                object _strValue = m_DeviceValueSupplier.GetCurrentValue((DeviceValueId)m_AttachedSignalId);

                // AttachedAlarmcode picks the field: true for the alarm code, false for the
                // priority.
                if ((bool)m_AttachedAlarmcode == true) /// Assigning  alarm code
                    args.NewValue = GetAlarmCode(_strValue.ToString());
                else /// Assigning priority
                    args.NewValue = GetPriority(_strValue.ToString());

                // Both extraction methods return an empty string rather than null when nothing is
                // found, so this check does not hold the event back.
                if (args.NewValue != null)
                    DeviceValueChanged(this, args);
            }
        }

        #endregion

        #region IUIDeviceValuePresenter Members

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
           // Setting Text raises TextChanged, so a device update runs the handler again and
           // republishes the extracted field.
           Text = value.ToString();
        }

        #endregion

        #region-----Assigning Alarm Code and Priority: Getting base on request

        /// <summary>
        /// Getting from signal space, so this will enter values from signal space and device value(welcome message); Getting Alarm code
        /// </summary>
        /// <param name="_signalname">Signal space value</param>
        /// <returns>Alram code</returns>
        private string GetAlarmCode(string _signalname)
        {
            // Example: for "A*12*3", the text after the first asterisk is "12*3", its asterisk
            // sits at index 2, and "12" is returned. With fewer than two asterisks the result is
            // an empty string.
            string _SignalName = _signalname.ToString();
            string _AlarmCode = string.Empty;
            try
            {
                if (_SignalName.Contains("*"))    //If multiple value, taking this here.
                {
                    int index = _SignalName.IndexOf('*');
                    int temp;
                    // Remained is everything after the first asterisk, so an asterisk at the very
                    // end yields an empty string rather than an exception.
                    String Remained = _SignalName.Substring(index + 1, (_SignalName.Length - (index + 1)));

                    if (Remained.Contains("*"))
                    {
                        temp = Remained.IndexOf('*');
                        _AlarmCode = Remained.Substring(0, temp);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceAlarmCodeValueTextBox and func. Main AlarmCode and GetAlarmCode()", ex.Message);
            }
            return _AlarmCode;
        }

        /// <summary>
        /// Getting from signal space, so this will enter values from signal space and device value(welcome message); Getting priority
        /// </summary>
        /// <param name="_signalname">Signal space value</param>
        /// <returns>Priority</returns>
        private string GetPriority(string _signalname)
        {
            // Example: for "A*12*3*4", Remained is "12*3*4", its first asterisk is at index 2, and
            // "3*4" is returned, since everything after the second asterisk counts as priority.
            string _SignalName = _signalname.ToString();
            string _Priority = string.Empty;
            try
            {
                if (_SignalName.Contains("*"))    //If multiple value, taking this here.
                {
                    int index = _SignalName.IndexOf('*');
                    int temp;
                    String Remained = _SignalName.Substring(index + 1, (_SignalName.Length - (index + 1)));

                    if (Remained.Contains("*"))
                    {
                        temp = Remained.IndexOf('*');
                        // Takes everything after the second asterisk; an asterisk at the end gives
                        // an empty priority.
                        String _preRemained = Remained.Substring((temp + 1), (Remained.Length - (temp + 1)));
                        _Priority = _preRemained;
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoAlarmCodeData and func. Main AlarmCode and Priority()", ex.Message);
            }
            return _Priority;
        }
        #endregion

        #region IUIDeviceValuePresenter Members

        public IDeviceValueSupplier DeviceValueSupplier
        {
            set
            {
                // Every configuration setter in this class is write-once: a second assignment
                // throws InvalidOperationException instead of replacing the value.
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

        //----------
        public DeviceValueId AttachedSignalId
        {
            set
            {
                // Holds the id whose current value is parsed, which can differ from the id the
                // event reports.
                if (m_AttachedSignalId == null)
                {
                    m_AttachedSignalId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        //----------
        public bool AttachedAlarmcode
        {
            set
            {
                // True selects the alarm code and false the priority. Once set, the choice cannot
                // change for this text box.
                if (m_AttachedAlarmcode == null)
                {
                    m_AttachedAlarmcode = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        #endregion
    }

}
