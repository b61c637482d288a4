/*
 * A user control that binds two data logger settings to device values: an averaging on/off combo
 * box and an extended log interval text box. The constructor sets the header text, applies OEM
 * label strings for non-Dorderex companies, creates a container helper whose change events are
 * re-raised from this control, and registers both inputs with it. Later updates reach the inputs
 * only through ProcessUpdatedValues, which hands them to that helper. Help hyperlinks open help
 * topics named by their Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect

{
    /// <summary>
    ///     Interaction logic for StandardDataLogger.xaml
    /// </summary>
    public partial class StandardDataLogger : UserControl, IUIDeviceValuesContainer,IUICompanyLanguages
    {
        #region data logger variables
        /// <summary>
        /// Lower bound in seconds for the extended log interval, passed with the upper bound to the
        /// text box registration.
        /// </summary>
        const ushort m_minIntervalsec = 10;
        const ushort m_maxIntervalsec = 3600;
        #endregion

        #region Public events

        /// <summary>
        ///     Event to announced changes on datalogger page
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        #endregion

        #region member variable
        /// <summary>
        ///     Helper class to hande DeviceID and Uint16 values
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        #endregion

        #region Constructor call
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="deviceValueSupplier">
        ///     Tool to update Form
        /// </param>
        public StandardDataLogger(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
            // Set before the OEM check, so the header gets a language string for every company,
            // Dorderex included.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Data_Logger_Label");

            // Only non-Dorderex companies get their group and label texts replaced; Dorderex keeps
            // the XAML text.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // We have to call this function here to changes OEM language string.
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises helper changes with this control as sender; the event starts with an empty
            // handler, so the call works with no subscribers.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_StandardDataLoggerComboBox, DeviceValueId.DataLogStdAverageOnOff, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.YesNo));
            // The interval text box is bound with the 10 to 3600 second limits, so range handling
            // is left to the helper.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(this.m_ExstendedDataLoggerTextBox, DeviceValueId.DataLogExtLogInterval, DeviceValueVirtualDataType.UInt16, m_minIntervalsec, m_maxIntervalsec);
        }
        #endregion
        #region IUIDeviceValuesContainer implementation

        /// <summary>
        ///     Pass new values to UI components
        /// </summary>
        /// <param name="values">
        ///     The device value container
        /// </param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // All value dispatch is left to the helper; this page adds no tree rebuild logic.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion

        #region Spoken Languages
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag must be set, because ToString is called on it directly.
            string Bookmark = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(Bookmark);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string Bookmark = ((Hyperlink)sender).Tag.ToString();
            string DorderexStringId = "1311220732";
            // Uses the two-argument GetHelp overload, adding a fixed string id beside the
            // bookmark, unlike Help_Click.
            MyHelp.GetHelp(Bookmark, DorderexStringId);
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_DataLoggerGbx                  .Header  = CompanyNameOEM.OEMLanguageString("Data_Logger_Std_Label");
                m_StandardDataLoggerlb           .Content = CompanyNameOEM.OEMLanguageString("Averaging_Label");
                m_Data_Logger_ExtGbx             .Header  = CompanyNameOEM.OEMLanguageString("Data_Logger_Ext_Label");
                m_ExstendedDataLoggerlb          .Content = CompanyNameOEM.OEMLanguageString("Log_Interval_Sec_Label");
            }
            catch (Exception ex)
            {
                // An exception stops the remaining assignments, so labels after the failing one
                // keep their previous text; the error is only logged.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StandardDataLogger and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion
    }
}
