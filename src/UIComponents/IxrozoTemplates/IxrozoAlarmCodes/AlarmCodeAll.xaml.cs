/*
 * Builds an alarm code overview panel for the connected device. It titles the panel from the
 * current language template value and sizes the command-lines row from the main window height. It
 * hosts a header label and one AlarmCodeAllLines child, which builds the actual rows. Updates come
 * in through ProcessUpdatedValues, which passes them first to this control's own helper and then
 * to every child of the lines panel. Change events from the helper and from the child are
 * re-raised as this control's DeviceValuesChanged, with this control as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoAlarmCodes
{
    /// <summary>
    /// Interaction logic for AlarmCodeAll.xaml
    /// </summary>
    public partial class AlarmCodeAll : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        CompanyNameOEM m_companySettings;
        private Devices.IDeviceValueSupplier m_DeviceValueSupplier;
        int m_LanguageSelectedRawValue;
        public AlarmCodeAll(Devices.IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            m_companySettings = companySettings;
            m_DeviceValueSupplier = deviceValueSupplier;
            m_AlarmCode_RegisterAll.Children.Clear();

            // The title is only rewritten when the supplier returns a non-null value that parses
            // as an integer; otherwise the content set in XAML stays.
            object languageValue = m_DeviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.LanguageTemplateCurrent);
            if (languageValue != null && Int32.TryParse(languageValue.ToString(), out m_LanguageSelectedRawValue))
            {
                var enumLt = Enum.Parse(typeof(DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                
                // The title is the localized overview text, a space, the enum's UI text, an
                // underscore, and the enum member's own name.
                this.m_RemoteControlSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode_Overview") + " " + EnumResolver.GetUIText(enumLt) + "_" + enumLt;

            }


            // The shared static counter is reset to zero here, before the lines child is created
            // further down.
            AqHelp.GetaAlarmCodeValues.AlarmCodeCount = 0;
            // When no COM class is registered under this ProgID, the export button is disabled.
            Type officeType = Type.GetTypeFromProgID("Excel.Application");
            if (officeType == null)
                m_Btn_Export.IsEnabled = false;

            // The row is sized once, at construction, from the main window's current height. For a
            // height of 1000 it becomes 800 when maximized and 700 otherwise; later resizes do not
            // change it.
            double alto = Application.Current.MainWindow.ActualHeight;
            WindowState WState = Application.Current.MainWindow.WindowState;
            if (WState == WindowState.Maximized)
            {
                m_CmdLinesRow.Height = alto * 0.8;
            }
            else
            {
                m_CmdLinesRow.Height = alto * 0.7;
            }
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            //Alarm  Label
            {
                m_AlarmCode_RegisterLabel.Children.Clear();
                IxrozoAlarmCodeLabel label = new IxrozoAlarmCodeLabel();
                m_AlarmCode_RegisterLabel.Children.Add(label);
            }

            //AlarmsSection
            {
                m_AlarmCode_RegisterAll.Children.Clear();
                AlarmCodeAllLines initAllLines = new AlarmCodeAllLines(deviceValueSupplier, companySettings);
                // The child's change events are re-raised with this control as sender, so
                // listeners only need to subscribe here.
                initAllLines.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                m_AlarmCode_RegisterAll.Children.Add(initAllLines);
            }
        }

        /// <summary>
        /// The empty default delegate lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceInfo.DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // Each child added to this panel must implement IUIDeviceValuesContainer, since the
            // result of the as-cast is called directly.
            foreach (var child in m_AlarmCode_RegisterAll.Children)
                (child as IUIDeviceValuesContainer).ProcessUpdatedValues(values);
        }
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The clicked Hyperlink's Tag carries the key passed to the help lookup.
            string value = (sender as System.Windows.Documents.Hyperlink).Tag.ToString();
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(value);
        }
    }
}
