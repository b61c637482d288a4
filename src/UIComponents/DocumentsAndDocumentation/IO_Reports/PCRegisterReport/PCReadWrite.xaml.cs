/*
 * Wraps two supplied child views, one for reading and one for writing a control word, in a WPF
 * user control and passes device value updates on to them. The constructor must run
 * InitializeComponent first so that the panels m_ReadCW and m_WriteCW exist before the two views
 * are added to them. Values reach the control through ProcessUpdatedValues, which hands them to
 * the container helper and then to each child of the read panel. Change notifications from the
 * helper are raised again with this control as the sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Markup;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport.PCRegHelpList;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport
{
    public partial class PCReadWrite : UserControl, IUIDeviceValuesContainer
	{
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        #region Public Events
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        #endregion

        public PCReadWrite(IDeviceValueSupplier deviceValueSupplier, PumpReadCW read, PumpWriteCW write)
        {
            InitializeComponent();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so listeners see the
            // control rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_ReadCW.Children.Add(read);
            m_WriteCW.Children.Add(write);

        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);           

            // Only the read panel's children get the values; the write view is never updated here.
            // The foreach casts each child to IUIDeviceValuesContainer, so any child that does not
            // implement it throws.
            foreach (IUIDeviceValuesContainer conatiner in m_ReadCW.Children)
            {
                if (conatiner != null)
                    conatiner.ProcessUpdatedValues(values);
            }

        }
    }
}
