/*
 * Shows one alarm slot in a live alarm list; the sequence number passed in picks the slot by being
 * appended to DeviceValueId enum names (for example 3 gives AlarmListAlarmLabel3,
 * AlarmListAlarmStart3, AlarmListAlarmStop3 and AlarmListAlarmStatus3). The constructor reads the
 * current status once to choose the status image and hands the label, start and stop values to a
 * UIDeviceValuesContainerHelper, which fills the three labels. Later batches go through
 * ProcessUpdatedValues, which feeds the helper and swaps the image itself. GetLiveElements lists
 * the four ids that feed this item, and GetElementsOnce lists none.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Windows.Media.Imaging;
using System;
using System.Windows.Controls.Primitives;
using System.Windows;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_AlarmListItem.xaml
    /// </summary>
    public partial class Live_AlarmListItem : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Holds the status read in the constructor; ProcessUpdatedValues reads the status from
        /// each batch and never updates this field.
        /// </summary>
        private UInt16 m_CurrenStatusValue;
        private int m_sequenceNumber;

        public Live_AlarmListItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();

            m_sequenceNumber = sequenceNumber;
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so listeners see the list
            // item rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Unboxing with (UInt16) needs the boxed value to be exactly UInt16; any other type
            // throws InvalidCastException, and nothing in the constructor catches it.
            m_CurrenStatusValue = (UInt16)deviceValueSupplier.GetCurrentValue(
                EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(
                string.Format("AlarmListAlarmStatus{0}", m_sequenceNumber)));

            // The default image is set first and replaced only for status 0x01, so 1 gives the
            // second image while 0, 2 or any other value keeps the first.
            m_Status.Source = new BitmapImage(new Uri("pack://application:,,,/Images/GronDiode.png"));
            if (m_CurrenStatusValue == 0x01)
                m_Status.Source = new BitmapImage(new Uri("pack://application:,,,/Images/RodDiode.png"));

            m_ContainerHelper.RegisterUILiveDataLabel(m_Name,
                EnumHelper.Parse<DeviceValueId>(
                String.Format("AlarmListAlarmLabel{0}", sequenceNumber)), DeviceValueVirtualDataType.String20);
            m_ContainerHelper.RegisterUILiveDataLabel(m_StartTimeLabel,
                EnumHelper.Parse<DeviceValueId>(
                String.Format("AlarmListAlarmStart{0}", sequenceNumber)), DeviceValueVirtualDataType.F32);
            m_ContainerHelper.RegisterUILiveDataLabel(m_StopTimeLabel,
                EnumHelper.Parse<DeviceValueId>(
                String.Format("AlarmListAlarmStop{0}", sequenceNumber)), DeviceValueVirtualDataType.F32);
        }

        /// <summary>
        /// Starting with an empty handler means the event can be raised without a null check even
        /// when nobody subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper updates the registered labels before the try, so exceptions from it are
            // not caught or logged here.
            m_ContainerHelper.ProcessUpdatedValues(values);
            try
            {
                var statusID = EnumHelper.Parse<DeviceValueId>(String.Format("AlarmListAlarmStatus{0}", m_sequenceNumber));
                // The image changes only when this batch carries the status id; a batch without it
                // leaves the current image as it is.
                if (values.Keys.Contains(statusID))
                {
                    if ((UInt16)values[statusID] == 0x01)
                        m_Status.Source = new BitmapImage(new Uri("pack://application:,,,/Images/RodDiode.png"));
                    else
                        m_Status.Source = new BitmapImage(new Uri("pack://application:,,,/Images/GronDiode.png"));
                }

            }
            catch (Exception e)
            { ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_AlarmListItem and func. ProcessUpdatedValues()", e.Message); }
        }

        /// <summary>
        /// Builds ids from the sequenceNumber argument, not from m_sequenceNumber, so the caller
        /// must pass the same number used at construction.
        /// </summary>
        public DeviceValueId[] GetLiveElements(int sequenceNumber)
        {
            List<DeviceValueId> tempList = new List<DeviceValueId>() {
                EnumHelper.Parse<DeviceValueId>(String.Format("AlarmListAlarmLabel{0}", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(String.Format("AlarmListAlarmStart{0}", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(String.Format("AlarmListAlarmStop{0}", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(String.Format("AlarmListAlarmStatus{0}", sequenceNumber))
                };
            return tempList.ToArray();
        }

        public DeviceValueId[] GetElementsOnce(int sequenceNumber)
        {
            List<DeviceValueId> tempList = new List<DeviceValueId>(){ };
            return tempList.ToArray();
        }
    }
}
