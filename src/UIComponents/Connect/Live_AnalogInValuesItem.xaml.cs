/*
 * Shows one analog input as a name and a scaled value. Both are bound through a
 * UIDeviceValuesContainerHelper to device value ids whose names are built from the input's
 * sequence number. The value label starts hidden. It is formatted with the input's number format,
 * which is read from the supplier once in the constructor. A parent asks GetLiveElements and
 * GetElementsOnce for the ids to poll live and to fetch once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;


using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaktionslogik für Live_AnalogInValuesItem.xaml
    /// </summary>
    public partial class Live_AnalogInValuesItem : UserControl, IUIDeviceValuesContainer
    {
        private List<DeviceValueId> m_ElementsOnce = new List<DeviceValueId>();
        public Live_AnalogInValuesItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;
            m_IOValue.Visibility = Visibility.Hidden;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // For sequenceNumber 2 the id name becomes "AnalogInput2Label", which is then parsed
            // into a DeviceValueId.
            m_ContainerHelper.RegisterUILiveDataLabel(m_IOName,
                EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Label", sequenceNumber)),
                DeviceValueVirtualDataType.String20);

            // Unboxed as Int16, so the stored reading must be exactly that type; the number is
            // passed on to the value label's registration below.
            int NumberFormat = (Int16)m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}NumberFormat", sequenceNumber)));

            m_ContainerHelper.RegisterUILiveDataLabel(m_IOValue,
                EnumHelper.Parse<DeviceValueId>(String.Format("OnlineAI{0}ScalledValue", sequenceNumber)),
                DeviceValueVirtualDataType.F32, NumberFormat);
        }

        private UIDeviceValuesContainerHelper m_ContainerHelper = null;
        private IDeviceValueSupplier m_DeviceValueSupplier = null;

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        public DeviceValueId[] GetLiveElements(int sequenceNumber)
        {
            List<DeviceValueId> _DeviceIDList = new List<DeviceValueId>();
            // For input 3 this yields the single id OnlineAI3ScalledValue.
            _DeviceIDList.Add(EnumHelper.Parse<DeviceValueId>(String.Format("OnlineAI{0}ScalledValue", sequenceNumber)));
            return _DeviceIDList.ToArray();
        }

        public DeviceValueId[] GetElementsOnce(int sequenceNumber)
        {
            // Each call appends to the field list and returns all of it, so a second call for
            // input 2 returns AnalogInput2NumberFormat twice.
            m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}NumberFormat", sequenceNumber)));
            return m_ElementsOnce.ToArray();
        }
    }
}
