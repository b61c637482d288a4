/*
 * Builds a report panel with one row per pump, showing the register entries behind a pump
 * control's values, and passes device value updates on. The constructor stores the pump control
 * number, the pump range and whether the control word is in use. It then sets the header, wires a
 * UIDeviceValuesContainerHelper whose event is re-raised from this control, and calls ShowWindow.
 * ShowWindow asks PCList for one PCRegValues object per pump, which also sets the column widths,
 * and adds a RegisterLine for each to m_PCReportLines. Unchecking the not-in-use box clears those
 * lines and runs ShowWindow again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Specialized = System.Collections.Specialized;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;




namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport
{
    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.UIComponents.Connect;
    using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.CommonReports;
	using Dorderex.InstrumentLink.Devices;

    using Microsoft.WindowsAPICodePack.Dialogs;
    using Microsoft.Win32;

    /// <summary>
    /// Interaction logic for PCRegisters.xaml
    /// </summary>

    public partial class PCRegisters : UserControl, IUIDeviceValuesContainer
    {
        private const int m_StatusAlarm1_8 = 8;
        private const int m_StatusAlarm9_16 = 16;
        private const int m_StatusAlarm17_24 = 24;
        private const int m_StatusAlarm25_32 = 32;

        /// <summary>
        /// Receives updates through ProcessUpdatedValues; its DeviceValuesChanged event is
        /// forwarded by the handler attached in the constructor.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Pump control number used in the header, in every device value name built in PCList, and
        /// in the Help_Click check.
        /// </summary>
        private int m_PumpControl = 1;
        /// <summary>
        /// With m_StartPumpNumber this is the inclusive pump range for PCList: a start of 1 and a
        /// pump number of 4 give rows P1 to P4, and a start above the end gives no rows.
        /// </summary>
        private int m_PumpNumber = 1;
        private int m_StartPumpNumber = 1;
        /// <summary>
        /// When No, PCList leaves the control word, start count and run time columns empty and
        /// fills only the start and stop levels.
        /// </summary>
        private YesNo m_PumpControlControlWordInUse = YesNo.No;

        /// <summary>
        /// Rows from the most recent ShowWindow; already set once construction finishes, because
        /// the constructor calls ShowWindow.
        /// </summary>
        public List<object> IOList
        {
            get { return m_List; }
        }

        private List<object> m_List;

        

        private IOtypes m_IOType;

		ExportToExcel newExcelFile ;

       
        public PCRegisters(IDeviceValueSupplier deviceValueSupplier, int pumpControl, YesNo pumpControlControlWordInUse,int startPumpNumber, int pumpNumber)
        {
            InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            m_PumpControl =pumpControl;
            m_PumpNumber = pumpNumber;
            m_StartPumpNumber = startPumpNumber;
            m_PumpControlControlWordInUse = pumpControlControlWordInUse;

            string[] DeviceIdHelpRegister = null;

            DeviceValueId deviceli = EnumHelper.Parse<DeviceValueId>(string.Format(DeviceValueId.PumpControl1Pump1MonitorControlWord.ToString().Replace("1Pump1", "{0}Pump{1}"),pumpControl,pumpNumber));

            DeviceIdHelpRegister = GetRegInfo.Search_RegInfoFromDeviceId(deviceli);
           // The header joins two language strings around the pump control number, for example the
           // pump control text, then 2, then the registers text.
           m_Header.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control") + " " + pumpControl + " " + CompanyNameOEM.OEMLanguageString("Global_Registers");
            



            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // The lambda re-raises the helper's event with this control as sender, so subscribers
            // see PCRegisters rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            ShowWindow();
        }
       


        /// <summary>
        /// Appends rows without removing earlier ones, so calling it again without clearing
        /// m_PCReportLines would show every row twice.
        /// </summary>
        public void ShowWindow()
        {

            try
            {
                // PCList has to run before the loop because it is where m_columnWidth is assigned;
                // every RegisterLine gets the same array.
                m_List = PCList(m_PumpControl, m_PumpControlControlWordInUse,m_StartPumpNumber,m_PumpNumber);


                    RegisterLine RL;

                    foreach (var item in m_List)
                    {
                        RL = new RegisterLine(item, m_columnWidth);

                        this.m_PCReportLines.Children.Add(RL);
                    }


                }
            catch (Exception ex)
            {
                // A failure while adding lines is logged, and the rows added before it stay on
                // screen.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PCRegisters and func. ShowWindow()", ex.Message);
            }

        }

        /// <summary>
        /// Ten widths, assigned in PCList and shared by all RegisterLine instances.
        /// </summary>
        private int[] m_columnWidth;

        /// <summary>
        /// Builds one PCRegValues per pump number from min to max, labelled P plus the number,
        /// filling each column with the first entry that GetRegInfo returns for that pump's device
        /// value.
        /// </summary>
        private List<object> PCList(int pumpControl,YesNo _pumpControlControlInUse,int min, int max)
        {
            List<object> pclist = new List<object>();

            try
            {

                m_columnWidth = new int[] { 75, 100, 115, 115, 115, 150, 150, 170, 90, 90 };


                string[] DeviceIdHelpRegister = null;

                string[] DeviceIdHelpRegister2 = null;
                string[] DeviceIdHelpRegister3 = null;
                string[] DeviceIdHelpRegister4 = null;
                string[] DeviceIdHelpRegister5 = null;
                string[] DeviceIdHelpRegister6 = null;
                string[] DeviceIdHelpRegister7 = null;
                string[] DeviceIdHelpRegister8 = null;
                string[] DeviceIdHelpRegister9 = null;


                // Each pump's device value is found by rewriting the Pump control 1, pump 1 enum
                // name: with pumpControl 2 and i 3, PumpControl1Pump1StartLevel becomes
                // PumpControl{0}Pump{1}StartLevel and then PumpControl2Pump3StartLevel, which is
                // parsed back to a DeviceValueId.
                for (int i = min; i <= max; i++)
                {

                    PCRegHelpList.PCRegValues rv = new PCRegHelpList.PCRegValues();
                    rv.Pump = "P" + i;


                    if (_pumpControlControlInUse == YesNo.Yes)
                    {
                        DeviceValueId deviceli = EnumHelper.Parse<DeviceValueId>(string.Format(DeviceValueId.PumpControl1Pump1MonitorControlWord.ToString().Replace("1Pump1", "{0}Pump{1}"), pumpControl, i));
                        DeviceValueId deviceli2 = EnumHelper.Parse<DeviceValueId>(string.Format(DeviceValueId.PumpControl1Pump1TotalStarts.ToString().Replace("1Pump1", "{0}Pump{1}"), pumpControl, i));
                        DeviceValueId deviceli3 = EnumHelper.Parse<DeviceValueId>(string.Format(DeviceValueId.PumpControl1Pump1TodayStarts.ToString().Replace("1Pump1", "{0}Pump{1}"), pumpControl, i));
                        DeviceValueId deviceli4 = EnumHelper.Parse<DeviceValueId>(string.Format(DeviceValueId.PumpControl1Pump1YesterdayStarts.ToString().Replace("1Pump1", "{0}Pump{1}"), pumpControl, i));
                        DeviceValueId deviceli5 = EnumHelper.Parse<DeviceValueId>(string.Format(DeviceValueId.PumpControl1Pump1TotalTime.ToString().Replace("1Pump1", "{0}Pump{1}"), pumpControl, i));
                        DeviceValueId deviceli6 = EnumHelper.Parse<DeviceValueId>(string.Format(DeviceValueId.PumpControl1Pump1TodayTime.ToString().Replace("1Pump1", "{0}Pump{1}"), pumpControl, i));
                        DeviceValueId deviceli7 = EnumHelper.Parse<DeviceValueId>(string.Format(DeviceValueId.PumpControl1Pump1YesterdayTime.ToString().Replace("1Pump1", "{0}Pump{1}"), pumpControl, i));


                        DeviceIdHelpRegister = GetRegInfo.Search_RegInfoFromDeviceId(deviceli);
                        DeviceIdHelpRegister2 = GetRegInfo.Search_RegInfoFromDeviceId(deviceli2);
                        DeviceIdHelpRegister3 = GetRegInfo.Search_RegInfoFromDeviceId(deviceli3);
                        DeviceIdHelpRegister4 = GetRegInfo.Search_RegInfoFromDeviceId(deviceli4);
                        DeviceIdHelpRegister5 = GetRegInfo.Search_RegInfoFromDeviceId(deviceli5);
                        DeviceIdHelpRegister6 = GetRegInfo.Search_RegInfoFromDeviceId(deviceli6);
                        DeviceIdHelpRegister7 = GetRegInfo.Search_RegInfoFromDeviceId(deviceli7);


                        // Only the first element of each lookup result is shown in its column.
                        rv.ControlWord = DeviceIdHelpRegister[0].ToString();
                        rv.PulsesTotal = DeviceIdHelpRegister2[0].ToString();
                        rv.PulsesToday = DeviceIdHelpRegister3[0].ToString();
                        rv.PulsesYesterday = DeviceIdHelpRegister4[0].ToString();
                        rv.RunTotal = DeviceIdHelpRegister5[0].ToString();
                        rv.RunToday = DeviceIdHelpRegister6[0].ToString();
                        rv.RunYesterday = DeviceIdHelpRegister7[0].ToString();
                    }

                    else
                    {

                        // Empty strings keep these columns blank for every row when the control
                        // word is not in use.
                        rv.ControlWord = "";
                        rv.PulsesTotal = "";
                        rv.PulsesToday = "";
                        rv.PulsesYesterday = "";
                        rv.RunTotal =  "";
                        rv.RunToday = "";
                        rv.RunYesterday = "";


                    }




                    // Start and stop levels are looked up for every pump, whatever the control
                    // word setting.
                    DeviceValueId deviceli8 = EnumHelper.Parse<DeviceValueId>(string.Format(DeviceValueId.PumpControl1Pump1StartLevel.ToString().Replace("1Pump1", "{0}Pump{1}"), pumpControl, i));
                    DeviceValueId deviceli9 = EnumHelper.Parse<DeviceValueId>(string.Format(DeviceValueId.PumpControl1Pump1StopLevel.ToString().Replace("1Pump1", "{0}Pump{1}"), pumpControl, i));


                    DeviceIdHelpRegister8 = GetRegInfo.Search_RegInfoFromDeviceId(deviceli8);
                    DeviceIdHelpRegister9 = GetRegInfo.Search_RegInfoFromDeviceId(deviceli9);

                    rv.StartLevel = DeviceIdHelpRegister8[0].ToString();
                    rv.StopLevel = DeviceIdHelpRegister9[0].ToString();



                    // Rows are added in pump order, so the report lists P(min) first.
                    pclist.Add(rv);
                }

                return pclist;
            }

            catch (Exception ex)
            {

                // Any exception, for example from an empty lookup result being indexed at zero, is
                // logged, and the rows finished before it are returned.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PCRegisters and func. PCList()", ex.Message);
                return pclist;
            }


        }




        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // All value handling is done by the helper, which raises the event that the
            // constructor forwards.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// The empty delegate means raising the event never needs a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The help id comes from the hyperlink's Tag; with no Tag the help opens at its start page.
            string helpid = ((Hyperlink)sender).Tag?.ToString();

            // For pump control 2, a fixed help id replaces whatever the Tag gave.
            if (m_PumpControl == 2)
            {
                helpid = "1902041031";
            }

            MyHelp.GetHelp(helpid);

        }

        private void m_NotInUse_Unchecked_1(object sender, RoutedEventArgs e)
        {

            // The earlier lines are cleared before ShowWindow builds a new set in m_PCReportLines.
            this.m_PCReportLines.Children.Clear();
            // ShowWindow runs PCList again, so the rows and column widths are rebuilt from the
            // current fields.
            ShowWindow();

        }


    }


}
