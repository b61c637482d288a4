/*
 * Builds a list of nine alarm-call rows and relays between them and the owning view. The
 * constructor creates an AlarmCallListItem for each index from 1 to 9 and stacks them in
 * m_AlarmCallListItemsHolder. It also re-raises each row's DeviceValuesChanged with this list as
 * sender, and ProcessUpdatedValues pushes each batch of values down to every row. Heading labels
 * can be swapped for OEM strings, and the help link opens a topic named by the clicked hyperlink's
 * Tag.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;

using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Base;

using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class AlarmCallList : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Starts with an empty handler, so the relays below can raise it without a null check even
        /// when nothing has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public AlarmCallList(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            //Enable language after updating Analog
            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            { LocalLanguageResource_Initialized(); }

            // The bounds are inclusive, so exactly nine rows are built, and each receives its own
            // index from 1 to 9.
            for(int counter = 1; counter <= 9; counter++)
            {
                AlarmCallListItem alarmCallListItem = new AlarmCallListItem(deviceValueSupplier, counter);
                // The lambda replaces the row with this list as sender, so listeners see the list
                // rather than a single row; the event args pass through unchanged.
                alarmCallListItem.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                m_AlarmCallListItemsHolder.Children.Add(alarmCallListItem);
            }
        }

        void IUIDeviceValuesContainer.ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The foreach casts every child to IUIDeviceValuesContainer, so the holder must
            // contain only the rows added in the constructor; a child of any other type would
            // throw InvalidCastException here.
            foreach(IUIDeviceValuesContainer container in m_AlarmCallListItemsHolder.Children)
            {
                container.ProcessUpdatedValues(values);
            }
        }

        //------------------------language-----------------------------
        public void LocalLanguageResource_Initialized()
        {
            // A failed lookup is logged instead of thrown, and any labels set before the failure
            // keep their new text.
            try
            {
                m_Alarm_Call_List.Content = CompanyNameOEM.OEMLanguageString("Alarm_Call_List");
                m_Number_Short.Content = CompanyNameOEM.OEMLanguageString("Number_Short_Label");
                m_Alarm_Call_Type.Content = CompanyNameOEM.OEMLanguageString("Alarm_Call_Type_Label");
                m_Phone_Number_Label.Content = CompanyNameOEM.OEMLanguageString("Phone_Number_Label");
                m_Alarm_Call_Sms_Message.Content = CompanyNameOEM.OEMLanguageString("Alarm_Call_Sms_Message_Label");
                m_Alarm_Call_Interval_In_Minutes.Content = CompanyNameOEM.OEMLanguageString("Alarm_Call_Interval_In_Minutes_Label");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AlarmCallList and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        //----------------Help-file------------------------------------
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink with a non-null Tag, whose text is used as the help
            // topic.
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpTopic);
        }
    }
}
