/*
 * Shows a modem setup panel with two combo boxes, one for how many modem strings the device uses
 * and one for the connection timeout, and below them one ModemStringItem editor per configured
 * string. The constructor reads the current string count from the device value supplier and builds
 * the editors. ShowWindow rebuilds them each time the count combo box changes. Value changes from
 * the combo boxes and from every editor are re-raised through this control's own
 * DeviceValuesChanged event. ProcessUpdatedValues pushes incoming device values to the combo boxes
 * first and then to each editor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Communication
{
    /// <summary>
    /// Interaction logic for ModemString.xaml
    /// </summary>
    public partial class ModemString : UserControl , IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Binds the two combo boxes to their device values and raises change events for them; it
        /// is created after the editors' supplier and count are read.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Kept so that ShowWindow can hand the same supplier to every ModemStringItem it creates.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// DeviceValuesChanged event.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate {};

        /// <summary>
        /// The string count currently shown, from 0 to 10; it stays 0 if the constructor cannot
        /// read it, which leaves the editor area hidden.
        /// </summary>
        private ushort m_numberOfStrings = 0;

        /// <summary>
        /// The two StackPanels that hold the editors; ShowWindow empties both before it fills them
        /// again.
        /// </summary>
        private List<StackPanel> m_cleanHolders;

        // Limits
        private const ushort minStringsNumberOf = 0;
        /// <summary>
        /// Upper bound for the count combo box; ShowWindow accepts the same range, 1 to 10, for
        /// showing editors.
        /// </summary>
        private const ushort maxStringsNumberOf = 10;

        /// <summary>
        /// Range in seconds offered by the timeout combo box, from 1 to 30.
        /// </summary>
        private const ushort minConnTimeout = 1;
        private const ushort maxConnTimeout = 30;

        public ModemString(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            // A failure here is logged and construction goes on. The count then keeps its default
            // of 0 and the control shows no editors.
            try
            {
                //  Initialize clean items container
                m_cleanHolders = new List<StackPanel>(new[] { m_ModemStringsHolder1, m_ModemStringsHolder2});

                m_DeviceValueSupplier = deviceValueSupplier;

                //  Get the actual number of strings.
                m_numberOfStrings = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.ModemStringsNumberOf);

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemString and func. ModemString()",
                                                           ex.Message);
            }

            // The XAML label text stays as it is unless CompanyNameOEM.OEMCompany differs from the
            // value tested here, in which case OEM language strings replace it.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // Get the new language strings for the labels and update them
                LocalLanguageResource_Initialized();
            }

            // Using helper class
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's events with this control as the sender, so listeners see the
            // panel rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (o, ea) => DeviceValuesChanged(this, ea);

            m_ContainerHelper.RegisterNumericSelectionComboBox(m_ModemStringsNumberOfComboBox, minStringsNumberOf, maxStringsNumberOf, DeviceValueId.ModemStringsNumberOf, DeviceValueVirtualDataType.UInt16);
            
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_ModemConnTimeoutComboBox, minConnTimeout, maxConnTimeout, DeviceValueId.ModemStringsTimeout, DeviceValueVirtualDataType.UInt16);

            // Builds the editors for the count read above; it runs last because it needs
            // m_DeviceValueSupplier and m_cleanHolders, which are set earlier.
            ShowWindow(m_numberOfStrings);

        }//End of: ModemString

        /// <summary>
        /// Help click  event.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            Hyperlink for_Help = (Hyperlink)sender;
            // The help page path comes from the hyperlink's Tag, so each hyperlink wired to this
            // handler must set Tag in XAML.
            string path_page = for_Help.Tag.ToString();
            MyHelp.GetHelp(path_page);
        }//End of: Help_Click

        /// <summary>
        /// Help click  event.
        /// </summary>
        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            Hyperlink for_Help = (Hyperlink)sender;
            string path_page = for_Help.Tag.ToString();
            string arrowheight = "1311210824";
            // Calls the two-argument GetHelp overload with the page and a fixed second string,
            // unlike Help_Click.
            MyHelp.GetHelp(path_page, arrowheight);
        }//End of: Help_Click1

        #region Message string number radio button
        private void m_ModemStringsNumberOfComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {    
                // No selection, for example while the items are being replaced, is ignored so the
                // editors are not rebuilt from a null item.
                if (m_ModemStringsNumberOfComboBox.SelectedItem != null)
                {
                    // Each combo box item's Tag must hold a boxed ushort; the count comes from
                    // that Tag and not from the displayed text.
                    m_numberOfStrings = (ushort) ((ComboBoxItem) m_ModemStringsNumberOfComboBox.SelectedItem).Tag;
                    ShowWindow(m_numberOfStrings);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemString and func. m_ModemStringsNumberOfComboBox_SelectionChanged()", ex.Message);
            }
        }//End of: m_ModemStringsNumberOfComboBox_SelectionChanged

        #endregion Message string number radio button

        /// <summary>
        /// Set window item options.
        /// </summary>
        /// <param name="numberOfStrings"></param>     
        private void ShowWindow(ushort numberOfStrings)
        {
            try
            {
                CleanStackPanel(m_cleanHolders);

                // Counts of 1 to 10 show editors. A count of 0, or anything above 10, hides the
                // area instead; Hidden keeps its layout space.
                if (numberOfStrings > 0 && numberOfStrings <= 10)
                {
                    m_ModemStringsHolders.Visibility = m_ModemStringsBorder.Visibility = Visibility.Visible;
                    
                    // Editors are numbered from 1. Numbers 1 to 5 go into the first holder and 6
                    // to 10 into the second; a count of 7 gives 5 editors in the first and 2 in
                    // the second.
                    for (int j = 1; j <= numberOfStrings; j++)
                    {                       
                        ModemStringItem lineString = new ModemStringItem(m_DeviceValueSupplier, j);
                        // Relays each new editor's changes through this control's event, so the
                        // parent hears about string edits as well as combo box changes.
                        lineString.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        if (j <= 5 )
                        {
                            m_ModemStringsHolder1.Children.Add(lineString);
                        }
                        else if (5 < j && j <= 10)
                        {
                            m_ModemStringsHolder2.Children.Add(lineString);
                        }   
                    }//End of: for
                }else
                {
                    m_ModemStringsHolders.Visibility = m_ModemStringsBorder.Visibility = Visibility.Hidden;
                }            
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Communication and func. ShowWindow()", ex.Message);
            } 
        }//End of ShowWindow

        #region Clean stackPanels
        /// <summary>
        /// Cleans modem string StackPanels.
        /// </summary>
        public void CleanStackPanel(List<StackPanel> cleanHolders)
        {
            // Cleaning StackPanel
            try
            {
                // Walks the list with a 1-based counter and index j-1; an empty list does nothing.
                for (int j = 1; j <= cleanHolders.Count; j++)
                {
                        // RemoveRange from 0 over the whole count empties the panel in one call.
                        cleanHolders[j-1].Children.RemoveRange(0, cleanHolders[j-1].Children.Count);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemString and func. CleanStackPanel()", ex.Message);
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

            // Every child in both holders must implement IUIDeviceValuesContainer; ShowWindow only
            // adds ModemStringItem editors, which do.
            foreach (object item in m_ModemStringsHolder1.Children)
            {
                IUIDeviceValuesContainer itemDataStrings = (IUIDeviceValuesContainer)item;
                itemDataStrings.ProcessUpdatedValues(values);
            }

            foreach (object item in m_ModemStringsHolder2.Children)
            {
                IUIDeviceValuesContainer itemDataStrings = (IUIDeviceValuesContainer)item;
                itemDataStrings.ProcessUpdatedValues(values);
            }

        }//End of: ProcessUpdatedValues
        #endregion Initialize IUIDeviceValueContainer

        #region Get dynamic OEMString from App.xaml
        /// <summary>
        /// LocalLanguageResource_Initialized
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Get the new language strings for the labels and update them
                m_ModemStringsGBx.Header = CompanyNameOEM.OEMLanguageString("Global_Modem_Strings");
                // If one lookup throws, the labels set before it keep their new text and the rest
                // keep their XAML text, because the catch below only logs.
                m_ModemStringsNumberOflb.Content = CompanyNameOEM.OEMLanguageString("Global_Modem_Strings_NumberOf");
                m_ModemConnTimeoutlb.Content = CompanyNameOEM.OEMLanguageString("Global_Modem_Connection_Timeout_sec");
                
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModemString and func. LocalLanguageResource_Initialized()", ex.Message);
            }

        }//End of: LocalLanguageResource_Initialized

        #endregion Get dynamic OEMString from App.xaml
    };
}//End of namespace: Dorderex.InstrumentLink.UIComponents.Connect.Communication
