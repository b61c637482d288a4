/*
 * Builds the settings panel for one numbered interlock and keeps it in step with the device's
 * values. The constructor turns the sequence number into device value ids: sequence 2 gives
 * "InterLock2CallInterval". It binds the text boxes and combo boxes through a shared helper and
 * builds three SignalPicker children for the start, stop and receiver output signals. Change
 * events from the helper and from each picker are raised again as this control's
 * DeviceValuesChanged, and ProcessUpdatedValues sends incoming values back down the same paths.
 * The panel is shown only when InterLockTranmitterYesNo reads as a UInt16 equal to 1; any other
 * value, or a value of another type, collapses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;
namespace Dorderex.InstrumentLink.UIComponents.Connect.Interlock
{
    /// <summary>
    /// Interaction logic for Interlock.xaml
    /// </summary>
    public partial class InterLock : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Input Limits and Constants
        //Input limits for values for remote reset programming.
        private const UInt16 minSendingInterval = 0;
        /// <summary>
        /// The call interval text box is registered with these bounds, giving an inclusive range of
        /// 0 to 3600.
        /// </summary>
        private const UInt16 maxSendingInterval = 3600;
        private const UInt16 minLocalID = 1;
        /// <summary>
        /// The local ID and remote ID text boxes are registered with these limits, so each accepts
        /// 1 to 247.
        /// </summary>
        private const UInt16 maxLocalID = 247;
        private const UInt16 minRemoteID = 1;
        private const UInt16 maxRemoteID = 247;
        #endregion

        /// <summary>
        /// The helper owns the bindings for the plain text boxes and combo boxes. The three signal
        /// pickers bind their own device values and are updated separately.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private SignalPicker m_SignalStartSignalPicker;
        private SignalPicker m_SignalStopSignalPicker;
        private SignalPicker m_SignalOutputSignalPicker;
        /// <summary>
        /// These two fields and the flag are set only when the connected device is an nConnect.
        /// Otherwise they stay null and false and are passed that way to the call type
        /// registration.
        /// </summary>
        private EnumValueWithRawValue m_callTypeOption;
        bool m_nConnectCompatibilityRequired = false;
        EnumValueWithRawValue[] m_notAllowedValues;
        #region Constructors
        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="deviceValueSupplier"></param>
        /// <param name="sequenceNumber"></param>
        public InterLock(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            // This must run before anything else, because the elements named in the XAML, such as
            // m_HeaderTitle and the presenters, are null until it does.
            InitializeComponent();
            //--Set the UserContol Label  
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Interlock_Label") + " " + sequenceNumber;
            // The labels are replaced with OEM language strings only for OEM builds. Dorderex
            // builds keep the text set in the XAML.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                this.LocalLanguageResource_Initialized();

            // 
            //This is a special case the nConnect does not support
            // Dial up network mode.  If the device is a nConnect
            // don't allow Dial up to be available in the 
            // drop down list. Make it disappear.  
            // 
            if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect)
            {
                // This builds the single excluded entry, pairing the enum value with its integer
                // raw value so it can be matched against the combo box entries.
                m_callTypeOption = new EnumValueWithRawValue();
                m_callTypeOption.EnumValue = CallType.DialUp;
                m_callTypeOption.RawValue = (int)CallType.DialUp;
                m_notAllowedValues = new EnumValueWithRawValue[] { m_callTypeOption };
                m_nConnectCompatibilityRequired = true;
            }

            // The helper is created only after the exclusion fields are set, because the call type
            // registration below reads them. Every id built with String.Format must exist in
            // DeviceValueId for the given sequence number.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The event is raised again with this control as the sender, so listeners see the
            // InterLock and not the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            //Set sending interval
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_CallIntervalTextBox, EnumHelper.Parse<DeviceValueId>(
                String.Format("InterLock{0}CallInterval", sequenceNumber)), DeviceValueVirtualDataType.UInt16,
                minSendingInterval, maxSendingInterval);
           
            //Set local or remote 
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_LocalRemoteComboBox, EnumHelper.Parse<DeviceValueId>(
                String.Format("InterLock{0}LocalOrRemote", sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.LocalRemote));
            //Set Call Type
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_CallTypeComboBox, EnumHelper.Parse<DeviceValueId>(
                String.Format("InterLock{0}DialUpNetwork", sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.CallType), m_nConnectCompatibilityRequired, m_notAllowedValues);
            //Set Phone Number
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_PhoneNumberTextBox, EnumHelper.Parse<DeviceValueId>(
                String.Format("InterLock{0}PhoneNumber", sequenceNumber)), DeviceValueVirtualDataType.String18);
            //Set local ID(Source)
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LocalIDTextBox, EnumHelper.Parse<DeviceValueId>(
                String.Format("InterLock{0}LocalConnectID", sequenceNumber)), DeviceValueVirtualDataType.UInt16,
                minLocalID, maxLocalID);
            //Set Remote ID(Destination)
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_RemoteIDTextBox, EnumHelper.Parse<DeviceValueId>(
                String.Format("InterLock{0}ExternalConnectID", sequenceNumber)), DeviceValueVirtualDataType.UInt16,
                minRemoteID, maxRemoteID);
            //
            // Set the Signals
            //
            m_SignalStartSignalPicker = new SignalPicker(deviceValueSupplier,
                EnumHelper.Parse<DeviceValueId>(String.Format("InterLock{0}StartSignalType", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(String.Format("InterLock{0}StartSignalNumber", sequenceNumber)),
                String.Empty,
                SignalPickerType.All);

            // FindResource throws if "ComponentFieldStyle" cannot be found in this control's
            // resource lookup, so the style must be reachable from here.
            this.m_SignalStartSignalPicker.Style = (Style)this.FindResource("ComponentFieldStyle");

            // The picker is created in code and placed into a ContentPresenter declared in the
            // XAML.
            m_SignalStartSignalPickerPresenter.Content = this.m_SignalStartSignalPicker;

            this.m_SignalStartSignalPicker.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The stop picker is set up the same way as the start picker, with its own pair of
            // type and number ids.
            m_SignalStopSignalPicker = new SignalPicker(deviceValueSupplier,
                EnumHelper.Parse<DeviceValueId>(String.Format("InterLock{0}StopSignalType", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(String.Format("InterLock{0}StopSignalNumber", sequenceNumber)),
                 String.Empty,
                SignalPickerType.All);

            this.m_SignalStopSignalPicker.Style = (Style)this.FindResource("ComponentFieldStyle");

            m_SignalStopSignalPickerPresenter.Content = this.m_SignalStopSignalPicker;

            this.m_SignalStopSignalPicker.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Unlike the start and stop pickers, which use All, this picker uses the
            // DigitalOutputAndOther filter.
            m_SignalOutputSignalPicker = new SignalPicker(deviceValueSupplier,
                EnumHelper.Parse<DeviceValueId>(String.Format("InterLock{0}RecieverOutputSignalType", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(String.Format("InterLock{0}RecieverOutputSignalNumber", sequenceNumber)),
                 String.Empty,
                SignalPickerType.DigitalOutputAndOther);
            this.m_SignalOutputSignalPicker.Style = (Style)this.FindResource("ComponentFieldStyle");
            m_SignalOutputSignalPickerPresenter.Content = this.m_SignalOutputSignalPicker;
            this.m_SignalOutputSignalPicker.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            //
            //From the interlock interrupt enable
            //collapse|show the interlock.
            //
            this.Visibility = (deviceValueSupplier.GetCurrentValue
                                            (DeviceValueId.InterLockTranmitterYesNo) as UInt16?) == 1 ? Visibility.Visible : Visibility.Collapsed;

        }
        #endregion

        #region IUIDeviceValuesContainer Members with implementation

        /// <summary>
        /// Starting with an empty delegate lets the lambdas above raise the event even when nothing
        /// has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Values go to the helper first and then to each picker in turn. The constructor always
        /// creates all three pickers, so the null checks only matter if a picker is cleared later.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            if (this.m_SignalStartSignalPicker != null)
            {
                this.m_SignalStartSignalPicker.ProcessUpdatedValues(values);
            }

            if (this.m_SignalStopSignalPicker != null)
            {
                this.m_SignalStopSignalPicker.ProcessUpdatedValues(values);
            }

            if (this.m_SignalOutputSignalPicker != null)
            {
                this.m_SignalOutputSignalPicker.ProcessUpdatedValues(values);
            }
        }

        #endregion
        #region Event handlers
        /// <summary>
        /// Occurs when [Local remote combobox selection is changed]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_LocalRemoteComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //
            //--- Set the enabled/disabled state of the local or remote fields.
            //
            this.m_LocalIDTextBox.IsEnabled = ((UInt16)((ComboBoxItem)this.m_LocalRemoteComboBox.SelectedItem).Tag == 0 ? true : false);
            // This assumes SelectedItem is a ComboBoxItem whose Tag holds a boxed UInt16. A Tag of
            // 0 enables the local ID and disables the remote ID and call type; a Tag of 1 does the
            // reverse; any other value disables all three. Disabling the call type box does not
            // change the phone number box, which keeps whatever state the last call type selection
            // gave it.
            this.m_RemoteIDTextBox.IsEnabled = this.m_CallTypeComboBox.IsEnabled = ((UInt16)((ComboBoxItem)this.m_LocalRemoteComboBox.SelectedItem).Tag == 1 ? true : false);
        }
        /// <summary>
        /// Occurs when [Call Type combobox selection is changed].
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CallTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //
            // --- Set the enabled/disabled state of the Phone Number field.
            //
            this.m_PhoneNumberTextBox.IsEnabled = ((UInt16)((ComboBoxItem)this.m_CallTypeComboBox.SelectedItem).Tag == 0 ? true : false);

        }
        #endregion
        /// <summary>
        /// The sender must be a Hyperlink whose Tag holds the help page name. Help opens with the
        /// default language handling in MyHelp.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            var currentHelpPage = (sender as Hyperlink).Tag.ToString();
            MyHelp.GetHelp(currentHelpPage);
        }
        /// <summary>
        /// This works like Help_Click but always passes the fixed language code below, whatever the
        /// current OEM setting is.
        /// </summary>
        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            var currentHelpPage = (sender as Hyperlink).Tag.ToString();
            string langcode = "1311220719";//English - Default
            MyHelp.GetHelp(currentHelpPage,langcode);
        }

        /// <summary>
        /// The constructor calls this only for non-Dorderex builds. Each label is replaced by an
        /// OEM string looked up by its key.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {   //--Set the groupbox Header Texts
                // The lookups run in order. If one throws, the labels after it keep their XAML
                // text, and the error is logged instead of being raised.
                m_SignalSetup.Header = CompanyNameOEM.OEMLanguageString("Signal_Setup_Label");
                //--Set the Label Texts 
                m_SignalStartSignallb.Content = CompanyNameOEM.OEMLanguageString("InterLock_Start_Signal_Label");
                m_SignalStopSignallb.Content = CompanyNameOEM.OEMLanguageString("InterLock_Stop_Signal_Label");
                m_SignalOutputSignallb.Content = CompanyNameOEM.OEMLanguageString("InterLock_Receiver_Output_Signal_Type_Label");
                m_InterlockTransSetup.Header = CompanyNameOEM.OEMLanguageString("InterLock_Transmission_Setup_Label");
                m_CallIntervallb.Content = CompanyNameOEM.OEMLanguageString("InterLock_Send_Interval_In_Minut_Label");
                m_LocalRemotelb.Content = CompanyNameOEM.OEMLanguageString("Local_Or_Remote_Label");
                m_PhoneNumberlb.Content = CompanyNameOEM.OEMLanguageString("InterLock_Receiver_Phone_Number_Label");
                m_CallTypelb.Content = CompanyNameOEM.OEMLanguageString("Send_Type_Label");
                m_LocalIDlb.Content = CompanyNameOEM.OEMLanguageString("Local_ID_Label");
                m_RemoteIDlb.Content = CompanyNameOEM.OEMLanguageString("Remote_ID_Label");
            }
            catch (Exception e)
            {
                // Only the exception message is written to the program log; the exception itself
                // is not thrown again.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in InterLock and func. LocalLanguageResource_Initialized()", e.Message);
            }

        }
    }

} 
