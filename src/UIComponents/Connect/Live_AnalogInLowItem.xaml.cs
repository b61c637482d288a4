/*
 * Shows one low-alarm analog input row: its label, a current-status image, an alarm-status image,
 * pulse counts and run times. Every device value id is built by name from the sequence number and
 * parsed into DeviceValueId, then bound to its control through the container helper.
 * ProcessUpdatedValues passes incoming values to that helper, which fills the bound controls.
 * GetLiveElements and GetElementsOnce return the same ids the constructor registers, so a caller
 * can ask for exactly the values this row shows. The sequence number must be 1 to 16, since
 * GetDeviceValueId is called during construction and throws outside that range.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class Live_AnalogInLowItem : IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Instance variables

        private UIDeviceValuesContainerHelper m_ContainerHelper;

        #endregion

        #region Constructors

        public Live_AnalogInLowItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            // For sequence number 3 the name parsed is "AnalogInput3LowAlarmLabel"; a matching
            // DeviceValueId member must exist for every number used. This id is returned by
            // GetElementsOnce, not GetLiveElements.
            m_ContainerHelper.RegisterUILiveDataLabel(m_DIName, EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "LowAlarmLabel"), DeviceValueVirtualDataType.String20);

            // Both status images bind a group status id shared by inputs 1 to 8 or 9 to 16; the
            // sequence number and alarm flag are passed along with it.
            m_ContainerHelper.RegisterUILiveStatusImage(m_CurrentStatusTextBox, this.GetDeviceValueId(sequenceNumber, false), sequenceNumber, false);
            m_ContainerHelper.RegisterUILiveStatusImage(m_CurrentStatusTextBoxAlarm, this.GetDeviceValueId(sequenceNumber, true), sequenceNumber, true);


            // Totals are registered as UInt32 while today and yesterday pulse counts use UInt16;
            // run times are all UInt32.
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsTotalTextBox, EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "PulsesTotal"), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsTodayTextBox, EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "PulsesToday"), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsYesterdayTextBox, EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "PulsesYesterday"), DeviceValueVirtualDataType.UInt16);

            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTotalTextBox, EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "TotalTime"), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTodayTextBox, EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "TodayTime"), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunYesterdayTextBox, EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "YesterdayTime"), DeviceValueVirtualDataType.UInt32);
        }

        #endregion

        #region Event handlers

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        #endregion

        #region IUIDeviceValuesContainer Members

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Picks a group id by range and flag; for example 11 with isAlarm true gives
        /// OnlineAILowAlarmStatus9_16, and 5 with false gives OnlineAILowStatus1_8. Any number
        /// below 1 or above 16 falls through to a plain Exception.
        /// </summary>
        public DeviceValueId GetDeviceValueId(int sequenceNumber, bool isAlarm)
        {
            if (isAlarm)
            {
                if (sequenceNumber >= 1 && sequenceNumber <= 8)
                {
                    return DeviceValueId.OnlineAILowAlarmStatus1_8;
                }
                else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                {
                    return DeviceValueId.OnlineAILowAlarmStatus9_16;
                }
            }
            else
            {
                if (sequenceNumber >= 1 && sequenceNumber <= 8)
                {
                    return DeviceValueId.OnlineAILowStatus1_8;
                }
                else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                {
                    return DeviceValueId.OnlineAILowStatus9_16;
                }
            }

            throw new Exception();
        }

        /// <summary>
        /// Lists the eight ids registered for the pulse, time and status controls, in that order.
        /// The two status ids are group ids, so rows within the same group of eight return the same
        /// pair.
        /// </summary>
        public DeviceValueId[] GetLiveElements(int sequenceNumber)
        {
            var list = new List<DeviceValueId>(new[] {
                EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "PulsesTotal"),
                EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "PulsesToday"),
                EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "PulsesYesterday"),
                EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "TotalTime"),
                EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "TodayTime"),
                EnumHelper.Parse<DeviceValueId>("OnlineAILow" + sequenceNumber + "YesterdayTime"),
                this.GetDeviceValueId(sequenceNumber, false),
                this.GetDeviceValueId(sequenceNumber, true)
            });

            return list.ToArray();
        }

        /// <summary>
        /// Only the label id, which the constructor binds to m_DIName.
        /// </summary>
        public DeviceValueId[] GetElementsOnce(int sequenceNumber)
        {
            var list = new List<DeviceValueId>(new[] {
                EnumHelper.Parse<DeviceValueId>("AnalogInput" + sequenceNumber + "LowAlarmLabel") });

            return list.ToArray();
        }
        #endregion

        #region IUICompanyLanguages Members

        public void LocalLanguageResource_Initialized()
        {
            // A failing lookup stops the remaining assignments; labels after it keep their XAML
            // text and the error message is logged.
            try
            {
                m_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Name");

                m_CurrentStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
                m_CurrentStatusAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm");
                m_PulsTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Total");
                m_PulsToday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Today");
                m_PulsYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Yesterday");
                m_RunTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Total");
                m_RunToday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Today");
                m_RunYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Yesterday");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_AnalogInLowItem and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion
    }
}
