/*
 * Shows the device's alarm retention state and offers five buttons that act on the same device
 * value. The constructor hands every control to one UIDeviceValuesContainerHelper. The status
 * label shows the AlarmRetention reading through the AlarmRetentionStatus enum. Each button is
 * registered against AlarmRetention with its own ushort code from 0 to 4. The owner pushes new
 * readings through ProcessUpdatedValues, and the helper passes them to those controls. The
 * helper's DeviceValuesChanged is re-raised with this control as sender, and GetLiveElements and
 * GetElementsOnce tell the owner which value ids to poll live and which to fetch once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class Live_AlarmRetention : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        public Live_AlarmRetention(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            // InitializeComponent must run first, so that the named XAML controls exist before
            // they are relabelled or registered below.
            InitializeComponent();
            // Dorderex builds keep the texts set in XAML; any other OEM company gets its texts
            // from the OEM language strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                this.LocalLanguageResource_Initialized();
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so listeners see the
            // container rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The UInt16 reading is shown as a name taken from AlarmRetentionStatus, not as a raw
            // number.
            m_ContainerHelper.RegisterUILiveDataLabelEnums(m_CurrentStatus, DeviceValueId.AlarmRetention,
                DeviceValueVirtualDataType.UInt16, typeof(AlarmRetentionStatus));

            // All five buttons share the AlarmRetention id, and only the code given as the last
            // argument tells them apart; for example, m_ButtonUntilMidnight carries 2.
            m_ContainerHelper.RegisterUILiveButton(m_ButtonEnable, DeviceValueId.AlarmRetention,
                DeviceValueVirtualDataType.UInt16, enableAlarmsListCalls);

            m_ContainerHelper.RegisterUILiveButton(m_ButtonDisable, DeviceValueId.AlarmRetention,
                DeviceValueVirtualDataType.UInt16, disableAlarmsListCalls);

            m_ContainerHelper.RegisterUILiveButton(m_ButtonUntilMidnight, DeviceValueId.AlarmRetention,
                DeviceValueVirtualDataType.UInt16, untilMidnightListCalls);

            m_ContainerHelper.RegisterUILiveButton(m_ButtonDisableCalls, DeviceValueId.AlarmRetention,
                DeviceValueVirtualDataType.UInt16, disableAlarmsCalls);

            m_ContainerHelper.RegisterUILiveButton(m_ButtonUntilMidnightCalls, DeviceValueId.AlarmRetention,
                DeviceValueVirtualDataType.UInt16, untilMidnightCalls);
        }

        private UIDeviceValuesContainerHelper m_ContainerHelper = null;
        /// <summary>
        /// Starts with an empty handler, so the lambdas in the constructor can raise it without a
        /// null check even when nobody has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged =
            (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// These codes 0 to 4 are the values tied to the buttons, and each one is used by exactly
        /// one button registration in the constructor.
        /// </summary>
        const ushort enableAlarmsListCalls = 0;
        const ushort disableAlarmsListCalls = 1;
        const ushort untilMidnightListCalls = 2;
        const ushort disableAlarmsCalls = 3;
        const ushort untilMidnightCalls = 4;

        public DeviceValueId[] GetLiveElements() // hente ALLE dem som bør ha liveget true
        {
            List<DeviceValueId> result = new List<DeviceValueId>();
            // AlarmRetention is the only value this control asks to have polled live.
            result.Add(DeviceValueId.AlarmRetention);
            return result.ToArray();
        }

        public DeviceValueId[] GetElementsOnce() // hente ALLE dem som bør ha sendonce true
        {
            List<DeviceValueId> _DeviceIDList = new List<DeviceValueId>();
            try
            {
                _DeviceIDList.Add(DeviceValueId.AlarmRetention); // Alarm Retention Status (On/Off)		
                _DeviceIDList.Add(DeviceValueId.AlarmRetention); // Alarm Retention Status (On/Off)		
                _DeviceIDList.Add(DeviceValueId.AlarmRetention); // Alarm Retention Status (On/Off)		
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Live_AlarmRetention in GetElementsOnce()! ", ex.Message);
            }
            // The result holds three entries, all AlarmRetention; if an exception is caught,
            // whatever was added before it is still returned.
            return _DeviceIDList.ToArray();
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // If one lookup throws, the assignments after it are skipped and those controls
                // keep their XAML texts; the error is logged in the catch below.
                this.m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_Retention");
                this.m_CurrentStatuslb.Content = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
                this.m_ButtonEnable.Content = CompanyNameOEM.OEMLanguageString("Global_Enable");
                this.m_ButtonEnable.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Alarm_Action_Enabled");
                this.m_ButtonDisable.Content = CompanyNameOEM.OEMLanguageString("Global_Disable");
                this.m_ButtonDisable.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Alarm_Action_Disabled");
                this.m_ButtonUntilMidnight.Content = CompanyNameOEM.OEMLanguageString("Global_Until_Midnigth");
                this.m_ButtonUntilMidnight.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Alarm_Action_Until_Midnight");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_AlarmRetention and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string PageRedirectToURL;
            // The sender must be a Hyperlink whose Tag is set, and the Tag's text is the help page
            // passed on to MyHelp.GetHelp.
            PageRedirectToURL = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(PageRedirectToURL);
        }
    }
}
