/*
 * Shows a set of MCC entries whose count comes from a combo box bound to DeviceValueId.MCCAmount,
 * placing one IxroZoMCCItems per entry in panels of thirty. The constructor picks nine or four
 * register panels by ConfigVersion.Is844011EnableParams, registers the combo box with the shared
 * UIDeviceValuesContainerHelper and builds the view once if the current amount is in range.
 * ShowWindow rebuilds everything from the supplier's current amount each time it runs, including
 * on each combo box selection change. Value changes from the helper and from every item are
 * re-raised as this control's DeviceValuesChanged, and ProcessUpdatedValues pushes incoming values
 * back down to the helper and the items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class IxroZoMCC : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Holds the binding of the amount combo box to DeviceValueId.MCCAmount; both forwarded
        /// changes and ProcessUpdatedValues pass through it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper = null;
        /// <summary>
        /// Source of current device values, read for the amount and handed to every item ShowWindow
        /// creates.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier = null;
        private CompanyNameOEM m_companySettings;
        private List<StackPanel> m_cleanHolders;
        private List<StackPanel> m_cleanLabelsHolders;
        /// <summary>
        /// Amount the current layout was built from; ShowWindow re-reads it from the supplier on
        /// every rebuild.
        /// </summary>
        private uint m_MCCAmountCurrentValue = 0;
        /// <summary>
        /// Upper bound both for the combo box range and for building items, taken from
        /// ConfigVersion.MCCAmountMax.
        /// </summary>
        private ushort m_maxAmountCC = 0;
        /// <summary>
        /// True in the nine-panel layout; ShowWindow then also creates label controls for panels
        /// four to eight.
        /// </summary>
        private bool m_maxAmount844011 = false;
        private UserRights m_IxrozoUserRigths;

        public IxroZoMCC(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            // Must run first, because the named panels and scroll viewers used below are created
            // by it.
            InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            m_companySettings = companySettings;
            this.m_MCCDataSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            this.m_MCCDataSC1.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            this.m_MCCDataSC2.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            m_maxAmountCC = ConfigVersion.MCCAmountMax;
            if (ConfigVersion.Is844011EnableParams)
            {
                // Nine item panels with nine matching label panels; both lists are cleared
                // together, and m_cleanHolders is also the list ProcessUpdatedValues walks.
                m_cleanHolders = new List<StackPanel>() { this.m_MCC_Register, this.m_MCC_Register1, this.m_MCC_Register2, this.m_MCC_Register3, this.m_MCC_Register4, this.m_MCC_Register5, this.m_MCC_Register6, this.m_MCC_Register7, this.m_MCC_Register8 };
                m_cleanLabelsHolders = new List<StackPanel>() { this.m_MCC_RegisterLabel, this.m_MCC_Register1Label, this.m_MCC_Register2Label, this.m_MCC_Register3Label, this.m_MCC_Register4Label, this.m_MCC_Register5Label, this.m_MCC_Register6Label, this.m_MCC_Register7Label, this.m_MCC_Register8Label };
                m_maxAmount844011 = true;
            }
            else
            {
                // Only the first four panel pairs are managed in this layout.
                m_cleanHolders = new List<StackPanel>() { this.m_MCC_Register, this.m_MCC_Register1, this.m_MCC_Register2, this.m_MCC_Register3 };
                m_cleanLabelsHolders = new List<StackPanel>() { this.m_MCC_RegisterLabel, this.m_MCC_Register1Label, this.m_MCC_Register2Label, this.m_MCC_Register3Label };
                m_maxAmount844011 = false;
            }
            // The Dorderex build keeps the XAML DynamicResource labels; other OEM companies
            // replace them with their own strings.
            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            {
                LocalLanguageResource_Initialized();
            }

            // Applying user rights
            if (CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                // Outside the OEM Ixrozo mode rights are always read only, whatever the company
                // settings carry.
                m_IxrozoUserRigths = companySettings.OEMUserRights;
            }
            else
            {
                m_IxrozoUserRigths = UserRights.Read_Only;
            }

            // The helper must exist before the combo box is registered; its event is re-raised
            // with this control as sender so listeners see one source.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (object sender, DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
            // The combo box offers 0 to m_maxAmountCC, writes MCCAmount as a 16-bit unsigned value
            // and is limited by the rights chosen above.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_Register_Telegram_NumberOfComboBox, 0, m_maxAmountCC, DeviceValueId.MCCAmount, DeviceValueVirtualDataType.UInt16, m_IxrozoUserRigths, DeviceValueEnums.WordUint32.None);
            CleanStackPanel(m_cleanLabelsHolders);
            CleanStackPanel(m_cleanHolders); // Limpieza por si estan cargados los valores iniciales/viejos
            // The value is parsed from its text form; anything that is not an unsigned integer
            // makes uint.Parse throw out of the constructor, since no handler wraps this call.
            m_MCCAmountCurrentValue = uint.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.MCCAmount).ToString());
            // Builds for an amount from 1 up to two above the maximum: with a maximum of 250, 252
            // still builds while 0 or 253 leaves the group hidden.
            if (m_MCCAmountCurrentValue > 0 && m_MCCAmountCurrentValue <= (m_maxAmountCC + 2))
            {
                ShowWindow();
            }
            else
            {
                // Nothing is built, so the group stays hidden until ShowWindow runs.
                this.m_MCC_RegisterGral.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Rebuilds the whole view: clears both panel lists, adds fresh labels, sets label and
        /// scrollbar visibility in steps of thirty, then creates one item per entry; any exception
        /// is logged and leaves the view as far as it got.
        /// </summary>
        private void ShowWindow()
        {
            try
            {
                // Re-read on each rebuild so the layout and m_MCCAmountCurrentValue follow the
                // supplier rather than the value seen in the constructor.
                this.m_MCCAmountCurrentValue = uint.Parse(m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.MCCAmount).ToString());
                CleanStackPanel(m_cleanLabelsHolders);    // Saco los elementos viejos, sino se agregan debajo de los antiguos
                CleanStackPanel(m_cleanHolders); // Limpieza por si estan cargados los valores iniciales/viejos
                // One label control per label panel, four always, created anew because
                // CleanStackPanel has just removed the previous ones.
                IxroZoMCClabel IxrozoMCClabel0 = new IxroZoMCClabel();
                IxroZoMCClabel IxrozoMCClabel1 = new IxroZoMCClabel();
                IxroZoMCClabel IxrozoMCClabel2 = new IxroZoMCClabel();
                IxroZoMCClabel IxrozoMCClabel3 = new IxroZoMCClabel();
                this.m_MCC_RegisterLabel.Children.Add(IxrozoMCClabel0);
                this.m_MCC_Register1Label.Children.Add(IxrozoMCClabel1);
                this.m_MCC_Register2Label.Children.Add(IxrozoMCClabel2);
                this.m_MCC_Register3Label.Children.Add(IxrozoMCClabel3);
                if (m_maxAmount844011)
                {
                    // The five extra labels exist only in the nine-panel layout.
                    IxroZoMCClabel IxrozoMCClabel4 = new IxroZoMCClabel();
                    IxroZoMCClabel IxrozoMCClabel5 = new IxroZoMCClabel();
                    IxroZoMCClabel IxrozoMCClabel6 = new IxroZoMCClabel();
                    IxroZoMCClabel IxrozoMCClabel7 = new IxroZoMCClabel();
                    IxroZoMCClabel IxrozoMCClabel8 = new IxroZoMCClabel();
                    this.m_MCC_Register4Label.Children.Add(IxrozoMCClabel4);
                    this.m_MCC_Register5Label.Children.Add(IxrozoMCClabel5);
                    this.m_MCC_Register6Label.Children.Add(IxrozoMCClabel6);
                    this.m_MCC_Register7Label.Children.Add(IxrozoMCClabel7);
                    this.m_MCC_Register8Label.Children.Add(IxrozoMCClabel8);
                }
                this.m_MCC_RegisterGral.Visibility = Visibility.Hidden; // Escondo el cuadro hasta armar registros
                this.m_MCC_RegisterLabel.Visibility = Visibility.Hidden;
                this.m_MCC_Register1Label.Visibility = Visibility.Hidden;
                this.m_MCC_Register2Label.Visibility = Visibility.Hidden;
                this.m_MCC_Register3Label.Visibility = Visibility.Hidden;
                // Panels four to eight are hidden here in both layouts, so only the thresholds
                // below can show them.
                this.m_MCC_Register4Label.Visibility = Visibility.Hidden;
                this.m_MCC_Register5Label.Visibility = Visibility.Hidden;
                this.m_MCC_Register6Label.Visibility = Visibility.Hidden;
                this.m_MCC_Register7Label.Visibility = Visibility.Hidden;
                this.m_MCC_Register8Label.Visibility = Visibility.Hidden;
                this.m_MCCDataSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
                this.m_MCCDataSC1.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
                this.m_MCCDataSC2.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
                // Each label panel appears once the amount passes its panel's start: an amount of
                // 95 shows labels 0 to 3 and, since 95 > 90, the first viewer's scrollbar.
                if (m_MCCAmountCurrentValue > 0 && m_MCCAmountCurrentValue <= (m_maxAmountCC + 2))
                {
                    this.m_MCC_RegisterGral.Visibility = Visibility.Visible;
                    this.m_MCC_RegisterLabel.Visibility = Visibility.Visible;
                    if (m_MCCAmountCurrentValue > 30)
                    {
                        this.m_MCC_Register1Label.Visibility = Visibility.Visible;
                    }
                    if (m_MCCAmountCurrentValue > 60)
                    {
                        this.m_MCC_Register2Label.Visibility = Visibility.Visible;
                    }
                    if (m_MCCAmountCurrentValue > 90)
                    {
                        this.m_MCC_Register3Label.Visibility = Visibility.Visible;
                        // The first viewer's scrollbar turns on past 90 entries, the second past
                        // 210 and the third past 240.
                        this.m_MCCDataSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                    }
                    if (m_MCCAmountCurrentValue > 120)
                    {
                        this.m_MCC_Register4Label.Visibility = Visibility.Visible;
                    }
                    if (m_MCCAmountCurrentValue > 150)
                    {
                        this.m_MCC_Register5Label.Visibility = Visibility.Visible;
                    }
                    if (m_MCCAmountCurrentValue > 180)
                    {
                        this.m_MCC_Register6Label.Visibility = Visibility.Visible;
                    }
                    if (m_MCCAmountCurrentValue > 210)
                    {
                        this.m_MCC_Register7Label.Visibility = Visibility.Visible;
                        this.m_MCCDataSC1.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                    }
                    // The last label panel also needs the amount at most 250, so 251 and 252 pass
                    // the outer check but leave it hidden.
                    if (m_MCCAmountCurrentValue > 240 && m_MCCAmountCurrentValue <= 250)
                    {
                        this.m_MCC_Register8Label.Visibility = Visibility.Visible;
                        this.m_MCCDataSC2.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                    }
                }
                else
                {
                    this.m_MCC_RegisterGral.Visibility = Visibility.Hidden;
                }
                // Items are built only up to m_maxAmountCC itself, not the two extra that still
                // show the group, so 251 and 252 show the group with no items.
                if (m_MCCAmountCurrentValue > 0 && m_MCCAmountCurrentValue <= m_maxAmountCC)
                {
                    // Entry numbers are 1-based and each becomes its own IxroZoMCCItems
                    // constructed with its number sequ.
                    for (int sequ = 1; sequ <= m_MCCAmountCurrentValue; sequ++)
                    {
                        IxroZoMCCItems IxrozoMCCItems0 = new IxroZoMCCItems(m_DeviceValueSupplier, sequ, m_companySettings);
                        // Item changes are re-raised with this control as sender, like the
                        // helper's.
                        IxrozoMCCItems0.DeviceValuesChanged += (object sender, DeviceValuesChangedEventArgs ea) => DeviceValuesChanged(this, ea);
                        // The ranges are disjoint, so each item lands in exactly one panel by its
                        // block of thirty: sequ 45 goes to m_MCC_Register1, and every sequ from
                        // 241 up goes to m_MCC_Register8.
                        if((1 <= sequ) && sequ <= 30)
                        {
                            this.m_MCC_Register.Children.Add(IxrozoMCCItems0);
                        }
                        if ((31 <= sequ) && sequ <= 60)
                        {
                            this.m_MCC_Register1.Children.Add(IxrozoMCCItems0);
                        }
                        if ((61 <= sequ) && sequ <= 90)
                        {
                            this.m_MCC_Register2.Children.Add(IxrozoMCCItems0);
                        }
                        if ((91 <= sequ) && sequ <= 120)
                        {
                            this.m_MCC_Register3.Children.Add(IxrozoMCCItems0);
                        }
                        if ((121 <= sequ) && sequ <= 150)
                        {
                            this.m_MCC_Register4.Children.Add(IxrozoMCCItems0);
                        }
                        if ((151 <= sequ) && sequ <= 180)
                        {
                            this.m_MCC_Register5.Children.Add(IxrozoMCCItems0);
                        }
                        if ((181 <= sequ) && sequ <= 210)
                        {
                            this.m_MCC_Register6.Children.Add(IxrozoMCCItems0);
                        }
                        if ((211 <= sequ) && sequ <= 240)
                        {
                            this.m_MCC_Register7.Children.Add(IxrozoMCCItems0);
                        }
                        if (241 <= sequ)
                        {
                            this.m_MCC_Register8.Children.Add(IxrozoMCCItems0);
                        }
                    }
                    this.m_MCC_RegisterGral.Visibility = Visibility.Visible; // si es mayor a o para mustro el GRoup cuadro, relleno info a mostrar
                }
            }
            catch (Exception ex)
            {
                // Logged rather than rethrown, so a failed rebuild leaves a partly filled view.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoMCC and func. ShowWindow()", ex.Message);
            }
        }

        /// <summary>
        /// Runs on a combo box selection change; the rebuild reads the amount from the supplier,
        /// not from the selected item.
        /// </summary>
        private void m_Register_Telegram_NumberOfComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                ShowWindow();
            }
            catch (System.Exception exception)
            {
                Dorderex.InstrumentLink.Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoMCC and func. m_Register_Telegram_NumberOfComboBox_SelectionChanged_1()", exception.Message);
            }
        }
        
        /// <summary>
        /// This function cleans the stackpanels, so the visual states are erased
        /// </summary>
        /// <param name="cleanHolders">the stackpanels to be cleaned</param>
        private void CleanStackPanel(List<StackPanel> cleanHolders)
        {
            try
            {
                // The 1-based counter with i-1 indexing visits each panel once; an exception ends
                // the loop, so later panels keep their children.
                for (int i = 1; i <= cleanHolders.Count; i++)
                {
                    // RemoveRange over the full child count empties the panel.
                    cleanHolders[i-1].Children.RemoveRange(0, cleanHolders[i-1].Children.Count);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoMCC and func. CleanStackPanel()", ex.Message);
            }
        }

        /// <summary>
        /// Starts with an empty handler, so the forwarding lambdas can invoke it with no null check
        /// even when nothing subscribes.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (object param0, DeviceValuesChangedEventArgs param1) => { };

        // propagate values from the children

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The combo box binding gets the values through the helper first, then each item in
            // the managed panels.
            m_ContainerHelper.ProcessUpdatedValues(values);

            // Every child of every holder must implement IUIDeviceValuesContainer, or the foreach
            // cast throws; only IxroZoMCCItems are added to these panels.
            for (int i = 1; i <= m_cleanHolders.Count; i++)
            {
                foreach (IUIDeviceValuesContainer t in m_cleanHolders[i-1].Children)
                {
                    t.ProcessUpdatedValues(values);
                }
            }
        }


        /// <summary>
        /// Replaces the two XAML label texts with OEM strings looked up by key; a failed lookup is
        /// logged and leaves any label not yet set unchanged.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {

            try
            {
            m_MCCSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC");
            m_Register_Telegram_NumberOf_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Telegram_NumberOf");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxroZoMCC and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // sender must be a Hyperlink whose Tag is set, otherwise the cast or ToString throws;
            // the Tag text is the help index.
            string index = ((Hyperlink)sender).Tag.ToString();

            HelpFile.MyHelp.GetHelp(index);
        }
        
       private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string index = ((Hyperlink)sender).Tag.ToString();
            // In the nine-panel configuration the help call also passes a fixed identifier
            // alongside the index.
            if (ConfigVersion.Is844011EnableParams)
            {
                string HelpUrl = "1502031119";
                HelpFile.MyHelp.GetHelp(index, HelpUrl);
            }
            else
            {
                HelpFile.MyHelp.GetHelp(index);
            }
        }
    }
}
