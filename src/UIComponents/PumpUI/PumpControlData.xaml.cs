/*
 * Shows live pump-controller data (flow, total volume and energy saved) by registering labels with
 * a UIDeviceValuesContainerHelper. The constructor reads the volume-flow converter type once and
 * picks the flow labels: fixed PEO values for the mag-flux converter, a numbered analog input for
 * other converters, or a hidden flow section when none is in use. The host asks GetLiveElements
 * and GetElementsOnce which value ids to fetch, then passes fetched values to
 * ProcessUpdatedValues, which hands them to the helper. The helper's change notifications are
 * re-raised from this control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    public partial class PumpControlData : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Holds the label-to-value registrations made in the constructor; every update and change
        /// notification goes through it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private List<DeviceValueId> m_ElementsOnce = new List<DeviceValueId>();
        private List<DeviceValueId> m_LiveElements = new List<DeviceValueId>();
        /// <summary>
        /// Analog input number used for flow when the converter type is Others; it stays 0 in every
        /// other case, and 0 means no analog-input ids are requested.
        /// </summary>
        private int m_sequenceNumber = 0;

        #region IUIDeviceValuesContainer Members
        public PumpControlData(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {

            InitializeComponent();

            // The Dorderex edition keeps the XAML captions; other editions overwrite them before
            // any live data is bound.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raised with this control as sender, so subscribers see the control rather than
            // the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            VolumeFlowInputConverterType VolumeFlowInputConverterType;
            try
            {
                // The boxed value is unboxed as ushort before the enum cast, so a value of any
                // other boxed type throws InvalidCastException. That exception, or any failure to
                // read the value, lands in the catch and falls back to NotInUse.
                VolumeFlowInputConverterType = (VolumeFlowInputConverterType)(ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputConverterType);
            }
            catch
            {
                VolumeFlowInputConverterType = VolumeFlowInputConverterType.NotInUse;
            }
            
            switch (VolumeFlowInputConverterType)
            {
                case VolumeFlowInputConverterType.Dorderex_MagFlux:
                    m_ContainerHelper.RegisterUILiveDataLabel(m_Flow, DeviceValueId.OnlinePEOFlow, DeviceValueVirtualDataType.F32);
                    m_ContainerHelper.RegisterUILiveDataLabel(m_VolumeTotal, DeviceValueId.OnlinePEOTotalVolume, DeviceValueVirtualDataType.F32);

                    break;
                case VolumeFlowInputConverterType.Others:
                    // Swaps the mag-flux flow panel for the analog-input panel; the mag-flux
                    // labels are never registered in this branch.
                    m_MagFluxFlowHolder.Visibility = Visibility.Collapsed;
                    m_AIFlowHolder.Visibility = Visibility.Visible;

                    try
                    {
                        m_sequenceNumber = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputAnalogInputNumber);
                    }
                    catch
                    {
                        m_sequenceNumber = 0;
                    }

                    // A number of 0, whether read from the device or set by the failed read,
                    // registers no analog-input labels and leaves the panel empty.
                    if (m_sequenceNumber > 0)
                    {
                        // The value ids are built from the input number; for input 3 this gives
                        // "AnalogInput3Unit" here and "OnlineAI3ScalledValue" for the scaled value
                        // below.
                        m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Unit", m_sequenceNumber)));

                        m_ContainerHelper.RegisterUILiveDataLabel(m_AIFlow, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAI{0}ScalledValue", m_sequenceNumber)), DeviceValueVirtualDataType.F32, 2);
                        m_ContainerHelper.RegisterUILiveDataLabelEnums(m_AIFlowUnitlb, EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Unit", m_sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.AllUnitType));
                    }
                    break;
                case VolumeFlowInputConverterType.NotInUse:
                default:
                    // With no converter, both the flow group and its help link are hidden; only
                    // the energy-saved label is registered below.
                    m_FlowHeader.Visibility = m_AIFlowHelp.Visibility = Visibility.Collapsed;
                    break;
            }

            // Registered in every branch, so energy saved is shown whatever the converter type.
            m_ContainerHelper.RegisterUILiveDataLabel(m_EnergySaved, DeviceValueId.OnlinePEOSaved, DeviceValueVirtualDataType.F32);
        }


        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, e) => { };
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        public DeviceValueId[] GetLiveElements()
        {

            try
            {
                // The three PEO ids are requested whatever the converter type; the analog scaled
                // value is added only when an input number was read.
                m_LiveElements.Add(DeviceValueId.OnlinePEOFlow);
                m_LiveElements.Add(DeviceValueId.OnlinePEOTotalVolume);
                m_LiveElements.Add(DeviceValueId.OnlinePEOSaved);
                if (m_sequenceNumber != 0) { m_LiveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAI{0}ScalledValue", m_sequenceNumber))); }
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpUIInfoAndControl in GetLiveElements()! ", error.Message);
            }


            return m_LiveElements.ToArray();
        }
        public DeviceValueId[] GetElementsOnce()
        {
            // A fresh list is built on each call, so repeated calls return the same ids.
            List<DeviceValueId> m_ElementsOnce = new List<DeviceValueId>();
            try
            {
                m_ElementsOnce.Add(DeviceValueId.OnlinePEOFlow);
                m_ElementsOnce.Add(DeviceValueId.OnlinePEOTotalVolume);
                m_ElementsOnce.Add(DeviceValueId.OnlinePEOSaved);

                // Once-only ids add the analog input's unit, matching the unit label registered in
                // the constructor.
                if (m_sequenceNumber != 0) { m_ElementsOnce.Add(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Unit", m_sequenceNumber))); }
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpControlData in GetElementsOnce()! ", error.Message);
            }


            return m_ElementsOnce.ToArray();
        }
        #endregion //IUIDeviceValuesContainer Members

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Data");
                m_FlowHeader.Header = CompanyNameOEM.OEMLanguageString("Global_Flow");
                m_Flowlb.Content = CompanyNameOEM.OEMLanguageString("Global_Flow");
                m_FlowUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_CubicMetersPerHour");
                m_VolumeTotallb.Content = CompanyNameOEM.OEMLanguageString("Global_Volume_Total");
                m_VolumeUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_CubicMeters");
                m_EnergyHeader.Header = CompanyNameOEM.OEMLanguageString("Global_Energy");
                m_EnergySavedlb.Content = CompanyNameOEM.OEMLanguageString("Global_Saved");
                m_EnergySavedUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Percent_Symbol");

            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControlLevelSetPoints and func. LocalLanguageResource_Initialized()", error.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Reads the help topic from the clicked Hyperlink's Tag.
            string helpIndex = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpIndex);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            // With a null Tag a null index is passed, and MyHelp.GetHelp also receives the fixed
            // default topic id.
            string helpIndex = ((Hyperlink)sender).Tag?.ToString();
            string defaultTopicId = "1311250744";
            MyHelp.GetHelp(helpIndex, defaultTopicId);
        }
    }
}
