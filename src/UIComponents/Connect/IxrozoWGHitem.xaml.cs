/*
 * Shows one row of the connection view that covers a pair of instruments, the odd-numbered 2n-1
 * and the even-numbered 2n for sequence number n. The constructor works out whether the even
 * partner exists and sets the template buttons and the user rights by OEM mode. It builds the
 * analog-input number ranges and places a WGHData child in the holder panel. A
 * UIDeviceValuesContainerHelper then takes device-value updates through ProcessUpdatedValues.
 * Change events from that helper, and from any template dialog the buttons open, are raised again
 * from this control.
 */
#region Directives
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.Common.Reflection;
#endregion
namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for IxrozoWGHitem.xaml
    /// </summary>
    /// 
    public partial class IxroZoWGHitem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        private ushort m_SequenceNumber;
        private List<NumericString> m_NumericString;
        private bool m_Even;

        private UserRights m_UsrRights;
        private Devices.IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        private UserRights m_IxrozoUserRigths;

        public event EventHandler<Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };


        public IxroZoWGHitem(Devices.IDeviceValueSupplier deviceValueSupplier, ushort sequenceNumber, ushort NumberOf, CompanyNameOEM companySettings)
        {
            ushort numberOfInstruments;

            this.InitializeComponent();

            m_SequenceNumber = sequenceNumber;
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;

            // The even partner is instrument 2*sequenceNumber, so it exists only while that stays
            // within NumberOf. For example, with NumberOf = 5, sequence 2 gives 4 ≤ 5, so m_Even
            // is true; sequence 3 gives 6 > 5, so m_Even is false and the row holds instrument 5
            // alone.
            if((sequenceNumber * 2) > NumberOf){
                m_Even = false;
            }
            else{
                m_Even = true;
            }


            m_UsrRights = UserRights.NoPermission;
            m_UsrRights = UserRights.ReadAndWrite;

            
           

            // The rights chosen here decide the access the helper gets for the WGHData component
            // when it is registered at the end of the constructor: OEM rights in Ixrozo mode,
            // read-only otherwise.
            if (CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                if (!m_Even)
                {
                    m_AqTempaleEvenBtn.Visibility = Visibility.Hidden; //para odd instruments, even-template is used. Even-insy does not nees template button...
                }

                m_IxrozoUserRigths = companySettings.OEMUserRights;
                
            }
            else
            {
                m_WGHDataAqViewTemplates.Visibility = Visibility.Hidden;
                m_IxrozoUserRigths = UserRights.Read_Only;
            }

            // The analog-input count comes from the supplier's current value as text. UInt16.Parse
            // throws if that text is not a whole number from 0 to 65535.
            numberOfInstruments = UInt16.Parse(deviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());

            // Two ranges are handed to WGHData: real analog inputs from 1 up to the configured
            // count, and a fixed 1–16 virtual range. Each carries its localized acronym.
            m_NumericString = new List<NumericString>(){
                new NumericString(
                    1, 
                    numberOfInstruments,
                    0,
                    CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym")
                ),
                new NumericString(
                    1, 
                    16, 
                    16,
                    CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym")
                )
            };


            // Create the UserControl for the devices
            var data = new WGHData(m_Even, m_SequenceNumber, m_NumericString);
            
            m_WGHDataHolder.Children.Add(data);


            // Localized text is applied only for OEM builds.
            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            {
                LocalLanguageResource_Initialized();
            }


            // Creates the task that checks if it's time for udates, then asks for updated datapoints if needed
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Helper events are raised again with this control as sender. The WGHData child is
            // then registered under the id named from the sequence number, for example 3 gives
            // "WGHLogChannel3".
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);


            // Will not send any event if UI h and received event have no intersection (but will do some handling if there is an intersection)
            m_ContainerHelper.RegisterWGHDataComponent(data, EnumHelper.Parse<DeviceValueId>(String.Format("WGHLogChannel{0}", m_SequenceNumber)), m_IxrozoUserRigths);
        }

        // Called when there's a combinded device values message from the device, will check if it's anything the UI is interested in
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Matching and rights checks happen in the helper. This control only passes the
            // dictionary through.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }


        public void LocalLanguageResource_Initialized()
        {


            try
            {
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGHitem and func. LocalLanguageResource_Initialized()", ex.Message);
            }


        }


        //winodws show:
        private void m_AqTempaleOddBtn_Click(object sender, RoutedEventArgs e)
        {
            // Opens the template dialog for the pair's odd instrument. Sequence 3, for example,
            // gives instrument 5.
            int Instrument  = m_SequenceNumber * 2 - 1; // odd instruments. 1, 3, 5

            IxrozoTemplates.IxrozoWGHData DeviceSelect = new IxrozoTemplates.IxrozoWGHData(m_DeviceValueSupplier, Instrument, m_CompanySettings);
            // Changes made in the dialog reach this control's listeners with this control as
            // sender.
            DeviceSelect.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);


            DeviceSelect.Focus();
            DeviceSelect.Topmost = true;
            DeviceSelect.BringIntoView();
            DeviceSelect.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // ShowDialog blocks until the user closes the template window.
            DeviceSelect.ShowDialog();
        }

        //winodws show:
        private void m_AqTempaleEvenBtn_Click(object sender, RoutedEventArgs e)
        {
            // The even partner of the pair; sequence 3 gives instrument 6.
            int Instrument = m_SequenceNumber * 2;  // even instruments. 2, 4, 6

            IxrozoTemplates.IxrozoWGHData DeviceSelect = new IxrozoTemplates.IxrozoWGHData(m_DeviceValueSupplier, Instrument, m_CompanySettings);
            DeviceSelect.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);


            DeviceSelect.Focus();
            DeviceSelect.Topmost = true;
            DeviceSelect.BringIntoView();
            DeviceSelect.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            DeviceSelect.ShowDialog();
        }
    }
}
