/*
 * Builds a WPF panel for setting up custom data labels. The constructor reads the pump-control
 * high float label addresses from the device value supplier into a signal-type map and sets the
 * header text according to the OEM and the language. It then adds one header row, plus one
 * LabelConfigurationItem for each CustomDataLabels value, and every item gets the same map and
 * company settings. Changes raised by the helper or by any item are raised again through this
 * control's DeviceValuesChanged, with this control as sender. ProcessUpdatedValues sends incoming
 * device values first to the helper and then to every item row.
 */
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.GeneralLabels
{
    /// <summary>
    /// Interaction logic for LabelConfiguration.xaml
    /// </summary>
    public partial class LabelConfiguration : System.Windows.Controls.UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        UIDeviceValuesContainerHelper m_ContainerHelper;
        IDeviceValueSupplier m_DeviceValueSupplier;
        List<System.Windows.Controls.StackPanel> m_cleanHolders;
        List<System.Windows.Controls.StackPanel> m_cleanLabelsHolders;
        CompanyNameOEM m_CompanySettings;
        private Int32 m_LanguageSelectedRawValue;
        ushort PC1Nb = 0;
        ushort PC2Nb = 0;
        ushort PC3Nb = 0;
        /// <summary>
        /// The same dictionary instance is passed to every LabelConfigurationItem. It always holds
        /// the PC1 entry, and holds the PC2 and PC3 entries only on a Connect device. Each entry
        /// maps to 0 when its address could not be read.
        /// </summary>
        Dictionary<CustomDataSignalType, ushort> m_SignalType = new Dictionary<CustomDataSignalType, ushort>();
        public LabelConfiguration(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_cleanHolders = new List<System.Windows.Controls.StackPanel>(new System.Windows.Controls.StackPanel[] { m_LabelConfig_Items });
            m_cleanLabelsHolders = new List<System.Windows.Controls.StackPanel>(new System.Windows.Controls.StackPanel[] { m_LabelConfig_Label });
            PC1Nb = GetPCLabelNumber(PumpControlNumber.PumpControl1);
            m_SignalType.Add(CustomDataSignalType.High_Float_PC1, PC1Nb);
            if (CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                var temp = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                // If the language value is null or does not parse as an Int32, the header keeps
                // its XAML text and no language suffix is added.
                if( temp != null && Int32.TryParse(temp.ToString(),out m_LanguageSelectedRawValue))
                {
                    var lang = Enum.Parse(typeof(UIComponents.IxrozoTemplates.DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                    m_LabelCongigurationSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Label_Configuration") + " " + EnumResolver.GetUIText(lang)+"_"+lang.ToString(); 
                }
            }
            if (ConfigVersion.DeviceTypeConfiguration == DeviceType.Connect)
            {
                PC2Nb = GetPCLabelNumber(PumpControlNumber.PumpControl2);
                m_SignalType.Add(CustomDataSignalType.High_Float_PC2, PC2Nb);
                PC3Nb = GetPCLabelNumber(PumpControlNumber.PumpControlEnergyOptimizing);
                m_SignalType.Add(CustomDataSignalType.High_Float_PC3, PC3Nb);
            }
            // This runs after the language header above, so for a non-Dorderex OEM it replaces
            // that header and drops the language suffix.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) { LocalLanguageResource_Initialized(); }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The lambda raises the event again with this control as sender, so listeners see the
            // panel as the source and not the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            LabelConfigurationLabel headerLabel = new LabelConfigurationLabel();
            m_LabelConfig_Label.Children.Add(headerLabel);

            EnumValueWithRawValue[] customLabels = Dorderex.InstrumentLink.Common.Reflection.EnumHelper.GetAllValues(typeof(CustomDataLabels));

            // Builds one item row for each CustomDataLabels value. Each row receives that value's
            // raw number together with the shared signal-type map.
            foreach (var i in customLabels)
            {
                LabelConfigurationItem labelItem = new LabelConfigurationItem(m_DeviceValueSupplier, i.RawValue, m_SignalType, m_CompanySettings);
                labelItem.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                m_LabelConfig_Items.Children.Add(labelItem);
            }
        }
        /// <summary>
        /// Reads the high float label address for the given pump control and returns it as a
        /// ushort. It returns 0 when the value is null, is not an integer, or lies outside 0 to
        /// 65535, so both "70000" and "-1" give 0. Any other enum value also returns 0. The empty
        /// if bodies exist only so that TryParse can write labelNumber, which it resets to 0 on
        /// failure.
        /// </summary>
        private ushort GetPCLabelNumber(PumpControlNumber pCNumber)
        {
            ushort labelNumber = 0;
            switch (pCNumber)
            {
                case PumpControlNumber.PumpControl1:
                    var PC1temp = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl1HighFloatLabelAddress);
                    if (PC1temp != null && UInt16.TryParse(PC1temp.ToString(), out labelNumber))
                    {

                    }
                    break;
                case PumpControlNumber.PumpControl2:
                    var PC2temp = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl2HighFloatLabelAddress);
                    if (PC2temp != null && UInt16.TryParse(PC2temp.ToString(), out labelNumber))
                    {

                    }
                    break;
                case PumpControlNumber.PumpControlEnergyOptimizing:
                    var PC3temp = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1HighFloatLabelAddress);
                    if (PC3temp != null && UInt16.TryParse(PC3temp.ToString(), out labelNumber))
                    {

                    }
                    break;
            }
            return labelNumber;
        }

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check even when nothing
        /// has subscribed.
        /// </summary>
        public event System.EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (_, __) => { };

        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
        {



            m_ContainerHelper.ProcessUpdatedValues(values);



            // m_cleanHolders holds only m_LabelConfig_Items. The foreach casts each child to
            // IUIDeviceValuesContainer, so every child added to that panel must implement it or
            // the loop throws.
            for (int i = 1; i <= m_cleanHolders.Count; i++)
            {
                foreach (IUIDeviceValuesContainer x in m_cleanHolders[i - 1].Children)
                {
                    x.ProcessUpdatedValues(values);
                }
            }



        }
        /// <summary>
        /// Sets the header to the plain OEM label text with no language suffix. If the lookup
        /// throws, the error is logged and the header keeps its previous content. The constructor
        /// calls this for every OEM other than Dorderex.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_LabelCongigurationSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Label_Configuration");
            }
            catch (Exception exc)
            {

                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoMRC and func. LocalLanguageResource_Initialized()", exc.Message);
            }
        }
        private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The clicked Hyperlink's Tag is used as the help key, so every hyperlink wired to
            // this handler needs a non-null Tag.
            String tag = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();

            HelpFile.MyHelp.GetHelp(tag);
        }

    }
}
