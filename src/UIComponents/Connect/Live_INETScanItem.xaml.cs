/*
 * Shows the INET scan value as a single live label, registered with a container helper that fills
 * it from incoming device values. The owner feeds updates through ProcessUpdatedValues and
 * receives change events re-raised with this control as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_INETScanItem.xaml
    /// </summary>
    public partial class Live_INETScanItem : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        IDeviceValueSupplier m_deviceValueSupplier;

        #region Construct

        public Live_INETScanItem(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Forwards helper notifications with this control as the sender.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_deviceValueSupplier = deviceValueSupplier;

            // The scan value is read as an unsigned 16-bit value.
            m_ContainerHelper.RegisterUILiveDataLabel(m_Scanning, DeviceValueId.INETScan, DeviceValueVirtualDataType.UInt16);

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
        public DeviceValueId[] GetLiveElements(int sequenceNumber)
        {
            // The sequence number is not used; only the scan id is polled.
            List<DeviceValueId> m_LiveElements = new List<DeviceValueId> { 
            DeviceValueId.INETScan
            };

            return m_LiveElements.ToArray();       
        }
         
      
        #endregion
          

        public DeviceValueId[] GetElementsOnce(int sequenceNumber)
        {

            // Nothing needs to be read once, so an empty array is returned.
            List<DeviceValueId> m_ElementsOnce = new List<DeviceValueId> {              
            };

            return m_ElementsOnce.ToArray();
        }
    }
}
