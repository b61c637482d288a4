/*
 * Builds a device overview panel with one row per configured digital input, digital output, analog
 * input, analog output, logical function and virtual analog input. Row counts come from the device
 * value supplier or from ConfigVersion. Analog and virtual analog inputs each get three rows:
 * value, high and low. Each row's DeviceValuesChanged event is re-raised by this control. Each row
 * is also kept so that ProcessUpdatedValues can pass incoming values on to it. The value ids each
 * row asks for are collected per row and then flattened by GetLiveElements and GetElementsOnce.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Common.Reflection;
using System.Linq;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.PumpUI;

namespace Dorderex.InstrumentLink.UIComponents.Connect.PumpUI
{
    public partial class OnlineDataOverview : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Wraps the supplier; its DeviceValuesChanged is re-raised below with this control as
        /// sender, so listeners see the overview and not the helper.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// One id array per created row, in creation order; GetLiveElements concatenates them.
        /// </summary>
        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        /// <summary>
        /// Same shape as LiveElements, for the ids returned by GetElementsOnce.
        /// </summary>
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        /// <summary>
        /// Every row item created in the constructor, in creation order; ProcessUpdatedValues
        /// forwards each update batch to all of them.
        /// </summary>
        private List<IUIDeviceValuesContainer> m_UpdateUIElements = new List<IUIDeviceValuesContainer>();

        #region Constructors
        public OnlineDataOverview(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
            // Label text is replaced from OEM strings only when the OEM company differs from the
            // one compared here; otherwise the XAML text stays.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            { LocalLanguageResource_Initialized(); }
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) =>
            DeviceValuesChanged(this, ea);

            // Indices run from 1 to the count inclusive, so a count of 3 creates rows DI 1, 2 and
            // 3; a count of 0 leaves both the header panel and the row panel empty.
            ushort IOBoardDIAmount = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI);
            if (IOBoardDIAmount > 0)
            {
                // The header row is added once, before any item rows.
                OnlineDataOverViewStatusAlarmLabels DIlabel = new OnlineDataOverViewStatusAlarmLabels();
                m_DI_labels.Children.Add(DIlabel);
                for (int Indx = 1; Indx <= IOBoardDIAmount; Indx++)
                {
                    // The index and category tag given to the constructor are passed again to
                    // GetLiveElements and GetElementsOnce below, so all three refer to the same
                    // input.
                    OnlineDataOverviewItem ODItem = new OnlineDataOverviewItem(deviceValueSupplier, Indx, "DI");
                    ODItem.DeviceValuesChanged += (sender, ea) =>
                    DeviceValuesChanged(this, ea);

                    m_DI.Children.Add(ODItem);
                    // Without this registration the row would never receive values from
                    // ProcessUpdatedValues.
                    m_UpdateUIElements.Add(ODItem);

                    LiveElements.Add(ODItem.GetLiveElements(Indx, "DI"));
                    ElementsOnce.Add(ODItem.GetElementsOnce(Indx, "DI"));
                }
            }

            // Same pattern as the digital inputs, but with a header that has status columns and no
            // alarm column.
            ushort IOBoardDOAmount = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO);
            if (IOBoardDOAmount > 0)
            {
                OnlineDataOverViewStatusLabels DOlabel = new OnlineDataOverViewStatusLabels();
                m_DO_labels.Children.Add(DOlabel);
                for (int Indx = 1; Indx <= IOBoardDOAmount; Indx++)
                {
                    OnlineDataOverviewItem ODItem = new OnlineDataOverviewItem(deviceValueSupplier, Indx, "DO");
                    ODItem.DeviceValuesChanged += (sender, ea) =>
                    DeviceValuesChanged(this, ea);

                    m_DO.Children.Add(ODItem);
                    m_UpdateUIElements.Add(ODItem);

                    LiveElements.Add(ODItem.GetLiveElements(Indx, "DO"));
                    ElementsOnce.Add(ODItem.GetElementsOnce(Indx, "DO"));
                }
            }

            // Each analog input produces three rows in this order: value, high and low. For
            // example, a count of 2 gives AI1, AI1High, AI1Low, AI2, AI2High and AI2Low.
            ushort IOBoardAIAmount = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI);
            if (IOBoardAIAmount > 0)
            {
                OnlineDataOverViewLabels AIlabel = new OnlineDataOverViewLabels();
                m_AI_labels.Children.Add(AIlabel);
                for (int Indx = 1; Indx <= IOBoardAIAmount; Indx++)
                {
                    // The id name is built from the index, for example index 2 gives
                    // "AnalogInput2NumberFormat", and it is then parsed into a DeviceValueId.
                    short AIDIGITS = (short)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}NumberFormat", Indx)));

                    OnlineDataOverviewItem ODItemAI = new OnlineDataOverviewItem(deviceValueSupplier, Indx, "AI");
                    ODItemAI.DeviceValuesChanged += (sender, ea) =>
                   DeviceValuesChanged(this, ea);

                    m_AI.Children.Add(ODItemAI);
                    m_UpdateUIElements.Add(ODItemAI);

                    LiveElements.Add(ODItemAI.GetLiveElements(Indx, "AI"));
                    ElementsOnce.Add(ODItemAI.GetElementsOnce(Indx, "AI"));

                    OnlineDataOverviewItem ODItemAIHIGH = new OnlineDataOverviewItem(deviceValueSupplier, Indx, "AIHigh");
                    ODItemAIHIGH.DeviceValuesChanged += (sender, ea) =>
                    DeviceValuesChanged(this, ea);

                    m_AI.Children.Add(ODItemAIHIGH);
                    m_UpdateUIElements.Add(ODItemAIHIGH);

                    LiveElements.Add(ODItemAIHIGH.GetLiveElements(Indx, "AIHigh"));
                    ElementsOnce.Add(ODItemAIHIGH.GetElementsOnce(Indx, "AIHigh"));

                    OnlineDataOverviewItem ODItemAILOW = new OnlineDataOverviewItem(deviceValueSupplier, Indx, "AILow");
                    ODItemAILOW.DeviceValuesChanged += (sender, ea) =>
                    DeviceValuesChanged(this, ea);

                    m_AI.Children.Add(ODItemAILOW);
                    m_UpdateUIElements.Add(ODItemAILOW);

                    LiveElements.Add(ODItemAILOW.GetLiveElements(Indx, "AILow"));
                    ElementsOnce.Add(ODItemAILOW.GetElementsOnce(Indx, "AILow"));
                }
            }

            // Analog output rows exist only when the connected device type is Connect; otherwise
            // the whole holder is collapsed and no AO ids are requested.
            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                ushort IOBoardAOAmount = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO);

                if (IOBoardAOAmount > 0)
                {
                    // Unlike the other categories, analog outputs get no header row.
                    for (int Indx = 1; Indx <= IOBoardAOAmount; Indx++)
                    {
                        short AODIGITS = (short)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}NumberFormat", Indx)));

                        OnlineDataOverviewItem ODItemAO = new OnlineDataOverviewItem(deviceValueSupplier, Indx, "AO");
                        ODItemAO.DeviceValuesChanged += (sender, ea) =>
                        DeviceValuesChanged(this, ea);

                        m_AO.Children.Add(ODItemAO);
                        m_UpdateUIElements.Add(ODItemAO);

                        LiveElements.Add(ODItemAO.GetLiveElements(Indx, "AO"));
                        ElementsOnce.Add(ODItemAO.GetElementsOnce(Indx, "AO"));
                    }
                }
            }
            else
            {
                m_AO_Holder.Visibility = Visibility.Collapsed;
            }

            // The logical function count comes from ConfigVersion, not from the supplier, and the
            // header row is added even when that count is zero.
            int IFCount = ConfigVersion.ActiveIF;
            OnlineDataOverViewStatusAlarmLabels IFlabel = new OnlineDataOverViewStatusAlarmLabels();
            m_IF_labels.Children.Add(IFlabel);
            for (int Indx = 1; Indx <= IFCount; Indx++)
            {
                OnlineDataOverviewItem IF = new OnlineDataOverviewItem(deviceValueSupplier, Indx, "IF");
                IF.DeviceValuesChanged += (sender, ea) =>
               DeviceValuesChanged(this, ea);

                m_IF.Children.Add(IF);
                m_UpdateUIElements.Add(IF);

                LiveElements.Add(IF.GetLiveElements(Indx, "IF"));
                ElementsOnce.Add(IF.GetElementsOnce(Indx, "IF"));
            }

            // Virtual analog inputs follow the analog input layout, with value, high and low rows
            // for each index, and their count also comes from ConfigVersion.
            int VIsCount = ConfigVersion.ActiveVAI;

            OnlineDataOverViewLabels VAIlabel = new OnlineDataOverViewLabels();
            m_VAI_labels.Children.Add(VAIlabel);

            for (int Indx = 1; Indx <= VIsCount; Indx++)
            {
                ushort VAIDIGIT = (ushort)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}NumberFormat", Indx)));

                OnlineDataOverviewItem VAI = new OnlineDataOverviewItem(deviceValueSupplier, Indx, "VAI");
                VAI.DeviceValuesChanged += (sender, ea) =>
                DeviceValuesChanged(this, ea);

                m_VAI.Children.Add(VAI);
                m_UpdateUIElements.Add(VAI);

                LiveElements.Add(VAI.GetLiveElements(Indx, "VAI"));
                ElementsOnce.Add(VAI.GetElementsOnce(Indx, "VAI"));

                OnlineDataOverviewItem VAIHIGH = new OnlineDataOverviewItem(deviceValueSupplier, Indx, "VAIHigh");
                VAIHIGH.DeviceValuesChanged += (sender, ea) =>
                DeviceValuesChanged(this, ea);

                m_VAI.Children.Add(VAIHIGH);
                m_UpdateUIElements.Add(VAIHIGH);

                LiveElements.Add(VAIHIGH.GetLiveElements(Indx, "VAIHigh"));
                ElementsOnce.Add(VAIHIGH.GetElementsOnce(Indx, "VAIHigh"));

                OnlineDataOverviewItem VAILOW = new OnlineDataOverviewItem(deviceValueSupplier, Indx, "VAILow");
                VAILOW.DeviceValuesChanged += (sender, ea) =>
                DeviceValuesChanged(this, ea);

                m_VAI.Children.Add(VAILOW);
                m_UpdateUIElements.Add(VAILOW);

                LiveElements.Add(VAILOW.GetLiveElements(Indx, "VAILow"));
                ElementsOnce.Add(VAILOW.GetElementsOnce(Indx, "VAILow"));
            }
        }
        #endregion
        #region IUIDeviceValuesContainer
        /// <summary>
        /// The empty delegate lets the event be raised without a null check when no one has
        /// subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// The same dictionary goes to every row in creation order; each row is handed the whole
        /// batch, not a filtered subset.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            foreach (IUIDeviceValuesContainer TMP_IUIDeviceValuesContainer in m_UpdateUIElements)
            {
                TMP_IUIDeviceValuesContainer.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// Flattens the per-row arrays in row order and keeps any id that several rows request,
        /// without removing duplicates; with no rows the result is empty.
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {
            List<DeviceValueId> tmpList = new List<DeviceValueId>();
            foreach (DeviceValueId[] tmpDeviceValueIdLines in LiveElements)
            {
                foreach (DeviceValueId tmpDeviceValueIdLine in tmpDeviceValueIdLines)
                {
                    tmpList.Add(tmpDeviceValueIdLine);
                }
            }

            return tmpList.ToArray(); 
        }

        /// <summary>
        /// Flattens the per-row arrays in the same way as GetLiveElements, but from ElementsOnce.
        /// </summary>
        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> tmpList = new List<DeviceValueId>();
            foreach (DeviceValueId[] tmpDeviceValueIdLines in ElementsOnce)
            {
                foreach (DeviceValueId tmpDeviceValueIdLine in tmpDeviceValueIdLines)
                {
                    tmpList.Add(tmpDeviceValueIdLine);
                }
            }

            return tmpList.ToArray();
        }

        #endregion

        private void Help_Click(object sender, RoutedEventArgs e)
        {

            // The help topic is the hyperlink's Tag text, so the sender must be a Hyperlink whose
            // Tag is set; otherwise the cast or ToString throws.
            var helpTopic = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpTopic);

        }
        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            var helpTopic = ((Hyperlink)sender).Tag.ToString();
            // This handler passes a fixed item source as the second argument to the help lookup,
            // alongside the topic from the Tag.
            var itemsource = "1402251422";
            MyHelp.GetHelp(helpTopic, itemsource);
        }

        /// <summary>
        /// The labels are assigned in order, so if one lookup throws, the later labels keep their
        /// previous text and only the error message is logged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Namelb.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                m_valuelb.Content = CompanyNameOEM.OEMLanguageString("Global_Value");
                DI_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
                DO_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
                AI_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
                AO_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
                IF_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
                VAI_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            }
            catch (Exception ex) { ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. LocalLanguageResource_Initialized()", ex.Message); }
        }
    }
}
