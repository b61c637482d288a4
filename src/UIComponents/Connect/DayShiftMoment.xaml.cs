/*
 * Builds a settings panel that edits one device value, the day shift moment, through a time picker
 * created in code and placed in the m_TimeOfDayTimePicker container. The constructor sets the
 * localized header and registers the picker with a container helper, which maps it to
 * DeviceValueId.DayShiftMoment in seconds. The helper's change notifications are re-raised as this
 * control's DeviceValuesChanged event. Incoming values flow the other way, through
 * ProcessUpdatedValues into the same helper.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class DayShiftMoment : System.Windows.Controls.UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Private member variables

        private UIDeviceValuesContainerHelper m_ContainerHelper;

        #endregion Private member variables

        #region Public member variables

        #endregion Public member variables
        #region Construction and destruction

        public DayShiftMoment(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("DayShiftMoment");

            // Label texts are replaced only for OEM companies other than Dorderex; for Dorderex
            // the label keeps whatever content it already had.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();
            TimePicker TimePickr = new TimePicker();
            m_TimeOfDayTimePicker.Children.Add(TimePickr);
            //Register device values that the UI control will work with
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raising with this as sender lets listeners see the panel rather than the internal
            // helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            //First register all value controls defined in XAML
            m_ContainerHelper.RegisterTimePicker(TimePickr, DeviceValueId.DayShiftMoment, TimeUnit.sec, TimeUnit.sec);
        }

        #endregion Construction and destruction

        #region Public methods

        /// <summary>
        /// Starting with an empty delegate means the event can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        //Call this method to tell this UI control to process any updated device values (incoming changed values)
        public void ProcessUpdatedValues(System.Collections.Generic.Dictionary<DeviceValueId, object> values)
        {
            //This helper handles the scanning and setting of values for the contained controls.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion Public methods

        private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The Tag of the clicked hyperlink selects the help topic, so the handler relies on
            // its sender being a Hyperlink that carries a Tag.
            string strTag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(strTag);
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_DayShiftMomentTime_lb.Content = CompanyNameOEM.OEMLanguageString("Day_Shift_Moment_Time_Label");
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so a failed lookup leaves the label
                // unchanged instead of breaking construction.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Pump and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
