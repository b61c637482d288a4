/*
 * Builds one row of the alarm code list for a signal. The constructor looks up the alarm code and
 * priority by signal name through GetaAlarmCodeValues and collapses the row when the code is
 * empty; otherwise it shows a warning icon when a check yields a tooltip, and it bumps the shared
 * AlarmCodeCount. The signal column text is chosen by signal type and position. Value updates pass
 * through a helper, and the button opens a modal IxrozoAlarmCodeData window whose
 * DeviceValuesChanged events are re-raised from this row.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates
{
    /// <summary>
    /// Interaction logic for IxrozoAlarmCodeItem.xaml
    /// </summary>
    public partial class IxrozoAlarmCodeItem : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper = null;
        /// <summary>
        /// The supplier, position, company settings and signal type are kept so the button handler
        /// can open the data window for the same signal.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier = null;
        private CompanyNameOEM m_CompanySettings = null;
        private int m_SequenceNumber = -1;
        private SignalTypeOptionGral m_SignalTypeAq;

        public IxrozoAlarmCodeItem(IDeviceValueSupplier deviceValueSupplier, int pos, SignalTypeOptionGral signalTypeAq, CompanyNameOEM companySettings, string signalName)
        {
            InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            m_SequenceNumber = pos;
            m_CompanySettings = companySettings;
            m_SignalTypeAq = signalTypeAq;
            string strAlarmCode = GetaAlarmCodeValues.GetAlarmCode(signalName);
            string strPriority = GetaAlarmCodeValues.GetPriority(signalName);
            // The alarm code check supplies the tooltip first; the priority check below runs only
            // when this one yields null.
            m_warning.ToolTip = GetaAlarmCodeValues.CheckAlarmCode(strAlarmCode);

            if (strAlarmCode == "")
            {
                m_AlarmItemHolder.Visibility = Visibility.Collapsed;
            }
            else
            {
          
                if (m_warning.ToolTip == null)
                    m_warning.ToolTip = GetaAlarmCodeValues.CheckPriority(strPriority);

                // The warning icon becomes visible only when one of the two checks produced a
                // tooltip.
                if (m_warning.ToolTip != null)
                    m_warning.Visibility = Visibility.Visible;

                // Incremented once for each row constructed with a non-empty alarm code.
                GetaAlarmCodeValues.AlarmCodeCount += 1;
            }

            m_Alarmcode.Content = strAlarmCode;
            m_Priority.Content = strPriority;
            
            switch (signalTypeAq)
            {
                case SignalTypeOptionGral.RainIntensity:
                    m_Signal.Content = EnumResolver.GetUIText(signalTypeAq);
                    break;
                case SignalTypeOptionGral.CallAtVoltageDrop:
                    m_Signal.Content = EnumResolver.GetUIText(signalTypeAq);
                    break;
                case SignalTypeOptionGral.CallAtLowBattery:
                    m_Signal.Content = EnumResolver.GetUIText(signalTypeAq);
                    break;
                case SignalTypeOptionGral.Control_Word_PC1:
                    // For pos 3 this gives the control abbreviation followed by "1 ", the pump
                    // word, a space and "3".
                    m_Signal.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Abbreviation") + "1 " + CompanyNameOEM.OEMLanguageString("Global_Pump") + " " + pos;
                    break;
                case SignalTypeOptionGral.Control_Word_PC2:
                    m_Signal.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Abbreviation") + "2 " + CompanyNameOEM.OEMLanguageString("Global_Pump") + " " + pos;
                    break;
                case SignalTypeOptionGral.Fail:
                case SignalTypeOptionGral.High_Temporary_Abbreviation:
                case SignalTypeOptionGral.Leak:
                case SignalTypeOptionGral.Level_High:
                case SignalTypeOptionGral.Sensor_Error:
                case SignalTypeOptionGral.Communication_Error_Abbreviation:
                    // The position follows the abbreviation with no space, e.g. the abbreviation
                    // then "2", then a space and the signal type text.
                    m_Signal.Content = CompanyNameOEM.OEMLanguageString("Global_SmartRun_Pump_Abbreviation") + pos + " " + EnumResolver.GetUIText(signalTypeAq); ;
                    break;
                case SignalTypeOptionGral.LabelConfiguration:
                    ushort nResult;
                    // pos is parsed as a ushort and used as a CustomDataLabels value, e.g. pos 5
                    // picks value 5; a negative pos fails the parse and leaves the signal column
                    // unset.
                    if (ushort.TryParse(pos.ToString(), out nResult))
                    {
                        CustomDataLabels enumValue = (CustomDataLabels)nResult;
                        m_Signal.Content = EnumResolver.GetUIText(enumValue);
                    }
                    break;
                default:
                    // Other types show their text plus the position, e.g. the type text, a space
                    // and "4".
                    m_Signal.Content = EnumResolver.GetUIText(signalTypeAq) + " " + pos;
                    break;
            }
            m_SignalName.Content = signalName;
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
        }

        public event System.EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = ((param0, param1) => { });
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// ShowDialog blocks until the data window closes; its change events are forwarded with
        /// this row as sender, so listeners on the row receive edits made in the window.
        /// </summary>
        private void m_AqTempaleBtn_Click(object sender, RoutedEventArgs e)
        {
            IxrozoAlarmCodeData myData = null;

            myData = new IxrozoAlarmCodeData(m_DeviceValueSupplier, m_SequenceNumber, m_SignalTypeAq, m_CompanySettings, true);

            myData.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
            myData.Topmost = true;
            myData.BringIntoView();
            myData.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            myData.ShowDialog();
        }

    }
}
