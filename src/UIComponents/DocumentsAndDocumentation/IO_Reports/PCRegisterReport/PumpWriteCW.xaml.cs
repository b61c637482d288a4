/*
 * Shows a fixed table of the commands a PC can write to one pump's control word: start, stop and
 * block. The constructor stores the supplier and pump indices, builds the header from the same
 * control word register lookup as the read table, then calls ShowWindow. ShowWindow rebuilds the
 * list through PumpCWWriteBitList, which also sets the column widths, and then adds one
 * RegisterLine per row. Device values only pass through the container helper; no row depends on
 * them.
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
    /// Interaction logic for PumpWriteCW.xaml
    /// </summary>
    public partial class PumpWriteCW : UserControl
    {
        #region Declarations
        private const ushort startPump = 1;
        private const ushort stopPump = 0;
        /// <summary>
        /// 8192 is 2^13, the value with only bit 13 set, so it matches the B13 row.
        /// </summary>
        private const ushort blockPump = 8192;
        private const int startPumpHex = 1;
        private const int stopPumpHex = 0;
        private const int blockPumpHex = 8192;

        private const int m_bit0 = 0;
        private const int m_bit13 = 13;

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private int m_PumpControl = 1;
        private int m_PumpNumber = 1;
        private string m_PumpHeader;
        private List<object> m_List;
        private IOtypes m_IOType;
        private ExportToExcel newExcelFile;
        /// <summary>
        /// Set by PumpCWWriteBitList and read by ShowWindow, so the list must be built before the
        /// lines are created.
        /// </summary>
        private int[] m_columnWidth;
        #endregion

        #region Constructor
        public PumpWriteCW(IDeviceValueSupplier deviceValueSupplier, int pumpControl, int pumpNumber)
        {
            this.InitializeComponent();

            this.m_DeviceValueSupplier = deviceValueSupplier;
            this.m_PumpControl = pumpControl;
            this.m_PumpNumber = pumpNumber;

            // Read Write Register reference number
            string[] regInfo = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}Pump{1}MonitorControlWord", pumpControl, pumpNumber)));

            // Uses the same register lookup as the read table, so both tables name the same
            // control word.
            this.PumpHeader = CompanyNameOEM.OEMLanguageString("Global_Write") + " P" + pumpNumber + " " + CompanyNameOEM.OEMLanguageString("Global_Control_Word") + " : " + regInfo[0].ToString();

            this.m_Header.Content = this.PumpHeader;

            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as the sender.
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            ShowWindow();
        }
        #endregion

        public List<object> IOList => this.m_List;
        public string PumpHeader { get => this.m_PumpHeader; set => m_PumpHeader = value; }

        /// <summary>
        /// Write Control Word table is initio and refreshed
        /// </summary>
        public void ShowWindow()
        {
            // Building the list also sets m_columnWidth, which the line constructors below use.
            m_List = PumpCWWriteBitList(m_PumpControl, m_PumpNumber);
            // Clears the old lines so that a refresh replaces the table rather than adds to it.
            this.m_BitReportLines.Children.RemoveRange(0, this.m_BitReportLines.Children.Count);
            foreach (var l in m_List)
            {
                var rLine = new RegisterLine(l, m_columnWidth);
                this.m_BitReportLines.Children.Add(rLine);

            }
        }

        /// <summary>
        /// Returns three fixed rows that do not depend on the pump or the supplier; on an exception
        /// it logs the error and returns the rows added so far.
        /// </summary>
        private List<object> PumpCWWriteBitList(int pumpControl, int pumpNumber)
        {
            var bitList = new List<object>();
            try
            {
                m_columnWidth = new int[] { 150, 60, 110, 110 };
                var s4b3 = new PCBitWrite();
                s4b3.Command = CompanyNameOEM.OEMLanguageString("Global_Pump_Start");
                s4b3.BitNb = "B" + m_bit0;
                // Start and stop both use B0 and differ only in its value: 1 (hex "1") starts the
                // pump and 0 (hex "0") stops it.
                s4b3.DecValue = startPump.ToString();
                s4b3.HexValue = startPump.ToString("X");
                s4b3.ColorRGB = 7794176;
                bitList.Add(s4b3);

                var s4b2 = new PCBitWrite();
                s4b2.Command = CompanyNameOEM.OEMLanguageString("Global_Pump_Stop");
                s4b2.BitNb = "B" + m_bit0;
                s4b2.DecValue = stopPump.ToString();
                s4b2.HexValue = stopPump.ToString("X");
                s4b2.ColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Red);
                s4b2.FontColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Yellow);
                bitList.Add(s4b2);

                var s4b1 = new PCBitWrite();
                s4b1.Command = CompanyNameOEM.OEMLanguageString("Global_Pump_Block");
                s4b1.BitNb = "B" + m_bit13;
                // The block row shows 8192 in decimal and "2000" in hex.
                s4b1.DecValue = blockPumpHex.ToString();
                s4b1.HexValue = blockPumpHex.ToString("X");
                s4b1.ColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Blue);
                s4b1.FontColorRGB = System.Drawing.ColorTranslator.ToOle(Color.Yellow);
                bitList.Add(s4b1);

                return bitList;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpCWReadBitList and func. PumpCWReadBitList()", ex.Message);
                return bitList;
            }
        }

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };


        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Passes the values to the helper; this table registers no components with it.
            this.m_ContainerHelper.ProcessUpdatedValues(values);
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string reg = ((Hyperlink)sender).Tag?.ToString();

            // Pump control 2 always uses this fixed help id in place of the hyperlink's Tag.
            if (m_PumpControl == 2)
            {
                reg = "1902041031";
            }
            MyHelp.GetHelp(reg);

        }

    }
}
