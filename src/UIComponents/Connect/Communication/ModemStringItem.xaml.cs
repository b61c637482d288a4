/*
 * Edits one modem string. The constructor gets a 1-based sequence number, shows it in the label
 * and binds the text box to the device value whose enum name is "ModemStringsString" followed by
 * that number. Changes are re-raised through this control's DeviceValuesChanged event, and
 * ProcessUpdatedValues hands incoming values to the helper that owns the text box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Communication
{
    /// <summary>
    /// Interaction logic for ModemStringItem.xaml
    /// </summary>
    public partial class ModemStringItem : UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// DeviceValuesChanged event.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate {};

        public ModemStringItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();
            // Appends the number to the OEM label text, so editor 3 reads as that text, a space
            // and "3".
            m_ModemStringlb.Content = CompanyNameOEM.OEMLanguageString("Global_Modem_String") + 
                                         " " + sequenceNumber;
            // Init container helper
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's events with this editor as the sender; ModemString then
            // relays them again as its own.
            m_ContainerHelper.DeviceValuesChanged += (o, ea) => DeviceValuesChanged(this, ea);
            // For sequence number 3 this parses "ModemStringsString3". The parse needs
            // DeviceValueId to define a member for every number ModemString passes, which is 1 to
            // 10. The text box is bound as a String40 value.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_ModemStringTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("ModemStringsString{0}", sequenceNumber)), DeviceValueVirtualDataType.String40);
        }

        /// <summary>
        /// Initializes component elements with values supplied.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            // Only the text box is bound, so the helper does all of the work.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }
    }
}
