/*
 * Shows the INET transaction counter and transaction error counter as two live labels filled by a
 * container helper from incoming device values. For a non-Dorderex OEM, the header and field
 * captions are replaced with OEM language strings right after the markup loads, and any failure
 * there is logged rather than thrown. Updates come in through ProcessUpdatedValues, and the help
 * hyperlink opens a help topic taken from its Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Base;


namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_INETTransactions.xaml
    /// </summary>
    public partial class Live_INETTransactions : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        #region Construct

        public Live_INETTransactions(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            //Choose the language from oem
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // Must run after InitializeComponent, because the caption labels are created
                // there; the Dorderex case keeps the captions from the markup.
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Forwards helper notifications with this control as the sender.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Both counters are read as unsigned 32-bit values.
            m_ContainerHelper.RegisterUILiveDataLabel(m_InetTransactionCounter, DeviceValueId.InetTransactionCounter, DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUILiveDataLabel(m_InetTransactionErrors, DeviceValueId.InetTransactionErrorCounter, DeviceValueVirtualDataType.UInt32);

        }

        #endregion

      

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// The empty initial handler lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Return an array with shorts to add to send-spooler
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {
            
          // Unlike the other live items, this takes no sequence number, since there is a single
          // set of counters.
          List<DeviceValueId> m_LiveElements = new List<DeviceValueId> { 
            DeviceValueId.InetTransactionCounter,
            DeviceValueId.InetTransactionErrorCounter
            };

           return m_LiveElements.ToArray();
        }
         
        #endregion

        public DeviceValueId[] GetElementsOnce()
        {
         
           // No value is read once, so the array is empty.
           List<DeviceValueId> m_ElementsOnce = new List<DeviceValueId> {              
            };

           return m_ElementsOnce.ToArray();
        }


        #region Help
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The help topic name comes from the clicked hyperlink's Tag, so this handler must
            // only be wired to Hyperlink elements that have a Tag set.
            string HelpText = ((Hyperlink)sender).Tag.ToString();
            HelpFile.MyHelp.GetHelp(HelpText);

        }
        #endregion

        #region LanguageTest
        public void LocalLanguageResource_Initialized()
        {
            // Captions are set in order, so a failure on one leaves it and the later ones with
            // their markup text.
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_INET_Transactions");
                m_InetTransactionCounterlb.Content = CompanyNameOEM.OEMLanguageString("Global_INET_Transactions_counter");
                m_InetTransactionErrorslb.Content = CompanyNameOEM.OEMLanguageString("Global_INET_Transactions_errors");                
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the control keeps working.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_INETTransactions and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion
    }
}
