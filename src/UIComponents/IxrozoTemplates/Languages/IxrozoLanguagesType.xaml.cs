/*
 * Hosts the language-selection panel of an Ixrozo template, with a combo box bound through
 * UIDeviceValuesContainerHelper and a link into the languages list. At construction it reads the
 * selected-languages bitmask and the current language from the supplier, repairs an empty list,
 * and checks whether the current language is in that list. Incoming updates pass through
 * ProcessUpdatedValues to the helper, and the helper's changes are re-raised as
 * DeviceValuesChanged with this control as sender. A user pick that differs from the device's
 * current language is written back and announced through NotifyLanguageChanged.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages
{
    public partial class IxrozoLanguagesType : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper; // helper class to ease work with value containers
        private IDeviceValueSupplier m_DeviceValueSupplier;      // supplies the values of the node
        private VirtualDevice m_VirtualDevice;                   // The virtual device
        private bool m_IsFirstSelection;                         // flag for incorrect first selection on startup due to WPF initialisation weirdness
        private LanguagesAQV m_CurrentLanguage;
        private LanguagesAQV m_SelectedLanguage;
        /// <summary>
        /// Stays true unless SetInitialValues finds the current language's bit clear in the list
        /// mask, and is set true again when the user picks a language.
        /// </summary>
        private bool m_IsCurrentLanguagePresent;
        /// <summary>
        /// Display text of the current language, left empty when that language is not in the list.
        /// </summary>
        private string m_currentLangStr = "";

        /// <summary>
        /// Empty delegates let these events be raised without a null check, even with no
        /// subscribers.
        /// </summary>
        public event EventHandler<NotifyChangeLanguageArgs> NotifyLanguageChanged = delegate { };
        public event EventHandler<LanguageListLinkArgs> LangLink = delegate { };

        // Overrides of IUIDeviceValuesContainer members 
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public IxrozoLanguagesType(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;

            // The Dorderex build keeps the texts written in the XAML; other OEM builds swap in
            // their own localized strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();
            // The cast throws if the supplier is not a VirtualDevice.
            m_VirtualDevice = (VirtualDevice)deviceValueSupplier;
            m_VirtualDevice.RebuildTree = false;
            // Stays true through setup so that any SelectionChanged raised while values are set
            // and the combo is registered is ignored, and is cleared only at the end of the
            // constructor.
            m_IsFirstSelection = true;
            m_IsCurrentLanguagePresent = true;

            SetInitialValues();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);


            // Registers m_Language with the helper against the two language ids and the
            // LanguagesAQV enum type.
            m_ContainerHelper.RegisterUIEnumBitComboBoxComponent(m_Language,
                DeviceValueId.LanguageTemplate, DeviceValueId.LanguagesListSelected, typeof(LanguagesAQV));

            m_IsFirstSelection = false;
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void SetInitialValues()
        {
            try
            {
                object value = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguagesListSelected);
                object value1 = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                object value2 = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplate);
                // Proceeds only if all three values exist and parse, and otherwise changes
                // nothing; LanguagesListSelected is used as a bitmask with bit n standing for
                // language n.
                if (value != null && ulong.TryParse(value.ToString(), out ulong Value)
                    && value1 != null && ushort.TryParse(value1.ToString(), out ushort Value1)
                    && value2 != null && ushort.TryParse(value2.ToString(), out ushort Value2))
                {
                    // For an empty mask, language 8 is forced as the only list entry (mask 2^8 =
                    // 256) and as the current language.
                    if (Value == 0)
                    {
                        //the list is empty
                        Value1 = (ushort)8;
                        var num1 = Math.Pow(2, Value1);
                        m_DeviceValueSupplier.IsDefaultForced(DeviceValueId.LanguagesListSelected, num1, true);
                        m_DeviceValueSupplier.IsDefaultForced(DeviceValueId.LanguageTemplateCurrent, Value1, true);
                    }
                    else
                    {
                        // Presence is tested only when the current and template values agree; for
                        // example, mask 0x0A with language 3 gives 8 & 10 = 8 (present), but
                        // language 2 gives 4 & 10 = 0 (absent).
                        if (Value1 == Value2)
                        {
                            UInt64 num1 = (ulong)Math.Pow(2, Value1); //base2 value
                            ulong logical = num1 & Value;
                            if (logical == 0)
                            {
                                //Incorrect sensor reply
                                m_IsCurrentLanguagePresent = false;
                            }
                        }
                    }
                    m_CurrentLanguage = (LanguagesAQV)Value1;
                    if (m_IsCurrentLanguagePresent)
                        m_currentLangStr = EnumResolver.GetUIText(m_CurrentLanguage);
                    else m_currentLangStr = "";
                    // The template value is aligned to the current language, or to the forced 8.
                    m_DeviceValueSupplier.IsDefaultForced(DeviceValueId.LanguageTemplate, Value1, true);
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, and any state reached before the failure is
                // kept.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoLanguagesType and func. SetInitialValues()", e.Message);
            }
        }

        /// <summary>
        /// LocalLanguageResource_Initialized
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // If a lookup fails partway, the failure is logged and the later labels keep their
            // XAML text.
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Languages_Template");
                m_GeneralGbx.Header = CompanyNameOEM.OEMLanguageString("Global_General");
                m_Languagelb.Content = CompanyNameOEM.OEMLanguageString("Select_Your_Language");
                m_LanguagesListLink.Content = CompanyNameOEM.OEMLanguageString("Global_Languages_AddRemove_Link");
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoLanguagesType and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag is the help topic key.
            string tag = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(tag);
        }

        private void m_Language_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores events raised during construction and events where the selection is cleared.
            if (!m_IsFirstSelection && m_Language.SelectedItem != null)
            {
                // Re-reads the device's current language at the moment of selection; the unboxing
                // expects a ushort.
                object value = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                if (value != null)
                    m_CurrentLanguage = (LanguagesAQV)(ushort)value;
                // Each combo item's Tag holds its language number as a ushort.
                m_SelectedLanguage = (LanguagesAQV)(ushort)((ComboBoxItem)m_Language.SelectedItem).Tag;
                // Re-selecting the current language does nothing.
                if (m_CurrentLanguage != m_SelectedLanguage)
                {
                    m_DeviceValueSupplier.IsDefaultForced(DeviceValueId.LanguageTemplateCurrent, (ushort)m_SelectedLanguage, true);
                    var args = new NotifyChangeLanguageArgs();
                    args.LanguageRequired = m_SelectedLanguage;
                    args.LanguageCurrent = m_CurrentLanguage;
                    args.IsCurrentLanguagePresent = true;
                    // The chosen language came from the list, so any absence found at startup no
                    // longer applies.
                    m_IsCurrentLanguagePresent = true;
                    NotifyLanguageChanged(this, args);
                }
            }
        }

        private void m_LanguagesListLink_Click(object sender, RoutedEventArgs e)
        {
            var langLinkArg = new LanguageListLinkArgs();
            // Five localized labels form the node path passed to LangLink subscribers.
            langLinkArg.IdNode = new List<string>{ CompanyNameOEM.OEMLanguageString("System_Setup_Label"), CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup"),
                        CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup"), CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Languages"), CompanyNameOEM.OEMLanguageString("Global_Languages_list") };
            LangLink(this, langLinkArg);
        }
    }
}
