/*
 * Builds a setup panel whose two numeric combo boxes set the WGDAmount and WGHAmount device
 * values, and fills stack panels with IxroZoWGDitem and IxroZoWGHitem controls, one per pair of
 * configured entries. The constructor reads limits from ConfigVersion, picks heading text and user
 * rights, chooses which stack panels get rebuilt, registers the combo boxes with a
 * UIDeviceValuesContainerHelper and then calls ShowWindow. ShowWindow clears the panels and
 * rebuilds them from the supplier's current amounts, and both SelectionChanged handlers call it
 * again. Value changes from the helper and from every item are re-raised as this control's
 * DeviceValuesChanged event, and ProcessUpdatedValues pushes incoming values back down to them.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DeviceValueEnumsAqT = Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for IxroZoWGDWGH.xaml
    /// </summary>
    public partial class IxroZoWGDWGH : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Owns the two combo box registrations, and ProcessUpdatedValues passes updates to it
        /// first.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_companySettings;
        /// <summary>
        /// Panels that hold item controls. ShowWindow empties them before each rebuild, and
        /// ProcessUpdatedValues visits their children. The third panel is added only when
        /// Is844011EnableParams is set.
        /// </summary>
        private List<StackPanel> m_cleanHolders;
        private List<StackPanel> m_cleanLabelsHolders;
        /// <summary>
        /// Rights passed to both combo box registrations. They come from the OEM settings in Ixrozo
        /// mode, otherwise Read_Only.
        /// </summary>
        private Common.Permission.UserRights m_IxrozoUserRigths;
        /// <summary>
        /// When set, ShowWindow also puts a label into m_WGD_Register1Label.
        /// </summary>
        private bool m_maxAmount844011 = false;
        /// <summary>
        /// Read fresh in each ShowWindow call and compared with the maxima below to decide what is
        /// shown.
        /// </summary>
        uint m_WGDAmountCurrentValue;
        ushort m_WGHAmountCurrentValue;
        /// <summary>
        /// Taken from ConfigVersion and used twice: as the combo box upper bound and to ignore
        /// out-of-range current amounts in ShowWindow.
        /// </summary>
        ushort m_maxAmountWGD;
        ushort m_maxAmountWGH;
        int m_LanguageSelectedRawValue;


        public IxroZoWGDWGH(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {

            // Must run first, because every named XAML element used below is created here.
            InitializeComponent();

            m_companySettings = companySettings;
            m_DeviceValueSupplier = deviceValueSupplier;
            m_maxAmountWGD = ConfigVersion.WGDAmountMax;
            m_maxAmountWGH = ConfigVersion.WGHAmountMax;

            // Default headings. In Ixrozo mode they are overwritten below with a language suffix
            // when the language value parses.
            m_WGDWGHSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGD_WGH");
            m_WGDWGHSetUp_T.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGD_WGH_T");

            if (CompanyNameOEM.OEMIxrozoModeIsActive == true)
            {
                object objLanguageSelect = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
                if (objLanguageSelect != null)
                {
                    int intToParse;
                    // A non-numeric value keeps the default headings and leaves
                    // m_LanguageSelectedRawValue at 0.
                    if (int.TryParse(objLanguageSelect.ToString(), out intToParse) == true)
                    {
                        m_LanguageSelectedRawValue = intToParse;
                        // Enum.Parse accepts the numeric string and returns the LanguagesAQV value
                        // with that number. Each heading then reads base text, a space, the enum's
                        // UI text, an underscore and the enum name.
                        object objLanguageSelectEnum = Enum.Parse(typeof(DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                        m_WGDWGHSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGD_WGH") + " " + EnumResolver.GetUIText(objLanguageSelectEnum) + "_" + objLanguageSelectEnum.ToString();
                        m_WGDWGHSetUp_T.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGD_WGH_T") + " " + EnumResolver.GetUIText(objLanguageSelectEnum) + "_" + objLanguageSelectEnum.ToString();
                    }
                }

                m_IxrozoUserRigths = companySettings.OEMUserRights;

            }
            else
            {
                // Outside Ixrozo mode the amount combo boxes are registered as read-only.
                m_IxrozoUserRigths = Common.Permission.UserRights.Read_Only;
            }

            if (ConfigVersion.Is844011EnableParams == true)
            {
                // Only one heading is visible: the _T variant is used with the 844011 parameter
                // set.
                m_WGDWGHSetUp.Visibility = Visibility.Hidden;
                m_WGDWGHSetUp_T.Visibility = Visibility.Visible;

                // m_WGD_Register1 takes WGD items past the sixteenth, so it is cleaned and updated
                // only in this configuration.
                m_cleanHolders = new List<StackPanel> { m_WGD_Register, m_WGD_Register1, m_WGH_Register };
                m_cleanLabelsHolders = new List<StackPanel> { m_WGD_RegisterLabel, m_WGD_Register1Label, m_WGH_RegisterLabel };

                m_maxAmount844011 = true;
            }
            else
            {
                m_cleanHolders = new List<StackPanel> { m_WGD_Register, m_WGH_Register };
                m_cleanLabelsHolders = new List<StackPanel> { m_WGD_RegisterLabel, m_WGH_RegisterLabel };
            }

            // Only non-Dorderex editions replace the amount labels with OEM language strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // Created after the rights are settled, since they are passed into each registration.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises with this control as sender, so a listener sees a single source.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea); 
            // WGD amount is registered as a 32-bit value using both words with range
            // 0..m_maxAmountWGD. WGH is a 16-bit value.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_SignalDailyReportComboBox, 0, m_maxAmountWGD, DeviceValueId.WGDAmount, DeviceValueVirtualDataType.UInt32, m_IxrozoUserRigths, DeviceValueEnums.WordUint32.BothWord);
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_LogChannelComboBox, 0, m_maxAmountWGH, DeviceValueId.WGHAmount, DeviceValueVirtualDataType.UInt16, m_IxrozoUserRigths, DeviceValueEnums.WordUint32.None);

            // Empties the panels before the first build. ShowWindow also cleans them itself.
            CleanStackPanel(m_cleanLabelsHolders);
            CleanStackPanel(m_cleanHolders);

            ShowWindow();
        }


        /// <summary>
        /// Any exception is logged, not rethrown, so the panels stay as far as they were built.
        /// </summary>
        void ShowWindow()
        {
            try
            {
                // Both amounts are parsed as ushort. A null, non-numeric or too-large value throws
                // before the clean below, so the previous panels remain.
                m_WGDAmountCurrentValue = ushort.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.WGDAmount).ToString());
                m_WGHAmountCurrentValue = ushort.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.WGHAmount).ToString());

                // Clearing before adding keeps repeated calls from stacking duplicate items and
                // labels.
                CleanStackPanel(m_cleanLabelsHolders);
                CleanStackPanel(m_cleanHolders);

                IxroZoWGDlabel WdgRegisterToSpecific = new IxroZoWGDlabel();

                IxroZoWGHlabel WgHRegisterToSpecific = new IxroZoWGHlabel();

                m_WGD_RegisterLabel.Children.Add(WdgRegisterToSpecific);
                m_WGH_RegisterLabel.Children.Add(WgHRegisterToSpecific);
                // All four start hidden, and the checks below reveal only what applies.
                m_WGD_RegisterGral.Visibility = m_WGH_RegisterGral.Visibility = m_WGD_RegisterLabel.Visibility = m_WGH_RegisterLabel.Visibility = Visibility.Hidden;

                if (m_maxAmount844011 == true)
                {
                    IxroZoWGDlabel WdgRegisterToSpecificCont = new IxroZoWGDlabel();

                    m_WGD_Register1Label.Children.Add(WdgRegisterToSpecificCont);
                    m_WGD_Register1Label.Visibility = Visibility.Hidden;
                }


                // Nothing is revealed unless at least one amount lies in 1..its maximum.
                if ((m_WGDAmountCurrentValue > 0 && m_WGDAmountCurrentValue <= m_maxAmountWGD) || (m_WGHAmountCurrentValue > 0 && m_WGHAmountCurrentValue <= m_maxAmountWGH))
                {
                    //To check first if there are some WGD
                    if (m_WGDAmountCurrentValue > 0 && (m_WGHAmountCurrentValue <= 0 || m_WGHAmountCurrentValue > m_maxAmountWGH))
                    {
                        // Shows the WGD label only when WGH is effectively absent. For example,
                        // WGD=5 and WGH=0 shows it, while WGD=5 and WGH=3 leaves it hidden.
                        m_WGD_RegisterLabel.Visibility = Visibility.Visible;
                    }

                    // The second WGD label appears above 30 under the same WGH condition. For
                    // example, WGD=31 shows it.
                    if (m_WGDAmountCurrentValue > 30 && (m_WGHAmountCurrentValue <= 0 || m_WGHAmountCurrentValue > m_maxAmountWGH))
                    {
                        m_WGD_Register1Label.Visibility = Visibility.Visible;
                    }

                    if ((m_WGDAmountCurrentValue <= 0 || m_WGDAmountCurrentValue > m_maxAmountWGD) && m_WGHAmountCurrentValue > 0)
                    {
                        // Mirror case. In this branch a WGD of 0 or out of range means WGH must be
                        // in range because of the outer check.
                        m_WGH_RegisterLabel.Visibility = Visibility.Visible;
                    }

                    //To check if there are some WGD
                    if (m_WGDAmountCurrentValue > 0 && m_WGDAmountCurrentValue <= m_maxAmountWGD)
                    {
                        // One item per two entries, rounding up. For example, 5 gives (5+1)/2 = 3
                        // items numbered 1 to 3.
                        for (int instanceCounter = 1; instanceCounter <= ((m_WGDAmountCurrentValue + 1) / 2); instanceCounter = instanceCounter + 1)
                        {
                            // Each item receives its 1-based index and the total amount.
                            IxroZoWGDitem WGDitemToSpecific_new = new IxroZoWGDitem(m_DeviceValueSupplier, instanceCounter, m_WGDAmountCurrentValue, m_companySettings);

                            // Forwards the item's changes through this control's event.
                            WGDitemToSpecific_new.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea); 

                            // Items 1 to 16 go to the first panel and later ones to
                            // m_WGD_Register1. For example, an amount of 40 gives 20 items: 16
                            // plus 4.
                            if (instanceCounter <= 16)
                            {
                                m_WGD_Register.Children.Add(WGDitemToSpecific_new);
                            }
                            else
                            {
                                m_WGD_Register1.Children.Add(WGDitemToSpecific_new);
                            }
                        }

                        //To show full set-up
                        m_WGD_RegisterGral.Visibility = Visibility.Visible;
                    }

                    //To check if there are some WGH
                    if (m_WGHAmountCurrentValue > 0 && m_WGHAmountCurrentValue <= m_maxAmountWGH)
                    {
                        // Same halving for WGH. For example, 7 gives 4 items.
                        for (ushort instanceCounter = 1; instanceCounter <= ((m_WGHAmountCurrentValue + 1) / 2); instanceCounter++)
                        {
                            IxroZoWGHitem WGHitemToSpecific_new = new IxroZoWGHitem(m_DeviceValueSupplier, instanceCounter, m_WGHAmountCurrentValue, m_companySettings);

                            WGHitemToSpecific_new.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea); 

                            m_WGH_Register.Children.Add(WGHitemToSpecific_new);
                        }
                        //To show full set-up
                        m_WGH_RegisterGral.Visibility = Visibility.Visible;
                    }
                }
            }
            catch (Exception e)
            {
                // Because the exception is caught here, the handlers' own catch blocks do not see
                // failures from this method.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGDWGH and func. ShowWindow()", e.Message);
            }
        }

        /// <summary>
        /// Removes all children from each listed panel. The counter is 1-based, so it indexes
        /// numClean - 1. An exception is logged and skips the remaining panels.
        /// </summary>
        void CleanStackPanel(List<StackPanel> cleanHolders)
        {
            try
            {
                for (int numClean = 1; numClean <= cleanHolders.Count; numClean = numClean + 1)
                {
                    cleanHolders[numClean - 1].Children.RemoveRange(0, cleanHolders[numClean - 1].Children.Count);
                }
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGDWGH and func. CleanStackPanel()", exp.Message);
            }
        }

        /// <summary>
        /// Rebuilds the items. ShowWindow reads the amount back from the supplier, not from the
        /// combo box.
        /// </summary>
        private void m_LogChannelComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                ShowWindow();
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGDWGH and func. m_Register_Telegram_NumberOfComboBox_SelectionChanged_1()", exp.Message);
            }
        }

        /// <summary>
        /// Same rebuild, triggered by the WGD amount combo box.
        /// </summary>
        private void m_SignalDailyReportComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                ShowWindow();
            }
            catch (Exception exp)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGDWGH and func. m_SignalDailyReportComboBox_SelectionChanged()", exp.Message);
            }
        }

        /// <summary>
        /// Starts with an empty delegate, so raising it never needs a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// The helper updates the combo boxes first, then each child of the item panels is treated
        /// as an IUIDeviceValuesContainer. Label panels are not visited.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
            for (int numClean = 1; numClean <= m_cleanHolders.Count; numClean = numClean + 1)
            {
                foreach (IUIDeviceValuesContainer child in m_cleanHolders[numClean - 1].Children)
                {
                    child.ProcessUpdatedValues(values);
                }
            }
        }

        /// <summary>
        /// Replaces the XAML text of the two combo box labels. In this file it is called only from
        /// the constructor.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_SignalDailyReport_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Numberof_DailyReport");
                m_LogChannel_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Log_Channel_NumberOf");
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoWGDWGH and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag carries the help section name, which is passed on unchanged.
            string sectionHelp = ((Hyperlink)sender).Tag.ToString();

            HelpFile.MyHelp.GetHelp(sectionHelp);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {

            string sectionHelp = ((Hyperlink)sender).Tag.ToString();
            // With the 844011 parameter set, a fixed extra section identifier is passed along with
            // the tag's section.
            if (ConfigVersion.Is844011EnableParams == true)
            {
                string sectionHelpSpecific = "1412111200";
                HelpFile.MyHelp.GetHelp(sectionHelp, sectionHelpSpecific);
            }
            else
            {
                HelpFile.MyHelp.GetHelp(sectionHelp);
            }
        }
    }
}
