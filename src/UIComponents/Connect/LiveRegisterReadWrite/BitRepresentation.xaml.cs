/*
 * Shows one bit of a device register as a checkbox labelled "b" plus the bit number. A
 * UIDeviceValuesContainerHelper binds the checkbox to that bit of m_regId and re-raises its change
 * events as this control's own. On each update the register's new value is also copied into the
 * LiveRegisterOff entry at m_pos.
 */
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.OnlineHandling;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite {
          public partial class BitRepresentation : UserControl, IUIDeviceValuesContainer {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Index of this bit's register entry in RegisterAddressOnlineProperties.LiveRegisterOff.
        /// </summary>
        private int m_pos;
         private DeviceValueId m_regId;
      
        public BitRepresentation(IDeviceValueSupplier deviceValueSupplier, int pos, DeviceValueId regId, DeviceValueVirtualDataType dt, int bitNummer) {
            this.InitializeComponent();
            this.m_pos = pos;
            this.m_regId = regId;
            this.m_bitNumber.Content = "b" + bitNummer.ToString();
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            m_ContainerHelper.RegisterCheckBoxBitComponent(this.m_SelectedBitBx, this.m_regId, bitNummer, dt);
        }
        /// <summary>
        /// The empty default handler lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values) {
            this.m_ContainerHelper.ProcessUpdatedValues(values);
            try {
                // If values lacks m_regId or m_pos is outside LiveRegisterOff, the exception is
                // caught and the stored LastValue stays as it was.
                RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].LastValue = values[this.m_regId];
            } catch {
            }
        }

    }
}
