/*
 * A settings panel for creating language templates. It shows a directory picker, a "select all"
 * box and a rebuilt list of per-language lines, and it passes device value updates down to that
 * list and its own changes up through DeviceValuesChanged. The selection is kept as a bitmask in
 * the LanguageTemplatesSelected device value. Ticking "select all" copies the
 * LanguagesListSelected mask into it, and unticking clears it to zero. Generate turns the mask
 * back into the names of the LanguagesAQV values and hands them, with the file name and the chosen
 * directory, to TemplatesGeneration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Effects;


using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;


using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common.UserDirectories;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Templates
{
    /// <summary>
    /// Interaction logic for IxrozoTemplatesCreation.xaml
    /// </summary>
    public partial class IxrozoTemplatesCreation : UserControl, IUICompanyLanguages, IUIDeviceValuesContainer
    {

        /// <summary>
        /// Forwards this control's own device value changes outward and is fed first in
        /// ProcessUpdatedValues.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;

        AllLanguageList m_TemplateLang;

        /// <summary>
        /// An empty name leaves the Generate button disabled for the life of the control.
        /// </summary>
        private string m_FileName;

        DirectoryLocations m_DirectoryObject;




        public IxrozoTemplatesCreation(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings, AllLanguageList tempLang, string filename)
        {
            InitializeComponent();

            // Only non-Dorderex builds replace the XAML's fixed English text with strings from the
            // OEM language file.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }   
            
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_TemplateLang = tempLang;

            m_FileName = filename;
            // Only the exact empty string disables generation here.
            if (m_FileName == "")
            {
                m_Btn_Generate.IsEnabled = false;
            }
            

            string title = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates");

            // The directory picker is stored in a field so the Generate handler can refresh it
            // afterwards.
            m_DirectoryObject = new DirectoryLocations(title, "AQVSelectedDirectory");
            m_DirectoryHolder.Children.Add(m_DirectoryObject);
            

            


            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Events from the helper are re-raised with this control as sender, so listeners see
            // one source.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);


            // Both values are read as objects and parsed through their text, so a missing or
            // non-numeric value just leaves the box unticked.
            object LanguagesListSel = m_DeviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.LanguagesListSelected);
            object TempSel = m_DeviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.LanguageTemplatesSelected);

            ulong AllTemSelec;
            ulong AllLangSec;
            if (TempSel != null && ulong.TryParse(TempSel.ToString(), out AllTemSelec))
            {
                if (LanguagesListSel != null && ulong.TryParse(LanguagesListSel.ToString(), out AllLangSec))
                {
                    // "Select all" starts ticked only when the template mask is exactly the
                    // languages-list mask, for example both 13. A template mask of 5 against a
                    // list of 13 leaves it unticked.
                    if (AllTemSelec == AllLangSec)
                    {
                        m_selectedAlllb.IsChecked = true;
                    }
                }
            }

            ShowLanguageLines();
        }


        /// <summary>
        /// Discards any earlier line set and builds a fresh LanguageAllLines, so the lines reflect
        /// the device values current at the time of the call.
        /// </summary>
        public void ShowLanguageLines()
        {
            m_Lines.Children.Clear();

            LanguageAllLines m_AllLangLines = new LanguageAllLines(m_DeviceValueSupplier, m_CompanySettings, m_TemplateLang);
            // Each rebuild subscribes a new handler to a new child, and changes from the lines are
            // re-raised as this control's own DeviceValuesChanged.
            m_AllLangLines.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            m_Lines.Children.Add(m_AllLangLines);
        }







        /// <summary>
        /// Both events start with an empty delegate, so they can be raised without a null check
        /// even when nobody subscribed.
        /// </summary>
        public event EventHandler<LanguageListLinkArgs> LangLink = delegate { };
        public event EventHandler<ReloadCurrentLanguageArgs> ReloadLanguageChanged = delegate { };


        #region "IUIDeviceContainer"

       

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Updates go to the helper first and then to every line set. The foreach cast requires
        /// each child of m_Lines to implement IUIDeviceValuesContainer, otherwise it throws
        /// InvalidCastException.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
        {

            m_ContainerHelper.ProcessUpdatedValues(values);

            foreach (IUIDeviceValuesContainer child in m_Lines.Children)
            {
                child.ProcessUpdatedValues(values);
            }




        }
        #endregion


        #region "Language from txt file"

        /// <summary>
        /// Any lookup failure is logged, and the remaining labels keep their XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Header.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates");

                m_LanguagesListLink.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Languages_AddRemove_Link");

                m_selectedAlllb.Content = CompanyNameOEM.OEMLanguageString("Global_Select_All");


                m_Btn_Generate.Content = CompanyNameOEM.OEMLanguageString("Global_Generate");
                m_Btn_Generate.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Generate");

            }
            catch (Exception ex1)
            {

                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoTemplatesCreation and func. LocalLanguageResource_Initialized()", ex1.Message);
            }
        }

        #endregion

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The help id comes from the Hyperlink's Tag, so this handler works only for Hyperlink
            // senders with a non-null Tag.
            string idStr = (((Hyperlink)sender)).Tag.ToString();
            MyHelp.GetHelp(idStr);
        }



        private void m_selectedAlllb_Checked(object sender, RoutedEventArgs e)
        {

            try
            {
                object LanguagesListSel = m_DeviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.LanguagesListSelected);
                ulong AllLangSec;
                if (LanguagesListSel != null && ulong.TryParse(LanguagesListSel.ToString(), out AllLangSec))
                {
                    // Writes the whole languages-list mask as the template selection, which
                    // selects every listed language at once.
                    m_DeviceValueSupplier.IsDefaultForced(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.LanguageTemplatesSelected, AllLangSec, true);

                    // The lines are rebuilt so the per-language controls pick up the new mask.
                    ShowLanguageLines();

                }

            }
            catch (Exception ex1)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoTemplatesCreation and func. m_selectedAlllb_Checked()", ex1.Message);
            }


        }

        private void m_selectedAlllb_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Zero clears every bit, so no language is selected for templates.
                m_DeviceValueSupplier.IsDefaultForced(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.LanguageTemplatesSelected, 0, true);

                ShowLanguageLines();
                


            }
            catch (Exception ex1)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoTemplatesCreation and func. m_selectedAlllb_Unchecked()", ex1.Message);
            }
        }

        private void m_LanguagesListLink_Click(object sender, RoutedEventArgs e)
        {
            LanguageListLinkArgs m_LanglistLink = new LanguageListLinkArgs();
            // The list holds localized node captions from the root down to the languages list, and
            // a LangLink subscriber uses them to navigate there.
            m_LanglistLink.IdNode = new List<string>() { CompanyNameOEM.OEMLanguageString("System_Setup_Label"), CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup"), CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup"), CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Languages"), CompanyNameOEM.OEMLanguageString("Global_Languages_list") };
            LangLink(this, m_LanglistLink);

        }

        private void m_Btn_Generate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<string> allSelTemp = new List<string>();
                object curTemLan = m_DeviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.LanguageTemplatesSelected);

                

                //Show which langauges are selected for template generation
                foreach (var value in EnumHelper.GetAllValues(typeof(LanguagesAQV)))
                {
                    // Each enum value owns bit 2 raised to its RawValue. RawValue 3 gives 8.
                    double rawVal = Math.Pow(2, value.RawValue);

                    // The mask is read once above, but it is parsed for each value. Math.Pow
                    // returns a double, so the bit is converted to ulong through its text.
                    if (curTemLan != null && ulong.TryParse(curTemLan.ToString(), out ulong curTemLang1) && ulong.TryParse(rawVal.ToString(), out ulong curTemLang2))
                    {
                        // With a mask of 10 (binary 1010), bit 8 gives 8 and is included, while
                        // bit 4 gives 0 and is skipped.
                        ulong match = curTemLang2 & curTemLang1;
                        if (match != 0)
                        {
                            allSelTemp.Add(value.EnumValue.ToString());
                        }
                        
                    }

                }
                
                TemplatesGeneration m_TemplatesGeneration;

                // The collected names are passed in the enum order of LanguagesAQV, together with
                // the file name and the directory chosen in the picker.
                m_TemplatesGeneration = new TemplatesGeneration(m_DeviceValueSupplier, m_FileName, allSelTemp, UserVariable.AQVSelectedDirectory);

                // Refreshed after generation so the picker's view is re-read.
                m_DirectoryObject.Refresh();

            }
            catch (Exception ex1)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoTemplatesCreation and func. m_Btn_Generate_Click()", ex1.Message);
            }
        }
    }

    
}
