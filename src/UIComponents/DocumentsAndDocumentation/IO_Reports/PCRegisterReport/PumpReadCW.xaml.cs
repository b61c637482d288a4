/*
 * Builds a table of the bits a pump controller reports in one pump's read control word and shows
 * one RegisterLine per bit. The constructor stores the supplier and pump indices, writes the
 * header, registers the "not in use" checkbox with a UIDeviceValuesContainerHelper, then calls
 * ShowWindow. ShowWindow calls PumpCWReadBitList, which reads the alarm-bit configuration from the
 * supplier, chooses type, name, function and colours for bits B0 to B9, and appends fixed rows for
 * B11, B13, B14 and B15. The list builder also sets the column widths that ShowWindow passes to
 * each line, so it must run first.
 */
namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using Devices;
    using DeviceInfo;
    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.Common.ExcelOperations;
    using Dorderex.InstrumentLink.Common.Reflection;
    using Dorderex.InstrumentLink.Common.RegisterHandling;
    using Dorderex.InstrumentLink.HelpFile;
    using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.CommonReports;
    using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport.PCRegHelpList;

    /// <summary>
    /// Interaction logic for PumpReadCW.xaml
    /// </summary>
    public partial class PumpReadCW : UserControl, IUIDeviceValuesContainer
    {
        #region Declarations

        /// <summary>
        /// Number of configurable rows, B0 to B9, that the loop in PumpCWReadBitList checks.
        /// </summary>
        private const int m_CW_Nb_AlarmStatusBits = 10;
        private const int m_bit10 = 10;
        private const int m_bit11 = 11;
        private const int m_bit12 = 12;
        private const int m_bit13 = 13;
        private const int m_bit14 = 14;
        private const int m_bit15 = 15;

        /// <summary>
        /// Tracks the registered checkbox and forwards device value updates to it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private int m_PumpControl = 1;
        private int m_PumpNumber = 1;
        private string m_PumpHeader;
        private List<object> m_List;
        private IOtypes m_IOType;
        private ExportToExcel newExcelFile;
        /// <summary>
        /// Set by PumpCWReadBitList and passed to every RegisterLine, so it is null until a list
        /// has been built.
        /// </summary>
        private int[] m_columnWidth;
        #endregion

        #region Constructor
        public PumpReadCW(IDeviceValueSupplier deviceValueSupplier, int pumpControl, int pumpNumber)
        {
            this.InitializeComponent();

            this.m_DeviceValueSupplier = deviceValueSupplier;
            this.m_PumpControl = pumpControl;
            this.m_PumpNumber = pumpNumber;

            // Read Write Register reference number
            string[] regInfo = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitorControlWord", pumpControl, pumpNumber)));

            // The header ends with the first entry that the register lookup returned for this
            // pump's control word.
            this.PumpHeader = CompanyNameOEM.OEMLanguageString("Global_Read") + " P" + pumpNumber + " " + CompanyNameOEM.OEMLanguageString("Global_Control_Word") + " : " + regInfo[0].ToString();

            this.m_Header.Content = this.PumpHeader;

            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as the sender, so listeners see the
            // report rather than the helper.
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            this.m_ContainerHelper.RegisterUICheckBoxComponent(this.m_NotInUse, EnumHelper.Parse<DeviceValueId>(string.Format("PC{0}Bits_NotInUseP{1}", pumpControl, pumpNumber)));
            // Runs after the checkbox is registered because the row filter reads the checkbox
            // state.
            ShowWindow();
        }
        #endregion

        public List<object> IOList => this.m_List;
        public string PumpHeader { get => this.m_PumpHeader; set => m_PumpHeader = value; }

        /// <summary>
        /// Show the Read Control Word table
        /// </summary>
        public void ShowWindow()
        {
            // Rebuilding the list first also refreshes m_columnWidth before the lines are created.
            m_List = PumpCWReadBitList(m_PumpControl, m_PumpNumber);

            // Clears the old lines so that repeated calls replace the table rather than add to it.
            this.m_BitReportLines.Children.RemoveRange(0, this.m_BitReportLines.Children.Count);
            foreach (var l in m_List)
            {
                var rLine = new RegisterLine(l, m_columnWidth);
                this.m_BitReportLines.Children.Add(rLine);
            }
        }

        /// <summary>
        /// Returns the rows for one pump; on an exception it logs the error and returns the rows
        /// built so far. Example: with 3 alarm bits, B0 to B2 are red alarm rows, B3 to B9 appear
        /// as orange stop rows only if they have a signal type or the checkbox is checked, and then
        /// the four fixed rows follow.
        /// </summary>
        private List<object> PumpCWReadBitList(int pumpControl, int pumpNumber)
        {
            var bitList = new List<object>();
            try
            {
                //Column widths
                this.m_columnWidth = new int[] { 60, 100, 170, 100 };

                // Get number of alarm bits
                var tmpObject = this.m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitoringNumberOfAlarmBits", pumpControl, pumpNumber)));
                // Stays 0 when the value is null or not an integer, and then no loop row is marked
                // as an alarm.
                int numAlarmBits = 0;
                if ((tmpObject != null) && int.TryParse(tmpObject.ToString(), out numAlarmBits))
                {
                }

                // Show these alarm bits

                for (int i = 0; i < m_CW_Nb_AlarmStatusBits; i++)
                {
                    var pcReadBit = new PCBitRead();
                    // Row B0 reads the supplier's AlarmBit1 values, so bit i is paired with alarm
                    // bit i + 1.
                    pcReadBit.BitNb = "B" + i;

                    IOtypes ioType = IOtypes.NotInUse;
                    string st = EnumResolver.GetUIText(ioType);
                    // The row defaults to the not-in-use type text and an empty name unless a
                    // valid signal type and number are read.
                    string sn = string.Empty;

                    tmpObject = this.m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitoringAlarmBit{2}SignalType",
                        pumpControl, pumpNumber, (i + 1))));
                    ushort signalType = 0;

                    if ((tmpObject != null) && ushort.TryParse(tmpObject.ToString(), out signalType))
                    {
                        // The parsed number is cast straight to IOtypes.
                        ioType = (IOtypes)signalType;
                        if (ioType != IOtypes.NotInUse)
                        {
                            tmpObject = this.m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitoringAlarmBit{2}SignalNumber", pumpControl, pumpNumber, (i + 1))));
                            ushort signalNumber = 1;
                            // If the signal number cannot be read, ioType keeps its value and the
                            // row still counts as in use, but it keeps the default text and empty
                            // name.
                            if ((tmpObject != null) && ushort.TryParse(tmpObject.ToString(), out signalNumber))
                            {
                                st = EnumResolver.GetUIText(ioType) + signalNumber;
                                sn = SignalName.GetSignalName(this.m_DeviceValueSupplier, (IOtypes)signalType, signalNumber);
                            }
                        }
                    }

                    pcReadBit.SignalType = st;
                    pcReadBit.SignalName = sn;
                    pcReadBit.ColorRGB = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Transparent);

                    // The first numAlarmBits rows are alarms whatever their signal type; later
                    // rows become stop rows only if they have a signal type.
                    if (numAlarmBits > i)
                    {
                        pcReadBit.Function = BitType.Alarm;

                        pcReadBit.ColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Red);
                        pcReadBit.FontColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Yellow);
                    }
                    else if (ioType != IOtypes.NotInUse)
                    {
                        pcReadBit.Function = BitType.Stop;
                        pcReadBit.ColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Orange);
                    }

                    // Rows are hidden unless they are alarms, have a signal type other than 0, or
                    // the "not in use" checkbox is checked.
                    if ((pcReadBit.Function == BitType.Alarm) || ioType != 0 || this.m_NotInUse.IsChecked.Value)
                    {
                        bitList.Add(pcReadBit);
                    }
                }

                // The fixed rows are appended after the loop rows for every pump, regardless of
                // the supplier values.
                var pcReadBit_Bit11 = new PCBitRead();
                pcReadBit_Bit11.BitNb = "B" + m_bit11;
                pcReadBit_Bit11.SignalType = "P" + pumpNumber;
                pcReadBit_Bit11.SignalName = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Word_B11");
                pcReadBit_Bit11.Function = BitType.Alarm;
                pcReadBit_Bit11.ColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Red);
                pcReadBit_Bit11.FontColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Yellow);
                bitList.Add(pcReadBit_Bit11);

                var pcReadBit3 = new PCBitRead();
                pcReadBit3.BitNb = "B" + m_bit13;
                pcReadBit3.SignalType = "P" + pumpNumber;
                pcReadBit3.SignalName = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Word_B13");
                pcReadBit3.Function = BitType.Status;
                pcReadBit3.ColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Blue);
                pcReadBit3.FontColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Yellow);
                bitList.Add(pcReadBit3);

                var pcReadBit4 = new PCBitRead();
                pcReadBit4.BitNb = "B" + m_bit14;
                pcReadBit4.SignalType = "P" + pumpNumber;
                pcReadBit4.SignalName = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Word_B14");
                pcReadBit4.Function = BitType.Alarm;
                pcReadBit4.ColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Red);
                pcReadBit4.FontColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Yellow);
                bitList.Add(pcReadBit4);

                var pcReadBit5 = new PCBitRead();
                pcReadBit5.BitNb = "B" + m_bit15;
                pcReadBit5.SignalType = "P" + pumpNumber;
                pcReadBit5.SignalName = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Word_B15");
                pcReadBit5.Function = BitType.Status;
                pcReadBit5.ColorRGB = 7794176;
                bitList.Add(pcReadBit5);

                return bitList;
            }
            catch (Exception ex)
            {
                // Logs the failure and returns the partial list, so ShowWindow draws whatever rows
                // were added before the error.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpCWReadBitList and func. PumpCWReadBitList()", ex.Message);
                return bitList;
            }
        }

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        // ProcessUpdatedValues
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Values pass through to the helper, which updates the registered checkbox.
            this.m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The XAML sets no Tag on the hyperlink, so the id is null here and the help opens at
            // its start page.
            string reg = ((Hyperlink)sender).Tag?.ToString();

            // Pump control 2 always uses this fixed help id in place of the hyperlink's Tag.
            if (m_PumpControl == 2)
            {
                reg = "1902041031";
            }
            MyHelp.GetHelp(reg);
        }

        /// <summary>
        /// Rebuilds the table because the row filter depends on the checkbox state.
        /// </summary>
        private void m_NotInUse_Checked_1(object sender, System.Windows.RoutedEventArgs e)
        {
            ShowWindow();
        }
    }
}
