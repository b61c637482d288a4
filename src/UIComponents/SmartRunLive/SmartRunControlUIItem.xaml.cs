/*
 * A WPF control shows the level of one numbered SmartRun and a high-alarm bit status. The
 * constructor puts the number into device value name templates. It registers a float label and a
 * bit-status label with a shared helper, and re-raises the helper's change events as its own.
 * GetLiveElements returns ids built from the same templates. ProcessUpdatedValues passes each
 * value dictionary to the helper and also writes the level itself, formatted to two decimals.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents.SmartRunLive
{
    /// <summary>
    /// Interaction logic for SmartRunControlUIItem.xaml
    /// </summary>
    public partial class SmartRunControlUIItem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private readonly UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Goes into every id name template, so 2 gives "SmartRunOperation2Level" and
        /// "OnlinePEO2PumpControlWord".
        /// </summary>
        private int m_sRNumber = 0;
        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        private Boolean isError = false;

        public SmartRunControlUIItem(IDeviceValueSupplier deviceValueSupplier, int sRNumber)
        {
            InitializeComponent();

            m_sRNumber = sRNumber;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);

            // Re-raises with this control as sender, so listeners see the control rather than the
            // helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Header reads the level word, the SmartRun abbreviation and the number, separated by
            // single spaces.
            m_SmartRunLevelName.Content = CompanyNameOEM.OEMLanguageString("Global_Level") + ' ' + CompanyNameOEM.OEMLanguageString("Global_SmartRun_Abbreviation") + ' ' + m_sRNumber;
            // line with value 
            m_ContainerHelper.RegisterUILiveDataLabel(m_SmartRunLevel, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}Level", m_sRNumber)), DeviceValueVirtualDataType.F32);
            // line with Status
            m_ContainerHelper.RegisterUILiveDataLabelBitStatus(m_HighAlarm, EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePEO{0}PumpControlWord", m_sRNumber)), DeviceValueVirtualDataType.UInt16, 7, 0x0080, isError);
        }

        #region
        /// <summary>
        /// Starts with an empty handler, so raising it without subscribers never meets a null
        /// delegate.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };
        #endregion

        #region IUIDeviceValuesContainer
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            try
            {
                // A number of zero or less skips the direct level write and leaves updates to the
                // helper alone.
                if (m_sRNumber > 0)
                {
                    if (values.ContainsKey(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}Level", m_sRNumber))))
                    {
                        // The boxed value must be a float, so 3.14159f shows as "3.14". Any other
                        // type throws, and the catch below logs it.
                        m_SmartRunLevel.Content = string.Format("{0:0.00}", (float)values[EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}Level", m_sRNumber))]);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error PumpControlUIItem in ProcessUpdatedValues()", ex.Message);
            }
        }

        public DeviceValueId[] GetLiveElements()
        {
            List<DeviceValueId> m_LiveElements = new List<DeviceValueId>();

            try
            {
                // If a built name does not parse as a DeviceValueId, the catch logs it and the ids
                // added before the failure are still returned.
                m_LiveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}Level", m_sRNumber)));
                m_LiveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePEO{0}PumpControlWord", m_sRNumber)));
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpControlUIItem in GetLiveElements()! ", ex.Message);
            }
            return m_LiveElements.ToArray();
        }

        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> returnList = new List<DeviceValueId>();
            // The try block is empty, so this always returns an empty array.
            try
            {
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpControlUIItem in GetElementsOnce()!", ex.Message);
            }
            return returnList.ToArray();
        }
        #endregion

        #region
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Only the alarm caption is set here; the header text is set once in the
                // constructor.
                m_HighAlarmlb.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_High");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControlUIItem and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion
    }
}
