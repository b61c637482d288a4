using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.CommonReports;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// The IO data and IO register reports (IOData, IORegister) build their rows in WPF pages and
    /// export them through classes that start a WPF wait cursor, so neither runs here. What they
    /// rest on does: each row's values are found by device value names built from the signal
    /// number, and a name missing from DeviceValueId ends that report's list early (the parse
    /// throws and the page only logs it).
    /// </summary>
    public class IOReportsTests
    {
        [Theory]
        [InlineData(32, "DigitalInput{0}Label", "DigitalInput{0}Delay", "DigitalInput{0}_NO_NC", "DigitalInput{0}CallIfAlarm",
            "OnlineDI{0}PulsesToday", "OnlineDI{0}PulsesTotal", "OnlineDI{0}PulsesYesterday", "OnlineDI{0}TimeToday", "OnlineDI{0}TimeTotal", "OnlineDI{0}TimeYesterday")]
        [InlineData(32, "DigitalOutput{0}Label", "DigitalOutput{0}Delay", "DigitalOutput{0}_NO_NC", "DigitalOutput{0}Function", "DigitalOutput{0}CloseTime",
            "OnlineDO{0}PulsesToday", "OnlineDO{0}PulsesTotal", "OnlineDO{0}PulsesYesterday", "OnlineDO{0}TimeToday", "OnlineDO{0}TimeTotal", "OnlineDO{0}TimeYesterday")]
        [InlineData(16, "AnalogInput{0}Label", "AnalogInput{0}Unit", "AnalogInput{0}Scaling4mA", "AnalogInput{0}Scaling20mA",
            "AnalogInput{0}HighAlarmLabel", "AnalogInput{0}HighAlarmValue", "AnalogInput{0}HighAlarmOnOff", "AnalogInput{0}HighAlarmCallOnOff",
            "AnalogInput{0}LowAlarmLabel", "AnalogInput{0}LowAlarmValue", "AnalogInput{0}LowAlarmOnOff", "AnalogInput{0}LowAlarmCallOnOff",
            "AnalogInputScaled{0}MaxValueToday", "AnalogInputScaled{0}MaxValueYesterday", "OnlineAI{0}ScalledValue",
            "OnlineAIHigh{0}PulsesToday", "OnlineAIHigh{0}PulsesTotal", "OnlineAIHigh{0}PulsesYesterday", "OnlineAIHigh{0}TodayTime", "OnlineAIHigh{0}TotalTime", "OnlineAIHigh{0}YesterdayTime",
            "OnlineAILow{0}PulsesToday", "OnlineAILow{0}PulsesTotal", "OnlineAILow{0}PulsesYesterday", "OnlineAILow{0}TodayTime", "OnlineAILow{0}TotalTime", "OnlineAILow{0}YesterdayTime")]
        [InlineData(16, "AnalogOutput{0}Label", "AnalogOutput{0}Unit", "AnalogOutput{0}Scaling4mA", "AnalogOutput{0}Scaling20mA", "OnlineAO{0}ScalledValue")]
        [InlineData(16, "VirtualAnalogInput{0}", "VirtualAnalogInput{0}FunctionType", "VirtualAnalogInput{0}Unit",
            "VirtualAnalogInput{0}HighAlarmSignalName", "VirtualAnalogInput{0}HighAlarmValue", "VirtualAnalogInput{0}HighAlarmCallOnOff", "VirtualAnalogInput{0}InUseHighAlarm",
            "VirtualAnalogInput{0}LowAlarmSignalName", "VirtualAnalogInput{0}LowAlarmValue", "VirtualAnalogInput{0}LowAlarmCallOnOff", "VirtualAnalogInput{0}InUseLowAlarm",
            "VirtualAnalogInputScaled{0}MaxValueToday", "VirtualAnalogInputScaled{0}MaxValueYesterday", "OnlineVAI{0}ScalledValue",
            "OnlineVAIHigh{0}PulsesToday", "OnlineVAIHigh{0}PulsesTotal", "OnlineVAIHigh{0}PulsesYesterday", "OnlineVAIHigh{0}TodayTime", "OnlineVAIHigh{0}TotalTime", "OnlineVAIHigh{0}YesterdayTime",
            "OnlineVAILow{0}PulsesToday", "OnlineVAILow{0}PulsesTotal", "OnlineVAILow{0}PulsesYesterday", "OnlineVAILow{0}TodayTime", "OnlineVAILow{0}TotalTime", "OnlineVAILow{0}YesterdayTime")]
        [InlineData(16, "LogicalExpression{0}Label", "LogicalExpression{0}OutputSignalType", "LogicalExpression{0}AlarmCallOnOff",
            "OnlineIF{0}PulsesToday", "OnlineIF{0}PulsesTotal", "OnlineIF{0}PulsesYesterday", "OnlineIF{0}TodayTime", "OnlineIF{0}TotalTime", "OnlineIF{0}YesterdayTime")]
        public void EverySignalOfAReportHasItsValueNames(int signals, params string[] patterns)
        {
            var missing = patterns.SelectMany(p => Enumerable.Range(1, signals).Select(n => string.Format(p, n)))
                .Where(x => !Enum.IsDefined(typeof(DeviceValueId), x));

            Assert.Empty(missing);
        }

        /// <summary>
        /// The pump control register report names a signal from the type and number held in the
        /// control word setup.
        /// </summary>
        [Theory]
        [InlineData(IOtypes.Digital_Input_Acronym, "DigitalInput7Label")]
        [InlineData(IOtypes.Digital_Output_Acronym, "DigitalOutput7Label")]
        [InlineData(IOtypes.Analog_Input_Acronym, "AnalogInput7Label")]
        [InlineData(IOtypes.Analog_Input_Acronym_High, "AnalogInput7HighAlarmLabel")]
        [InlineData(IOtypes.Analog_Output_Acronym, "AnalogOutput7Label")]
        [InlineData(IOtypes.Internal_Flag_Acronym, "LogicalExpression7Label")]
        [InlineData(IOtypes.Virtual_Analog_Input_Acronym, "VirtualAnalogInput7")]
        [InlineData(IOtypes.Virtual_Analog_Input_Acronym_Low, "VirtualAnalogInput7LowAlarmSignalName")]
        public void ASignalIsNamedByItsLabel(IOtypes type, string label)
        {
            var device = new UIDeviceValues();
            device[label] = "Sump level";

            Assert.Equal("Sump level", SignalName.GetSignalName(device, type, 7));
        }

        /// <summary>
        /// The IO data and IO register exports (IOSignalsData, AllRegisters) name one sheet per
        /// signal type, in an ExportToExcel book, and save it. Their rows come from WPF pages and
        /// each type's writer (DIDataExcelData, DIRegxcelData ...) starts a WPF wait cursor, so the
        /// sheets are named and made as the writers make them (CreateWorkSheet, then the data), and
        /// the book is saved as SaveWokSheet saves it (its file name comes from a WPF dialog).
        /// </summary>
        [Fact]
        public void EachSignalTypeGetsItsSheetAndTheSavedBookReadsBack()
        {
            string[] types = { "Digital_Intput", "Digital_Output", "Analog_Input", "Analog_Output", "Internal_Flag" };
            foreach (string report in new[] { "Data", "Register" })
            {
                var export = new ExportToExcel();
                export.CreateWorkBookAllSheets(types.Length - 1);
                for (int i = 0; i < types.Length; i++)
                {
                    export.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_" + types[i] + "_Acronym_" + report);
                    export.ExportWorkSheetItemXLS = i + 1;
                    Excel.Worksheet sheet = export.CreateWorkSheet();
                    Assert.NotNull(sheet);
                    export.SetWorkSheetData(sheet, 2, new[] { "Pump " + (i + 1) });
                }
                string path = Path.Combine(UITempFolders.New("ioreports"), "IO " + report + ".xlsx");
                ((Excel.Workbook)typeof(ExportToExcel).GetField("wkBook", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(export)).SaveAs(path);

                Excel.Workbook book = new Excel.Application().Workbooks.Open(path);
                string upper = report.ToUpperInvariant();
                Assert.Equal(new[] { "DI ", "DO ", "AI ", "AO ", "IF " }.Select(a => a + upper), Enumerable.Range(1, 5).Select(n => book.Worksheets[n].Name));
                Assert.Equal("Pump 5", book.Worksheets[5].Cells[2, 2].Value2);
            }
        }
    }
}
