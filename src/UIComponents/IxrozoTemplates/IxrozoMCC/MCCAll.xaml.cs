/*
 * Hosts the MCC setup page: a header showing the current template language, a count selector and
 * two live count boxes bound to device values through a container helper, a column-label row, and
 * one MCCAllLines control that draws the lines. Value changes from the helper and from the lines
 * control are re-raised as this control's own DeviceValuesChanged, and ProcessUpdatedValues passes
 * incoming device values down the same path. Changing the count, toggling the register-name column
 * or importing all end by rebuilding the lines from the shared MCCList. Export and import go
 * through Excel and are enabled only when an Excel COM class is registered.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using System.Windows.Documents;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Common;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC
{
    /// <summary>
    /// Interaction logic for MCCAll.xaml
    /// </summary>
    public partial class MCCAll : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Initialized with an empty handler so the forwarding lambdas can raise it without a null
        /// check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        #region private & protected members

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        private const UInt16 m_numerGroupMax = 16;
        /// <summary>
        /// Upper bound of the count combo box: the configured maximum of MCCs plus the configured
        /// maximum of MCC groups.
        /// </summary>
        private int m_maxAmountCC;
        private AqHelp.MCCList m_MCClist;
        private MCCAllLines newMCClines;
        private int m_LanguageSelectedRawValue;
        private DirectoryLocations m_DirectoryObject;
        /// <summary>
        /// Stays false until the end of the constructor, so a SelectionChanged raised while the
        /// combo box is being registered and filled does not resize the list.
        /// </summary>
        private bool IsMCCAqvNumberofChanged = false;
        /// <summary>
        /// Last state of the register-name expander, reused whenever the lines are rebuilt after a
        /// count change or an import.
        /// </summary>
        private bool m_AddRegisterName = false;
        #endregion

        public MCCAll(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings, AqHelp.MCCList list)
        {
            InitializeComponent();
            m_maxAmountCC = (int)ConfigVersion.MCCAmountMax + ConfigVersion.MCCGroupsAmountMax;
            m_MCClist = list;
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_MCCSetUpHeader.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC"); //global
            // The language suffix is added only when the raw device value is present and parses as
            // an int; that int is mapped to the LanguagesAQV member with the same value and shown
            // as its UI text, then "_", then its enum name.
            var modeSelectedRawValue = m_DeviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.LanguageTemplateCurrent);
            if (modeSelectedRawValue != null && int.TryParse(modeSelectedRawValue.ToString(), out m_LanguageSelectedRawValue))
            {
                var modeSelectedLanguage = System.Enum.Parse(typeof(DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                m_MCCSetUpHeader.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC") + " " + EnumResolver.GetUIText(modeSelectedLanguage) + "_" + modeSelectedLanguage.ToString();
            }

            // Non-Dorderex builds overwrite the XAML default captions with OEM language strings;
            // Dorderex keeps the XAML text.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();

            // The lines area height follows the main window: 80% when maximized, otherwise 70%,
            // e.g. a 1000-pixel window gives 800 or 700. ActualHeight is read only once here, so
            // later resizing does not change the row.
            double screenHeight = System.Windows.Application.Current.MainWindow.ActualHeight;
            WindowState s = System.Windows.Application.Current.MainWindow.WindowState;
            if (s == WindowState.Maximized)
            {
                m_CmdLinesRow.Height = screenHeight * 0.8d;
            }
            else
            {
                m_CmdLinesRow.Height = screenHeight * 0.7d;
            }


            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            // The selector offers 1 through m_maxAmountCC and writes MCCAmountAqT; the two text
            // boxes only display the live MCC count and group count.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_Register_Telegram_NumberOfComboBox, 1, m_maxAmountCC, DeviceValueId.MCCAmountAqT, DeviceValueVirtualDataType.UInt16, companySettings.OEMUserRights, DeviceValueEnums.WordUint32.None);
            m_ContainerHelper.RegisterUILiveTextBoxComponent(m_Register_MCC_NumberOfTextBox, DeviceValueId.MCCAmount, DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUILiveTextBoxComponent(m_Register_MCCGroup_NumberOfTextBox, DeviceValueId.MCCAmountGroups, DeviceValueVirtualDataType.UInt16);

            // The label row's expander event switches the register-name column on or off for every
            // line.
            m_MCC_LinesLabel.Children.Clear();
            var newMCClabels = new MCCLineLabel(true);
            newMCClabels.NotifyRegisterName += NotifyRegisterName;
            m_MCC_LinesLabel.Children.Add(newMCClabels);

            m_MCC_Lines.Children.Clear();
            // This is the only child of m_MCC_Lines, which ProcessUpdatedValues relies on when it
            // casts each child to IUIDeviceValuesContainer.
            newMCClines = new MCCAllLines(deviceValueSupplier, companySettings, list);
            newMCClines.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            m_MCC_Lines.Children.Add(newMCClines);

            IsMCCAqvNumberofChanged = true;

            // Excel is detected by ProgID. Without it, both buttons are disabled and
            // m_DirectoryObject stays null, so the handlers that use it cannot be clicked.
            Type officeType = Type.GetTypeFromProgID("Excel.Application");
            if (officeType == null)
            {
                m_Btn_Export.IsEnabled = m_Import.IsEnabled = false;
            }
            else
            {
                string name = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC");
                m_DirectoryObject = new DirectoryLocations(name, "AQVSelectedDirectory");
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }
        }

        #region private methods

        private void m_Register_Telegram_NumberOfComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_Register_Telegram_NumberOfComboBox.SelectedItem != null)
                {
                    int registerSelected = 0;
                    object val = ((ComboBoxItem)m_Register_Telegram_NumberOfComboBox.SelectedItem).Tag;
                    // Acts only after construction: it resizes the shared list against the device,
                    // then rebuilds every line with the current register-name setting.
                    if (int.TryParse(val.ToString(), out registerSelected) && IsMCCAqvNumberofChanged)
                    {
                        m_MCClist.ChangeNumberOfRegister(registerSelected, m_DeviceValueSupplier);
                        newMCClines.ReadAllValues(m_AddRegisterName);
                    }
                }
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCAll and func. m_Register_Telegram_NumberOfComboBox_SelectionChanged()", error.Message);
            }
        }

        private void NotifyRegisterName(object sender, RegNameExpandArgs e)
        {
            try
            {
                // Stored so that later rebuilds keep the same column state.
                m_AddRegisterName = e.IsExpanded;
                newMCClines.ReadAllValues(e.IsExpanded);
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCAll and func. NotifyRegisterName()", error.Message);
            }
        }

        #region import and export functions
        private void m_Btn_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is refreshed from the device first so the export holds current values;
                // the directory view is refreshed afterwards to show the folder's current content.
                m_MCClist.MCCListRefresh(m_DeviceValueSupplier);
                var data = new MCCExcelData();
                data.MCCExcelExportData();
                m_DirectoryObject.Refresh();
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCAll and func. m_Btn_Export_Click()", error.Message);
            }
        }

        private void m_Import_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                var data = new MCCExcelData();
                // Order matters: the imported list is written to the virtual device and the lines
                // are then rebuilt from it. The wait cursor covers only the write-back and the
                // rebuild, not the Excel read.
                data.ImportMCCFromExcel();
                var cursor = new WaitCursor();
                cursor.Start();
                m_MCClist.VirtualDeviceRefreshFromList(m_DeviceValueSupplier);
                newMCClines.ReadAllValues(m_AddRegisterName);
                m_DirectoryObject.Refresh();
                cursor.Stop();
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCAll and func. m_Import_Click()", error.Message);
            }
        }
        #endregion

        #endregion

        #region public methods

        public void ProcessUpdatedValues(Dictionary<DeviceInfo.DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
            // Forwarded to the lines control, which forwards again to each line.
            foreach (IUIDeviceValuesContainer ctrl in m_MCC_Lines.Children)
            {
                ctrl.ProcessUpdatedValues(values);
            }
        }

        #endregion

        #region language

        /// <summary>
        /// Called from the constructor only for non-Dorderex OEM builds. If one lookup fails, the
        /// error is logged and the captions after it keep their previous text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Register_Telegram_NumberOf_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Telegram_NumberOf"); //global
                m_Register_MCC_NumberOf_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC_NumberOf"); //global
                m_Register_MCCGroup_NumberOf_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC_Groups_NumberOf"); //global
                m_Btn_Export.Content = CompanyNameOEM.OEMLanguageString("Global_Export"); //global
                m_Import.Content = CompanyNameOEM.OEMLanguageString("Global_Import"); //global
                m_Btn_Export.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Excel_Expoer_Tooltip_MCC");
                m_Import.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Excel_Import_Tooltip_MCC");
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCAll and func. LocalLanguageResource_Initialized()", error.Message);
            }
        }
        #endregion
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The help topic key is the Tag of the clicked Hyperlink; a sender that is not a
            // Hyperlink, or has no Tag, throws here.
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpTopic);
        }
    }
}
