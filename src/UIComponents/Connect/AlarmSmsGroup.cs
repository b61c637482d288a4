/*
 * Builds the SMS group alarm panel with sixteen AlarmSmsGroupItem controls: numbers 1 to 8 go in
 * the left holder and 9 to 16 in the right, and each is also kept in a dictionary by its number. A
 * count combo box sets how many items are enabled, counting up from number 1. A message box holds
 * the SMS text, and both of these controls are bound through a UIDeviceValuesContainerHelper.
 * Change events from the helper and from every item are re-raised with this control as sender.
 * ProcessUpdatedValues passes incoming values to the helper first and then to every item.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for AlarmSmsGroup.xaml
    /// </summary>
    public partial class AlarmSmsGroup : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Keys are the item numbers 1 to 16, which the count handler uses to enable or disable
        /// items directly.
        /// </summary>
        private Dictionary<int, AlarmSmsGroupItem> m_AlarmSmsGroupItems;

        public event EventHandler<Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        UIDeviceValuesContainerHelper m_ContainerHelper;

        public AlarmSmsGroup(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            // The header text is set for every company, unlike the labels in
            // LocalLanguageResource_Initialized.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_SMS_Group");

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (object sender, Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);

            m_AlarmSmsGroupItems = new Dictionary<int, AlarmSmsGroupItem>();
            // Both loops create items the same way and differ only in the holder, so items 1 to 8
            // sit on the left and 9 to 16 on the right.
            for (int currentButtonNumber = 1; currentButtonNumber <= 8; currentButtonNumber++)
            {
                AlarmSmsGroupItem alarmSmskGroupItem = new AlarmSmsGroupItem(deviceValueSupplier, currentButtonNumber);
                alarmSmskGroupItem.DeviceValuesChanged += (object sender, Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);

                m_AlarmGroupSmsPhoneNumberHolderLeft.Children.Add(alarmSmskGroupItem);
                // Dictionary.Add throws on a repeated key, so the two loop ranges must not
                // overlap.
                m_AlarmSmsGroupItems.Add(currentButtonNumber, alarmSmskGroupItem);
            }

            for (int currentButtonNumber = 9; currentButtonNumber <= 16; currentButtonNumber++)
            {
                AlarmSmsGroupItem alarmSmskGroupItem = new AlarmSmsGroupItem(deviceValueSupplier, currentButtonNumber);
                alarmSmskGroupItem.DeviceValuesChanged += (object sender, Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
                m_AlarmGroupSmsPhoneNumberHolderRight.Children.Add(alarmSmskGroupItem);
                m_AlarmSmsGroupItems.Add(currentButtonNumber, alarmSmskGroupItem);
            }

            // The count combo box covers 0 to 16, matching the sixteen items; string.Format with
            // no arguments returns the name unchanged.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_AlarmGroupSmsPhoneNumberCountComboBox, 0, 16, EnumHelper.Parse<DeviceValueId>(string.Format("AlarmGroupSmsPhoneNumberCount")), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_AlarmGroupSmsMessageTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("AlarmGroupSmsMessage")), DeviceValueVirtualDataType.String20);

            // Called directly with null arguments once the dictionary is filled, so the items'
            // enabled state matches the combo box selection at start. With nothing selected, all
            // sixteen items are disabled.
            m_AlarmGroupSmsPhoneNumberCountComboBox_SelectionChanged(null, null);
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // Every child of both holders is cast to IUIDeviceValuesContainer, so the holders must
            // contain only such controls.
            foreach (object control in m_AlarmGroupSmsPhoneNumberHolderLeft.Children)
            {
                IUIDeviceValuesContainer container = (IUIDeviceValuesContainer)control;
                container.ProcessUpdatedValues(values);
            }

            foreach (object control in m_AlarmGroupSmsPhoneNumberHolderRight.Children)
            {
                IUIDeviceValuesContainer container = (IUIDeviceValuesContainer)control;
                container.ProcessUpdatedValues(values);
            }
        }


        /// <summary>
        /// Expects the selected item's Content to be the count as a string from 0 to 16. For
        /// example, "5" enables items 1 to 5 and disables 6 to 16. "0" skips the first loop and
        /// disables all items, and "16" leaves the second loop empty.
        /// </summary>
        private void m_AlarmGroupSmsPhoneNumberCountComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem count = m_AlarmGroupSmsPhoneNumberCountComboBox.SelectedItem as ComboBoxItem;

            if (count != null)
            {
                int sendSMSToPhoneNumbersCount = Int32.Parse((string)count.Content);
                for (int currentButtonNumber = 1; currentButtonNumber <= sendSMSToPhoneNumbersCount; currentButtonNumber++)
                {
                    m_AlarmSmsGroupItems[currentButtonNumber].IsEnabled = true;
                }

                for (int currentButtonNumber = (sendSMSToPhoneNumbersCount + 1); currentButtonNumber <= 16; currentButtonNumber++)
                {
                    m_AlarmSmsGroupItems[currentButtonNumber].IsEnabled = false;
                }
            }
            else
            {
                for (int currentButtonNumber = 1; currentButtonNumber <= 16; currentButtonNumber++)
                {
                    m_AlarmSmsGroupItems[currentButtonNumber].IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Errors while setting the localized labels are logged instead of rethrown, so
        /// construction goes on.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Alarm_Group_SMS_PhoneNumber_Count.Content = CompanyNameOEM.OEMLanguageString("Global_Call_NumberOf");
                m_Alarm_Call_Sms_Message.Content = CompanyNameOEM.OEMLanguageString("Alarm_Call_Sms_Message_Label");
                m_Phone_Numbers.Header = CompanyNameOEM.OEMLanguageString("Phone_Numbers_Label");
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AlarmSmsGroup and func. LocalLanguageResource_Initialized()", error.Message);
            }

        }

        /// <summary>
        /// The clicked hyperlink's Tag names the help topic that is passed to the help file.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string tagHelp = ((Hyperlink)sender).Tag.ToString();
            HelpFile.MyHelp.GetHelp(tagHelp);
        }
    }
}
