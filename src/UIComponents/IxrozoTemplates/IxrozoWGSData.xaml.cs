using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System.Collections.Generic;
using System.Windows;

//GUI for IxroZoTemplate Data
namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates
{
    /// <summary>
    /// Interaction logic for IxrozoWGSData.xaml
    /// </summary>
    public partial class IxrozoWGSData : Window, IUICompanyLanguages, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Forwards the four registered text boxes to device values and relays their change events
        /// out through DeviceValuesChanged.
        /// </summary>
        UIDeviceValuesContainerHelper m_ContainerHelper;

        private ushort   m_Page;
        private int      m_Pos;
        private bool     m_NoSpaces = true;

        /// <summary>
        /// This constructor initializes all the components in this page of the Ixrozo Template.
        /// </summary>
        /// <param name="deviceValueSupplier">The device value supplier is an object that can be used to get values.</param>
        /// <param name="pos">The position that the parameter exists in. For even or other not configurable lists of parameters</param>
        /// <param name="page">This is the enum value that represents what configuration page of WGS (Wave Stat) defines.</param>
        /// <param name="companySettings">This is the class object which contains the information about the current company and its settings.</param>
        public IxrozoWGSData(IDeviceValueSupplier deviceValueSupplier, int pos, IxrozoWGSPage page, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            m_Page = (ushort)page;

            if (page == IxrozoWGSPage.WGSPage2)
            {
                // Page 2 entries are numbered from 110 upward, so subtracting 110 gives the
                // position shown in the header, e.g. 112 shows as 2. The raw pos is still used for
                // the value ids below.
                m_Pos = pos - 110;
            }
            else
            {
                m_Pos = pos;
            }

            // The header shows the page number as a plain integer because m_Page is the enum cast
            // to ushort, not its name.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_WGS_Page") + " " + 
                                    m_Page + " " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data") + 
                                    " : " + CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + m_Pos;

            // The default company keeps the labels written in the XAML; only other companies
            // replace them with their language strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) { LocalLanguageResource_Initialized(); }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this window as the sender, so listeners see the
            // window rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // The id names are built from the unadjusted pos, e.g. "WGSData112SignalName"; Parse
            // has to find a DeviceValueId with that exact name for every position this window is
            // opened with.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_SignalNameBox, EnumHelper.Parse<DeviceValueId>(string.Format("WGSData{0}SignalName", pos)), DeviceValueVirtualDataType.String40, companySettings.OEMUserRights, m_NoSpaces);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MinValue,     EnumHelper.Parse<DeviceValueId>(string.Format("WGSData{0}MinValue",     pos)), DeviceValueVirtualDataType.F32, companySettings.OEMUserRights);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MaxValueAQV,  EnumHelper.Parse<DeviceValueId>(string.Format("WGSData{0}MaxValueAQV",  pos)), DeviceValueVirtualDataType.F32, companySettings.OEMUserRights);
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_MaxValueRTU,  EnumHelper.Parse<DeviceValueId>(string.Format("WGSData{0}MaxValueRTU",  pos)), DeviceValueVirtualDataType.F32, companySettings.OEMUserRights);
        }

        /// <summary>
        /// Button that closes the UI window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #region Device Value Methods
        //device value methods
        public event System.EventHandler<Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }
        #endregion
        #region OEM Local Language Resource
        /// <summary>
        /// Need a pubic method for setting the OEM language resource strings
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_SignalName_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
                m_MinValue_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MinValue");
                m_MaxValueAQV_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MaxValueAQV");
                m_MaxValueRTU_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_MaxValueRTU");
                m_Btn_Close.Content = CompanyNameOEM.OEMLanguageString("Global_Close");
            }
            catch (System.Exception ex)
            {
                // A missing language string is logged, and any label not yet set keeps its XAML
                // text.
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoWGSData and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion
        #region HelpButtonClick_HLink
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The help topic comes from the hyperlink's Tag in the XAML, so the sender has to be
            // that Hyperlink.
            var helpTopic = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(helpTopic);
        }
        #endregion
    }
}
