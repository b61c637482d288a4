/*
 * Builds a page of alarm-code entries from the instrument's current device values, and exports the
 * same entries to a spreadsheet. The constructor reads counts and in-use flags for inputs, pump
 * controls, SmartRun pumps and custom labels, resets the AlarmCodeCount counter on
 * GetaAlarmCodeValues, then calls ShowWindow. ShowWindow creates an IxrozoAlarmCodeItem for each
 * qualifying label that contains an asterisk, and spreads the items over three column panels
 * according to that counter. Each item's DeviceValuesChanged is re-raised from this control, and
 * ProcessUpdatedValues pushes incoming values down to the items. GetAlarList scans the same labels
 * again to build AlarmCodeValues rows for the export button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;
using System.Windows.Threading;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Window = System.Windows.Window;
using MessageBox = System.Windows.MessageBox;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates
{
    /// <summary>
    /// Alarm Code page
    /// </summary>
    public partial class IxrozoAlarmCode : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Created in the constructor from the same value supplier. ProcessUpdatedValues hands it
        /// each batch of updates before the items get it, and its DeviceValuesChanged event is
        /// re-raised from this control with this control as sender.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// The three item panels in column order: index 0 is the first column
        /// (m_AlarmCode_Register), index 1 the second and index 2 the third. CleanStackPanel
        /// empties them and ProcessUpdatedValues walks them in this order, so a panel must be
        /// listed here to be cleared and to receive value updates.
        /// </summary>
        private List<StackPanel> m_cleanHolders;
        /// <summary>
        /// Header panels, paired by index with m_cleanHolders. ShowWindow puts one
        /// IxrozoAlarmCodeLabel into the header of each column that is in use. Because headers sit
        /// in these separate panels, they are not among the children that ProcessUpdatedValues
        /// casts and updates.
        /// </summary>
        private List<StackPanel> m_cleanLabelsHolders;

        // Supplies current device values
        private IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Passed unchanged into every IxrozoAlarmCodeItem this page creates.
        /// </summary>
        private CompanyNameOEM m_CompanySettings;
                       
        /// <summary>
        /// Label types configurations
        /// </summary>
        private EnumValueWithRawValue[] m_enumLabels = null;

        /// <summary>
        /// Raw language number read at start-up. int.TryParse writes this field even when it fails
        /// (it writes 0), but the field is used only inside the branch where parsing succeeded.
        /// </summary>
        private int m_LanguageSelectedRawValue;

        /// <summary>
        /// Stays null when the Excel ProgID is not registered. In that case the export button is
        /// disabled, which keeps m_Btn_Export_Click, the only reader of this field besides the
        /// constructor, from being reached through the button.
        /// </summary>
        private DirectoryLocations m_DirectoryObject;

        /// <summary>
        /// Counts of virtual analog inputs and logical expressions to scan. The constructor
        /// overwrites both with 8 on nConnect and 16 on other device types, so these initial values
        /// are replaced before ShowWindow runs.
        /// </summary>
        private ushort m_amountVAI = 16;
        private ushort m_amountIF = 16;
        /// <summary>
        /// These counts start at zero, so a loop whose count is never read (value missing,
        /// unparsable, or its feature not in use) runs no iterations.
        /// </summary>
        private ushort m_amountAI = 0;
        private ushort m_amountDI = 0;
        private ushort m_amountPC1 = 0;
        private ushort m_amountPC2 = 0;
        private ushort m_amountSmartRun = 0;
        /// <summary>
        /// Set only by the constructor. ShowWindow and GetAlarList read these flags to decide
        /// whether to scan pump-control and SmartRun labels at all.
        /// </summary>
        private bool m_AlarmCodePC1InUse = false;
        private bool m_AlarmCodePC2InUse = false;
        private bool m_SmartRunInUse = false;

        /// <summary>
        /// Creates a new instance of the Alarm Code page
        /// </summary>
        /// <param name="deviceValueSupplier">The object that supplies current device values</param>
        /// <param name="companySettings">OEM Company</param>
        public IxrozoAlarmCode(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)   
        {
            // Must run first: it creates the named panels, button, scroll viewer and content
            // control that the rest of the constructor uses.
            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;

            // OEM Setting
            m_CompanySettings = companySettings;

            // The order inside these lists sets the column order for clearing and for forwarding
            // updates; the label list mirrors the item list one-to-one.
            m_cleanHolders = new List<StackPanel>(new StackPanel[] { m_AlarmCode_Register, m_AlarmCode_Register1, m_AlarmCode_Register2 });
            m_cleanLabelsHolders = new List<StackPanel>(new StackPanel[] { m_AlarmCode_RegisterLabel, m_AlarmCode_Register1Label, m_AlarmCode_Register2Label });
            // The horizontal scrollbar starts hidden. ShowWindow makes it visible once entries
            // reach a second or third column.
            m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            // Load some things from existing device values into UI bindings at start up
            object languageSelected = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
            // The language text is set only when the current value is non-null and its text parses
            // as an int. Otherwise the content of m_RemoteControlSetUp is not set here.
            if (languageSelected != null && int.TryParse(languageSelected.ToString(), out m_LanguageSelectedRawValue))
            {
                // Enum.Parse on a numeric string does not throw for a number that no LanguagesAQV
                // member has; it returns that number, and ToString then yields the digits. The
                // content becomes the OEM overview text, a space, the UI text of the language, an
                // underscore and the member name, e.g. "<overview> <text>_Name".
                object eLanguages = Enum.Parse(typeof(DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());
                m_RemoteControlSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode_Overview")
                                                + " " + EnumResolver.GetUIText(eLanguages) + "_" + eLanguages.ToString();
            }

            #region 844015 instrument alarm code labels

            //Only display these values if they are visible--that is, if the firmware is the correct version.
            if (ConfigVersion.Is844015EnableParams)
            {
                // m_enumLabels is filled with every CustomDataLabels value only when the 844015
                // parameters are enabled. Otherwise it stays null, and both ShowWindow and
                // GetAlarList skip the custom label scan.
                m_enumLabels = EnumHelper.GetAllValues(typeof(Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.CustomDataLabels));
            }
            #endregion

            // nConnect scans 8 virtual analog inputs and 8 logical expressions; other device types
            // scan 16 of each. These counts bound the VAI and IF loops in both ShowWindow and
            // GetAlarList.
            if (Dorderex.InstrumentLink.ConfigVersion.DeviceTypeConfiguration == DeviceType.nConnect)
            {
                m_amountVAI = 8;
                m_amountIF = 8;
            }
            else
            {
                m_amountVAI = 16;
                m_amountIF = 16;
            }
            // ShowWindow reads AlarmCodeCount right after constructing each item to choose its
            // column, so the counter is reset before the page is filled. The counter lives on
            // GetaAlarmCodeValues rather than on this instance, so anything that changes it
            // between this reset and the end of ShowWindow shifts the column split.
            GetaAlarmCodeValues.AlarmCodeCount = 0;

            // For updating values
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The lambda re-raises the helper's event with this control as sender, so listeners
            // see the page rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            #region [ AI DI PC SmartRun ]

            // All counts and in-use flags are read once, here. ShowWindow is called only from this
            // constructor, so later device updates do not change which entries exist on the page.
            object AmounAI = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI);
            object AmounDI = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI);
            object AlarmCodePC1InUse = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl1InUseYesNo);
            object AlarmCodePC1Monitoring = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl1MonitoringInUse);
            object AlarmCodePC2InUse = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl2InUseYesNo);
            object AlarmCodePC2Monitoring = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl2MonitoringInUse);
            object AlarmCodeSmartRunInUse = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.SmartRunVFDInUse);
            // SmartRun counts as in use only when SmartRunVFDInUse parses to exactly 6. Any other
            // number, a non-numeric value or null leaves m_SmartRunInUse false and
            // m_amountSmartRun at 0.
            int PumpControlSelected = 6;
            int PumpControlSelectedRaw;
            if (AlarmCodeSmartRunInUse != null && int.TryParse(AlarmCodeSmartRunInUse.ToString(), out PumpControlSelectedRaw))
            {
                if (PumpControlSelectedRaw == PumpControlSelected)
                {
                    m_SmartRunInUse = true;
                    // The SmartRun pump count is read from the constructor argument, which is the
                    // same object as m_DeviceValueSupplier.
                    object amountSmartRun = deviceValueSupplier.GetCurrentValue(DeviceValueId.SmartRunVFDAmount);
                    if (amountSmartRun != null)
                    {
                        // ushort.Parse throws for text that is not a whole number in 0–65535.
                        // Nothing in the constructor catches it, so such a value ends construction
                        // with that exception.
                        m_amountSmartRun = ushort.Parse(amountSmartRun.ToString());
                    }
                }
            }

            if (AmounAI != null)
            {
                // When parsing fails, TryParse sets the out field to 0, so an unparsable count
                // also turns the AI loops off. The DI count below behaves the same way.
                ushort.TryParse(AmounAI.ToString(), out m_amountAI);
            }

            if (AmounDI != null)
            {
                ushort.TryParse(AmounDI.ToString(), out m_amountDI);
            }

            if (AlarmCodePC1InUse != null && AlarmCodePC1Monitoring != null)
            {
                // These are unboxing casts. They succeed only when the supplier holds a boxed
                // ushort, and throw InvalidCastException for any other boxed type, for example a
                // boxed int holding 1.
                bool pc1InUse = (ushort)AlarmCodePC1InUse == 1;
                bool pc1Monitoring = (ushort)AlarmCodePC1Monitoring == 1;
                // PC1 is treated as active only when both values equal 1. For example, in use 1
                // with monitoring 0 gives false, and the pump count is then not read.
                m_AlarmCodePC1InUse = pc1InUse && pc1Monitoring;
                if (m_AlarmCodePC1InUse)
                {
                    object amountPC1 = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount);
                    if (amountPC1 != null)
                    {
                        // An unparsable pump count leaves m_amountPC1 at 0, so no PC1 labels are
                        // scanned even though the flag is true.
                        ushort.TryParse(amountPC1.ToString(), out m_amountPC1);
                    }
                }
            }

            // The extra device-type test keeps m_AlarmCodePC2InUse false on nConnect. GetAlarList
            // checks only this flag, so the export also skips PC2 there.
            if (AlarmCodePC2InUse != null && AlarmCodePC2Monitoring != null
                && Dorderex.InstrumentLink.ConfigVersion.DeviceTypeConfiguration != DeviceType.nConnect)
            {
                bool pc2InUse = (ushort)AlarmCodePC2InUse == 1;
                bool pc2Monitoring = (ushort)AlarmCodePC2Monitoring == 1;
                m_AlarmCodePC2InUse = pc2InUse && pc2Monitoring;
                if (m_AlarmCodePC2InUse)
                {
                    // Read only when PC2 is both in use and monitored. The same TryParse fallback
                    // to 0 applies.
                    object amountPC2 = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount);
                    if (amountPC2 != null)
                    {
                        ushort.TryParse(amountPC2.ToString(), out m_amountPC2);
                    }
                }
            }

            #endregion

            // Export is only possible when Excel is installed
            Type excelType = Type.GetTypeFromProgID("Excel.Application");
            // Type.GetTypeFromProgID returns null when the ProgID is not registered. That null
            // result is the only test used to decide whether export is offered.
            if (excelType == null)
            {
                m_Btn_Export.IsEnabled = false;
            }
            else
            {
                // The directory control's title is the localized alarm-code string.
                string directoryTitle = CompanyNameOEM.OEMLanguageString("Global_Alarm_Code");
                // The directory control is created and added to the page only when export is
                // possible. Its second argument is passed through as given.
                m_DirectoryObject = new DirectoryLocations(directoryTitle, "AQVSelectedDirectory");
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }

            // Fills the page once, using the counts and flags read above. Later updates arrive
            // through ProcessUpdatedValues and are passed to the existing items instead of
            // rebuilding the list.
            ShowWindow();
        }

        /// <summary>
        /// Fills the page with the configured alarm codes
        /// </summary>
        private void ShowWindow()
        {
            // Any failure below is logged and ends the fill. Items already added stay on the page,
            // and the column headers at the end are not added.
            try
            {
                // Header and item panels are emptied before filling, using the panel lists built
                // in the constructor.
                CleanStackPanel(m_cleanLabelsHolders);
                CleanStackPanel(m_cleanHolders);
                m_AlarmCode_Register.Children.Clear();

                #region [ AI ]
                // Analog-input entries, highs first and then lows, are always added to the first
                // column, whatever AlarmCodeCount is. The column split starts only with digital
                // inputs.
                for (int i = 1; i <= m_amountAI; i++)
                {
                    // The device value id is looked up by its name. For i = 3 this reads
                    // "AnalogInput3HighAlarmLabel". Every indexed loop below builds its id the
                    // same way, with its own prefix and suffix around the number.
                    object AlarmCodeAIHighLabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AnalogInput" + i + "HighAlarmLabel"));
                    // A label becomes an entry only when it is non-null and its text contains an
                    // asterisk. Other labels are skipped without any message.
                    if (AlarmCodeAIHighLabel != null && AlarmCodeAIHighLabel.ToString().Contains("*"))
                    {
                        // Each item receives the supplier, the 1-based input number, the signal
                        // type, the OEM settings and the label text. Every category below uses the
                        // same five-argument pattern.
                        IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                            i,                                                                                   
                                                                                            SignalTypeOptionGral.Analog_Input_Acronym_High,
                                                                                            m_CompanySettings,
                                                                                            AlarmCodeAIHighLabel.ToString());
                        // Each item's changes are re-raised from this page, so one subscription on
                        // the page covers all of its items.
                        AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        // Added to UI
                        m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                    }
                }

                // Low labels are scanned only after all high labels. On screen, all AI highs
                // therefore come before all AI lows, rather than in pairs per input.
                for (int i = 1; i <= m_amountAI; i++)
                {
                    // Same id pattern with the LowAlarmLabel suffix, e.g.
                    // "AnalogInput1LowAlarmLabel" for input 1.
                    object AlarmCodeAILowLabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AnalogInput" + i + "LowAlarmLabel"));
                    if (AlarmCodeAILowLabel != null && AlarmCodeAILowLabel.ToString().Contains("*"))
                    {
                        IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                            i,                                                                                   
                                                                                            SignalTypeOptionGral.Analog_Input_Acronym_Low,
                                                                                            m_CompanySettings,
                                                                                            AlarmCodeAILowLabel.ToString());
                        AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                        m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                    }
                }
                #endregion

                #region [ DI ]
                // Digital inputs use a two-way split: an AlarmCodeCount above 37 sends the item to
                // the second column; otherwise it goes to the first.
                for (int i = 1; i <= m_amountDI; i++)
                {
                    // Ids follow "DigitalInput<i>Label", up to the DI count read from the IO board
                    // configuration.
                    object AlarmCodeDILabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("DigitalInput" + i + "Label"));
                    if (AlarmCodeDILabel != null && AlarmCodeDILabel.ToString().Contains("*"))
                    {
                        IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                            i,
                                                                                            SignalTypeOptionGral.Digital_Input_Acronym,
                                                                                            m_CompanySettings,
                                                                                            AlarmCodeDILabel.ToString());
                        AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        // The counter is tested after the item has been constructed, so the value
                        // seen here includes whatever that construction did to it.
                        if (GetaAlarmCodeValues.AlarmCodeCount > 37)
                        {
                            m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                        }
                        else
                        {
                            m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                        }
                        
                    }
                }
                #endregion

                #region [ VAI ]

                // From virtual analog inputs on, placement is three-way on AlarmCodeCount: above
                // 76 goes to the third column, 38 to 75 to the second, and any other value to the
                // first. For example, a count of 40 lands in the second column and 80 in the
                // third.
                for (int i = 1; i <= m_amountVAI; i++)
                {
                    // For i = 2 this reads "VirtualAnalogInput2HighAlarmSignalName". The loop
                    // bound is 8 or 16, depending on device type.
                    object AlarmCodeVAIHighRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("VirtualAnalogInput" + i + "HighAlarmSignalName"));
                    if (AlarmCodeVAIHighRSN != null && AlarmCodeVAIHighRSN.ToString().Contains("*"))
                    {
                        IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                            i,
                                                                                            SignalTypeOptionGral.Virtual_Analog_Input_Acronym_High,
                                                                                            m_CompanySettings,
                                                                                            AlarmCodeVAIHighRSN.ToString());
                        AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                        // The VAI blocks do not set the scrollbar when they use the third column,
                        // unlike the blocks from logical expressions on. The header step at the
                        // end makes it visible anyway once the count is above 37.
                        if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                        {
                            m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                        }
                        else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                        {
                            m_AlarmCode_Register1.Children.Add(AlarmStatHolder);   
                        }
                        else
                        {
                            m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                        }
                    }
                }

                // VAI lows follow all VAI highs and use the same three-way placement.
                for (int i = 1; i <= m_amountVAI; i++)
                {
                    object AlarmCodeVAILowRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("VirtualAnalogInput" + i + "LowAlarmSignalName"));
                    if (AlarmCodeVAILowRSN != null && AlarmCodeVAILowRSN.ToString().Contains("*"))
                    {
                        IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                            i,                                                                                   
                                                                                             SignalTypeOptionGral.Virtual_Analog_Input_Acronym_Low,
                                                                                            m_CompanySettings,
                                                                                            AlarmCodeVAILowRSN.ToString());
                        AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                        if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                        {
                            m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                        }
                        else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                        {
                            m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                        }
                        else
                        {
                            m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                        }
                    }
                }

                // Logical expression labels, read as "LogicalExpression<i>Label", up to 8 or 16 of
                // them.
                for (int i = 1; i <= m_amountIF; i++)
                {
                    object AlarmCodeIFLabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("LogicalExpression" + i + "Label"));
                    if (AlarmCodeIFLabel != null && AlarmCodeIFLabel.ToString().Contains("*"))
                    {
                        IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                           i,
                                                                                           SignalTypeOptionGral.Internal_Flag,
                                                                                           m_CompanySettings,
                                                                                           AlarmCodeIFLabel.ToString());
                        AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                        if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                        {
                            m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                            // Using the third column also shows the horizontal scrollbar so the
                            // extra column can be reached.
                            m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                        }
                        else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                        {
                            m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                        }
                        else
                        {
                            m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                        }
                    }
                }

                // Rain intensity is scanned only on device types other than nConnect.
                if (Dorderex.InstrumentLink.ConfigVersion.DeviceTypeConfiguration != DeviceType.nConnect)
                {
                    object AlarmCodeRainIntensityRSN = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.RainIntensityLabel);
                    // Besides the asterisk test, the label must give a non-empty result from
                    // GetAlarmCode. A null label maps straight to an empty string, so the test
                    // below fails without calling ToString on null.
                    string ControlAlarmCodeRainIntensityRSN = AlarmCodeRainIntensityRSN != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeRainIntensityRSN.ToString()) : "";
                    if (AlarmCodeRainIntensityRSN != null
                        && AlarmCodeRainIntensityRSN.ToString().Contains("*")
                        && ControlAlarmCodeRainIntensityRSN != "")
                    {
                        // Single-instance signals such as this one pass 0 as the index because
                        // there is no numbered input.
                        IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                          0,
                                                                                          SignalTypeOptionGral.RainIntensity,
                                                                                          m_CompanySettings,
                                                                                          AlarmCodeRainIntensityRSN.ToString());
                        AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                        if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                        {
                            m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                            m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                        }
                        else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                        {
                            m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                        }
                        else
                        {
                            m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                        }
                    }
                }               

                #endregion
                #region [ PC1 ]

                // Pump control 1 labels are scanned only when the constructor found PC1 both in
                // use and monitored. The loop runs up to the pump count read at that time.
                if (m_AlarmCodePC1InUse)
                {
                    for (int i = 1; i <= m_amountPC1; i++)
                    {
                        // For pump 2 this reads "PumpControl1Pump2AlarmLabel": the literal 1 is
                        // the pump-control number and i is the pump.
                        object ControlWordAlarmCodeLabelPC1 = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "PumpControl" + 1 + "Pump" + i + "AlarmLabel"));
                        if (ControlWordAlarmCodeLabelPC1 != null && ControlWordAlarmCodeLabelPC1.ToString().Contains("*"))
                        {
                            IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                                i,
                                                                                                SignalTypeOptionGral.Control_Word_PC1,
                                                                                                 m_CompanySettings,
                                                                                                ControlWordAlarmCodeLabelPC1.ToString());
                            AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                            if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                            {
                                m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                                m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                            }
                            else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                            {
                                m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                            }
                            else
                            {
                                m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                            }
                        }
                    }
                }
                #endregion
                #region [ PC2 ]

                // The device type is tested here as well as in the constructor; either test alone
                // keeps nConnect from listing PC2 pumps.
                if (Dorderex.InstrumentLink.ConfigVersion.DeviceTypeConfiguration != DeviceType.nConnect)
                {
                    if (m_AlarmCodePC2InUse)
                    {
                        for (int i = 1; i <= m_amountPC2; i++)
                        {
                            // Same pattern as PC1 with the pump-control number 2, e.g.
                            // "PumpControl2Pump1AlarmLabel".
                            object ControlWordAlarmCodeLabelPC2 = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                    "PumpControl" + 2 + "Pump" + i + "AlarmLabel"));
                            if (ControlWordAlarmCodeLabelPC2 != null && ControlWordAlarmCodeLabelPC2.ToString().Contains("*"))
                            {
                                IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                                    i,
                                                                                                    SignalTypeOptionGral.Control_Word_PC2,
                                                                                                     m_CompanySettings,
                                                                                                    ControlWordAlarmCodeLabelPC2.ToString());
                                AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                                if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                                {
                                    m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                                    m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                                }
                                else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                                {
                                    m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                                }
                                else
                                {
                                    m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                                }
                            }
                        }
                    }
                }
                #endregion
                #region [ VOLTAGE DROP ]

                // The voltage-drop label is gated like rain intensity, by both the asterisk and a
                // non-empty GetAlarmCode result, but on every device type.
                object AlarmCodeCallAtVoltageDropRSN = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmNameSettingCallAtVoltageDrop);
                string ControlAlarmCodeCallAtVoltageDropRSN = AlarmCodeCallAtVoltageDropRSN != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeCallAtVoltageDropRSN.ToString()) : "";
                if (AlarmCodeCallAtVoltageDropRSN != null
                    && AlarmCodeCallAtVoltageDropRSN.ToString().Contains("*")
                    && ControlAlarmCodeCallAtVoltageDropRSN != "")
                {
                    IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                      0,
                                                                                      SignalTypeOptionGral.CallAtVoltageDrop,
                                                                                      m_CompanySettings,
                                                                                      AlarmCodeCallAtVoltageDropRSN.ToString());
                    AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                    if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                    {
                        m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                        m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                    }
                    else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                    {
                        m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                    }
                    else
                    {
                        m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                    }
                }

                #endregion
                #region [ CALL AT LOW BATERY ]

                // The low-battery label uses the same two conditions as the voltage-drop entry,
                // and also passes index 0.
                object AlarmCodeCallAtLowBatteryRSN = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmNameSettingCallAtLowBatt);
                string ControlAlarmCodeCallAtLowBatteryRSN = AlarmCodeCallAtLowBatteryRSN != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeCallAtLowBatteryRSN.ToString()) : "";
                if (AlarmCodeCallAtLowBatteryRSN != null
                    && AlarmCodeCallAtLowBatteryRSN.ToString().Contains("*")
                    && ControlAlarmCodeCallAtLowBatteryRSN != "")
                {
                    IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                      0,
                                                                                      SignalTypeOptionGral.CallAtLowBattery,
                                                                                      m_CompanySettings,
                                                                                      AlarmCodeCallAtLowBatteryRSN.ToString());
                    AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

                    if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                    {
                        m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                        m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                    }
                    else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                    {
                        m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                    }
                    else
                    {
                        m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                    }
                }

                #endregion

                // SmartRun entries are scanned only on device types other than nConnect, and only
                // when SmartRunVFDInUse was 6 at construction.
                if (Dorderex.InstrumentLink.ConfigVersion.DeviceTypeConfiguration != DeviceType.nConnect)
                {
                    if (m_SmartRunInUse)
                    {
                        for (int i = 1; i <= m_amountSmartRun; i++)
                        {
                            // Each pump can contribute up to six entries, in this order: fail,
                            // leak, high temperature, high level, sensor error and communication
                            // error. The label names end in the pump number, e.g.
                            // "SmartRunPumpFailLabel1".
                            object AlarmCodePumpFailRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunPumpFailLabel" + i));
                            if (AlarmCodePumpFailRSN != null && AlarmCodePumpFailRSN.ToString().Contains("*"))
                            {
                                IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                                i,
                                                                                                SignalTypeOptionGral.Fail,
                                                                                                m_CompanySettings,
                                                                                                AlarmCodePumpFailRSN.ToString());
                                AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                                if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                                {
                                    m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                                    m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                                }
                                else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                                {
                                    m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                                }
                                else
                                {
                                    m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                                }
                            }
                            // The leak label for the same pump. Each of the six labels is tested
                            // on its own, so one pump can yield anywhere from zero to six items.
                            object AlarmCodePumpLeakRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunPumpLeakLabel" + i));
                            if (AlarmCodePumpLeakRSN != null && AlarmCodePumpLeakRSN.ToString().Contains("*"))
                            {
                                IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                                i,
                                                                                                SignalTypeOptionGral.Leak,
                                                                                                m_CompanySettings,
                                                                                                AlarmCodePumpLeakRSN.ToString());
                                AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                                if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                                {
                                    m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                                    m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                                }
                                else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                                {
                                    m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                                }
                                else
                                {
                                    m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                                }
                            }

                            // High-temperature label, read as "SmartRunPumpHighTempLabel<i>". It
                            // uses the same three-way column placement as the other SmartRun
                            // entries.
                            object AlarmCodePumpHighTempRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunPumpHighTempLabel" + i));
                            if (AlarmCodePumpHighTempRSN != null && AlarmCodePumpHighTempRSN.ToString().Contains("*"))
                            {
                                IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                                i,
                                                                                                SignalTypeOptionGral.High_Temporary_Abbreviation,
                                                                                                m_CompanySettings,
                                                                                                AlarmCodePumpHighTempRSN.ToString());
                                AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                                if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                                {
                                    m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                                    m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                                }
                                else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                                {
                                    m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                                }
                                else
                                {
                                    m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                                }
                            }

                            // High-level label, read as "SmartRunHighLevelLabel<i>". There is no
                            // "Pump" in this name, unlike the fail, leak and temperature labels.
                            object AlarmCodePumpHighLevelRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunHighLevelLabel" + i));
                            if (AlarmCodePumpHighLevelRSN != null && AlarmCodePumpHighLevelRSN.ToString().Contains("*"))
                            {
                                IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                                i,
                                                                                                SignalTypeOptionGral.Level_High,
                                                                                                m_CompanySettings,
                                                                                                AlarmCodePumpHighLevelRSN.ToString());
                                AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                                if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                                {
                                    m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                                    m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                                }
                                else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                                {
                                    m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                                }
                                else
                                {
                                    m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                                }
                            }

                            // Sensor-error label, read as "SmartRunSensorErrorLabel<i>".
                            object AlarmCodePumpSensorErrorRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunSensorErrorLabel" + i));
                            if (AlarmCodePumpSensorErrorRSN != null && AlarmCodePumpSensorErrorRSN.ToString().Contains("*"))
                            {
                                IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                                i,
                                                                                                SignalTypeOptionGral.Sensor_Error,
                                                                                                m_CompanySettings,
                                                                                                AlarmCodePumpSensorErrorRSN.ToString());
                                AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                                if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                                {
                                    m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                                    m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                                }
                                else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                                {
                                    m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                                }
                                else
                                {
                                    m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                                }
                            }

                            // Communication-error label, read as "SmartRunCommErrorLabel<i>". It
                            // is the last of the six per-pump checks before moving to the next
                            // pump.
                            object AlarmCodePumpCommErrorRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunCommErrorLabel" + i));
                            if (AlarmCodePumpCommErrorRSN != null && AlarmCodePumpCommErrorRSN.ToString().Contains("*"))
                            {
                                IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                                i,
                                                                                                SignalTypeOptionGral.Communication_Error_Abbreviation,
                                                                                                m_CompanySettings,
                                                                                                AlarmCodePumpCommErrorRSN.ToString());
                                AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                                if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                                {
                                    m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                                    m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                                }
                                else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                                {
                                    m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                                }
                                else
                                {
                                    m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                                }
                            }
                        }
                    }
                }

                // Custom labels exist only when the 844015 parameters were enabled at
                // construction. Each enum value's raw number builds the id; for example, raw value
                // 5 reads "Label5", and that number also becomes the item's index.
                if (m_enumLabels != null)
                {
                    foreach (EnumValueWithRawValue enumLabels in m_enumLabels)
                    {
                        object AlarmCodePressSensorNameRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "Label" + enumLabels.RawValue));
                        if (AlarmCodePressSensorNameRSN != null && AlarmCodePressSensorNameRSN.ToString().Contains("*"))
                        {
                            IxrozoAlarmCodeItem AlarmStatHolder = new IxrozoAlarmCodeItem(m_DeviceValueSupplier,
                                                                                                enumLabels.RawValue,
                                                                                                SignalTypeOptionGral.LabelConfiguration,
                                                                                                m_CompanySettings,
                                                                                                AlarmCodePressSensorNameRSN.ToString());
                            AlarmStatHolder.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                            if (GetaAlarmCodeValues.AlarmCodeCount > 76)
                            {
                                m_AlarmCode_Register2.Children.Add(AlarmStatHolder);
                                m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                            }
                            else if (GetaAlarmCodeValues.AlarmCodeCount > 37 && GetaAlarmCodeValues.AlarmCodeCount < 76)
                            {
                                m_AlarmCode_Register1.Children.Add(AlarmStatHolder);
                            }
                            else
                            {
                                m_AlarmCode_Register.Children.Add(AlarmStatHolder);
                            }
                        }
                    }
                }
                // A header label is added for each column in use: one for the first column when
                // there is any entry, one for the second above 37, and one for the third above 76.
                // The scrollbar is made visible as soon as a second column exists.
                if(GetaAlarmCodeValues.AlarmCodeCount > 0)
                {           
                        m_AlarmCode_RegisterLabel.Children.Clear();
                        IxrozoAlarmCodeLabel AlarmStatLabelHolder = new IxrozoAlarmCodeLabel();
                        m_AlarmCode_RegisterLabel.Children.Add(AlarmStatLabelHolder);

                
                        // With a count of 50, for example, the first two headers are added and the
                        // scrollbar is shown, but the third header is not.
                        if(GetaAlarmCodeValues.AlarmCodeCount > 37)
                        {
                            m_AlarmCode_Register1Label.Children.Clear();
                            IxrozoAlarmCodeLabel AlarmStatLabel1Holder = new IxrozoAlarmCodeLabel();
                            m_AlarmCode_Register1Label.Children.Add(AlarmStatLabel1Holder);
                            m_AlarmcodeSC.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;

                            // This test sits inside the above-37 branch, so a third header needs
                            // the second one as well.
                            if(GetaAlarmCodeValues.AlarmCodeCount > 76)
                            {
                                m_AlarmCode_Register2Label.Children.Clear();
                                IxrozoAlarmCodeLabel AlarmStatLabel2Holder = new IxrozoAlarmCodeLabel();
                                m_AlarmCode_Register2Label.Children.Add(AlarmStatLabel2Holder);
                            }                    
                        }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so construction continues with a
                // partly filled page.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoAlarmCode and func. ShowWindow()", ex.Message);
            }
        }

        /// <summary>
        /// Empties every panel in the given list. It is used for both the header panels and the
        /// item panels at the start of ShowWindow.
        /// </summary>
        private void CleanStackPanel(List<StackPanel> cleanHolders)
        {
            try {
                // The 1-based counter is shifted down by one when indexing, so it visits indexes 0
                // to Count - 1.
                for (int i = 1; i <= (cleanHolders).Count; i++)
                {
                    // RemoveRange from 0 with the current child count removes all children. An
                    // empty panel gives a zero-length range, which removes nothing.
                    cleanHolders[i-1].Children.RemoveRange(0, cleanHolders[i-1].Children.Count);
                }
            } catch (Exception ex2) {
                // A failure is logged and swallowed, so panels later in the list may keep their
                // children.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoAlarmCode and func. CleanStackPanel()", ex2.Message);
            }
            
        }


        #region IDeviceValuesContainer Members
        /// <summary>
        /// Initialised with an empty handler, so raising the event needs no null check even when
        /// nothing has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };
        #endregion

        #region IUIDeviceValuesContainer Members
        /// <summary>
        /// Receives a batch of updated values keyed by DeviceValueId and forwards it first to the
        /// helper and then to every alarm-code item on the page.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            #region [ Update Values ]

            m_ContainerHelper.ProcessUpdatedValues(values);
            
            // Pass updated values on to children
            for (int i = 1; i <= (m_cleanHolders).Count; i++)
            {
                // The foreach casts each child to IUIDeviceValuesContainer, so every child of the
                // three item panels must implement it, or an InvalidCastException escapes this
                // method; nothing here catches it.
                foreach (IUIDeviceValuesContainer child in m_cleanHolders[i - 1].Children)
                {
                    child.ProcessUpdatedValues(values);
                }
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// Launch help page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The help page key comes from the Tag of the clicked Hyperlink. The cast and ToString
            // expect the sender to be a Hyperlink with a non-null Tag, and throw otherwise.
            string helpPage = ((Hyperlink)sender).Tag.ToString();
            // Help
            MyHelp.GetHelp(helpPage);
        }

        /// <summary>
        /// Get alarm List
        /// </summary>        
        private List<AlarmCodeValues> GetAlarList()
        {
            // Builds one AlarmCodeValues row per alarm-code entry, re-reading every label from the
            // supplier instead of using the items on the page. The scan order matches ShowWindow,
            // but most categories here also require a non-empty GetAlarmCode result, which
            // ShowWindow checks only for rain intensity, voltage drop and low battery. The
            // exported rows and the page entries can therefore differ.
            List<AlarmCodeValues> list = new List<AlarmCodeValues>();
            // On any exception the rows gathered so far are returned after logging, so the caller
            // gets a partial list instead of an exception.
            try
            {
                #region [ Analog Input ]
                // The same AI high loop as on the page, with the extra GetAlarmCode condition.
                for (int i = 1; i <= m_amountAI; i++)
                {
                    object AlarmCodeAIHighLabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                    "AnalogInput" + i + "HighAlarmLabel"));
                    // A null label maps to an empty string, so the test below rejects it before
                    // any ToString call on null.
                    string ControlAIHighLabel = AlarmCodeAIHighLabel != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeAIHighLabel.ToString()) : "";
                    if (AlarmCodeAIHighLabel != null && AlarmCodeAIHighLabel.ToString().Contains("*") && ControlAIHighLabel != "")
                    {
                        // Companion values use a different naming scheme. For AI high input 3 they
                        // are "AlarmCodeAIHigh3CentralSystemAlarm" and
                        // "AlarmCodeAIHigh3Description".
                        object CentralSystemAlarm =
                                    m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeAIHigh" + i + "CentralSystemAlarm"));
                        object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeAIHigh" + i + "Description"));

                        // AlarmCode, Priority and SignalName are all filled from the same label
                        // text. Only SignalType, CentralSystemDesc and Description carry other
                        // information.
                        AlarmCodeValues item = new AlarmCodeValues();
                        item.AlarmCode = AlarmCodeAIHighLabel.ToString();
                        item.Priority = AlarmCodeAIHighLabel.ToString();
                        // SignalType is the UI text of the signal type, a space and the input
                        // number, e.g. "<text> 3" for input 3.
                        item.SignalType = EnumResolver.GetUIText(SignalTypeOptionGral.Analog_Input_Acronym_High) + " " + i;
                        item.SignalName = AlarmCodeAIHighLabel.ToString();
                        // A missing companion value leaves that property at whatever
                        // AlarmCodeValues initialises it to.
                        if (CentralSystemAlarm != null)
                        {
                            item.CentralSystemDesc = CentralSystemAlarm.ToString();
                        }
                        if (Description != null)
                        {
                            item.Description = Description.ToString();
                        }
                        list.Add(item);
                    }
                }
                // AI lows, with companion ids under "AlarmCodeAILow<i>".
                for (int i = 1; i <= m_amountAI; i++)
                {
                    object AlarmCodeAILowLabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                    "AnalogInput" + i + "LowAlarmLabel"));
                    string ControlAILowLabel = AlarmCodeAILowLabel != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeAILowLabel.ToString()) : "";
                    // A row is added only when three conditions hold: the label is non-null,
                    // contains an asterisk, and gives a non-empty GetAlarmCode result.
                    if (AlarmCodeAILowLabel != null && AlarmCodeAILowLabel.ToString().Contains("*") && ControlAILowLabel != "")
                    {
                        object CentralSystemAlarm =
                                    m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeAILow" + i + "CentralSystemAlarm"));
                        object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeAILow" + i + "Description"));

                        AlarmCodeValues item = new AlarmCodeValues();
                        item.AlarmCode = AlarmCodeAILowLabel.ToString();
                        item.Priority = AlarmCodeAILowLabel.ToString();
                        item.SignalType = EnumResolver.GetUIText(SignalTypeOptionGral.Analog_Input_Acronym_Low) + " " + i;
                        item.SignalName = AlarmCodeAILowLabel.ToString();
                        if (CentralSystemAlarm != null)
                        {
                            item.CentralSystemDesc = CentralSystemAlarm.ToString();
                        }
                        if (Description != null)
                        {
                            item.Description = Description.ToString();
                        }
                        list.Add(item);
                    }
                }
                #endregion

                #region [ Digital Inputs ]
                // Digital inputs, with companion ids "AlarmCodeDI<i>CentralSystemAlarm" and
                // "AlarmCodeDI<i>Description".
                for (int i = 1; i <= m_amountDI; i++)
                {
                    object AlarmCodeDILabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                    "DigitalInput" + i + "Label"));
                    string ControlDILabel = AlarmCodeDILabel != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeDILabel.ToString()) : "";
                    if (AlarmCodeDILabel != null && AlarmCodeDILabel.ToString().Contains("*") && ControlDILabel != "")
                    {
                        object CentralSystemAlarm =
                                    m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeDI" + i + "CentralSystemAlarm"));
                        object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeDI" + i + "Description"));

                        AlarmCodeValues item = new AlarmCodeValues();
                        item.AlarmCode = AlarmCodeDILabel.ToString();
                        item.Priority = AlarmCodeDILabel.ToString();
                        item.SignalType = EnumResolver.GetUIText(SignalTypeOptionGral.Digital_Input_Acronym) + " " + i;
                        item.SignalName = AlarmCodeDILabel.ToString();
                        if (CentralSystemAlarm != null)
                        {
                            item.CentralSystemDesc = CentralSystemAlarm.ToString();
                        }
                        if (Description != null)
                        {
                            item.Description = Description.ToString();
                        }
                        list.Add(item);
                    }
                }
                #endregion

                #region [ Virtual Analog Input ]

                // VAI highs, up to the 8 or 16 set by device type, with companions under
                // "AlarmCodeVAIHigh<i>".
                for (int i = 1; i <= m_amountVAI; i++)
                {
                    object AlarmCodeVAIHighRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                    "VirtualAnalogInput" + i + "HighAlarmSignalName"));
                    string ControlVAIHighRSN = AlarmCodeVAIHighRSN != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeVAIHighRSN.ToString()) : "";
                    if (AlarmCodeVAIHighRSN != null && AlarmCodeVAIHighRSN.ToString().Contains("*") && ControlVAIHighRSN != "")
                    {
                        object CentralSystemAlarm =
                                    m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeVAIHigh" + i + "CentralSystemAlarm"));
                        object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeVAIHigh" + i + "Description"));

                        AlarmCodeValues item = new AlarmCodeValues();
                        item.AlarmCode = AlarmCodeVAIHighRSN.ToString();
                        item.Priority = AlarmCodeVAIHighRSN.ToString();
                        item.SignalType = EnumResolver.GetUIText(SignalTypeOptionGral.Virtual_Analog_Input_Acronym_High) + " " + i;
                        item.SignalName = AlarmCodeVAIHighRSN.ToString();
                        if (CentralSystemAlarm != null)
                        {
                            item.CentralSystemDesc = CentralSystemAlarm.ToString();
                        }
                        if (Description != null)
                        {
                            item.Description = Description.ToString();
                        }
                        list.Add(item);
                    }
                }

                // VAI lows, with companions under "AlarmCodeVAILow<i>".
                for (int i = 1; i <= m_amountVAI; i++)
                {
                    object AlarmCodeVAILowRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                    "VirtualAnalogInput" + i + "LowAlarmSignalName"));
                    string ControlVAILowRSN = AlarmCodeVAILowRSN != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeVAILowRSN.ToString()) : "";
                    if (AlarmCodeVAILowRSN != null && AlarmCodeVAILowRSN.ToString().Contains("*") && ControlVAILowRSN != "")
                    {
                        object CentralSystemAlarm =
                                    m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeVAILow" + i + "CentralSystemAlarm"));
                        object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeVAILow" + i + "Description"));

                        AlarmCodeValues item = new AlarmCodeValues();
                        item.AlarmCode = AlarmCodeVAILowRSN.ToString();
                        item.Priority = AlarmCodeVAILowRSN.ToString();
                        item.SignalType = EnumResolver.GetUIText(SignalTypeOptionGral.Virtual_Analog_Input_Acronym_Low) + " " + i;
                        item.SignalName = AlarmCodeVAILowRSN.ToString();
                        if (CentralSystemAlarm != null)
                        {
                            item.CentralSystemDesc = CentralSystemAlarm.ToString();
                        }
                        if (Description != null)
                        {
                            item.Description = Description.ToString();
                        }
                        list.Add(item);
                    }
                }
                #endregion

                #region [ Local/Virtual IF ]
                // Logical expression rows, with companions under "AlarmCodeIF<i>".
                for (int i = 1; i <= m_amountIF; i++)
                {
                    object AlarmCodeIFLabel = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                    "LogicalExpression" + i + "Label"));
                    string ControlAlarmCodeIFLabel = AlarmCodeIFLabel != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeIFLabel.ToString()) : "";
                    if (AlarmCodeIFLabel != null && AlarmCodeIFLabel.ToString().Contains("*") && ControlAlarmCodeIFLabel != "")
                    {
                        object CentralSystemAlarm =
                            m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeIF" + i + "CentralSystemAlarm"));
                        object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeIF" + i + "Description"));

                        AlarmCodeValues item = new AlarmCodeValues();
                        item.AlarmCode = AlarmCodeIFLabel.ToString();
                        item.Priority = AlarmCodeIFLabel.ToString();
                        item.SignalType = EnumResolver.GetUIText(SignalTypeOptionGral.Internal_Flag) + " " + i;
                        item.SignalName = AlarmCodeIFLabel.ToString();
                        if (CentralSystemAlarm != null)
                        {
                            item.CentralSystemDesc = CentralSystemAlarm.ToString();
                        }
                        if (Description != null)
                        {
                            item.Description = Description.ToString();
                        }
                        list.Add(item);
                    }
                }

                #endregion

                // This rain-intensity check has no device-type condition, unlike the one in
                // ShowWindow. On nConnect, a qualifying label is therefore exported even though
                // the page does not show it.
                object AlarmCodeRainIntensityRSN = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.RainIntensityLabel);
                string ControlAlarmCodeRainIntensityRSN = AlarmCodeRainIntensityRSN != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeRainIntensityRSN.ToString()) : "";
                if (AlarmCodeRainIntensityRSN != null
                    && AlarmCodeRainIntensityRSN.ToString().Contains("*")
                    && ControlAlarmCodeRainIntensityRSN != "")
                {
                    // Companion ids here are fixed members, not built from names.
                    object CentralSystemAlarm =
                                m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmCodeRainIntesityCentralSystemAlarm);
                    object Description = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmCodeRainIntesityDescription);

                    AlarmCodeValues item = new AlarmCodeValues();
                    item.AlarmCode = AlarmCodeRainIntensityRSN.ToString();
                    item.Priority = AlarmCodeRainIntensityRSN.ToString();
                    // Single-instance rows carry the signal type text with no number appended.
                    item.SignalType = EnumResolver.GetUIText(SignalTypeOptionGral.RainIntensity);
                    item.SignalName = AlarmCodeRainIntensityRSN.ToString();
                    if (CentralSystemAlarm != null)
                    {
                        item.CentralSystemDesc = CentralSystemAlarm.ToString();
                    }
                    if (Description != null)
                    {
                        item.Description = Description.ToString();
                    }
                    list.Add(item);
                }

                // PC1 rows use the flag and pump count read in the constructor, so the page and
                // the export scan the same pumps.
                if (m_AlarmCodePC1InUse)
                {
                    for (int i = 1; i <= m_amountPC1; i++)
                    {
                        object ControlWordAlarmCodeLabelPC1 = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "PumpControl" + 1 + "Pump" + i + "AlarmLabel"));
                        string ControlAlarmCodeLabelPC1 = ControlWordAlarmCodeLabelPC1 != null ? GetaAlarmCodeValues.GetAlarmCode(ControlWordAlarmCodeLabelPC1.ToString()) : "";
                        if (ControlWordAlarmCodeLabelPC1 != null && ControlWordAlarmCodeLabelPC1.ToString().Contains("*") && ControlAlarmCodeLabelPC1 != "")
                        {
                            // For pump 2 the companions are
                            // "AlarmCodePumpControl1Pump2CentralSystemAlarm" and
                            // "AlarmCodePumpControl1Pump2Description".
                            object CentralSystemAlarm =
                                m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodePumpControl" + 1 + "Pump" + i + "CentralSystemAlarm"));
                            object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodePumpControl" + 1 + "Pump" + i + "Description"));

                            AlarmCodeValues item = new AlarmCodeValues();
                            item.AlarmCode = ControlWordAlarmCodeLabelPC1.ToString();
                            item.Priority = ControlWordAlarmCodeLabelPC1.ToString();
                            // SignalType joins two OEM strings: the pump-control abbreviation, the
                            // digit 1, a space, the pump word, a space and the pump number. For
                            // pump 2 that gives "<abbr>1 <pump> 2".
                            item.SignalType = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Abbreviation") + "1 " +
                                                CompanyNameOEM.OEMLanguageString("Global_Pump") + " " + i;
                        item.SignalName = ControlWordAlarmCodeLabelPC1.ToString();
                        if (CentralSystemAlarm != null)
                        {
                            item.CentralSystemDesc = CentralSystemAlarm.ToString();
                        }
                        if (Description != null)
                        {
                            item.Description = Description.ToString();
                        }
                        list.Add(item);
                        }
                    }
                }

                // There is no device-type test here because m_AlarmCodePC2InUse is already false
                // on nConnect.
                if (m_AlarmCodePC2InUse)
                {
                    for (int i = 1; i <= m_amountPC2; i++)
                    {
                        object ControlWordAlarmCodeLabelPC2 = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "PumpControl" + 2 + "Pump" + i + "AlarmLabel"));
                        string ControlAlarmCodeLabelPC2 = ControlWordAlarmCodeLabelPC2 != null ? GetaAlarmCodeValues.GetAlarmCode(ControlWordAlarmCodeLabelPC2.ToString()) : "";
                        if (ControlWordAlarmCodeLabelPC2 != null && ControlWordAlarmCodeLabelPC2.ToString().Contains("*") && ControlAlarmCodeLabelPC2 != "")
                        {
                            object CentralSystemAlarm =
                                m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodePumpControl" + 2 + "Pump" + i + "CentralSystemAlarm"));
                            object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodePumpControl" + 2 + "Pump" + i + "Description"));

                            AlarmCodeValues item = new AlarmCodeValues();
                            item.AlarmCode = ControlWordAlarmCodeLabelPC2.ToString();
                            item.Priority = ControlWordAlarmCodeLabelPC2.ToString();
                            // Same layout as for PC1 with the digit 2, e.g. "<abbr>2 <pump> 3" for
                            // pump 3.
                            item.SignalType = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Abbreviation") + "2 " +
                                                CompanyNameOEM.OEMLanguageString("Global_Pump") + " " + i;
                            item.SignalName = ControlWordAlarmCodeLabelPC2.ToString();
                            if (CentralSystemAlarm != null)
                            {
                                item.CentralSystemDesc = CentralSystemAlarm.ToString();
                            }
                            if (Description != null)
                            {
                                item.Description = Description.ToString();
                            }
                            list.Add(item);
                        }
                    }
                }

                // Voltage-drop row, gated by the asterisk and a non-empty GetAlarmCode result,
                // with fixed companion ids.
                object AlarmCodeCallAtVoltageDropRSN = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmNameSettingCallAtVoltageDrop);
                string ControlAlarmCodeCallAtVoltageDropRSN = AlarmCodeCallAtVoltageDropRSN != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeCallAtVoltageDropRSN.ToString()) : "";

                if (AlarmCodeCallAtVoltageDropRSN != null
                    && AlarmCodeCallAtVoltageDropRSN.ToString().Contains("*")
                    && ControlAlarmCodeCallAtVoltageDropRSN != "")
                {
                    object CentralSystemAlarm =
                                m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmCodeCallAtVoltageDropCentralSystemAlarm);
                    object Description = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmCodeCallAtVoltageDropDescription);

                    AlarmCodeValues item = new AlarmCodeValues();
                    item.AlarmCode = AlarmCodeCallAtVoltageDropRSN.ToString();
                    item.Priority = AlarmCodeCallAtVoltageDropRSN.ToString();
                    item.SignalType = EnumResolver.GetUIText(SignalTypeOptionGral.CallAtVoltageDrop);
                    item.SignalName = AlarmCodeCallAtVoltageDropRSN.ToString();
                    if (CentralSystemAlarm != null)
                    {
                        item.CentralSystemDesc = CentralSystemAlarm.ToString();
                    }
                    if (Description != null)
                    {
                        item.Description = Description.ToString();
                    }
                    list.Add(item);
                }

                // Low-battery row, with the same conditions and fixed companion ids.
                object AlarmCodeCallAtLowBatteryRSN = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmNameSettingCallAtLowBatt);
                string ControlAlarmCodeCallAtLowBatteryRSN = AlarmCodeCallAtLowBatteryRSN != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodeCallAtLowBatteryRSN.ToString()) : "";

                if (AlarmCodeCallAtLowBatteryRSN != null
                    && AlarmCodeCallAtLowBatteryRSN.ToString().Contains("*")
                    && ControlAlarmCodeCallAtLowBatteryRSN != "")
                {
                    object CentralSystemAlarm =
                                    m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmCodeCallAtLowBatteryCentralSystemAlarm);
                    object Description = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.AlarmCodeCallAtLowBatteryDescription);

                    AlarmCodeValues item = new AlarmCodeValues();
                    item.AlarmCode = AlarmCodeCallAtLowBatteryRSN.ToString();
                    item.Priority = AlarmCodeCallAtLowBatteryRSN.ToString();
                    item.SignalType = EnumResolver.GetUIText(SignalTypeOptionGral.CallAtLowBattery);
                    item.SignalName = AlarmCodeCallAtLowBatteryRSN.ToString();
                    if (CentralSystemAlarm != null)
                    {
                        item.CentralSystemDesc = CentralSystemAlarm.ToString();
                    }
                    if (Description != null)
                    {
                        item.Description = Description.ToString();
                    }
                    list.Add(item);
                }

                // SmartRun rows need only the asterisk; GetAlarmCode is not consulted for them,
                // which matches the page.
                if (Dorderex.InstrumentLink.ConfigVersion.DeviceTypeConfiguration != DeviceType.nConnect)
                {
                    if (m_SmartRunInUse)
                    {
                        for (int i = 1; i <= m_amountSmartRun; i++)
                        {
                            object AlarmCodePumpFailRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunPumpFailLabel" + i));
                            if (AlarmCodePumpFailRSN != null && AlarmCodePumpFailRSN.ToString().Contains("*"))
                            {
                                object CentralSystemAlarm =
                                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunPumpFailLabel" + i + "CentralSystemAlarm"));
                                object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunPumpFailLabel" + i + "Description"));

                                AlarmCodeValues item = new AlarmCodeValues();
                                item.AlarmCode = AlarmCodePumpFailRSN.ToString();
                                item.Priority = AlarmCodePumpFailRSN.ToString();
                                // SignalType is the OEM SmartRun pump abbreviation followed
                                // directly by the pump number, a space, and the UI text of the
                                // alarm kind, e.g. "<abbr>1 <fail text>".
                                item.SignalType = CompanyNameOEM.OEMLanguageString("Global_SmartRun_Pump_Abbreviation") + i + " " + EnumResolver.GetUIText(SignalTypeOptionGral.Fail);
                                item.SignalName = AlarmCodePumpFailRSN.ToString();
                                if (CentralSystemAlarm != null)
                                {
                                    item.CentralSystemDesc = CentralSystemAlarm.ToString();
                                }
                                if (Description != null)
                                {
                                    item.Description = Description.ToString();
                                }
                                list.Add(item);
                            }
                            // Leak row for the same pump. The four rows after it follow the same
                            // pattern with their own label prefix and signal type.
                            object AlarmCodePumpLeakRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunPumpLeakLabel" + i));
                            if (AlarmCodePumpLeakRSN != null && AlarmCodePumpLeakRSN.ToString().Contains("*"))
                            {
                                object CentralSystemAlarm =
                                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunPumpLeakLabel" + i + "CentralSystemAlarm"));
                                object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunPumpLeakLabel" + i + "Description"));

                                AlarmCodeValues item = new AlarmCodeValues();
                                item.AlarmCode = AlarmCodePumpLeakRSN.ToString();
                                item.Priority = AlarmCodePumpLeakRSN.ToString();
                                item.SignalType = CompanyNameOEM.OEMLanguageString("Global_SmartRun_Pump_Abbreviation") + i + " " + EnumResolver.GetUIText(SignalTypeOptionGral.Leak);
                                item.SignalName = AlarmCodePumpLeakRSN.ToString();
                                if (CentralSystemAlarm != null)
                                {
                                    item.CentralSystemDesc = CentralSystemAlarm.ToString();
                                }
                                if (Description != null)
                                {
                                    item.Description = Description.ToString();
                                }
                                list.Add(item);
                            }

                            // High-temperature row, with companions under
                            // "AlarmCodeSmartRunPumpHighTempLabel<i>".
                            object AlarmCodePumpHighTempRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunPumpHighTempLabel" + i));
                            if (AlarmCodePumpHighTempRSN != null && AlarmCodePumpHighTempRSN.ToString().Contains("*"))
                            {
                                object CentralSystemAlarm =
                                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunPumpHighTempLabel" + i + "CentralSystemAlarm"));
                                object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunPumpHighTempLabel" + i + "Description"));

                                AlarmCodeValues item = new AlarmCodeValues();
                                item.AlarmCode = AlarmCodePumpHighTempRSN.ToString();
                                item.Priority = AlarmCodePumpHighTempRSN.ToString();
                                item.SignalType = CompanyNameOEM.OEMLanguageString("Global_SmartRun_Pump_Abbreviation") + i + " " + EnumResolver.GetUIText(SignalTypeOptionGral.High_Temporary_Abbreviation);
                                item.SignalName = AlarmCodePumpHighTempRSN.ToString();
                                if (CentralSystemAlarm != null)
                                {
                                    item.CentralSystemDesc = CentralSystemAlarm.ToString();
                                }
                                if (Description != null)
                                {
                                    item.Description = Description.ToString();
                                }
                                list.Add(item);
                            }

                            // High-level row, with companions under
                            // "AlarmCodeSmartRunHighLevelLabel<i>".
                            object AlarmCodePumpHighLevelRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunHighLevelLabel" + i));
                            if (AlarmCodePumpHighLevelRSN != null && AlarmCodePumpHighLevelRSN.ToString().Contains("*"))
                            {
                                object CentralSystemAlarm =
                                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunHighLevelLabel" + i + "CentralSystemAlarm"));
                                object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunHighLevelLabel" + i + "Description"));

                                AlarmCodeValues item = new AlarmCodeValues();
                                item.AlarmCode = AlarmCodePumpHighLevelRSN.ToString();
                                item.Priority = AlarmCodePumpHighLevelRSN.ToString();
                                item.SignalType = CompanyNameOEM.OEMLanguageString("Global_SmartRun_Pump_Abbreviation") + i + " " + EnumResolver.GetUIText(SignalTypeOptionGral.Level_High);
                                item.SignalName = AlarmCodePumpHighLevelRSN.ToString();
                                if (CentralSystemAlarm != null)
                                {
                                    item.CentralSystemDesc = CentralSystemAlarm.ToString();
                                }
                                if (Description != null)
                                {
                                    item.Description = Description.ToString();
                                }
                                list.Add(item);
                            }
                            // Sensor-error row, with companions under
                            // "AlarmCodeSmartRunSensorErrorLabel<i>".
                            object AlarmCodePumpSensorErrorRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunSensorErrorLabel" + i));
                            if (AlarmCodePumpSensorErrorRSN != null && AlarmCodePumpSensorErrorRSN.ToString().Contains("*"))
                            {
                                object CentralSystemAlarm =
                                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunSensorErrorLabel" + i + "CentralSystemAlarm"));
                                object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunSensorErrorLabel" + i + "Description"));

                                AlarmCodeValues item = new AlarmCodeValues();
                                item.AlarmCode = AlarmCodePumpSensorErrorRSN.ToString();
                                item.Priority = AlarmCodePumpSensorErrorRSN.ToString();
                                item.SignalType = CompanyNameOEM.OEMLanguageString("Global_SmartRun_Pump_Abbreviation") + i + " " + EnumResolver.GetUIText(SignalTypeOptionGral.Sensor_Error);
                                item.SignalName = AlarmCodePumpSensorErrorRSN.ToString();
                                if (CentralSystemAlarm != null)
                                {
                                    item.CentralSystemDesc = CentralSystemAlarm.ToString();
                                }
                                if (Description != null)
                                {
                                    item.Description = Description.ToString();
                                }
                                list.Add(item);
                            }
                            // Communication-error row, with companions under
                            // "AlarmCodeSmartRunCommErrorLabel<i>".
                            object AlarmCodePumpCommErrorRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "SmartRunCommErrorLabel" + i));
                            if (AlarmCodePumpCommErrorRSN != null && AlarmCodePumpCommErrorRSN.ToString().Contains("*"))
                            {
                                object CentralSystemAlarm =
                                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunCommErrorLabel" + i + "CentralSystemAlarm"));
                                object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeSmartRunCommErrorLabel" + i + "Description"));

                                AlarmCodeValues item = new AlarmCodeValues();
                                item.AlarmCode = AlarmCodePumpCommErrorRSN.ToString();
                                item.Priority = AlarmCodePumpCommErrorRSN.ToString();
                                item.SignalType = CompanyNameOEM.OEMLanguageString("Global_SmartRun_Pump_Abbreviation") + i + " " + EnumResolver.GetUIText(SignalTypeOptionGral.Communication_Error_Abbreviation);
                                item.SignalName = AlarmCodePumpCommErrorRSN.ToString();
                                if (CentralSystemAlarm != null)
                                {
                                    item.CentralSystemDesc = CentralSystemAlarm.ToString();
                                }
                                if (Description != null)
                                {
                                    item.Description = Description.ToString();
                                }
                                list.Add(item);
                            }
                        }
                    }
                }
                // Custom label rows use the raw enum value both in the label id and in the
                // companion ids, e.g. "AlarmCodeLabel5Description" for raw value 5.
                if (m_enumLabels != null)
                {
                    foreach (EnumValueWithRawValue enumLabels in m_enumLabels)
                    {
                        object AlarmCodePressSensorNameRSN = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(
                                                                "Label" + enumLabels.RawValue));
                        string ControlPumpCommErrorRSN = AlarmCodePressSensorNameRSN != null ? GetaAlarmCodeValues.GetAlarmCode(AlarmCodePressSensorNameRSN.ToString()) : "";
                        if (AlarmCodePressSensorNameRSN != null && AlarmCodePressSensorNameRSN.ToString().Contains("*") && ControlPumpCommErrorRSN != "")
                        {
                            object CentralSystemAlarm =
                                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeLabel" + enumLabels.RawValue + "CentralSystemAlarm"));
                            object Description = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>("AlarmCodeLabel" + enumLabels.RawValue + "Description"));

                            AlarmCodeValues item = new AlarmCodeValues();
                            item.AlarmCode = AlarmCodePressSensorNameRSN.ToString();
                            item.Priority = AlarmCodePressSensorNameRSN.ToString();
                            // SignalType here is the UI text of the enum value itself, not of a
                            // SignalTypeOptionGral member.
                            item.SignalType = EnumResolver.GetUIText(enumLabels.EnumValue);
                            item.SignalName = AlarmCodePressSensorNameRSN.ToString();
                            if (CentralSystemAlarm != null)
                            {
                                item.CentralSystemDesc = CentralSystemAlarm.ToString();
                            }
                            if (Description != null)
                            {
                                item.Description = Description.ToString();
                            }
                            list.Add(item);
                        }
                    }
                }

                // Rows come back in scan order: AI highs, AI lows, DI, VAI highs, VAI lows,
                // logical expressions, rain, PC1, PC2, voltage drop, low battery, SmartRun, then
                // custom labels.
                return list;
            }
            catch (Exception ex)
            {
                // The same list object is returned from the catch, holding every row added before
                // the failure.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoAlarmCode and func. GetAlarList()", ex.Message);
                return list;
            }

        }
        /// <summary>
        /// Export button handler. It builds the row list, hands it to AlarmCodeExcel, then
        /// refreshes the directory control. It can be reached through the button only when the
        /// button is enabled, which requires the Excel ProgID and therefore a non-null
        /// m_DirectoryObject.
        /// </summary>
        private void m_Btn_Export_Click(object sender, RoutedEventArgs e)
        {
            // GetAlarList returns a possibly partial list instead of throwing, so the export runs
            // with whatever rows were gathered.
            AlarmCodeExcel ExportData = new AlarmCodeExcel(GetAlarList());
            ExportData.AlarmCodeExcelExportData();
            // The directory control is refreshed only after the export call has returned.
            m_DirectoryObject.Refresh();
        }
    }
}
