/*
 * Builds one entry row of an MCC menu. The row shows a "Value" label numbered from zero and a text
 * box bound to one device string value, read and written as String25 by the container helper. The
 * helper's change events are raised again with this control as sender. Incoming device values
 * reach the helper through ProcessUpdatedValues.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC
{


    public partial class MenuItem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private int m_ValueData;

        public MenuItem(IDeviceValueSupplier deviceValueSupplier, ushort mccPos, ushort pos)
        {
            InitializeComponent();
            // The number is pos - 1, so pos 3 shows "…2". No space is added here; for other OEM
            // companies the label is rebuilt below with a space.
            m_IntValue.Content = CompanyNameOEM.OEMLanguageString("Global_Value") + (pos - 1);
            // Kept so LocalLanguageResource_Initialized can rebuild the label with the same
            // zero-based number.
            m_ValueData = pos - 1;
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            // The value id is built from both positions: mccPos 2 and pos 3 give "MCCData2Menu3".
            // The menu number stays one-based, unlike the label.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MenuTxtTextBox, EnumHelper.Parse<DeviceValueId>("MCCData" + mccPos +"Menu" + pos), DeviceValueVirtualDataType.String25);
        }

        /// <summary>
        /// This event is call when data is coming from the controller
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// This function is call when a new date is arriving from the controller
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// LocalLanguageResource_Initialized has to be called from the class constructor
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_IntValue.Content = CompanyNameOEM.OEMLanguageString("Global_Value") + " " + m_ValueData;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MenuItem and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

    }
}
