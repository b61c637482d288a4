/*
 * A WPF control that shows one channel of a device's online data: an analog input (normal or
 * live-view layout), an analog output, a virtual analog input, a digital input or output, or a
 * high, low or logical-expression alarm status. The constructor takes a value supplier, a channel
 * number and a type string, and shows only the child elements that type needs. It binds those
 * elements through a UIDeviceValuesContainerHelper to device value ids built from the number and
 * type. It also collects the ids to read once (labels, units, number formats), which
 * GetElementsOnce returns, while GetLiveElements returns the ids that need continual updates.
 * Updated values come in through ProcessUpdatedValues and are handed to the helper, whose change
 * events are raised again with this control as sender.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    /// <summary>
    /// Interaction logic for OnlineDataOverviewItem.xaml
    /// </summary>
    public partial class OnlineDataOverviewItem : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Ids the constructor gathers for a single read: the channel label first, then the
        /// live-view unit ids, then the number-format id added by GetNumberOfDecimal.
        /// </summary>
        private List<DeviceValueId> m_ElementsOnce = new List<DeviceValueId>();
        /// <summary>
        /// Ids that need continual updates. GetLiveElements appends to this list on every call and
        /// returns everything added so far.
        /// </summary>
        private List<DeviceValueId> m_LiveElements = new List<DeviceValueId>();
        /// <summary>
        /// Holds the bindings from device value ids to child elements and updates those elements
        /// when new values are passed in.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private List<DeviceValueId> _DeviceIDList = new List<DeviceValueId>();
        /// <summary>
        /// Used only to read the current number format while the control is being built.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// IOType selects the layout and the id names; sequenceNumber is the channel index that
        /// goes into every id name.
        /// </summary>
        public OnlineDataOverviewItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber, string IOType)
        {
            this.InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            // All three value and status elements start collapsed, and each branch below makes
            // visible only the ones it binds.
            m_IOStatus.Visibility = Visibility.Collapsed;
            m_IOStatusAlarm.Visibility = Visibility.Collapsed;
            m_IOValue.Visibility = Visibility.Collapsed;
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Raised again with this control as sender, so listeners see the item rather than the
            // helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => { DeviceValuesChanged?.Invoke(this, ea); };

            // The label id goes first in every case. An unrecognised IOType gives the "_Empty"
            // name here.
            m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>(GetIOTypeName(sequenceNumber, IOType)));
            // The live-view layout swaps the signal panel and also needs the label, unit type and
            // unit ids read once, so the unit text can be shown beside the value.
            if (IOType == "AI_LiveView")
            {
                m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>($"AnalogInput{sequenceNumber}Label"));
                m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>($"AnalogInput{sequenceNumber}UnitType"));
                m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>($"AnalogInput{sequenceNumber}Unit"));
                this.m_IOSignalLive.Visibility = Visibility.Visible;
                // Hidden rather than Collapsed, so the ordinary signal panel keeps its layout
                // space while the live panel is shown.
                this.m_IOSignal.Visibility = Visibility.Hidden;
                // This call also appends the AnalogInput{n}NumberFormat id to m_ElementsOnce and
                // reads its current value. The result is 0 decimals if that read fails.
                int AINumberFormat = GetNumberOfDecimal(sequenceNumber, IOType);
                m_ContainerHelper.RegisterUILiveDataLabel(m_IOValueLV, EnumHelper.Parse<DeviceValueId>($"OnlineAI{sequenceNumber}ScalledValue"), DeviceValueVirtualDataType.F32, AINumberFormat);
                // The unit code is read as UInt16 and shown as an AllUnitType enum member, not as
                // a number.
                m_ContainerHelper.RegisterUILiveDataLabelEnums(m_AIUnitTypeLabel, EnumHelper.Parse<DeviceValueId>($"AnalogInput{sequenceNumber}Unit"), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.AllUnitType));
            }
            else
            {
                if (IOType == "AI")
                {
                    int AINumberFormat = GetNumberOfDecimal(sequenceNumber, IOType);
                    // An analog input shows both the status image and the scaled value. The value
                    // uses the channel's own decimal count; for example, a stored format of 2
                    // passes 2 as the number format.
                    m_IOStatus.Visibility = m_IOValue.Visibility = Visibility.Visible;
                    m_ContainerHelper.RegisterUILiveDataLabel(m_IOValue, EnumHelper.Parse<DeviceValueId>($"OnlineAI{sequenceNumber}ScalledValue"), DeviceValueVirtualDataType.F32, AINumberFormat);
                }
                else if (IOType == "AO")
                {
                    int AONumberFormat = GetNumberOfDecimal(sequenceNumber, IOType);
                    m_IOValue.Visibility = Visibility.Visible;
                    // The id name follows OnlineAO{n}ScalledValue, so channel 3 binds
                    // OnlineAO3ScalledValue.
                    m_ContainerHelper.RegisterUILiveDataLabel(m_IOValue, EnumHelper.Parse<DeviceValueId>($"OnlineAO{sequenceNumber}ScalledValue"), DeviceValueVirtualDataType.F32, AONumberFormat);
                }
                else if (IOType == "DO")
                {
                    m_IOStatus.Visibility = Visibility.Visible;
                    // GetDeviceValueId returns the same shared id for outputs whatever the alarm
                    // flag, and the sequence number is passed on so the helper knows which channel
                    // in that id this item shows.
                    m_ContainerHelper.RegisterUILiveStatusImage(m_IOStatus, GetDeviceValueId(sequenceNumber, IOType, false), sequenceNumber, false);
                }
                else if (IOType == "DI")
                {
                    m_IOStatusAlarm.Visibility = m_IOStatus.Visibility = Visibility.Visible;
                    // A digital input binds the alarm image and the status image to two different
                    // ids for the same channel group. For example, channel 11 uses
                    // OnlineDIAlarmStatus9_16 and OnlineDIStatus9_16.
                    m_ContainerHelper.RegisterUILiveStatusImage(m_IOStatusAlarm, GetDeviceValueId(sequenceNumber, IOType, true), sequenceNumber, true);
                    m_ContainerHelper.RegisterUILiveStatusImage(m_IOStatus, GetDeviceValueId(sequenceNumber, IOType, false), sequenceNumber, false);
                }
                else if (IOType == "VAI")
                {
                    int VAINumberFormat = GetNumberOfDecimal(sequenceNumber, IOType);
                    m_IOValue.Visibility = Visibility.Visible;
                    // The virtual input's number format is read as UInt16 in GetNumberOfDecimal,
                    // unlike the Int16 used for AI and AO.
                    m_ContainerHelper.RegisterUILiveDataLabel(m_IOValue, EnumHelper.Parse<DeviceValueId>($"OnlineVAI{sequenceNumber}ScalledValue"), DeviceValueVirtualDataType.F32, VAINumberFormat);
                }
                else
                {
                    // Reached for AIHigh, AILow, IF, IFAlarm, VAIHigh, VAILow and any other
                    // string. For a string GetDeviceValueId does not know, both images are bound
                    // to _Empty.
                    m_IOStatus.Visibility = m_IOStatusAlarm.Visibility = Visibility.Visible;
                    m_ContainerHelper.RegisterUILiveStatusImage(m_IOStatus, GetDeviceValueId(sequenceNumber, IOType, false), sequenceNumber, false);
                    m_ContainerHelper.RegisterUILiveStatusImage(m_IOStatusAlarm, GetDeviceValueId(sequenceNumber, IOType, true), sequenceNumber, true);
                }
            }


            // The name label is bound only when the type has a label id. The label text is read as
            // a 20-character string into the layout that matches the type.
            if (EnumHelper.Parse<DeviceValueId>(GetIOTypeName(sequenceNumber, IOType)) != DeviceValueId._Empty)
            {
                if (IOType == "AI_LiveView")
                {
                    m_ContainerHelper.RegisterUILiveDataLabel(m_IONameLV, EnumHelper.Parse<DeviceValueId>(GetIOTypeName(sequenceNumber, IOType)), DeviceValueVirtualDataType.String20);
                }
                else
                {
                    m_ContainerHelper.RegisterUILiveDataLabel(m_IOName, EnumHelper.Parse<DeviceValueId>(GetIOTypeName(sequenceNumber, IOType)), DeviceValueVirtualDataType.String20);
                }
            }

        }
        /// <summary>
        /// Only AI, AI_LiveView, AO and VAI have a number format, and any other type returns 0
        /// without adding an id. The id is added to m_ElementsOnce before the value is read, so it
        /// is still requested once even if this read fails.
        /// </summary>
        private int GetNumberOfDecimal(int sequenceNumber, string IOType)
        {
            try
            {
                switch (IOType)
                {
                    case "AI":
                    case "AI_LiveView":
                        m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>($"AnalogInput{sequenceNumber}NumberFormat"));
                        // The current value is cast to Int16. Any exception from building the id,
                        // the lookup or the cast ends in the catch below, which logs it and gives
                        // 0 decimals.
                        return (Int16)(m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"AnalogInput{sequenceNumber}NumberFormat")));
                    case "AO":
                        m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>($"AnalogOutput{sequenceNumber}NumberFormat"));
                        return (Int16)(m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"AnalogOutput{sequenceNumber}NumberFormat")));
                    case "VAI":
                        m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>($"VirtualAnalogInput{sequenceNumber}NumberFormat"));
                        return (UInt16)(m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>($"VirtualAnalogInput{sequenceNumber}NumberFormat")));

                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OnlineDataOverviewItem and func. GetNumberOfDecimal()", ex.Message);
            }
            return 0;
        }
        /// <summary>
        /// Builds the enum member name of the channel's label. For example, ("AIHigh", 5) gives
        /// "AnalogInput5HighAlarmLabel". IF and IFAlarm share one label, and VAI uses the bare
        /// VirtualAnalogInput{n} name without a Label suffix.
        /// </summary>
        private string GetIOTypeName(int sequenceNumber, string IOType)
        {
            try
            {
                switch (IOType)
                {
                    case "DI":
                        return $"DigitalInput{sequenceNumber}Label";
                    case "DO":
                        return $"DigitalOutput{sequenceNumber}Label";
                    case "AI":
                    case "AI_LiveView":
                        return $"AnalogInput{sequenceNumber}Label";
                    case "AIHigh":
                        return $"AnalogInput{sequenceNumber}HighAlarmLabel";
                    case "AILow":
                        return $"AnalogInput{sequenceNumber}LowAlarmLabel";
                    case "AO":
                        return $"AnalogOutput{sequenceNumber}Label";
                    case "IF":
                        return $"LogicalExpression{sequenceNumber}Label";
                    case "IFAlarm":
                        return $"LogicalExpression{sequenceNumber}Label";
                    case "VAI":
                        return $"VirtualAnalogInput{sequenceNumber}";
                    case "VAIHigh":
                        return $"VirtualAnalogInput{sequenceNumber}HighAlarmSignalName";
                    case "VAILow":
                        return $"VirtualAnalogInput{sequenceNumber}LowAlarmSignalName";
                    default:
                        // Unknown types map to "_Empty", which the constructor checks to skip
                        // binding the name.
                        return $"_Empty";
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OnlineDataOverviewItem and func. GetNumberOfDecimal()", ex.Message);
            }
            return "_Empty";
        }

        /// <summary>
        /// The combined AllUnitType table is tried first and its UI text is used. Otherwise the
        /// code is looked up in the enum for the given unit category. For an undefined value,
        /// Enum.ToString gives the number itself, for example "7".
        /// </summary>
        private string GetUnit(DeviceValueEnums.UnitType unitType, UInt16 unit)
        {
            string RetUnit = ""; ;
            bool isUnitDefined = Enum.IsDefined(typeof(DeviceValueEnums.AllUnitType), (int)unit);
            if (isUnitDefined)
            {
                DeviceValueEnums.AllUnitType unitEnum = (DeviceValueEnums.AllUnitType)unit;
                RetUnit = EnumResolver.GetUIText(unitEnum);
            }
            else
            {
                switch (unitType)
                {
                    // NotInUse, and any category not listed, leaves the result as an empty string.
                    case DeviceValueEnums.UnitType.NotInUse:
                        break;
                    case DeviceValueEnums.UnitType.Level:
                        RetUnit = ((DeviceValueEnums.LevelUnit)unit).ToString();
                        break;
                    case DeviceValueEnums.UnitType.Flow:
                        RetUnit = ((DeviceValueEnums.FlowUnit)unit).ToString();
                        break;
                    case DeviceValueEnums.UnitType.Volume:
                        RetUnit = ((DeviceValueEnums.VolumeUnit)unit).ToString();
                        break;
                    case DeviceValueEnums.UnitType.Other:
                        RetUnit = ((DeviceValueEnums.OtherUnit)unit).ToString();
                        break;
                }
            }
            return RetUnit;
        }

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// Starts with a no-op handler, so raising the event works even with no subscribers.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper pushes each value to the element registered for its id.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }
        /// <summary>
        /// Maps a type and channel to the device value that packs the status bits of a group of
        /// eight channels. DI and DO cover channels 1 to 32 in four groups; the alarm and
        /// expression types cover 1 to 16 in two groups. A channel out of range or an unknown type
        /// gives _Empty.
        /// </summary>
        public DeviceValueId GetDeviceValueId(int sequenceNumber, string IOType, bool isAlarm)
        {
            try
            {
                switch (IOType)
                {
                    // isAlarm chooses between the alarm-status id and the plain-status id of the
                    // same group. For example, DI channel 20 with isAlarm set gives
                    // OnlineDIAlarmStatus17_24.
                    case "DI":
                        if (sequenceNumber >= 1 && sequenceNumber <= 8)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineDIAlarmStatus1_8;
                            }
                            else
                            {
                                return DeviceValueId.OnlineDIStatus1_8;
                            }
                        }
                        else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineDIAlarmStatus9_16;
                            }
                            else
                            {
                                return DeviceValueId.OnlineDIStatus9_16;
                            }
                        }
                        else if (sequenceNumber >= 17 && sequenceNumber <= 24)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineDIAlarmStatus17_24;
                            }
                            else
                            {
                                return DeviceValueId.OnlineDIStatus17_24;
                            }
                        }
                        else if (sequenceNumber >= 25 && sequenceNumber <= 32)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineDIAlarmStatus25_32;
                            }
                            else
                            {
                                return DeviceValueId.OnlineDIStatus25_32;
                            }
                        }
                        break;

                    // Outputs have no alarm id, so isAlarm is ignored and both calls return the
                    // same id.
                    case "DO":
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
                        break;
                    case "AIHigh":
                        if (sequenceNumber >= 1 && sequenceNumber <= 8)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineAIHighAlarmStatus1_8;
                            }
                            else
                            {
                                return DeviceValueId.OnlineAIHighStatus1_8;
                            }
                        }
                        else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineAIHighAlarmStatus9_16;
                            }
                            else
                            {
                                return DeviceValueId.OnlineAIHighStatus9_16;
                            }
                        }
                        break;

                    case "AILow":
                        if (sequenceNumber >= 1 && sequenceNumber <= 8)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineAILowAlarmStatus1_8;
                            }
                            else
                            {
                                return DeviceValueId.OnlineAILowStatus1_8;
                            }
                        }
                        else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineAILowAlarmStatus9_16;
                            }
                            else
                            {
                                return DeviceValueId.OnlineAILowStatus9_16;
                            }
                        }
                        break;
                    case "IF":
                    // IF and IFAlarm resolve to the same pair of ids, so the type name alone does
                    // not decide between status and alarm.
                    case "IFAlarm":
                        if (sequenceNumber >= 1 && sequenceNumber <= 8)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineIFAlarmStatus1_8;
                            }
                            else
                            {
                                return DeviceValueId.OnlineIFStatus1_8;
                            }
                        }
                        else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineIFAlarmStatus9_16;
                            }
                            else
                            {
                                return DeviceValueId.OnlineIFStatus9_16;
                            }
                        }
                        break;
                    case "VAIHigh":
                        if (sequenceNumber >= 1 && sequenceNumber <= 8)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineVAIHighAlarmStatus1_8;
                            }
                            else
                            {
                                return DeviceValueId.OnlineVAIHighStatus1_8;
                            }
                        }
                        else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineVAIHighAlarmStatus9_16;
                            }
                            else
                            {
                                return DeviceValueId.OnlineVAIHighStatus9_16;
                            }
                        }
                        break;
                    case "VAILow":
                        if (sequenceNumber >= 1 && sequenceNumber <= 8)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineVAILowAlarmStatus1_8;
                            }
                            else
                            {
                                return DeviceValueId.OnlineVAILowStatus1_8;
                            }
                        }
                        else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                        {
                            if (isAlarm)
                            {
                                return DeviceValueId.OnlineVAILowAlarmStatus9_16;
                            }
                            else
                            {
                                return DeviceValueId.OnlineVAILowStatus9_16;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Nothing in the switch is expected to throw, so any exception is logged and the
                // result is _Empty.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in OnlineDataOverviewItem and func. GetNumberOfDecimal()", ex.Message);
            }
            return DeviceValueId._Empty;
        }

        /// <summary>
        /// The analog types add their scaled-value id. The status types add one or two packed ids,
        /// depending on whether the status and alarm lookups differ.
        /// </summary>
        public DeviceValueId[] GetLiveElements(int sequenceNumber, string IOType)
        {
            if (IOType == "AI" || IOType == "AI_LiveView")
            {
                m_LiveElements.Add(EnumHelper.Parse<DeviceValueId>($"OnlineAI{sequenceNumber}ScalledValue"));
            }
            else if (IOType == "AO")
            {
                m_LiveElements.Add(EnumHelper.Parse<DeviceValueId>($"OnlineAO{sequenceNumber}ScalledValue"));
            }
            else if (IOType == "VAI")
            {
                m_LiveElements.Add(EnumHelper.Parse<DeviceValueId>($"OnlineVAI{sequenceNumber}ScalledValue"));
            }
            else
            {
                // The two lookups are equal for DO, which ignores the alarm flag, and for an
                // unknown type or out-of-range channel, where both are _Empty. The check below
                // keeps _Empty out of the list.
                if (GetDeviceValueId(sequenceNumber, IOType, false) == GetDeviceValueId(sequenceNumber, IOType, true))
                {
                    if (GetDeviceValueId(sequenceNumber, IOType, false) != DeviceValueId._Empty)
                    {
                        m_LiveElements.Add(GetDeviceValueId(sequenceNumber, IOType, false));
                    }
                }
                else
                {
                    // Both ids are added only when both resolve. For example, AIHigh channel 3
                    // adds OnlineAIHighStatus1_8 and then OnlineAIHighAlarmStatus1_8.
                    if (GetDeviceValueId(sequenceNumber, IOType, false) != DeviceValueId._Empty && GetDeviceValueId(sequenceNumber, IOType, true) != DeviceValueId._Empty)
                    {
                        m_LiveElements.Add(GetDeviceValueId(sequenceNumber, IOType, false));
                        m_LiveElements.Add(GetDeviceValueId(sequenceNumber, IOType, true));
                    }
                }
            }

            // The returned array holds everything appended to the field so far, not just this
            // call's ids.
            return m_LiveElements.ToArray();
        }

        /// <summary>
        /// The arguments are not used: the ids were fixed in the constructor and by
        /// GetNumberOfDecimal, and a new array is returned on each call.
        /// </summary>
        public DeviceValueId[] GetElementsOnce(int sequenceNumber, string IOType)
        {
            return m_ElementsOnce.ToArray();
        }
        #endregion
    }
}
