/*
 * Shows live pump energy-optimizing data: a flow reading with its unit, and the percentage of
 * energy saved. The constructor decides once, from the device's flow input converter type, whether
 * the flow row is registered with the shared UIDeviceValuesContainerHelper or collapsed. The
 * energy-saved label is registered in both cases. The owner passes new values to
 * ProcessUpdatedValues, which hands them to the helper, and the helper's change notifications are
 * re-raised with this control as sender. GetLiveElements and GetElementsOnce give the owner the
 * value IDs it should supply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System.Windows;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.PumpUI
{
    /// <summary>
    /// Interaction logic for IOPEOData.xaml
    /// </summary>
    public partial class IOPEOData : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        List<DeviceValueId> m_ElementsOnce = new List<DeviceValueId>();
        List<DeviceValueId> m_LiveElements = new List<DeviceValueId>();
        /// <summary>
        /// While this is 0, GetLiveElements adds no analog-input entry.
        /// </summary>
        int m_sequenceNumber = 0;

        public IOPEOData(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            // Localized texts are applied only for OEM brands other than Dorderex; for Dorderex
            // the labels keep the content InitializeComponent gave them.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // Initialize the container helper to store all the live values to be displayed in the UI Container. 
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so subscribers see the
            // panel rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += ((sender, ea) => 
                DeviceValuesChanged(this, ea));

            VolumeFlowInputConcerterType InputConvert;
            // Any exception from the read or from the cast, such as a value that is not a boxed
            // UInt16, is treated as NotInUse, and the flow row is hidden.
            try
            {
                InputConvert = (VolumeFlowInputConcerterType)(UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1VolumeFlowInputConverterType);
            }
            catch
            {
                InputConvert = VolumeFlowInputConcerterType.NotInUse;
            }

            if (InputConvert != VolumeFlowInputConcerterType.NotInUse)
            {
                Int32 precisionOfvalue = 0;
                var flowPrecisionValue= deviceValueSupplier.GetCurrentValue(DeviceValueId.OnlinePEOFlowValuePrecision);
                // TryParse leaves precisionOfvalue at 0 when the text is not an integer, so
                // precision 0 is then passed on; a value whose text is "2" gives 2.
                if (Int32.TryParse(flowPrecisionValue.ToString(), out precisionOfvalue))
                {;
                }
                // Register the live data of the PEO flow values to show the UI.   
                this.m_ContainerHelper.RegisterUILiveDataLabel(this.m_Flow, DeviceValueId.OnlinePEOFlowValue, DeviceValueVirtualDataType.F32, precisionOfvalue);
                // The unit arrives as a UInt16 code and is shown through the AllUnitType enum.
                this.m_ContainerHelper.RegisterUILiveDataLabelEnums(this.m_FlowUnitlb, DeviceValueId.OnlinePEOFlowValueUnitCode, DeviceValueVirtualDataType.UInt16, typeof(AllUnitType));
            }
            else
            {
                // The flow labels are never registered in this branch, so no helper binding exists
                // for OnlinePEOFlowValue or its unit code.
                m_FlowStack.Visibility = Visibility.Collapsed;
            }
            // Registered with no precision argument, whatever the converter type.
            this.m_ContainerHelper.RegisterUILiveDataLabel(this.m_EnergySaved, DeviceValueId.OnlinePEOSaved, DeviceValueVirtualDataType.F32);
        }

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged =
            ((sender, ea) => { }); // Dummy initialization to prevent null checks when firing event

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            this.m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// To Add the LiveData elements to the List.
        /// </summary>
        /// <returns>Returns the list of elements. </returns>
        public DeviceValueId[] GetLiveElements()
        {
            try
            {
                // m_LiveElements is a field, so each call appends these entries after whatever
                // earlier calls added.
                m_LiveElements.Add(DeviceValueId.OnlinePEOFlowValue);
                m_LiveElements.Add(DeviceValueId.OnlinePEOFlowValueUnitCode);
                m_LiveElements.Add(DeviceValueId.OnlinePEOSaved);
                if (this.m_sequenceNumber != 0)
                {
                    // The enum member name is built from the sequence number; for example, 2 gives
                    // "OnlineAI2ScalledValue". Any exception here is logged by the catch below,
                    // and the entries already added are still returned.
                    m_LiveElements.Add(Common.Reflection.EnumHelper.Parse<DeviceValueId>("OnlineAI" + this.m_sequenceNumber + "ScalledValue"));
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                  true, "IOPEOData in GetLiveElements()! ", ex.Message);
            }
            return m_LiveElements.ToArray();
        }

        /// <summary>
        /// To Add the Static Once elements to the List.
        /// </summary>
        /// <returns>Returns the list of elements.</returns>
        public DeviceValueId[] GetElementsOnce()
        {
            // A new list is built on each call, so every call returns the same three IDs in the
            // same order.
            List<DeviceValueId> elemetnsOnce = new List<DeviceValueId>();

            try
            {
                elemetnsOnce.Add(DeviceValueId.OnlinePEOFlowValuePrecision);
                elemetnsOnce.Add(DeviceValueId.OnlinePEOFlowValue);
                elemetnsOnce.Add(DeviceValueId.OnlinePEOSaved);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                  true, "IOPEOData in GetElementsOnce()! ", ex.Message);
            }
            return elemetnsOnce.ToArray();
        }

        #region LocalLanguage

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Lookups run in order; an exception stops the remaining assignments, leaves those
                // labels unchanged and is only logged.
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Data");
                m_FlowHeader.Header =CompanyNameOEM.OEMLanguageString("Global_Flow");
                m_Flowlb.Content = CompanyNameOEM.OEMLanguageString("Global_Flow");
                m_EnergyHeader.Header = CompanyNameOEM.OEMLanguageString("Global_Energy");
                m_EnergySavedlb.Content = CompanyNameOEM.OEMLanguageString("Global_Saved");
                m_EnergySavedUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Percent_Symbol");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                      true, "Error in IOPumpControlLevelSetPoints and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender is assumed to be a Hyperlink with its Tag set; the Tag text is the help
            // key.
            var tag = ((Hyperlink)sender).Tag.ToString();
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(tag);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            var tag = ((Hyperlink)sender).Tag.ToString();
            // Works like Help_Click but also passes this fixed topic string with the tag.
            var topic = "1311250744";
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(tag, topic);
        }

    }
}
