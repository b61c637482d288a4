/*
 * Hosts the language selection page: the constructor builds a device-value helper and one
 * IxrozoLanguagesType child placed in m_SelectLanguageHolder, and both forward their
 * DeviceValuesChanged events as this control's own. Incoming value updates go first to the helper,
 * then to every child in the holder. NotifyChangeLanguageArgs carries the current and requested
 * language plus whether the current one is present.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Windows;
using Dorderex.InstrumentLink.UIComponents.Connect;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages
{
    public partial class IxrozoLanguages : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper = null;
      
        public IxrozoLanguages(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
      
          
          m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
          // Re-raising with this as sender lets subscribers see this control, rather than the
          // helper or the child, as the source.
          m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

          IxrozoLanguagesType childControl = new IxrozoLanguagesType(deviceValueSupplier, companySettings);
          childControl.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
          m_SelectLanguageHolder.Children.Add(childControl);
        }

        // IUIDeviceValuesContainer
        public event System.EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = ((sender, ea) => {});
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // The cast in the foreach requires every child of the holder to implement
            // IUIDeviceValuesContainer; any other child makes the loop throw InvalidCastException.
            foreach (IUIDeviceValuesContainer item in m_SelectLanguageHolder.Children)
                item.ProcessUpdatedValues(values);
        }
    }

    // Notify change language
    public class NotifyChangeLanguageArgs : EventArgs
    {
        public DeviceValueEnumsAqT.LanguagesAQV LanguageCurrent { get; set; }
        public DeviceValueEnumsAqT.LanguagesAQV LanguageRequired { get; set; }
        public bool IsCurrentLanguagePresent { get; set; }
    }
}
