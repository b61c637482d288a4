/*
 * Shows one row for a single digital output, identified by its 1-based sequence number. The
 * constructor builds enum member names from that number and registers the row's label, status
 * image and counter text boxes with a helper, which later fills them from the value dictionaries
 * passed to ProcessUpdatedValues. GetLiveElements and GetElementsOnce return the same ids the
 * constructor registers, so the owner knows what to poll. The status id is shared by a bank of
 * eight outputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_DigitalOutItem.xaml
    /// </summary>
    public partial class Live_DigitalOutItem : IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public Live_DigitalOutItem( IDeviceValueSupplier deviceValueSupplier, int sequenceNumber )
        {
            InitializeComponent();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Forwards the helper's changes with this row as sender.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            
            // Every name built from the sequence number must exist in DeviceValueId; output 5
            // needs DigitalOutput5Label, OnlineDO5PulsesTotal and the other counter members.
            m_ContainerHelper.RegisterUILiveDataLabel( m_DIName, EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Label", sequenceNumber)), DeviceValueVirtualDataType.String20 );
			
            // Passes the bank-wide status id together with the output's own sequence number.
            m_ContainerHelper.RegisterUILiveStatusImage(m_CurrentStatusTextBox, GetDeviceValueId(sequenceNumber), sequenceNumber, false );
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsTotalTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}PulsesTotal", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            // The daily pulse counts are registered as UInt16, while the total pulse count and all
            // three run times are registered as UInt32.
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsTodayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}PulsesToday", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsYesterdayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}PulsesYesterday", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTotalTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}TimeTotal", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTodayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}TimeToday", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunYesterdayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}TimeYesterday", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
			
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Maps an output to its bank of eight. For example, 12 gives OnlineDOStatus9_16 and 25
        /// gives OnlineDOStatus25_32.
        /// </summary>
        public DeviceValueId GetDeviceValueId(int sequenceNumber)
        {
              if (sequenceNumber >= 1 && sequenceNumber <= 8)
              {
                return DeviceValueId.OnlineDOStatus1_8;
              }
              else if (sequenceNumber >= 9 && sequenceNumber <= 16)
              {
                return DeviceValueId.OnlineDOStatus9_16;
              }
              else if (sequenceNumber >= 17 && sequenceNumber <= 24)
              {
                return DeviceValueId.OnlineDOStatus17_24;
              }
              else if (sequenceNumber >= 25 && sequenceNumber <= 32)
              {
                return DeviceValueId.OnlineDOStatus25_32;
              }
              else 
              {
                // Numbers outside 1 to 32 throw a plain Exception, so the constructor fails for
                // outputs beyond 32.
                throw new Exception();
              }
        }

        /// <summary>
        /// Returns seven ids: the six counters in registration order, then the status bank id. Rows
        /// in the same bank return the same status id, so the owner's flattened list contains it
        /// more than once.
        /// </summary>
        public DeviceValueId[] GetLiveElements( int sequenceNumber )
		{
			return new List<DeviceValueId>
            {
               EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}PulsesTotal", sequenceNumber))
              ,EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}PulsesToday", sequenceNumber))
              ,EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}PulsesYesterday", sequenceNumber))
              ,EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}TimeTotal", sequenceNumber))
              ,EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}TimeToday", sequenceNumber))
              ,EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}TimeYesterday", sequenceNumber))
			  , GetDeviceValueId(sequenceNumber)
            }.ToArray();
		}

        /// <summary>
        /// Only the label is read once; everything else is polled through GetLiveElements.
        /// </summary>
        public DeviceValueId[] GetElementsOnce( int sequenceNumber )
        {
            return new List<DeviceValueId>
            {
               EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Label", sequenceNumber))
            }.ToArray();
        }
    }
}
