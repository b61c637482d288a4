/*
 * A single row that shows a numbered position label and a text box bound to one device value for
 * that position. The position selects the device value by name, and the text box edits that
 * value's low word as a UInt32 under the company's user rights. Values reach the box through
 * ProcessUpdatedValues, and edits come back out through DeviceValuesChanged with this row as
 * sender.
 */
using System;

using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;

using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class nConnectRegitem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// The empty default delegate lets the forwarding lambda raise it without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Kept so the language step can rebuild the position label after construction.
        /// </summary>
        private ushort m_PosData;

        public nConnectRegitem(IDeviceValueSupplier deviceValueSupplier, ushort pos, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            // This label has no space between the abbreviation and the number, unlike the one set
            // in LocalLanguageResource_Initialized, so Dorderex and OEM builds show different
            // text.
            m_Posx.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + pos;
            // Must be stored before the call below, since LocalLanguageResource_Initialized reads
            // it.
            m_PosData = pos;

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The value is found by composing its name from the position, so pos 12 looks up
            // nConnectSlaves12.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_RegisterTextBox,
                                                               EnumHelper.Parse<DeviceValueId>(String.Format("nConnectSlaves{0}", pos)),
                                                               DeviceValueVirtualDataType.UInt32,
                                                               WordUint32.LowWord,
                                                               companySettings.OEMUserRights);
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        // language
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Posx.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + m_PosData;
            }
            catch (Exception ex)
            {
                // A failed lookup is logged, and the label keeps the text set in the constructor.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in nConnectRegitem and func. LocalLanguageResource_Initialized()", ex.Message);
            }

        }//LocalLanguageResource

    }//class nConnectRegitem
}//namespace
