/*
 * Builds the live view and control panel for one pump. The constructor ties each label, text box,
 * bit image panel and button to a device value id built from the pump number, and hands every
 * binding to a UIDeviceValuesContainerHelper. ProcessUpdatedValues passes incoming value
 * dictionaries to that helper, and the helper's DeviceValuesChanged events are raised again with
 * this control as the sender. The firmware value, read once during construction, decides whether
 * the sump indicator rows are bound or hidden. The OEM company decides the label texts, and the
 * user rights decide whether the control word group is shown. GetLiveElements and GetElementsOnce
 * each return an array of the per-pump ids this control uses.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ArithmeticOperation;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace Dorderex.InstrumentLink.UIComponents.SmartRunLive
{
    /// <summary>
    /// Creates an instance of this user control to display device value and allows
    /// user to send values to device.
    /// 
    /// This object simply creates a user control and implements the required interfaces.
    /// The implementation strategy is simply to create an instance of the IUIDeviceValuesContainerHelper
    /// and delegate almost all functionality to that helper.
    /// </summary>
    public partial class SmartRunUIInfoAndControl : System.Windows.Controls.UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region const
        /// <summary>
        /// The firmware is compared after integer division by 100. A raw 399 gives 3, which is
        /// below this value, so the sump rows are hidden. A raw 400 or 412 gives 4, so they are
        /// bound.
        /// </summary>
        private const UInt16 SRFirmwareV4 = 4;
        /// <summary>
        /// Both pump buttons write to the same OnlinePEO{n}PumpControlWord. Auto sends 0x0000 and
        /// Off sends 0x2000, which has only bit 13 set.
        /// </summary>
        const UInt16 autoPump = 0x0000;

        //Buttons are connected to the same word
        const UInt16 offPump = 0x2000;
        #endregion
        
        #region variables
        /// <summary>
        /// The empty delegate means the constructor's lambda can raise this event even when nothing
        /// has subscribed, without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();
        /// <summary>
        /// The helper is created once in the constructor and owns every binding made there. All
        /// value updates and change events pass through it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// The pump number is inserted into each id name. For example, pump 2 gives
        /// "SmartRunOperation2Power" and "OnlinePEO2PumpControlWord".
        /// </summary>
        int m_pumpNumber;
        CompanyNameOEM m_companySettings;
        #endregion
        #region construction
        /// <param name="deviceValueSupplier">Supplies the Device Value subscription functionality.</param>
        public SmartRunUIInfoAndControl(IDeviceValueSupplier deviceValueSupplier, int pumpNumber, CompanyNameOEM companySettings)
        {
            // InitializeComponent must run first, because the named XAML elements used below
            // (m_HeaderTitle, m_cw and the rest) are not created until it does.
            InitializeComponent();
            m_pumpNumber = pumpNumber;    
            //register for device values with device value supplier
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Raising the event again with this as the sender lets subscribers see the control
            // rather than the internal helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The header is set for every OEM company: the pump-number string, a space and the
            // number, e.g. "... 3".
            this.m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + m_pumpNumber;
            m_companySettings = companySettings;

            // When the OEM company is Dorderex, the XAML default texts are kept. Any other OEM
            // gets every header and label replaced from its language strings.
            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            {
                // The language strings are applied before any value bindings are registered, so
                // the labels change only their text, not their wiring.
                LocalLanguageResource_Initialized();
            }

            // The control word group stays visible only for ReadAndWrite or AllPermissions. Every
            // other right collapses it, so it takes no layout space.
            if (m_companySettings.OEMUserRights == Dorderex.InstrumentLink.Common.Permission.UserRights.ReadAndWrite
              || m_companySettings.OEMUserRights == Dorderex.InstrumentLink.Common.Permission.UserRights.AllPermissions)
            {
                m_cw.Visibility = System.Windows.Visibility.Visible;

            }
            else
            {
                m_cw.Visibility = System.Windows.Visibility.Collapsed;
            }


            UInt16 PLCFW;
            // The firmware is read only once, here. Later firmware updates refresh the m_PLCFW
            // label, but they do not change whether the sump rows are bound.
            object firmware = deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}PLCfw", m_pumpNumber)));
            // The value goes through ToString, so a boxed number or a numeric string both parse. A
            // null value, non-numeric text, a negative number or anything above 65535 falls back
            // to 0.
            if (firmware == null || !UInt16.TryParse(firmware.ToString(), out PLCFW))
            {
                // With 0 the version check below gives 0, which is under 4, so an unknown firmware
                // hides the sump indicator.
                PLCFW = 0;
            }

            // The bit image panel is created in code, added to the XAML placeholder, and bound to
            // the same control word that the two buttons write.
            DeviceValueBitsImages controlwordBitStatus = new DeviceValueBitsImages();
            m_controlwordBitStatus.Children.Add(controlwordBitStatus);
            m_ContainerHelper.RegisterUIBitStatusImages(controlwordBitStatus, EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePEO{0}PumpControlWord", pumpNumber)));

            // All three operating time labels are registered as time labels with UInt32 raw
            // values.
            m_ContainerHelper.RegisterUILiveDataTimeLabel(m_OperationTimeToday, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}OperationTimeToday", m_pumpNumber)), DeviceValueVirtualDataType.UInt32);          
            m_ContainerHelper.RegisterUILiveDataTimeLabel(m_OperationTimeYesterday, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}OperationTimeYesterday", m_pumpNumber)), DeviceValueVirtualDataType.UInt32);        
            m_ContainerHelper.RegisterUILiveDataTimeLabel(m_OperationTimeTotal, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}OperationTimeTotal", m_pumpNumber)), DeviceValueVirtualDataType.UInt32);

            // The daily and yesterday start counts are read as UInt16, while the total count is
            // read as UInt32.
            m_ContainerHelper.RegisterUILiveDataLabel(m_NumberOfStartsToday, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}NumberOfStartsToday", m_pumpNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUILiveDataLabel(m_NumberOfStartsYesterday, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}NumberOfStartsYesterday", m_pumpNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUILiveDataLabel(m_NumberOfStartsTotal, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}NumberOfStartsTotal", m_pumpNumber)), DeviceValueVirtualDataType.UInt32);

            // The kWh counters follow the same split: today and yesterday are UInt16, and the
            // total is UInt32.
            m_ContainerHelper.RegisterUILiveDataLabel(m_kwCounterToday, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}kWhCounterToday", m_pumpNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUILiveDataLabel(m_kwCounterYesterday, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}kWhCounterYesterday", m_pumpNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUILiveDataLabel(m_kwCounterTotal, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}kWhCounterTotal", m_pumpNumber)), DeviceValueVirtualDataType.UInt32);

            // The raw power value is divided by 100 and shown with 2 decimals, so a raw 1234 would
            // show as 12.34.
            m_ContainerHelper.RegisterUILiveDataLabel(m_PowerConsumption, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}Power", m_pumpNumber)), DeviceValueVirtualDataType.F32, 2,
                new DefineOperatorOperand('/', 100));
            // Frequency and optimal frequency are divided by 10 with 2 decimals, so a raw 503
            // would show as 50.30.
            m_ContainerHelper.RegisterUILiveDataLabel(m_Frequency, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}Frequency", m_pumpNumber)), DeviceValueVirtualDataType.F32, 2, 
                new DefineOperatorOperand('/', 10));
            m_ContainerHelper.RegisterUILiveDataLabel(m_FrequencyOptimized, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}OptimalFrequency", m_pumpNumber)), DeviceValueVirtualDataType.F32, 2,
                new DefineOperatorOperand('/', 10));
            // Current uses the same divide-by-10 scaling as frequency.
            m_ContainerHelper.RegisterUILiveDataLabel(m_Current, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}Current", m_pumpNumber)), DeviceValueVirtualDataType.F32, 2,
                new DefineOperatorOperand('/', 10));

            // For example, a raw 412 gives 412 / 100 = 4, which is at least 4, so both sump rows
            // are bound.
            if (PLCFW / 100 >= SRFirmwareV4)
            {
                // Both rows read the same SumpIndicator word. The high byte is decoded with
                // SmartRunSystemStatus and the low byte with SmartRunProcessStatus.
                m_ContainerHelper.RegisterUILiveDataLabelBitsEnums(m_SumpIndSystemStatus, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}SumpIndicator", m_pumpNumber)), DeviceValueVirtualDataType.UInt16, typeof(Connect.DeviceValueEnums.SmartRunSystemStatus), Connect.DeviceValueEnums.ByteUint16.HighByte, 0);
                m_ContainerHelper.RegisterUILiveDataLabelBitsEnums(m_SumpIndProcessStatus, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}SumpIndicator", m_pumpNumber)), DeviceValueVirtualDataType.UInt16, typeof(Connect.DeviceValueEnums.SmartRunProcessStatus), Connect.DeviceValueEnums.ByteUint16.LowByte, 0);
            }
            else
            {
                // The whole holder is collapsed, so the unbound sump labels never appear for older
                // or unknown firmware.
                SumpIndicatorHolder.Visibility = Visibility.Collapsed;
            }
            // The raw error code is shown through the SmartErrorCode enum rather than as a number.
            m_ContainerHelper.RegisterUILiveDataLabelEnums(m_ErrorCode, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}ErrorCode", m_pumpNumber)), DeviceValueVirtualDataType.UInt16, typeof(Connect.DeviceValueEnums.SmartErrorCode), true);
            // The firmware is also stored scaled by 100, so a raw 412 shows as 4 with 0 decimals.
            // The version check above compares the raw value divided by 100 against 4.
            m_ContainerHelper.RegisterUILiveDataLabel(m_PLCFW, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}PLCfw", m_pumpNumber)), DeviceValueVirtualDataType.UInt16, 0,
                new DefineOperatorOperand('/', 100));

            //Pannel 5  up and down level settings
            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_StartNiveau, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRun{0}StartLevel", pumpNumber)), DeviceValueVirtualDataType.F32);
            // The start and stop levels are editable F32 text boxes. Their ids are also returned
            // by GetElementsOnce.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_StopNiveau, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRun{0}StopLevel", pumpNumber)), DeviceValueVirtualDataType.F32);

            //Pannel 6  power on of for the pump            
            m_ContainerHelper.RegisterUILiveButton(m_ButtonAuto, EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePEO{0}PumpControlWord", pumpNumber)), DeviceValueVirtualDataType.UInt16, autoPump);
            // Each button is registered with its own constant against the shared control word.
            // Adding another button means picking another value for the same word.
            m_ContainerHelper.RegisterUILiveButton(m_ButtonOff, EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePEO{0}PumpControlWord", pumpNumber)), DeviceValueVirtualDataType.UInt16, offPump);
        }


        #endregion


        #region IUIDeviceValuesContainer Implementation
        /// <summary>
        /// This passes the incoming device values to the helper.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Nothing is filtered here. The helper matches each id in the dictionary against the
            // elements registered in the constructor.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }
        #endregion

        #region LiveElements
        /// <summary>
        /// The first ten ids are built from the pumpNumber argument, and the rest from the
        /// m_pumpNumber field set in the constructor. The two sets name the same pump only when the
        /// argument equals that field.
        /// </summary>
        public DeviceValueId[] GetLiveElements(int pumpNumber)
        {
            List<DeviceValueId> liveElements = new List<DeviceValueId>();

            // If any parse throws, the exception is logged and the ids added before it are still
            // returned, so the array can be partial.
            try
            {
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("OnlinePEO{0}PumpControlWord", pumpNumber)));

                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}OperationTimeToday", pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}OperationTimeYesterday", pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}OperationTimeTotal", pumpNumber)));

                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}NumberOfStartsToday", pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}NumberOfStartsYesterday", pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}NumberOfStartsTotal", pumpNumber)));

                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}kWhCounterToday", pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}kWhCounterYesterday", pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}kWhCounterTotal", pumpNumber)));

                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}Power", m_pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}Frequency", m_pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}OptimalFrequency", m_pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}Current", m_pumpNumber)));
                // SumpIndicator is listed for every firmware version, even when the constructor
                // left it unbound and hidden.
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}SumpIndicator", m_pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}ErrorCode", m_pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}PLCfw", m_pumpNumber)));
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "SmartRunUIInfoAndControl in GetLiveElements()! ", ex.Message);
            }

            // The ids are returned in the order they were added.
            return liveElements.ToArray();
        }
        #endregion
        #region LiveElements
        /// <summary>
        /// Returns three ids: the start level, the stop level and the firmware. The firmware id
        /// also appears in GetLiveElements.
        /// </summary>
        public DeviceValueId[] GetElementsOnce(int pumpNumber)
        {
            List<DeviceValueId> liveElements = new List<DeviceValueId>();
            // As in GetLiveElements, a failed parse is logged and only the ids added before it are
            // returned.
            try
            {
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRun{0}StartLevel", pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRun{0}StopLevel", pumpNumber)));
                liveElements.Add(EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunOperation{0}PLCfw", pumpNumber)));
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "SmartRunUIInfoAndControl in GetElementsOnce()! ", ex.Message);
            }
            return liveElements.ToArray();
        }

        /// <summary>
        /// The constructor calls this only when the OEM company is not Dorderex. It is public, so
        /// it can also be called again later to reapply the texts.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A failure stops at that assignment and is logged. Labels set after it keep whatever
            // text they already had.
            try
            {
                m_cw.Header = CompanyNameOEM.OEMLanguageString("Global_Control_Word");

                m_OperatingTimeHeader.Header = CompanyNameOEM.OEMLanguageString("Global_Time_Running_HHMM");
                m_OperationTimeTodaylb.Content = CompanyNameOEM.OEMLanguageString("Global_Today");
                m_OperationTimeYesterdaylb.Content = CompanyNameOEM.OEMLanguageString("Global_Yesterday");
                m_OperationTimeTotallb.Content = CompanyNameOEM.OEMLanguageString("Global_Total");
                

                m_NumberOfStarts.Header = CompanyNameOEM.OEMLanguageString("Global_Starts_NumberOf");
                m_NumberOfStartsTodaylb.Content = CompanyNameOEM.OEMLanguageString("Global_Today");
                m_NumberOfStartsYesterdaylb.Content = CompanyNameOEM.OEMLanguageString("Global_Yesterday");
                m_NumberOfStartsTotallb.Content = CompanyNameOEM.OEMLanguageString("Global_Total");
                

                m_Energy.Header = CompanyNameOEM.OEMLanguageString("Global_Energy_kW");
                m_kwCounterTodaylb.Content = CompanyNameOEM.OEMLanguageString("Global_Today");
                m_kwCounterYesterdaylb.Content = CompanyNameOEM.OEMLanguageString("Global_Yesterday");
                m_kwCounterTotallb.Content = CompanyNameOEM.OEMLanguageString("Global_Total");

                m_Status.Header = CompanyNameOEM.OEMLanguageString("Global_Status");
                m_PoweConsuptionlb.Content = CompanyNameOEM.OEMLanguageString("Global_Power_Consumption");
                m_PowerConsumptionUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Kilowatt_Abbreviation");                
                m_Frequencylb.Content = CompanyNameOEM.OEMLanguageString("Global_Frequency");
                m_FrequencyUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Hertz_Abbreviation"); ;
                m_FrequencyOptimizedlb.Content = CompanyNameOEM.OEMLanguageString("Global_Frequency_Optimized");
                m_FrequencyOptimizedUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Hertz_Abbreviation"); 
                m_Currentlb.Content = CompanyNameOEM.OEMLanguageString("Global_Current");
                m_CurrentUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Ampere_Abbreviation");                
                m_ErrorCodelb.Content = CompanyNameOEM.OEMLanguageString("Global_Error_Code");

                m_SumpIndicatorSystemStatuslb.Content = CompanyNameOEM.OEMLanguageString("Global_Sump_Indicator_System_Status");
                m_SumpIndicatorProcessStatuslb.Content = CompanyNameOEM.OEMLanguageString("Global_Sump_Indicator_Process_Status");
                m_PLCFWlb.Content = CompanyNameOEM.OEMLanguageString("Global_fw_PLC");

                m_PumpSetpoints.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setpoints");
                m_StartNiveaulb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Start");               
                m_StopNiveaulb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_Stop");
                
                m_PumpControl.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Control");
                // The button captions change here, but the values each button writes stay those
                // registered in the constructor.
                m_ButtonAuto.Content = CompanyNameOEM.OEMLanguageString("Global_Auto");
                m_ButtonOff.Content = CompanyNameOEM.OEMLanguageString("Global_Off");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunUIInfoAndControl and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        // These methods are to catch clicks on internal links within the help text. 

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink with a non-null Tag, otherwise the cast or ToString
            // throws. The Tag text is the topic passed to the help system.
            string uri = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(uri);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            // This handler has the same Hyperlink and non-null Tag precondition as Help_Click.
            string uri = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            // Links wired to Help_Click1 open this fixed topic id, whatever their Tag. Links wired
            // to Help_Click open the topic named by their Tag.
            var defaultTopicId = "1509230941";
            MyHelp.GetHelp(uri, defaultTopicId);
        }


     
        #endregion LiveElements

    }
}
