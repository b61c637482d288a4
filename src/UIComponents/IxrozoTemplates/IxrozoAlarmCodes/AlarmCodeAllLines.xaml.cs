/*
 * Builds the list of alarm code rows for the device. It reads the configured analog and digital
 * input counts. It then looks up a label for each analog input high and low alarm, each digital
 * input, each virtual analog input high and low alarm, and each logical expression. An
 * IxrozoAlarmCodeItem row is added only when that label contains an asterisk, and rows appear
 * grouped in that order. Updates arriving through ProcessUpdatedValues go to the helper and then
 * to each row. Change events from rows and helper are re-raised with this control as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoAlarmCodes
{
    /// <summary>
    /// Interaction logic for AlarmCodeAllLines.xaml
    /// </summary>
    public partial class AlarmCodeAllLines : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Fixed upper bounds for the virtual analog input and logical expression loops, used
        /// regardless of the device's I/O configuration.
        /// </summary>
        const ushort m_amountVAI=16;
        const ushort m_amountIF = 16;
        /// <summary>
        /// Filled by TryParse in ShowWindow. A failed parse sets the count to 0, so the matching
        /// loops add no rows.
        /// </summary>
        private ushort m_amountAI=0 ;
        private ushort m_amountDI=0 ;
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private List<StackPanel> m_cleanHolders;
        private List<StackPanel> m_cleanLabelsHolders;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        public AlarmCodeAllLines(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_AlarmCodeLines.Children.Clear();
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // The rows are built once, at construction. Later value updates refresh the existing
            // rows but do not add or remove any.
            ShowWindow();
        }

        private void ShowWindow()
        {
            // Any exception stops building at that point. Rows already added stay visible, and the
            // message is written to the program log.
            try
            {
                object amountAIValue = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI);
                object amountDIValue = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI);
                // The panel is cleared first so a repeated build does not duplicate rows.
                m_AlarmCodeLines.Children.Clear();
                //ALarm
                // Analog input
                if (amountAIValue != null && UInt16.TryParse(amountAIValue.ToString(), out m_amountAI))
                {                    
                    // Value ids are resolved by name. For x = 3 this loop asks for
                    // AnalogInput3HighAlarmLabel. High and low use separate loops, so with two
                    // inputs the order is AI1 high, AI2 high, AI1 low, AI2 low.
                    for (int x = 1; x <= m_amountAI; x++)
                    {
                        var highLabel = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>("AnalogInput" + x + "HighAlarmLabel"));
                        // Only labels that are non-null and contain an asterisk produce a row; all
                        // others are skipped silently.
                        if (highLabel != null && highLabel.ToString().Contains("*"))
                        {                           
                            // The row receives the 1-based input index, the signal type that marks
                            // it as an analog-high alarm, and the label text.
                            var userControl = new IxrozoAlarmCodeItem(m_DeviceValueSupplier, x, Connect.DeviceValueEnums.SignalTypeOptionGral.Analog_Input_Acronym_High, m_CompanySettings, highLabel.ToString());                          
                            // Each row's change events are forwarded with this control as sender.
                            // The same wiring is repeated for every row type below.
                            userControl.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                            m_AlarmCodeLines.Children.Add(userControl);
                        }                            
                    }
                    for (int x = 1; x <= m_amountAI; x++)
                    {
                        var lowLabel = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>("AnalogInput" + x + "LowAlarmLabel"));
                        if (lowLabel != null && lowLabel.ToString().Contains("*"))
                        {                            
                            var userControl = new IxrozoAlarmCodeItem(m_DeviceValueSupplier, x, Connect.DeviceValueEnums.SignalTypeOptionGral.Analog_Input_Acronym_Low, m_CompanySettings, lowLabel.ToString());
                            userControl.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                            m_AlarmCodeLines.Children.Add(userControl);
                        }                            
                    }                        
                }
                // Digital input
                if (amountDIValue != null && UInt16.TryParse(amountDIValue.ToString(), out m_amountDI))
                {                    
                    // The count is parsed as a ushort, so a negative or non-numeric value fails
                    // the parse, leaves m_amountDI at 0 and adds no digital rows.
                    for (int x = 1; x <= m_amountDI; x++)
                    {
                        var digitalLabel = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>("DigitalInput" + x + "Label"));
                        if (digitalLabel != null && digitalLabel.ToString().Contains("*"))
                        {                            
                            var userControl = new IxrozoAlarmCodeItem(m_DeviceValueSupplier, x, Connect.DeviceValueEnums.SignalTypeOptionGral.Digital_Input_Acronym, m_CompanySettings, digitalLabel.ToString());
                            userControl.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                            m_AlarmCodeLines.Children.Add(userControl);
                        }                            
                    }
                }
                //Wrapper
                // Vitual analog input
                for (int x = 1; x <= m_amountVAI; x++)
                {
                    var virtualHighLabel = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>("VirtualAnalogInput" + x + "HighAlarmSignalName"));
                    if (virtualHighLabel != null && virtualHighLabel.ToString().Contains("*"))
                    {                       
                        var userControl = new IxrozoAlarmCodeItem(m_DeviceValueSupplier, x, Connect.DeviceValueEnums.SignalTypeOptionGral.Virtual_Analog_Input_Acronym_High, m_CompanySettings, virtualHighLabel.ToString());
                        userControl.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        m_AlarmCodeLines.Children.Add(userControl);
                    }                        
                }
                for (int x = 1; x <= m_amountVAI; x++)
                {
                    var virtualLowLabel = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>("VirtualAnalogInput" + x + "LowAlarmSignalName"));
                    if (virtualLowLabel != null && virtualLowLabel.ToString().Contains("*"))
                    {                        
                        var userControl = new IxrozoAlarmCodeItem(m_DeviceValueSupplier, x, Connect.DeviceValueEnums.SignalTypeOptionGral.Virtual_Analog_Input_Acronym_Low, m_CompanySettings, virtualLowLabel.ToString());
                        userControl.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        m_AlarmCodeLines.Children.Add(userControl);
                    }                        
                }
                // Internal flag
                for (int x = 1; x <= m_amountIF; x++)
                {
                    // Logical expression labels produce rows of the Internal_Flag signal type.
                    var flagLabel = m_DeviceValueSupplier.GetCurrentValue(Common.Reflection.EnumHelper.Parse<DeviceValueId>("LogicalExpression" + x + "Label"));
                    if (flagLabel != null && flagLabel.ToString().Contains("*"))
                    {                       
                        var userControl = new IxrozoAlarmCodeItem(m_DeviceValueSupplier, x, Connect.DeviceValueEnums.SignalTypeOptionGral.Internal_Flag, m_CompanySettings, flagLabel.ToString());
                        userControl.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        m_AlarmCodeLines.Children.Add(userControl);
                    }                        
                }
            }
            catch (Exception ex)
            {               
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoAlarmCode and func. ShowWindow()", ex.Message);
            }
        }
        /// <summary>
        /// The empty default delegate lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // Each child of the lines panel must implement IUIDeviceValuesContainer. Every child
            // here is an IxrozoAlarmCodeItem added by ShowWindow.
            foreach (var child in m_AlarmCodeLines.Children)
                (child as IUIDeviceValuesContainer).ProcessUpdatedValues(values);
        }
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The clicked Hyperlink's Tag carries the key passed to the help lookup.
            string value = (sender as System.Windows.Documents.Hyperlink).Tag.ToString();
            Dorderex.InstrumentLink.HelpFile.MyHelp.GetHelp(value);
        }
    }
}
