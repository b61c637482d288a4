/*
 * Hosts the language export and import tab. It builds a single LanguageAllLines child bound to the
 * device value supplier and re-raises that child's value changes, and its helper's, as its own
 * DeviceValuesChanged. The select-all box writes the LanguageExcel bitmask, either the whole
 * LanguagesListSelected mask or 0, and then rebuilds the lines. Export and import both go through
 * LanguageExcelData with the file name given at construction; import may ask whether to reload the
 * current language and then raises ReloadLanguageChanged. Whether Excel's COM ProgID resolves
 * decides if the buttons are enabled and the directory view is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;



namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages
{
    /// <summary>
    /// A host for all values and lines in the Language download and upload tab page
    /// </summary>
    public partial class LanguageDownloadUpload : UserControl, IUICompanyLanguages, IUIDeviceValuesContainer
    {

        #region Members

        /// <summary>
        /// Receives the same supplier as the lines; its DeviceValuesChanged is re-raised with this
        /// control as sender.
        /// </summary>
        UIDeviceValuesContainerHelper m_ContainerHelper;
        IDeviceValueSupplier m_DeviceValueSupplier;
        CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// Handed to every LanguageAllLines built by ShowLanguageLines.
        /// </summary>
        AllLanguageList m_ExportLang;
        /// <summary>
        /// Passed to both LanguageExcelData calls; an empty string disables Export at construction.
        /// </summary>
        private string m_FileName;
        /// <summary>
        /// Created only when the Excel ProgID resolves, and refreshed after each export or import.
        /// </summary>
        DirectoryLocations m_DirectoryObject;

        #endregion

        #region Events

        /// <summary>
        /// Carries the localized captions built in m_LanguagesListLink_Click.
        /// </summary>
        public event EventHandler<LanguageListLinkArgs> LangLink = delegate { };
        public event EventHandler<ReloadCurrentLanguageArgs> ReloadLanguageChanged = delegate { };

        /// <summary>
        /// Private backing delegate, started with an empty handler so it can be raised without a
        /// null check; the public event below only adds to and removes from it.
        /// </summary>
        private event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChangedEventHandler = delegate { };
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged
        {
            add { DeviceValuesChangedEventHandler += value; }
            remove { DeviceValuesChangedEventHandler -= value; }
        }

        #endregion


        #region Constructors

        /// <summary>
        /// ctor
        /// </summary>
        public LanguageDownloadUpload(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings, AllLanguageList exportLang, string filename)
            : base()
        {
            InitializeComponent();

            // Only non-Dorderex builds replace the XAML default texts with OEM resource strings;
            // Dorderex builds keep the texts written in the XAML.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            this.m_DeviceValueSupplier = deviceValueSupplier;
            this.m_CompanySettings = companySettings;
            this.m_ExportLang = exportLang;
            this.m_FileName = filename;

            // GetTypeFromProgID returns null when the ProgID is not registered; both buttons are
            // then disabled and no directory view is added.
            Type officeType = Type.GetTypeFromProgID("Excel.Application");
            if (officeType == null)
            { 
                m_Btn_Export.IsEnabled = m_Btn_Import.IsEnabled = false;
            }
            else
            {

                // Only the exact empty string disables Export; Import stays enabled in this case.
                if (m_FileName == "")
                {
                    m_Btn_Export.IsEnabled = false;
                }

                // The localized heading is shown by the directory view that is added to
                // m_DirectoryHolder.
                string heading = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC");

                m_DirectoryObject = new DirectoryLocations(heading, "AQVSelectedDirectory");
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Wired before the lines are built so the helper's changes are forwarded from the
            // start.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChangedEventHandler(this, ea);
            try
            {
                //update the check all in case he has any languages
                object valueLangList = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguagesListSelected);
                // Select-all starts checked only when both values exist, both parse as ulong and
                // are equal; e.g. list 0x7 with export 0x7 checks it, while export 0x3 leaves it
                // unchecked.
                object objSelectedLanguages = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageExcel);

                ulong ulongvalue;
                ulong ulongvalueAll;
                if ((objSelectedLanguages != null) && (valueLangList != null))
                { 
                
                    if ((ulong.TryParse(objSelectedLanguages.ToString(), out ulongvalue)) && (ulong.TryParse(valueLangList.ToString(), out ulongvalueAll)))
                    {
                            //mark all the check boxes
                        if (ulongvalue == ulongvalueAll)
                        {
                            m_selectedAlllb.IsChecked = true;
                        }
                    }
                }

                // Built after the checkbox state is set, so the lines read the current
                // LanguageExcel value.
                ShowLanguageLines();
            }
            catch (Exception ex)
            {
                // Any failure above is only logged; the control is still constructed, possibly
                // without lines.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageDownloadUpload and func. LanguageDownloadUpload()", ex.Message);
            }
        }
        #endregion

        #region Private Methods



        /// <summary>
        /// Show the language lines in the wrap panel
        /// </summary>
        public void ShowLanguageLines()
        {
            // Clearing first keeps exactly one LanguageAllLines child; each call discards the old
            // one and subscribes to the new one.
            m_Lines.Children.Clear();

            LanguageAllLines allControls = new LanguageAllLines(m_DeviceValueSupplier, m_CompanySettings, m_ExportLang);
            allControls.DeviceValuesChanged += (sender, ea) => DeviceValuesChangedEventHandler(this, ea);
            m_Lines.Children.Add(allControls);


        }


        #region IUIDeviceValuesContainer Members


        /// <summary>
        /// Notifies interested containers, like the upper layer steps or the lines, about changed values.
        /// </summary>
        /// <param name="values"></param>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Helper first, then each child; every child of m_Lines must implement
            // IUIDeviceValuesContainer, or the foreach cast throws.
            m_ContainerHelper.ProcessUpdatedValues(values);
            foreach (IUIDeviceValuesContainer child in m_Lines.Children)
            {
                child.ProcessUpdatedValues(values);
            }
        }
        #endregion

        #region IUICompanyLanguage Members


        /// <summary>
        /// Update the local  resources for the Panel
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Called only for non-Dorderex builds; if a lookup throws, the remaining
                // assignments are skipped and the error is logged.
                m_LanguagesListLink.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Languages_AddRemove_Link");
                m_selectedAlllb.Content = CompanyNameOEM.OEMLanguageString("Global_Select_All");
                m_Btn_Export.Content = CompanyNameOEM.OEMLanguageString("Global_Export");
                m_Btn_Export.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Excel_Export");
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Languages_Import");
                m_Btn_Import.Content = CompanyNameOEM.OEMLanguageString("Global_Import");
                m_Btn_Import.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Excel_Import");
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageDownloadUpload and func. LocalLanguageResource_Initialized()", error.Message);
            }

        }
        #endregion

        /// <summary>
        /// event triggered from the Help file,  open the Help html file related to the tag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            
            // Requires the sender to be a Hyperlink with a non-null Tag, which names the help
            // topic.
            string tagname = ((Hyperlink)sender).Tag.ToString();

            HelpFile.MyHelp.GetHelp(tagname);
        }

        /// <summary>
        /// event triggered from the CheckBox,  show all languages for the session
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_selectedAlllb_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                //Remove all the other values from the selected list
                object valueInList = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguagesListSelected);
                // The whole list mask is copied into LanguageExcel, so every listed language is
                // selected for export; e.g. a list value of 0x15 gives an export value of 0x15.
                ulong valueInList1;
                if ((valueInList != null) && (ulong.TryParse(valueInList.ToString(), out valueInList1)))
                {

                    // Nothing is written if the list value is missing or not a ulong.
                    m_DeviceValueSupplier.IsDefaultForced(DeviceValueId.LanguageExcel, valueInList1, true);
                    // Rebuilt so the lines reflect the new export selection.
                    ShowLanguageLines();
                }
            }
            catch (Exception exception1)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageDownloadUpload and func. m_selectedAlllb_Checked()", exception1.Message);
            }
        }
        /// <summary>
        /// event triggered from the CheckBox,  clear the languages selected for export
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_selectedAlllb_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Zero clears every export selection bit.
                m_DeviceValueSupplier.IsDefaultForced(DeviceValueId.LanguageExcel, 0, true);
                ShowLanguageLines();
            }
            catch (Exception exception1)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageDownloadUpload and func. m_selectedAlllb_Unchecked()", exception1.Message);
            }
        }

        /// <summary>
        /// Event triggered from the Link button,  Show the Language list at the pages view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_LanguagesListLink_Click(object sender, RoutedEventArgs e)
        {
            LanguageListLinkArgs eventarg = new LanguageListLinkArgs();
            // Five localized captions, in this order, are sent to listeners of LangLink, which
            // handle the navigation.
            eventarg.IdNode = new List<string>() {  CompanyNameOEM.OEMLanguageString("System_Setup_Label"),CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup"),
                                                    CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup"),CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Languages"),
                                                    CompanyNameOEM.OEMLanguageString("Global_Languages_list") };

            LangLink(this, eventarg);
        }

        /// <summary>
        /// event triggered from the Export Button,  Open the Excel template, populate the data and save.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ExportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export uses the LanguageExcel bitmask; if it is missing or cannot be parsed,
                // nothing is written and the view is not refreshed.
                object objSelectedLang = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageExcel);
                ulong SelectedLang;
                if ((objSelectedLang != null) && (ulong.TryParse(objSelectedLang.ToString(), out SelectedLang)))
                {
                    LanguageExcelData myLanguageExcelData = new LanguageExcelData();
                    myLanguageExcelData.IxrozoExcelExportData(SelectedLang, m_FileName);
                    // Refreshes the directory view after the export call returns.
                    m_DirectoryObject.Refresh();
                }
            }
            catch (Exception exception1)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageDownloadUpload and func. m_ExportButton_Click()", exception1.Message);
            }

        }

        /// <summary>
        /// event triggered from the Import Button,  Open the Excel file, read the data and store 
        /// only if the imported language is current, ask the user if the langauge texts should be reloaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Btn_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //Check if the current language is the language being imported
                object objLanguageCurrent = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                ushort lanCurrent;
                // The current template language must parse as ushort; otherwise no import happens.
                if ((objLanguageCurrent != null) && (ushort.TryParse(objLanguageCurrent.ToString(), out lanCurrent)))
                {
                    string language = "";
                    // An undefined value leaves language empty, so the prompt text has no language
                    // name, but the import still runs.
                    bool isdefined = Enum.IsDefined(typeof(LanguagesAQV), (int)lanCurrent);

                    if (isdefined == true)
                    {

                        LanguagesAQV values = (LanguagesAQV)lanCurrent;
                        language = EnumResolver.GetUIText(values);
                    }
                    LanguageExcelData myLanguageExcelData = new LanguageExcelData();
                    // Imports for the current language only, using the same file name as export.
                    myLanguageExcelData.ImportIxrozoFromExcel(lanCurrent, m_FileName);

                    // The prompt appears only when LanguageExcelData reports that the current
                    // language should be reloaded.
                    if (myLanguageExcelData.ReloadCurrentlanguage == true)
                    {
                        //launch the eventhandler
                        ReloadCurrentLanguageArgs eventvalue = new ReloadCurrentLanguageArgs();
                        eventvalue.LanguageCurrent = (LanguagesAQV)lanCurrent;
                        // This message text is fixed English; only the caption comes from the
                        // resources.
                        MessageBoxYesNoWindowNoEvent msgbox = new MessageBoxYesNoWindowNoEvent(language + " file has been externally modified, do you want to reload the changes", CompanyNameOEM.OEMLanguageString("Global_Confirmation"), Connect.DeviceValueEnums.ErrorType.None);


                        msgbox.Focus();
                        msgbox.Topmost = true;
                        msgbox.BringIntoView();
                        msgbox.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        // Shown modally, so Result is read only after the window closes.
                        msgbox.ShowDialog();

                        // Any result other than Yes, such as closing the window, counts as No.
                        if (msgbox.Result == DeviceValueEnums.YesNo.Yes)
                        {
                            eventvalue.ReloadCurrentLanguageFromImported = true;
                        }
                        else // No is the default
                        {
                            eventvalue.ReloadCurrentLanguageFromImported = false;
                        }

                        // Raised in both cases; listeners decide what to do from
                        // ReloadCurrentLanguageFromImported.
                        ReloadLanguageChanged(this, eventvalue);

                    }
                    // Refreshes whether or not the prompt was shown.
                    m_DirectoryObject.Refresh();
                }
            }
            catch (Exception exception1)
            {
                // Import errors, including errors inside LanguageExcelData, are logged and not
                // shown to the user.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageDownloadUpload and func. m_Btn_Import_Click()", exception1.Message);
            }

        }

        #endregion

    }
}
