/*
 * Shows and edits a device's test-alarm settings: whether the test call is in use, an alarm name,
 * a weekday and a start time. The constructor binds each control to a DeviceValueId through a
 * UIDeviceValuesContainerHelper. Incoming device values are routed through ProcessUpdatedValues to
 * that helper, and change events from the helper are raised again with this control as sender.
 * Choosing "in use" in the test-call box enables the general settings group.
 */
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for AlarmTest.xaml
    /// </summary>
    public partial class AlarmTest : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Owns the link between the registered controls and their device values. It is created in
        /// the constructor, so ProcessUpdatedValues must not run before construction ends.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Starts with an empty handler, so the event can be raised without a null check even when
        /// nothing has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public AlarmTest(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            // Must run first, because the named controls used below are created here.
            InitializeComponent();
            // Translated texts are applied only for other OEM companies; for Dorderex the labels
            // keep the defaults set in the XAML.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Raises the helper's change events again with this control as sender, so listeners
            // see AlarmTest and not the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_TestCall,
                DeviceValueId.TestAlarmSettingInUse, DeviceValueVirtualDataType.UInt16,
                typeof(InUseNotInUse));
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_TestAlarmName,
                DeviceValueId.TestAlarmNameSetting, DeviceValueVirtualDataType.String20);
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_WeekDay,
                DeviceValueId.TestAlarmSettingWeekDay, DeviceValueVirtualDataType.UInt16,
                typeof(Weekday));
            // TimeUnit.sec is passed for both unit parameters of the seconds setting.
            m_ContainerHelper.RegisterTimePicker(m_StartTimeTextBox,
                DeviceValueId.TestAlarmSettingSeconds, TimeUnit.sec, TimeUnit.sec);
        }

        /// <summary>
        /// The helper writes each matching value into the control registered for its DeviceValueId.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// An exception while fetching a translation is logged, not thrown. Labels set before the
        /// failing one keep their translation, and the later ones keep their XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_General_Label.Header = CompanyNameOEM.OEMLanguageString("Global_General");
                m_Alarm.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_Test");
                m_TestCall_label.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_Test_Call");
                m_TestAlarmName_label.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_Test_Name");
                m_WeekDay_label.Content = CompanyNameOEM.OEMLanguageString("Global_Weekday");
                m_StartTime_label.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Start_HHMMSS");
            }
            catch (Exception err)
            {

                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AlarmTest and func. LocalLanguageResource_Initialized()", err.Message);
            }
        }

        /// <summary>
        /// The help topic is taken from the Tag of the clicked Hyperlink, so sender must be a
        /// Hyperlink with a Tag.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string tag = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tag);
        }

        /// <summary>
        /// The group is enabled only when the selected item's Tag equals InUse. The Tag is unboxed
        /// as ushort, so the combo box items must carry a boxed ushort.
        /// </summary>
        private void m_TestCall_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            m_General_Label.IsEnabled =
                ((ushort)((ComboBoxItem)(m_TestCall.SelectedItem)).Tag == (ushort)(InUseNotInUse.InUse));
        }
    }
}
