/*
 * Shows the live data of one logical function chosen by sequenceNumber. The constructor builds
 * device value ids by joining sequenceNumber into enum member names and registers each control
 * with a helper bound to the value supplier. The helper's change events are re-raised as this
 * control's own, and ProcessUpdatedValues passes incoming values to the helper. GetLiveElements
 * and GetElementsOnce return the same ids for a given sequenceNumber, split into live values and
 * the label.
 */
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.Connect;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_LogicalFunctionItem.xaml
    /// logic holder for Logical Function
    /// </summary>
    public partial class Live_LogicalFunctionItem : UserControl, IUIDeviceValuesContainer, IULiveHolder
    {
        #region | PRIVATE VARIABLES |
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Holds the last result of GetDeviceValueId between calls, so a number outside 1 to 16
        /// returns whatever an earlier call stored, or the enum default on the first call.
        /// </summary>
        private DeviceValueId m_GetDeviceValueId;
        #endregion | PRIVATE VARIABLES |

        public Live_LogicalFunctionItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's events with this control as sender, so subscribers see the
            // item and not the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            
            // Ids are looked up by composed name: for sequenceNumber 3 this is
            // "LogicalExpression3Label", and the rows below use names such as
            // "OnlineIF3PulsesTotal".
            m_ContainerHelper.RegisterUILiveDataLabel(m_IFName, EnumHelper.Parse<DeviceValueId>("LogicalExpression" + sequenceNumber.ToString() + "Label"), DeviceValueVirtualDataType.String20);
            // Both images get a status word shared by a group of eight functions, plus
            // sequenceNumber and the alarm flag; for 11 the ids are OnlineIFStatus9_16 and
            // OnlineIFAlarmStatus9_16.
            m_ContainerHelper.RegisterUILiveStatusImage(m_CurrentStatusTextBox, GetDeviceValueId(sequenceNumber, false), sequenceNumber, false);
            m_ContainerHelper.RegisterUILiveStatusImage(m_CurrentStatusTextBoxAlarm, GetDeviceValueId(sequenceNumber, true), sequenceNumber, true);

            // Pulse counters use the format component, with the total as UInt32 but today and
            // yesterday as UInt16, while the run times below use the plain text box component, all
            // as UInt32.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_PulsTotalTextBox, EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "PulsesTotal"), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_PulsTodayTextBox, EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "PulsesToday"), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_PulsYesterdayTextBox, EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "PulsesYesterday"), DeviceValueVirtualDataType.UInt16);

            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTotalTextBox, EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "TotalTime"), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTodayTextBox, EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "TodayTime"), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunYesterdayTextBox, EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "YesterdayTime"), DeviceValueVirtualDataType.UInt32);
        }

        #region |INTERFACES |
        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }
        #endregion

        /// <summary>
        /// Maps 1 to 8 onto the ..1_8 ids and 9 to 16 onto the ..9_16 ids, and isAlarm picks alarm
        /// or normal status; for example, 5 with isAlarm true gives OnlineIFAlarmStatus1_8.
        /// </summary>
        public DeviceValueId GetDeviceValueId(int sequenceNumber, bool isAlarm)
        {
            try
            {
                if (isAlarm)
                {
                    if (sequenceNumber >= 1 && sequenceNumber <= 8)
                    {
                        m_GetDeviceValueId = DeviceValueId.OnlineIFAlarmStatus1_8;
                    }

                    if (sequenceNumber >= 9 && sequenceNumber <= 16)
                    {
                        m_GetDeviceValueId = DeviceValueId.OnlineIFAlarmStatus9_16;
                    }
                }
                else
                {
                    if (sequenceNumber >= 1 && sequenceNumber <= 8)
                    {
                        m_GetDeviceValueId = DeviceValueId.OnlineIFStatus1_8;
                    }

                    if (sequenceNumber >= 9 && sequenceNumber <= 16)
                    {
                        m_GetDeviceValueId = DeviceValueId.OnlineIFStatus9_16;
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_LogicalFunctionItem and func. GetDeviceValueId()", ex.Message);
            }
            return m_GetDeviceValueId;
        }

        /// <summary>
        /// Adds the six pulse and time ids for sequenceNumber, then all four status words whatever
        /// the number. If a step throws, the error is logged and only the ids added before it are
        /// returned.
        /// </summary>
        public DeviceValueId[] GetLiveElements(int sequenceNumber)
        {
            List<DeviceValueId> list = new List<DeviceValueId>();

            try
            {
                list.Add(EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "PulsesTotal"));
                list.Add(EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "PulsesToday"));
                list.Add(EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "PulsesYesterday"));
                list.Add(EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "TotalTime"));
                list.Add(EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "TodayTime"));
                list.Add(EnumHelper.Parse<DeviceValueId>("OnlineIF" + sequenceNumber.ToString() + "YesterdayTime"));
                list.Add(DeviceValueId.OnlineIFAlarmStatus1_8);
                list.Add(DeviceValueId.OnlineIFAlarmStatus9_16);
                list.Add(DeviceValueId.OnlineIFStatus1_8);
                list.Add(DeviceValueId.OnlineIFStatus9_16);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_LogicalFunctionItem and func. GetLiveElements()", ex.Message);
            }
            return list.ToArray();
        }


        public DeviceValueId[] GetElementsOnce(int sequenceNumber)
        {
            List<DeviceValueId> list = new List<DeviceValueId>();
            try
            {
                // This is the one id registered as a label in the constructor; if it throws, the
                // error is logged and an empty array is returned.
                list.Add(EnumHelper.Parse<DeviceValueId>("LogicalExpression" + sequenceNumber.ToString() + "Label"));
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_LogicalFunctionItem and func. GetLiveElements()", ex.Message);
            }
            return list.ToArray();
        }

    }
}
