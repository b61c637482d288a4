/*
 * Builds the two storm flow setup controls. StormFlow binds the in-use flag, level input, flow and
 * volume units, and the zero signal picker. StormFlowQList creates ten Q-point rows and binds the
 * count of Q points. Each control wraps a UIDeviceValuesContainerHelper. ProcessUpdatedValues
 * pushes device values down to the helper and to child containers, such as the picker or the rows.
 * Edits in any of these come back up as the control's own DeviceValuesChanged event, with the
 * control as sender.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    #region ConnectStormFlowTrend

    public partial class StormFlow : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// The field is typed as the interface for value updates and cast back to SignalPicker to
        /// subscribe to its event.
        /// </summary>
        private IUIDeviceValuesContainer m_SignalToUseSignalPicker;

        public StormFlow(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            // Text is replaced from the OEM language resource only for non-Dorderex builds;
            // otherwise the XAML defaults stay.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) LocalLanguageResource_Initialized();

            // The helper is created after InitializeComponent, because it registers controls that
            // the XAML creates.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_StormFlowCalculationInUseYesNo, DeviceValueId.StormFlowInUseYesNo, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.YesNo));
            m_ContainerHelper.RegisterUIAnalogInputPicker(m_AnalogInputPicker, DeviceValueId.StormFlowLevelSignalNo);
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_FlowUnitComboBox, DeviceValueId.StormFlowUnit, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.FlowUnit));
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_VolumeUnitComboBox, DeviceValueId.StormFlowVolumeUnit, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.VolumeUnit));

            // The picker reads and writes both the zero signal type and the signal number. It
            // offers all signal types and gets an empty string argument.
            m_SignalToUseSignalPicker = new SignalPicker(deviceValueSupplier, DeviceValueId.StormFlowZeroSignalType, DeviceValueId.StormFlowZeroSignalNo, string.Empty, DeviceValueEnums.SignalPickerType.All)
            {
                Style = (Style)FindResource("ComponentFieldStyle")
            };
            // The picker is shown through a presenter defined in the XAML.
            m_SignalToUseSignalPickerPresenter.Content = m_SignalToUseSignalPicker as UIElement;
            ((SignalPicker)m_SignalToUseSignalPicker).DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

        }

        #region IUIDeviceValuesContainer Members

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// The helper updates first, then the picker gets the same dictionary.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            if (m_SignalToUseSignalPicker != null)
            {
                m_SignalToUseSignalPicker.ProcessUpdatedValues(values);
            }
        }

        #endregion
    }
    #endregion




    #region ConnectStormFlowQList

    public partial class StormFlowQList : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private Dictionary<int, StormFlowQListItem> m_StormFlowQListItem;

        public StormFlowQList(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) LocalLanguageResource_Initialized();

            // The dictionary is filled before the count combo is registered below, and the
            // selection handler looks rows up by key in it.
            m_StormFlowQListItem = new Dictionary<int, StormFlowQListItem>();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Each of the ten rows is added to the visual holder and to the dictionary under the
            // same key, 1 to 10. Its edits are re-raised as this list's event.
            for (int i = 1; i <= 10; i++)
            {
                StormFlowQListItem item = new StormFlowQListItem(deviceValueSupplier, i);
                item.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                m_StormFlowQListHolder.Children.Add(item);
                m_StormFlowQListItem.Add(i, item);
            }

            // The combo offers the numbers 1 to 10, matching the ten rows created above.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_NumberOfQHighComboBox, 1, 10, DeviceValueId.StormFlowNoOfQPoints, DeviceValueVirtualDataType.UInt16);
        }

        #region IUIDeviceValuesContainer Members

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            foreach (KeyValuePair<DeviceValueId, object> item in values)
            {
                // Only the in-use flag is handled here. Other ids go to the helper and rows.
                if (item.Key == DeviceValueId.StormFlowInUseYesNo)
                {
                    // Unboxing needs the value to be boxed as a ushort. Yes enables the Q-point
                    // setup, and anything else disables it.
                    m_SetupQHighPoints.IsEnabled = (ushort)item.Value == (ushort)DeviceValueEnums.YesNo.Yes;
                }
            }

            // Every child of the holder is cast to IUIDeviceValuesContainer, so the holder has to
            // contain only such elements.
            foreach (IUIDeviceValuesContainer item in m_StormFlowQListHolder.Children)
            {
                item.ProcessUpdatedValues(values);
            }
        }

        #endregion
    }
    #endregion
}
