/*
 * Settings panel whose single combo box binds the DaylightSavingTimeInUse device value to the
 * InUseNotInUse choices, with localized labels and a help link. Values flow both ways through
 * UIDeviceValuesContainerHelper: user changes leave as DeviceValuesChanged, and device updates
 * arrive through ProcessUpdatedValues.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for DaylightSavingTime.xaml
    /// </summary>
    public partial class DaylightSavingTime : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        UIDeviceValuesContainerHelper m_ContainerHelper;
        IDeviceValueSupplier m_deviceValueSupplier;

        public DaylightSavingTime(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            // Localized labels are loaded only for OEM builds; the Dorderex build keeps the texts
            // defined in XAML.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) LocalLanguageResource_Initialized();

            m_deviceValueSupplier = deviceValueSupplier;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's change events with this control as sender, so listeners see
            // the panel rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // A device with no stored value gets 0 forced in before the combo is registered, so
            // the combo always has a value to show.
            if (m_deviceValueSupplier.GetCurrentValue(DeviceValueId.DaylightSavingTimeInUse) == null)
            {
                m_deviceValueSupplier.IsDefaultForced(DeviceValueId.DaylightSavingTimeInUse, (ushort)0, true);
            }

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(
                m_Daylight_Saving_Time, 
                DeviceValueId.DaylightSavingTimeInUse, 
                DeviceValueVirtualDataType.UInt16, 
                typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.InUseNotInUse));
        }
        
        // Implement IUIDeviceValuesContainer
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Updates from the device go straight to the helper, which refreshes the registered combo.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag holds the help topic key; a hyperlink without a Tag throws on
            // ToString.
            string strTemp = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(strTemp);
        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Daylight_Saving_Time");
                m_Daylight_Saving_Time_label.Content = CompanyNameOEM.OEMLanguageString("Global_Summer_Winter_Time_Automatic");
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DaylightSavingTime and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }
    }
}
