/*
 * Shows a grid of customized register editors, one nConnectRegitem for each position from 1 to
 * ConfigVersion.nConnectAmountMax. The editors are spread over four StackPanel columns, and each
 * column has an nConnectRegLabel header in its own label panel. The constructor builds the grid
 * once, and every editor's change events are re-raised through this control's DeviceValuesChanged.
 * ProcessUpdatedValues passes incoming device values to the helper and then to every editor in the
 * four item columns.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for nConnectReg.xaml
    /// </summary>
    public partial class nConnectReg :UserControl, IUIDeviceValuesContainer,IUICompanyLanguages
    {
        /// <summary>
        /// Created with no components registered, so its ProcessUpdatedValues call has nothing of
        /// its own to update; it still relays its event.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Handed on unchanged to each nConnectRegitem.
        /// </summary>
        private CompanyNameOEM m_companySettings;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// DeviceValuesChanged event.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Number of editors to build, taken from ConfigVersion.nConnectAmountMax when the control
        /// is constructed.
        /// </summary>
        private ushort m_nConnectAmount;
        /// <summary>
        /// The four item columns, in display order; ProcessUpdatedValues walks them.
        /// </summary>
        private List<StackPanel> m_cleanHolders;
        /// <summary>
        /// The four header panels; each gets one nConnectRegLabel and nothing in them receives
        /// device values.
        /// </summary>
        private List<StackPanel> m_cleanLabelsHolders;
        private WordUint32 wordPos;
        private string m_Pos;

        public nConnectReg(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            m_Pos = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation");
            m_companySettings = companySettings;
            m_nConnectAmount = ConfigVersion.nConnectAmountMax;
            m_DeviceValueSupplier = deviceValueSupplier;
            //  Initialize clean items container
            m_cleanHolders = new List<StackPanel>(new[] { m_nConnect_Register, m_nConnect_Register1, m_nConnect_Register2, m_nConnect_Register3 });
            m_cleanLabelsHolders = new List<StackPanel>(new[] { m_nConnect_RegisterLabel, m_nConnect_Register1Label, m_nConnect_Register2Label, m_nConnect_Register3Label});
            // The XAML setup label keeps its text unless CompanyNameOEM.OEMCompany differs from
            // the value tested here.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // Get the new language strings for the labels and update them
                LocalLanguageResource_Initialized();
            }

            // Using helper class
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (o, ea) => DeviceValuesChanged(this, ea);
  

            // Clears labels and items before building; ShowWindow clears both lists again as its
            // own first step.
            CleanStackPanel(m_cleanLabelsHolders);
            CleanStackPanel(m_cleanHolders);
            ShowWindow();

        }//End of: nConnectReg

        #region Set window item options
        /// <summary>
        /// Set window item options.
        /// </summary>
        private void ShowWindow()
        {

            try
            {
                CleanStackPanel(m_cleanLabelsHolders);
                CleanStackPanel(m_cleanHolders);                   
                    // Builds one header per column, so all four columns get a header even when the
                    // count leaves some columns empty.
                    nConnectRegLabel nConnect_RegisterLabel1 = new nConnectRegLabel();nConnectRegLabel nConnect_RegisterLabel2 = new nConnectRegLabel();nConnectRegLabel nConnect_RegisterLabel3 = new nConnectRegLabel();nConnectRegLabel nConnect_RegisterLabel4 = new nConnectRegLabel();
                    m_nConnect_RegisterLabel.Children.Add(nConnect_RegisterLabel1);m_nConnect_Register1Label.Children.Add(nConnect_RegisterLabel2);m_nConnect_Register2Label.Children.Add(nConnect_RegisterLabel3);m_nConnect_Register3Label.Children.Add(nConnect_RegisterLabel4);
                    // Positions are 1-based. Positions 1 to 25 go into the first column, 26 to 50
                    // into the second, 51 to 75 into the third and the rest into the fourth; with
                    // 80 positions the columns get 25, 25, 25 and 5.
                    for (int j = 1; j <= m_nConnectAmount; j++)
                    {                       
                        // The position is narrowed to ushort for the editor; counts come from a
                        // ushort field, so the value fits.
                        nConnectRegitem m_nConnectItem = new nConnectRegitem(m_DeviceValueSupplier,(ushort) j,m_companySettings);
                        m_nConnectItem.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                        if (j <= 25 )
                        {
                            m_nConnect_Register.Children.Add(m_nConnectItem);
                        }
                        else if (25 < j && j <= 50)
                        {
                            m_nConnect_Register1.Children.Add(m_nConnectItem);
                        }
                        else if (50 < j && j <=75)
                        {
                            m_nConnect_Register2.Children.Add(m_nConnectItem);
                        }
                        else 
                        {
                            m_nConnect_Register3.Children.Add(m_nConnectItem);
                        }                                    
                    }//End of: for

                    // The grid becomes visible only after every editor has been added; an
                    // exception earlier leaves it as the XAML sets it.
                    m_nConnect_RegisterGral.Visibility = System.Windows.Visibility.Visible;
           
            }catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in nConnectReg and func. ShowWindow()", ex.Message);
            } 
        }//End of ShowWindow
        #endregion Set window item options

        #region Clean stackPanels
        /// <summary>
        /// Cleans nConnect StackPanels.
        /// </summary>
        private void CleanStackPanel(List<StackPanel> cleanHolders)
        {
            // Cleaning StackPanel
            try
            {
                // Walks the list with a 1-based counter and index j-1, emptying each panel; an
                // empty list does nothing.
                for (int j = 1; j <= cleanHolders.Count; j++)
                {
                        cleanHolders[j-1].Children.RemoveRange(0, cleanHolders[j-1].Children.Count);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in nConnectReg and func. CleanStackPanel()", ex.Message);
            }
        }//End of: CleanStackPanel
        #endregion Clean stackPanels

        #region IUIDeviceValueContainer implementation
        /// <summary>
        /// Initializes component elements with values supplied.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            // Using helper class
            m_ContainerHelper.ProcessUpdatedValues(values);
            // Only the item columns are walked. The label panels hold nConnectRegLabel headers,
            // which the foreach cast to IUIDeviceValuesContainer would not accept.
            for (int j = 1; j <= m_cleanHolders.Count; j++)
            {
                foreach (IUIDeviceValuesContainer item in m_cleanHolders[j-1].Children)
                {
                    item.ProcessUpdatedValues(values);
                }
            }

        }//End of: ProcessUpdatedValues
        #endregion Initialize IUIDeviceValueContainer

        #region Get dynamic OEMString from App.xaml
        /// <summary>
        /// LocalLanguageResource_Initialized
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A failed lookup is logged and the label keeps its XAML text.
            try
            {
                // Get the new language strings for the labels and update them
                m_nConnectSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Customized_Register_Setup");               
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in nConnectReg and func. LocalLanguageResource_Initialized()", ex.Message);
            }

        }//End of: LocalLanguageResource_Initialized

        #endregion Get dynamic OEMString from App.xaml

        /// <summary>
        /// Help click  event.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            Hyperlink for_Help = (Hyperlink)sender;
            // The help page path comes from the hyperlink's Tag, which must be set on any
            // hyperlink that uses this handler.
            string path_page = for_Help.Tag.ToString();
            MyHelp.GetHelp(path_page);
        }//End of: Help_Click
    }
}//End of namespace: Dorderex.InstrumentLink.UIComponents.Connect
