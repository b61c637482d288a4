/*
 * Builds the Modbus slave setup panel: a slave-count combo box, a call-on-communication-error
 * combo box, an error-label text box, and one ModbusSlavesItem row per configured slave. The
 * constructor reads the slave count from the device value supplier and registers the fixed
 * controls with a UIDeviceValuesContainerHelper. ShowWindow then clears and refills the item and
 * header panels, with rows 1 to 50 in the first column and rows 51 to 100 in the second. Value
 * changes from the helper and from every row are re-raised through this control's
 * DeviceValuesChanged. Incoming values pass to the helper first, then to each row.
 */
#pragma warning disable 1591

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using Dorderex.InstrumentLink.Devices;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.HelpFile;
    /// <summary>
    /// Interaction logic for ModbusSlaves.xaml
    /// </summary>
    public partial class ModbusSlaves : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Cached slave count, re-read from the supplier on every ShowWindow call; it stays 0 if
        /// the first read throws, which hides the register area.
        /// </summary>
        private uint m_ModbusSlavesAmountCurrentValue = 0;
        /// <summary>
        /// Upper bound offered by the count combo box and the last row index that ShowWindow
        /// creates.
        /// </summary>
        private const UInt16 m_maxAmountCC = 100;
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Panels that hold the ModbusSlavesItem rows. ProcessUpdatedValues casts every child of
        /// these panels to IUIDeviceValuesContainer, so only such controls may be added here.
        /// </summary>
        private List<StackPanel> m_cleanHolders;
        /// <summary>
        /// Panels that hold the ModbusSlavesLabel column headers, kept apart from the row panels
        /// because labels do not implement IUIDeviceValuesContainer.
        /// </summary>
        private List<StackPanel> m_cleanLabelsHolders;

        public ModbusSlaves(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
            try
            {
                this.m_DeviceValueSupplier = deviceValueSupplier;
                this.m_cleanHolders = new List<StackPanel>(new StackPanel[] { this.m_ModbusSlaves_Register, this.m_ModbusSlaves_Register1 });
                this.m_cleanLabelsHolders = new List<StackPanel>(new StackPanel[] { this.m_ModbusSlaves_RegisterLabel, this.m_ModbusSlaves_Register1Label });
                // The current value comes back as an object and is parsed through its string form,
                // so anything that does not print as an unsigned integer lands in the catch below.
                m_ModbusSlavesAmountCurrentValue = UInt32.Parse(this.m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.ModbusSlaveAmount).ToString());

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModbusSlaves and func. ModbusSlaves()", ex.Message);
            }

            m_ModbusSlavesDataSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;

            // Dorderex builds keep the labels set in XAML; every other OEM gets localized strings.
            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            {
                this.LocalLanguageResource_Initialized();
            }

            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises with this control as sender, so listeners see the panel rather than the
            // helper.
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            // Count combo box offers 0 to 100. The selection handler below rebuilds the rows from
            // the supplier value.
            this.m_ContainerHelper.RegisterNumericSelectionComboBox(m_Register_ModbusSlaves_NumberOfComboBox, 0, (int)m_maxAmountCC, DeviceValueId.ModbusSlaveAmount, DeviceValueVirtualDataType.UInt16);
            this.m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_CallOnCommunicationErrorInUseComboBox, DeviceValueId.ModbusSlaveCallOnCommError, DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(m_CommunicationError, DeviceValueId.ModbusSlaveCommErrorLabel, DeviceValueVirtualDataType.String20);

            // Empties the panels before anything is decided, so no rows or headers remain when the
            // area ends up hidden.
            this.CleanStackPanel(this.m_cleanLabelsHolders);
            this.CleanStackPanel(this.m_cleanHolders);

            // Only a positive count in range builds rows here; 0 or an out-of-range value just
            // hides the register area.
            if ((m_ModbusSlavesAmountCurrentValue > 0) && (m_ModbusSlavesAmountCurrentValue <= (m_maxAmountCC  + 2)))
            {
                this.ShowWindow();
            }
            else
            {
                m_ModbusSlaves_RegisterGral.Visibility = Visibility.Hidden;
            }
        }

        private void ShowWindow()
        {
            try
            {
                // Re-reads the count so the rows follow the supplier's current value instead of
                // the constructor's snapshot.
                m_ModbusSlavesAmountCurrentValue = UInt32.Parse(this.m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.ModbusSlaveAmount).ToString());

                // Clearing before adding keeps repeated calls from each selection change from
                // stacking duplicate rows or headers.
                this.CleanStackPanel(this.m_cleanLabelsHolders);
                this.CleanStackPanel(this.m_cleanHolders);

                ModbusSlavesLabel ms_label = new ModbusSlavesLabel();
                ModbusSlavesLabel ms_label1 = new ModbusSlavesLabel();

                m_ModbusSlaves_RegisterLabel.Children.Add(ms_label);
                m_ModbusSlaves_Register1Label.Children.Add(ms_label1);

                // Everything starts hidden, and only the branches below make parts visible again.
                m_ModbusSlaves_RegisterGral.Visibility = m_ModbusSlaves_RegisterLabel.Visibility = m_ModbusSlaves_Register1Label.Visibility = Visibility.Hidden;
                m_ModbusSlavesDataSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;

                //Sets the visibility of the Modbus Slave Amounts
                if ((m_ModbusSlavesAmountCurrentValue <= 0) || (m_ModbusSlavesAmountCurrentValue > (m_maxAmountCC + 2)))
                {
                    //This is the Condition if the value of the Modbus Slave Amount is 0 or greater than then maximun amounts, do not show the values.
                    m_ModbusSlaves_RegisterGral.Visibility = Visibility.Hidden;
                }
                else
                {
                    //If the value of the Modbus Slave Amount is greater than zero and within the maximum amount
                    //then show this window
                    m_ModbusSlaves_RegisterGral.Visibility = Visibility.Visible;
                    m_ModbusSlaves_RegisterLabel.Visibility = Visibility.Visible;
                    if ((m_ModbusSlavesAmountCurrentValue > 0) && (m_ModbusSlavesAmountCurrentValue <= 50))
                    {
                        //This is the first case: if the value is between 1 and 50, continue with the normal behavior, but should show the fist scroll bar
                        m_ModbusSlaves_RegisterLabel.Visibility = Visibility.Visible;
                    }
                    else if ((m_ModbusSlavesAmountCurrentValue > 50) && (m_ModbusSlavesAmountCurrentValue <= m_maxAmountCC))
                    {
                        //This is the second case: if the value is between 50 and 100 keeps generic behavior, but should show horizontal scroll bar
                        m_ModbusSlavesDataSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                        // For example, a count of 75 shows both header columns and the horizontal
                        // scroll bar, because the second column holds rows 51 to 75.
                        m_ModbusSlaves_Register1Label.Visibility = Visibility.Visible;
                    }
                }
                // For a count of 75, the loop adds rows 1 to 50 to the first panel and rows 51 to
                // 75 to the second.
                if ((m_ModbusSlavesAmountCurrentValue > 0) && (m_ModbusSlavesAmountCurrentValue <= m_maxAmountCC ))
                {
                    //Generates the number of instances according to the value selected.
                    for (int i = 1; i <= m_ModbusSlavesAmountCurrentValue; i++)
                    {
                        // The loop index is the row's sequence number, which selects that slave's
                        // device value ids, so it starts at 1.
                        ModbusSlavesItem ms_item = new ModbusSlavesItem(this.m_DeviceValueSupplier, i);

                        // Row changes are re-raised with this control as sender, just like the
                        // helper's changes.
                        ms_item.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

                        //Change needed to scroll the instances generated also in the horizontal bar
                        if (i <= 50)
                        {
                            m_ModbusSlaves_Register.Children.Add(ms_item);
                        }
                        else if ((i > 50) && (i <= m_maxAmountCC ))
                        {
                            m_ModbusSlaves_Register1.Children.Add(ms_item);
                        }

                    }
                    //Shows the general Modbus Slave Registers window
                    this.m_ModbusSlaves_RegisterGral.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModbusSlaves and func. ShowWindow()", ex.Message);
            }
        }

        private void m_Register_ModbusSlaves_NumberOfComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Rebuilds all rows whenever the slave count selection changes.
            this.ShowWindow();
        }

        private void CleanStackPanel(List<StackPanel> cleanHolders)
        {
            try
            {
                for (int i = 1; i <= cleanHolders.Count; i++)
                {
                    // Removes every child of each panel. The 1-based loop counter is shifted by
                    // one to index the list.
                    cleanHolders[i - 1].Children.RemoveRange(0, cleanHolders[i - 1].Children.Count);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModbusSlaves and func. CleanStackPanel()", ex.Message);
            }
        }

        /// <summary>
        /// gets the string values from Company OPEM main variable and puts it as label at start
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Replaces the XAML captions with OEM-specific strings. A failure is logged and
                // leaves the remaining captions unchanged.
                this.m_ModbusSlavesSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Modbus_Slave_Plural");
                this.m_Register_ModbusSlaves_NumberOf_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Modbus_Slave_NumberOf");
                this.m_CallOnCommunicationError_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Communication_Error_CallOn");
                this.m_CommunicationError_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Communication_Error_Label");                
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ModbusSlaves and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The clicked hyperlink's Tag holds the help topic key passed to MyHelp.GetHelp.
            string link = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(link);
        }

        /// <summary>
        /// The empty default handler lets the event be raised without a null check, even with no
        /// subscribers.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The panel-level fields are updated before any row.
            this.m_ContainerHelper.ProcessUpdatedValues(values);

            for (int i = 1; i <= this.m_cleanHolders.Count; i++)
            {
                // Every child of the row panels is cast to IUIDeviceValuesContainer, so a child of
                // any other type makes this loop throw.
                foreach (IUIDeviceValuesContainer obj in this.m_cleanHolders[i - 1].Children)
                {
                    obj.ProcessUpdatedValues(values);
                }
            }
        }
    }
}
#pragma warning restore 1591
