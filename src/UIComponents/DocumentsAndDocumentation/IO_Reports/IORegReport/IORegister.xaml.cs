/*
 * Builds a WPF register report for one kind of I/O signal: digital inputs, digital outputs, analog
 * inputs, analog outputs, virtual analog inputs or internal flags. The constructor reads signal
 * counts from the device value supplier, registers the filter checkboxes and then calls
 * ShowWindow. ShowWindow picks one list builder per I/O type, and that builder adds the column
 * header label, sets the column widths and returns one row object per shown signal or alarm. The
 * rows end up in m_List, which drives both the on-screen RegisterLine rows and the Excel export.
 * Changing a filter checkbox rebuilds the whole report from current device values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.DeviceInfo;

using Dorderex.InstrumentLink.Base;


using Dorderex.InstrumentLink.UIComponents.Connect;

using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.Common.UserDirectories;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegLabels;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport
{
    /// <summary>
    /// Interaction logic for IORegister.xaml
    /// </summary>
    public partial class IORegister : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Rows from the most recent ShowWindow run, holding one of the IORegHelpList value types
        /// per entry. It stays null until a list builder has run, and the export handler writes
        /// whatever it holds at click time.
        /// </summary>
        List<object> m_List;

        /// <summary>
        /// The I/O type chosen at construction. ShowWindow and the export handler both switch on
        /// it, so it decides the list builder, the header label, the help keyword and the Excel
        /// helper class.
        /// </summary>
        CommonReports.IOtypes m_IOType;

        /// <summary>
        /// Upper bounds of the four groups of eight signals that share a status or alarm register.
        /// For example, signal 11 is above 8 and at most 16, so it falls in the "9_16" group.
        /// </summary>
        const int m_StatusAlarm1_8 = 8;
        const int m_StatusAlarm9_16 = 16;
        const int m_StatusAlarm17_24 = 24;
        const int m_StatusAlarm25_32 = 32;
        /// <summary>
        /// Help keyword passed to the help system. It keeps "0" until ShowWindow assigns the value
        /// for the current I/O type.
        /// </summary>
        string m_Keyword = "0";

        /// <summary>
        /// Number of signals of each type to list. VAI and IF default to 16 and drop to 8 for one
        /// device type. The others start at 0 and are replaced by values read from the device in
        /// the constructor, so a type whose count is never read lists nothing.
        /// </summary>
        int m_amountDO = 0;
        int m_amountVAI = 16;
        int m_amountIF = 16;
        int m_amountAI = 0;
        int m_amountAO = 0;
        int m_amountDI = 0;

        /// <summary>
        /// Exposes the live m_List reference rather than a copy. After each rebuild it points to
        /// the new list, and it is null before the first build finishes.
        /// </summary>
        public List<object> IOList
        {
            get { return this.m_List; }
        }
        /// <summary>
        /// Export helper, created anew on every export click and kept in this field so the per-type
        /// Excel data class can write into the same workbook.
        /// </summary>
        Common.ExcelOperations.ExportToExcel newExcelFile;

        /// <summary>
        /// Pixel widths of the report columns. The active list builder sets them before ShowWindow
        /// creates the rows, so DI, DO and IF use 10 columns, AI and VAI use 14 and AO uses 3.
        /// </summary>
        int[] m_columnWidth;

        /// <summary>
        /// Binds the filter checkboxes to device values and raises change notifications that this
        /// control forwards through DeviceValuesChanged.
        /// </summary>
        UIDeviceValuesContainerHelper m_ContainerHelper;

        Devices.IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Directory browser for the exported report folder. It is only created when Excel is
        /// registered on the machine, and the export button stays disabled otherwise.
        /// </summary>
        DirectoryLocations m_DirectoryObject;

        /// <summary>
        /// Setup has to run in this order: header text, counts, checkbox bindings, export panel,
        /// then the first build. Both the directory browser and the list builders depend on values
        /// set earlier in the constructor.
        /// </summary>
        public IORegister(IDeviceValueSupplier deviceValueSupplier, CommonReports.IOtypes IOtype)
        {
            string IOstring;

            InitializeComponent();
            // The header combines the type's UI text with the localized "registers" word. It is
            // set this early because the directory browser below takes its title from this text.
            m_Header.Content =  EnumResolver.GetUIText(IOtype)+ " "+ CompanyNameOEM.OEMLanguageString("Global_Registers");
            
            m_DeviceValueSupplier = deviceValueSupplier;
            m_IOType = IOtype;

            // One configured device type has only 8 virtual analog inputs and 8 internal flags and
            // skips the analog output count. Every other device type keeps 16 of each and reads
            // the AO count from the device.
            if (ConfigVersion.DeviceTypeConfiguration == DeviceType.nConnect)
            {
                m_amountVAI = 8;
                m_amountIF = 8;
            }
            else
            {
                
                // When the value is null, TryParse is never called and m_amountAO keeps 0. When
                // the value is present but not numeric, TryParse writes 0 to the out field, so an
                // unreadable count also yields an empty AO list.
                object val = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO);

                if (val != null && int.TryParse(val.ToString(), out m_amountAO))
                {
                }
            }

            // The DO, DI and AI counts follow the same pattern as AO. A missing or non-numeric
            // value leaves or sets the count at 0, so that type's report shows only its header
            // label.
            object valDO =m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO);
            if (valDO!= null && int.TryParse(valDO.ToString(),out m_amountDO))
            {
            }

            object valDI = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI);
            if (valDI != null && int.TryParse(valDI.ToString(), out m_amountDI))
            {
            }

            object valAI = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI);
            if (valAI != null && int.TryParse(valAI.ToString(), out m_amountAI))
            {
            }

            // Created after the counts are read but before ShowWindow, so the checkbox states it
            // binds are already in place when the first filter check runs.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Republishes the helper's notifications with this control as sender, so listeners see
            // the report rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            // Only the six listable I/O types get checkbox bindings. Any other type, IO_All for
            // instance, skips this step.
            if (IOtype == CommonReports.IOtypes.Digital_Input_Acronym || IOtype == CommonReports.IOtypes.Digital_Output_Acronym || IOtype == CommonReports.IOtypes.Analog_Input_Acronym || IOtype == CommonReports.IOtypes.Analog_Output_Acronym || IOtype == CommonReports.IOtypes.Virtual_Analog_Input_Acronym || IOtype == CommonReports.IOtypes.Internal_Flag_Acronym)
            {
                CommonReports.IOtypes IOTypeLocal = IOtype;

                IOstring = EnumResolver.GetUIText(IOTypeLocal);

                // The device value id is looked up by a name built from the I/O type's UI text.
                // For example, the prefix "IOReg_Default" followed by that text, which makes the
                // "show default names" checkbox state persist per I/O type.
                m_ContainerHelper.RegisterUICheckBoxComponent(this.m_DefaultName, EnumHelper.Parse<DeviceValueId>(string.Format("IOReg_Default{0}", IOstring)));
                // Only virtual analog inputs and internal flags have a "not in use" function
                // state. Only those two types therefore bind the second checkbox, and ShowWindow
                // also makes only those two show it.
                if(IOtype== CommonReports.IOtypes.Virtual_Analog_Input_Acronym ||  IOtype==CommonReports.IOtypes.Internal_Flag_Acronym)
                {
                    m_ContainerHelper.RegisterUICheckBoxComponent(this.m_NotInUse, EnumHelper.Parse<DeviceValueId>(string.Format("IOReg_NotInUse{0}", IOstring)));
                }
            }

            // Looks up the COM ProgID of Excel. When it is not registered, export is turned off
            // and no directory browser is created.
            Type oType = Type.GetTypeFromProgID("Excel.Application");
            if (oType == null)
            {
                m_Btn_Export.IsEnabled = false;
            }
            else
            {
                string header = m_Header.Content.ToString();
                // The directory browser gets the header text as its title and the
                // "IOReportsDirectory" key, the same key the export handler passes as the export
                // directory type.
                m_DirectoryObject = new DirectoryLocations(header, "IOReportsDirectory");
                this.m_DirectoryHolder.Children.Add(m_DirectoryObject);

            }

            // The first build runs only after all counts and bindings exist, because the list
            // builders read both.
            ShowWindow();
        }

        /// <summary>
        /// Rebuilds the report from scratch. It clears both panels, runs the list builder for
        /// m_IOType (which adds its header label, sets m_columnWidth and returns the rows), stores
        /// the result in m_List and adds one RegisterLine per row. Any exception is logged, and the
        /// panels keep whatever was added before the failure.
        /// </summary>
        private void ShowWindow()
        {
            List<object> inList = new List<object>();
            
            // Both panels are emptied first because every list builder adds a new header label and
            // rows. Without this, each checkbox change would stack another header and a duplicate
            // set of rows under the old ones.
            this.m_IO_LinesLabel.Children.RemoveRange(0, this.m_IO_LinesLabel.Children.Count);
            this.m_IOReportLines.Children.RemoveRange(0, this.m_IOReportLines.Children.Count);
            try
            {
                // Each case sets the help keyword and the list for its type. A type not listed
                // here leaves m_List unchanged.
                switch (m_IOType)
                {
                    case CommonReports.IOtypes.Digital_Input_Acronym:
                        this.m_Keyword = "1902041024";
                        
                        m_List = DIList();

                        break;
                    case CommonReports.IOtypes.Digital_Output_Acronym:
                        this.m_Keyword = "1902041025";
                        m_List = DOList();

                        break;
                    case CommonReports.IOtypes.Analog_Input_Acronym:
                        this.m_Keyword = "1902041026";
                        m_List = AIList();

                        break;
                    case CommonReports.IOtypes.Analog_Output_Acronym:
                        this.m_Keyword = "1902041027";
                        m_List = AOList();

                        break;
                    case CommonReports.IOtypes.Virtual_Analog_Input_Acronym:
                        this.m_Keyword = "1902041028";
                        // The "not in use" checkbox is only made visible for virtual analog inputs
                        // and internal flags, matching the extra binding made in the constructor.
                        m_NotInUse.Visibility = Visibility.Visible;
                        m_List = VAIList();

                        break;
                    case CommonReports.IOtypes.Internal_Flag_Acronym:
                        this.m_Keyword = "1902041029";
                        m_NotInUse.Visibility = Visibility.Visible;
                        m_List = IFList();

                        break;
                }

                // Rows are created only after the builder has run, because RegisterLine needs the
                // column widths the builder has just set.
                if (m_IOType != CommonReports.IOtypes.IO_All)
                {
                    foreach (object unit in m_List)
                    {

                        // Each row gets the shared width array, so all rows and the header label
                        // line up column by column.
                        CommonReports.RegisterLine IOLine = new CommonReports.RegisterLine(unit, m_columnWidth);
                        this.m_IOReportLines.Children.Add(IOLine);
                    }

                }


            }
            catch (Exception ex)
            {
                // Errors are only logged to the program log file. The report stays as built so far
                // and no message is shown to the user.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IORegister and func. ShowWindow()", ex.Message);
            }
        }

        /// <summary>
        /// Builds digital input rows for inputs 1 to m_amountDI. Inputs with no label value are
        /// skipped. Each shown input gets its status register bit, an alarm register bit when alarm
        /// calls are in use, and the register references for pulse counts and run times. A failure
        /// part way through returns the rows built so far.
        /// </summary>
        private List<object> DIList()
        {
            List<object> outList = new List<object>();
            
            try
            {
                // Ten widths, one per DI column: type, name, status, alarm, three pulse columns
                // and three run-time columns.
                m_columnWidth = new int[10] { 90, 168,115,115, 100,100, 115, 150, 150, 150 };
                DILabel diLabel = new DILabel();
                this.m_IO_LinesLabel.Children.Add(diLabel);

                // Signals are numbered from 1, matching the numbers in the device value id names,
                // for example "DigitalInput3Label".
                for (int IONum = 1; IONum <= m_amountDI; IONum++)
                {
                    object signalNameObject = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}Label", IONum)));
                    // When no value is returned, tempStr stays null and the alarm column shows
                    // the "not applicable" text.
                    object tempObj = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}CallIfAlarm", IONum)));
                    string tempStr = tempObj != null ? tempObj.ToString() : null;
                   
                    // The acronym is the same for every input. It builds both the default name
                    // compared against below and the SignalType column text.
                    string IOTypeAcronym = EnumResolver.GetUIText(CommonReports.IOtypes.Digital_Input_Acronym);

                    if (signalNameObject != null)
                    {
                        string nameContent = IOTypeAcronym +" "+ IONum;

                        // With "default name" checked, every labelled input is listed. Unchecked,
                        // inputs whose label (trailing spaces ignored) still equals the default
                        // acronym plus number are hidden. For example, if the acronym text were
                        // "DI", a label "DI 3 " would hide input 3.
                        if ((nameContent != signalNameObject.ToString().TrimEnd() && !(bool)this.m_DefaultName.IsChecked) || (bool)this.m_DefaultName.IsChecked)
                        {
                            string registerId_Number ="";
                            int signalNumber = IONum;
                            // Maps the input number to its 8-signal register group and rebases it
                            // to 1..8 within that group. For example, input 19 goes to "17_24"
                            // with signalNumber 19 - 16 = 3.
                            if (IONum <= m_StatusAlarm1_8)
                            {
                               
                                registerId_Number = "1_8";
                            }
                            else if (IONum <= m_StatusAlarm9_16)
                            {
                                signalNumber = IONum - m_StatusAlarm1_8;
                                registerId_Number = "9_16";
                            }
                            else if (IONum <= m_StatusAlarm17_24)
                            {
                                signalNumber = IONum - m_StatusAlarm9_16;
                                registerId_Number = "17_24";
                            }
                            else if (IONum <= m_StatusAlarm25_32)
                            {
                                signalNumber = IONum - m_StatusAlarm17_24;
                                registerId_Number = "25_32";
                            }

                            // Each signal takes two bits in its group register, so the bit index
                            // is twice the rebased number minus two. For example, input 11 →
                            // signalNumber 3 → bitNumber 4.
                            int bitNumber = (signalNumber - 1) * 2;
                                                      
                            DeviceValueEnums.InUseNotInUse inUSe1 = DeviceValueEnums.InUseNotInUse.NotInUse;
                            string DIAlarm = CompanyNameOEM.OEMLanguageString("Global_Not_Applicable_Abbr");

                            // The stored alarm-call setting is parsed as a number and cast to the
                            // in-use enum. A non-numeric value throws and ends the list through
                            // the catch.
                            if (tempStr != null)
                            {
                                inUSe1 = (DeviceValueEnums.InUseNotInUse)ushort.Parse(tempStr.ToString());
                            }

                            // Only inputs with alarm calls in use show an alarm register
                            // reference. Others keep the localized "not applicable" abbreviation.
                            if (inUSe1 == DeviceValueEnums.InUseNotInUse.InUse)
                            {
                                // The first entry returned for the group's alarm status id is
                                // combined with the bit index, giving text of the form
                                // "register:bit".
                                string[] alarmString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDIAlarmStatus{0}", registerId_Number)));
                                DIAlarm = alarmString[0].ToString() + ":" + bitNumber;
                            }

                            // The status register is shared by the 8 signals of a group, so its id
                            // uses the group suffix. Pulse and run-time registers are per signal
                            // and use the input number.
                            string[] StatusString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDIStatus{0}",  registerId_Number)));
                            string[] PulsTotString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDI{0}PulsesTotal", IONum)));
                            string[] PulsTodayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDI{0}PulsesToday", IONum)));
                            string[] PulsYeserdayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDI{0}PulsesYesterday", IONum)));
                            string[] RunTotString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDI{0}TimeTotal", IONum)));
                            string[] RunTodayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDI{0}TimeToday", IONum)));
                            string[] RunYeserdayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDI{0}TimeYesterday", IONum)));
                           
                            IORegReport.IORegHelpList.DIRegValues tempDIValues = new IORegReport.IORegHelpList.DIRegValues();
                            tempDIValues.SignalType = IOTypeAcronym+" "+IONum;
                            tempDIValues.SignalName = signalNameObject.ToString();
                            // Status shows the group register entry with this input's bit. For
                            // example, input 11 shows the 9_16 register entry followed by ":4".
                            tempDIValues.Status = StatusString[0].ToString() + ":" + bitNumber;
                            tempDIValues.Alarm = DIAlarm;
                            tempDIValues.PulsesTotal = PulsTotString[0].ToString();
                            tempDIValues.PulsesToday = PulsTodayrString[0].ToString();
                            tempDIValues.PulsesYesterday = PulsYeserdayrString[0].ToString();
                            tempDIValues.RunTotal = RunTotString[0].ToString();
                            tempDIValues.RunToday = RunTodayrString[0].ToString();
                            tempDIValues.RunYesterday = RunYeserdayrString[0].ToString();

                            outList.Add(tempDIValues);
                        }
                    }
                }
                return outList;
            }
            catch (Exception ex)
            {
                // On any exception the rows gathered before it are still returned. ShowWindow
                // therefore shows a shortened list rather than none.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IORegister and func. DIList()", ex.Message);
                return outList;
            }
        }


        /// <summary>
        /// Builds digital output rows for outputs 1 to m_amountDO, with the same label filter and
        /// register grouping as the digital inputs. Outputs have no alarm column. Instead they have
        /// a "set" column that references the same status register as the status column at a
        /// different bit.
        /// </summary>
        private List<object> DOList()
        {
            List<object> outList = new List<object>();
            
            try
            {
                m_columnWidth = new int[10] { 100, 168,115, 115, 100, 100, 115, 150, 150,150};
                DOLabel diLabel = new DOLabel();
                this.m_IO_LinesLabel.Children.Add(diLabel);

                for (int IONum = 1; IONum <= m_amountDO; IONum++)
                {
                    
                    object signalNameObject = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Label", IONum)));
                    string IOTypeAcronym = EnumResolver.GetUIText(CommonReports.IOtypes.Digital_Output_Acronym);
                    
                    if (signalNameObject != null)
                    {
                        string nameContent = IOTypeAcronym + " " + IONum;

                        // Same rule as for inputs: checked lists every labelled output, and
                        // unchecked hides outputs whose label equals the default acronym and
                        // number.
                        if ((nameContent != signalNameObject.ToString().TrimEnd() && !(bool)this.m_DefaultName.IsChecked) || (bool)this.m_DefaultName.IsChecked)
                        {
                            string registerId_Number = "";
                            int signalNumber = IONum;
                            if (IONum <= m_StatusAlarm1_8)
                            {

                                registerId_Number = "1_8";
                            }
                            else if (IONum <= m_StatusAlarm9_16)
                            {
                                signalNumber = IONum - m_StatusAlarm1_8;
                                registerId_Number = "9_16";
                            }
                            else if (IONum <= m_StatusAlarm17_24)
                            {
                                signalNumber = IONum - m_StatusAlarm9_16;
                                registerId_Number = "17_24";
                            }
                            else if (IONum <= m_StatusAlarm25_32)
                            {
                                signalNumber = IONum - m_StatusAlarm17_24;
                                registerId_Number = "25_32";
                            }

                            string[] StatusString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDOStatus{0}", registerId_Number)));
                            string[] PulsTotString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}PulsesTotal", IONum)));
                            string[] PulsTodayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}PulsesToday", IONum)));
                            string[] PulsYeserdayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}PulsesYesterday", IONum)));
                            string[] RunTotString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}TimeTotal", IONum)));
                            string[] RunTodayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}TimeToday", IONum)));
                            string[] RunYeserdayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineDO{0}TimeYesterday", IONum)));
                            // The status bit uses two bits per output. The set bit uses one bit
                            // per output in the same register. For example, output 11 →
                            // signalNumber 3 → status bit 4 and set bit 2.
                            int bitNumber = (signalNumber - 1) * 2;
                            int setBitNumber = (signalNumber - 1); //0,1,2,3,4,5,6,7
                            IORegReport.IORegHelpList.DORegValues tempDOValues = new IORegReport.IORegHelpList.DORegValues();
                            tempDOValues.SignalType = IOTypeAcronym + " " + IONum;
                            tempDOValues.SignalName = signalNameObject.ToString();
                            tempDOValues.Status = StatusString[0].ToString() + ":" + bitNumber;
                            // The set column uses the status register's first entry, not a
                            // separate register id, followed by the single-bit index.
                            tempDOValues.Set = StatusString[0].ToString() + ":" + setBitNumber;
                            tempDOValues.PulsesTotal = PulsTotString[0].ToString();
                            tempDOValues.PulsesToday = PulsTodayrString[0].ToString();
                            tempDOValues.PulsesYesterday = PulsYeserdayrString[0].ToString();
                            tempDOValues.RunTotal = RunTotString[0].ToString();
                            tempDOValues.RunToday = RunTodayrString[0].ToString();
                            tempDOValues.RunYesterday = RunYeserdayrString[0].ToString();
                            outList.Add(tempDOValues);
                        }
                    }
                }
                return outList;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IORegister and func. DOList()", ex.Message);
                return outList;
            }
        }


        /// <summary>
        /// Builds analog input rows for inputs 1 to m_amountAI. Each shown input adds a main row
        /// with scaled value and daily maxima. It then adds an optional high-alarm row and an
        /// optional low-alarm row, each with status, alarm, setpoint, pulse and run-time register
        /// references. The row order is input, high, low.
        /// </summary>
        private List<object> AIList()
        {
            List<object> outList = new List<object>();
            try
            {
                // Fourteen widths cover the union of main-row and alarm-row columns. Each row
                // leaves blank the columns that belong to the other kind of row.
                m_columnWidth = new int[14] { 90, 168, 115, 115, 80, 100, 100, 115, 150, 150, 168, 100, 155, 150 };
                AILabel AILabel = new AILabel();
                this.m_IO_LinesLabel.Children.Add(AILabel);

                for (int IONum = 1; IONum <= m_amountAI; IONum++)
                {

                    object signalNameObject = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Label", IONum)));
                    
                    string IOTypeAcronym = EnumResolver.GetUIText(CommonReports.IOtypes.Analog_Input_Acronym);

                    if (signalNameObject != null)
                    {
                        string nameContent = IOTypeAcronym + " " + IONum;

                        if ((nameContent != signalNameObject.ToString().TrimEnd() && !(bool)this.m_DefaultName.IsChecked) || (bool)this.m_DefaultName.IsChecked)
                        {

                            string[] ScalledValueString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAI{0}ScalledValue", IONum)));
                            string[] MaxValueT = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInputScaled{0}MaxValueToday", IONum)));
                            string[] MaxValueY = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInputScaled{0}MaxValueYesterday", IONum)));

                            IORegReport.IORegHelpList.AIRegValues tempAIValues = new IORegReport.IORegHelpList.AIRegValues();
                            // The bullet "•" marks the main input row, and the alarm rows below it
                            // use " ◦" so they read as its sub-entries.
                            tempAIValues.SignalType = "•"+IOTypeAcronym + " " + IONum;
                            tempAIValues.SignalName = signalNameObject.ToString();
                            // The main row only carries the scaled value and the maxima, so the
                            // alarm-related columns are set to empty strings to keep them blank in
                            // the row and in the export.
                            tempAIValues.Alarm = "";
                            tempAIValues.Setpoint = "";
                            tempAIValues.PulsesTotal = "";
                            tempAIValues.PulsesToday ="";
                            tempAIValues.PulsesYesterday = "";
                            tempAIValues.RunTotal ="";
                            tempAIValues.RunToday = "";
                            tempAIValues.RunYesterday = "";
                            tempAIValues.ScaledValue = ScalledValueString[0].ToString();
                            tempAIValues.MaxScaledValueToday = MaxValueT[0].ToString();
                            tempAIValues.MaxScaledValueYesterday = MaxValueY[0].ToString();
                            outList.Add(tempAIValues);

                            // Analog inputs are mapped to the 1_8 and 9_16 register groups. For
                            // example, input 12 → "9_16" with signalNumber 4, giving bitNumber 6
                            // below.
                            string registerId_Number = "";
                            int signalNumber = IONum;
                            if (IONum <= m_StatusAlarm1_8)
                            {
                                registerId_Number = "1_8";
                            }
                            else if (IONum <= m_StatusAlarm9_16)
                            {
                                signalNumber = IONum - m_StatusAlarm1_8;
                                registerId_Number = "9_16";
                            }


                            // The high-alarm row is added only when the stored on/off value parses
                            // to Yes. A missing value counts as No, and a non-numeric value throws
                            // and ends the list through the catch.
                            DeviceValueEnums.YesNo HighAlarmOnOff = DeviceValueEnums.YesNo.No;                            
                            object highAlarmValue = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}HighAlarmOnOff", IONum)));
                            string highAlarmObject = highAlarmValue != null ? highAlarmValue.ToString() : null;

                            if (highAlarmObject != null)
                            {
                                HighAlarmOnOff = (DeviceValueEnums.YesNo)ushort.Parse(highAlarmObject.ToString());
                            }

                            if (HighAlarmOnOff == DeviceValueEnums.YesNo.Yes)
                            {
                                // The alarm row's name column uses the high alarm's own label
                                // instead of the input label.
                                string highAlarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}HighAlarmLabel", IONum))).ToString();

                                DeviceValueEnums.InUseNotInUse inuse = DeviceValueEnums.InUseNotInUse.NotInUse;
                                // The null-conditional call means a missing alarm-call value
                                // leaves the alarm as NotInUse, so the alarm column shows the "not
                                // applicable" text.
                                string highAlarmCallOnOff = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}HighAlarmCallOnOff", IONum)))?.ToString();
                                if (highAlarmCallOnOff != null)
                                {
                                    inuse = (DeviceValueEnums.InUseNotInUse)ushort.Parse(highAlarmCallOnOff.ToString());
                                }


                                int bitNumber = (signalNumber - 1) * 2;
                                string AlarmBit = CompanyNameOEM.OEMLanguageString("Global_Not_Applicable_Abbr");

                                if (inuse == DeviceValueEnums.InUseNotInUse.InUse)
                                {
                                    string[] AlarmString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHighAlarmStatus{0}", registerId_Number)));

                                    AlarmBit = AlarmString[0].ToString() + ":" + bitNumber;
                                }

                                // High status and alarm registers are per group and carry the bit
                                // index. Setpoint, pulse and time registers are per input number.
                                string[] StatusAString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHighStatus{0}", registerId_Number)));
                                string[] SetpointString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}HighAlarmValue", IONum)));
                                string[] PulsTotString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}PulsesTotal", IONum)));
                                string[] PulsTodayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}PulsesToday", IONum)));
                                string[] PulsYeserdayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}PulsesYesterday", IONum)));
                                string[] TotTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}TotalTime", IONum)));
                                string[] TodayTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}TodayTime", IONum)));
                                string[] YesterdatTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}YesterdayTime", IONum)));

                                IORegReport.IORegHelpList.AIRegValues tempHvobj = new IORegReport.IORegHelpList.AIRegValues();
                                // The type column reads as a sub-entry: " ◦", the acronym, the
                                // input number and the localized "high" abbreviation.
                                tempHvobj.SignalType =" ◦"+ IOTypeAcronym + " " + IONum +" "+CompanyNameOEM.OEMLanguageString("Global_High_abr");
                                tempHvobj.SignalName = highAlarmName;
                                tempHvobj.Status = StatusAString[0].ToString() + ":" + bitNumber;
                                tempHvobj.Alarm = AlarmBit;
                                tempHvobj.Setpoint = SetpointString[0].ToString();
                                tempHvobj.PulsesTotal = PulsTotString[0].ToString();
                                tempHvobj.PulsesToday = PulsTodayrString[0].ToString();
                                tempHvobj.PulsesYesterday = PulsYeserdayrString[0].ToString();
                                tempHvobj.RunTotal = TotTimeString[0].ToString();
                                tempHvobj.RunToday = TodayTimeString[0].ToString();
                                tempHvobj.RunYesterday = YesterdatTimeString[0].ToString();
                                // The scaled-value columns belong to the main row and are left
                                // blank here.
                                tempHvobj.ScaledValue ="";
                                tempHvobj.MaxScaledValueToday = "";
                                tempHvobj.MaxScaledValueYesterday = "";
                                outList.Add(tempHvobj);
                            }

                            // The low alarm follows the same steps as the high alarm but uses the
                            // low ids, the low label and the "low" abbreviation. Both alarms share
                            // the same group and bit index.
                            DeviceValueEnums.YesNo LowAlarmOnOff = DeviceValueEnums.YesNo.No;
                            string lowAlarmObject = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}LowAlarmOnOff", IONum)))?.ToString();
                            if (lowAlarmObject != null)
                            {
                                LowAlarmOnOff = (DeviceValueEnums.YesNo)ushort.Parse(lowAlarmObject.ToString());
                            }

                            if (LowAlarmOnOff == DeviceValueEnums.YesNo.Yes)
                            {
                                string LowAlarmName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}LowAlarmLabel", IONum))).ToString();

                                DeviceValueEnums.InUseNotInUse inuse = DeviceValueEnums.InUseNotInUse.NotInUse;
                                string highAlarmCallOnOff = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}LowAlarmCallOnOff", IONum)))?.ToString();
                                if (highAlarmCallOnOff != null)
                                {
                                    inuse = (DeviceValueEnums.InUseNotInUse)ushort.Parse(highAlarmCallOnOff.ToString());
                                }

                                int bitNumber = (signalNumber - 1) * 2;
                                string AlarmBit = CompanyNameOEM.OEMLanguageString("Global_Not_Applicable_Abbr");

                                if (inuse == DeviceValueEnums.InUseNotInUse.InUse)
                                {
                                    string[] AlarmString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAILowAlarmStatus{0}", registerId_Number)));

                                    AlarmBit = AlarmString[0].ToString() + ":" + bitNumber;
                                }

                                string[] StatusAString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAILowStatus{0}", registerId_Number)));
                                string[] SetpointString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}LowAlarmValue", IONum)));
                                string[] PulsTotalString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAILow{0}PulsesTotal", IONum)));
                                string[] PulsTodayString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAILow{0}PulsesToday", IONum)));
                                string[] PulsYesterdayString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAILow{0}PulsesYesterday", IONum)));
                                string[] TotalTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAILow{0}TotalTime", IONum)));
                                string[] TodayTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAILow{0}TodayTime", IONum)));
                                string[] YesterdayTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAILow{0}YesterdayTime", IONum)));

                                IORegReport.IORegHelpList.AIRegValues tempLVobj = new IORegReport.IORegHelpList.AIRegValues();
                                tempLVobj.SignalType = " ◦"+IOTypeAcronym + " " + IONum + " " + CompanyNameOEM.OEMLanguageString("Global_Low_abr");
                                tempLVobj.SignalName = LowAlarmName;
                                tempLVobj.Status = StatusAString[0].ToString() + ":" + bitNumber;
                                tempLVobj.Alarm = AlarmBit;
                                tempLVobj.Setpoint = SetpointString[0].ToString();
                                tempLVobj.PulsesTotal = PulsTotalString[0].ToString();
                                tempLVobj.PulsesToday = PulsTodayString[0].ToString();
                                tempLVobj.PulsesYesterday = PulsYesterdayString[0].ToString();
                                tempLVobj.RunTotal = TotalTimeString[0].ToString();
                                tempLVobj.RunToday = TodayTimeString[0].ToString();
                                tempLVobj.RunYesterday = YesterdayTimeString[0].ToString();
                                tempLVobj.ScaledValue = "";
                                tempLVobj.MaxScaledValueToday = "";
                                tempLVobj.MaxScaledValueYesterday = "";
                                outList.Add(tempLVobj);
                            }

                        }
                    }
                }
                return outList;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IORegister and func. AIList()", ex.Message);
                return outList;
            }
        }


        /// <summary>
        /// Builds analog output rows for outputs 1 to m_amountAO with the same label filter as the
        /// other physical signals. Each row holds only type, name and the scaled-value register
        /// reference, which is why this report has three columns.
        /// </summary>
        private List<object> AOList()
        {
            List<object> outList = new List<object>();
            try
            {
                // Three widths match the three AO columns: type, name and scaled value.
                m_columnWidth = new int[3] { 90, 170, 100};
                
                AOLabel AOLabel = new AOLabel();
                this.m_IO_LinesLabel.Children.Add(AOLabel);
                for (int IONum = 1; IONum <= m_amountAO; IONum++)
                {

                    object signalNameObject = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Label", IONum)));
                    string IOTypeAcronym = EnumResolver.GetUIText(CommonReports.IOtypes.Analog_Output_Acronym);

                    if (signalNameObject != null)
                    {
                        string nameContent = IOTypeAcronym + " " + IONum;

                        if ((nameContent != signalNameObject.ToString().TrimEnd() && !(bool)this.m_DefaultName.IsChecked) || (bool)this.m_DefaultName.IsChecked)
                        {

                            string[] ScalledValueString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAO{0}ScalledValue", IONum)));
                           
                            IORegReport.IORegHelpList.AORegValues tempAOValues = new IORegReport.IORegHelpList.AORegValues();
                            tempAOValues.SignalType = IOTypeAcronym + " " + IONum;
                            tempAOValues.SignalName = signalNameObject.ToString();
                            tempAOValues.ScaledValue = ScalledValueString[0].ToString();
                            outList.Add(tempAOValues);
                            
                        }
                    }
                }
                return outList;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IORegister and func. AOList()", ex.Message);
                return outList;
            }
        }


        /// <summary>
        /// Builds virtual analog input rows for inputs 1 to m_amountVAI. These have the same
        /// main-row, high-alarm and low-alarm structure as analog inputs, but read their alarm
        /// settings from the virtual input ids. The show/hide rule also takes the function type and
        /// the "not in use" checkbox into account.
        /// </summary>
        private List<object> VAIList()
        {
            List<object> outList = new List<object>();
            try
            {
                m_columnWidth = new int[14] { 90, 168, 115, 115, 80, 100, 100, 115, 150, 150, 168, 100, 155, 150 };
                VAILabel oLabel = new VAILabel();
                this.m_IO_LinesLabel.Children.Add(oLabel);

                for (int IONum = 1; IONum <= m_amountVAI; IONum++)
                {

                    // Unlike the physical types, the label id has no "Label" suffix. The name is
                    // read from "VirtualAnalogInput" followed by the number.
                    object signalNameObject = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}", IONum)));
                    // The function type is read and parsed for every input before the label check.
                    // A missing value fails on the ToString call and a non-numeric value fails on
                    // ushort.Parse, and either ends the list through the catch.
                    string tempFunStr = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}FunctionType", IONum))).ToString();
                    DeviceValueEnums.FunctionType fType = (DeviceValueEnums.FunctionType)ushort.Parse(tempFunStr.ToString());
                    string IOTypeAcronym = EnumResolver.GetUIText(CommonReports.IOtypes.Virtual_Analog_Input_Acronym);

                    if (signalNameObject != null)
                    {
                        string nameContent = IOTypeAcronym + " " + IONum;

                        // An input is hidden when any of these hold: both checkboxes are checked;
                        // the label is the default and the function type is NotInUse; the type is
                        // NotInUse and "not in use" is checked; or the label is the default and
                        // "default name" is checked. So here, checking "default name" hides
                        // default-named inputs.
                        bool noShow = (this.m_DefaultName.IsChecked ==true && this.m_NotInUse.IsChecked==true) || (nameContent == signalNameObject.ToString().TrimEnd() && fType == DeviceValueEnums.FunctionType.NotInUse) 
                            ||(fType == DeviceValueEnums.FunctionType.NotInUse && this.m_NotInUse.IsChecked == true) || (nameContent == signalNameObject.ToString().TrimEnd() && (bool)this.m_DefaultName.IsChecked);

                        if (!noShow)

                        {
                            

                            string[] ScalledValueString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAI{0}ScalledValue", IONum)));
                            string[] MaxValueT = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInputScaled{0}MaxValueToday", IONum)));
                            string[] MaxValueY = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInputScaled{0}MaxValueYesterday", IONum)));

                            IORegReport.IORegHelpList.VAIRegValues tempVAIValues = new IORegReport.IORegHelpList.VAIRegValues();
                            // The main row is marked " •" and its alarm rows " ◦", following the
                            // analog input layout.
                            tempVAIValues.SignalType = " •"+ IOTypeAcronym + " " + IONum;
                            tempVAIValues.SignalName = signalNameObject.ToString();
                            tempVAIValues.Alarm = "";
                            tempVAIValues.Setpoint = "";
                            tempVAIValues.PulsesTotal = "";
                            tempVAIValues.PulsesToday = "";
                            tempVAIValues.PulsesYesterday = "";
                            tempVAIValues.RunTotal = "";
                            tempVAIValues.RunToday = "";
                            tempVAIValues.RunYesterday = "";
                            tempVAIValues.ScaledValue = ScalledValueString[0].ToString();
                            tempVAIValues.MaxScaledValueToday = MaxValueT[0].ToString();
                            tempVAIValues.MaxScaledValueYesterday = MaxValueY[0].ToString();
                            outList.Add(tempVAIValues);

                            // Virtual inputs use the 1_8 and 9_16 register groups, with
                            // signalNumber rebased to 1..8 inside a group.
                            string registerId_Number = "";
                            int signalNumber = IONum;
                            if (IONum <= m_StatusAlarm1_8)
                            {
                                registerId_Number = "1_8";
                            }
                            else if (IONum <= m_StatusAlarm9_16)
                            {
                                signalNumber = IONum - m_StatusAlarm1_8;
                                registerId_Number = "9_16";
                            }

                            // The "in use" setting for the high alarm decides whether its row is
                            // added. A missing value counts as No.
                            DeviceValueEnums.YesNo highInUse = DeviceValueEnums.YesNo.No;
                            string highInUseString = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}InUseHighAlarm", IONum)))?.ToString();
                            if (highInUseString != null)
                            {
                                highInUse = (DeviceValueEnums.YesNo)ushort.Parse(highInUseString.ToString());
                            }

                            if (highInUse== DeviceValueEnums.YesNo.Yes)
                            {
                                // The alarm row shows the alarm's own signal name, read without a
                                // null check, so this value has to be present when the alarm is in
                                // use.
                                string HighAlaName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}HighAlarmSignalName", IONum))).ToString();
                                
                                DeviceValueEnums.InUseNotInUse inuse = DeviceValueEnums.InUseNotInUse.NotInUse;
                                string highAlarmCallOnOff = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}HighAlarmCallOnOff", IONum)))?.ToString();
                                if (highAlarmCallOnOff != null)
                                {
                                    inuse = (DeviceValueEnums.InUseNotInUse)ushort.Parse(highAlarmCallOnOff.ToString());
                                }


                                int bitNumber = (signalNumber - 1) * 2;
                                string AlarmBit = CompanyNameOEM.OEMLanguageString("Global_Not_Applicable_Abbr");

                                if (inuse == DeviceValueEnums.InUseNotInUse.InUse)
                                {
                                    // When the alarm call is in use, the alarm column gets the
                                    // group's high-alarm status register entry with the two-bit
                                    // index. Otherwise it keeps the "not applicable" text.
                                    string[] AlarmString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAIHighAlarmStatus{0}", registerId_Number)));

                                    AlarmBit = AlarmString[0].ToString() + ":" + bitNumber;
                                }

                                string[] StatusAString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAIHighStatus{0}", registerId_Number)));
                                string[] SetpointString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}HighAlarmValue", IONum)));
                                string[] PulsTotString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAIHigh{0}PulsesTotal", IONum)));
                                string[] PulsTodayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAIHigh{0}PulsesToday", IONum)));
                                string[] PulsYeserdayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAIHigh{0}PulsesYesterday", IONum)));
                                string[] TotTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAIHigh{0}TotalTime", IONum)));
                                string[] TodayTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAIHigh{0}TodayTime", IONum)));
                                string[] YesterdatTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAIHigh{0}YesterdayTime", IONum)));

                                IORegReport.IORegHelpList.VAIRegValues tempHvobj = new IORegReport.IORegHelpList.VAIRegValues();
                                tempHvobj.SignalType = " ◦" + IOTypeAcronym + " " + IONum + " " + CompanyNameOEM.OEMLanguageString("Global_High_abr");
                                tempHvobj.SignalName = HighAlaName;
                                tempHvobj.Status = StatusAString[0].ToString() + ":" + bitNumber;
                                tempHvobj.Alarm = AlarmBit;
                                tempHvobj.Setpoint = SetpointString[0].ToString();
                                tempHvobj.PulsesTotal = PulsTotString[0].ToString();
                                tempHvobj.PulsesToday = PulsTodayrString[0].ToString();
                                tempHvobj.PulsesYesterday = PulsYeserdayrString[0].ToString();
                                tempHvobj.RunTotal = TotTimeString[0].ToString();
                                tempHvobj.RunToday = TodayTimeString[0].ToString();
                                tempHvobj.RunYesterday = YesterdatTimeString[0].ToString();
                                tempHvobj.ScaledValue = "";
                                tempHvobj.MaxScaledValueToday = "";
                                tempHvobj.MaxScaledValueYesterday = "";
                                outList.Add(tempHvobj);
                            }


                            // The low alarm mirrors the high alarm with the low ids and the "low"
                            // abbreviation. The same group and bit index apply.
                            DeviceValueEnums.YesNo lowInUse = DeviceValueEnums.YesNo.No;
                            string lowInUseString = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}InUseLowAlarm", IONum)))?.ToString();
                            if (lowInUseString != null)
                            {
                                lowInUse = (DeviceValueEnums.YesNo)ushort.Parse(lowInUseString.ToString());
                            }
                            if (lowInUse== DeviceValueEnums.YesNo.Yes)
                            {
                                string LowAlaName = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}LowAlarmSignalName", IONum))).ToString();
                                
                                DeviceValueEnums.InUseNotInUse inuse = DeviceValueEnums.InUseNotInUse.NotInUse;
                                string highAlarmCallOnOff = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}LowAlarmCallOnOff", IONum)))?.ToString();
                                if (highAlarmCallOnOff != null)
                                {
                                    inuse = (DeviceValueEnums.InUseNotInUse)ushort.Parse(highAlarmCallOnOff.ToString());
                                }


                                int bitNumber = (signalNumber - 1) * 2;
                                string AlarmBit = CompanyNameOEM.OEMLanguageString("Global_Not_Applicable_Abbr");

                                if (inuse == DeviceValueEnums.InUseNotInUse.InUse)
                                {
                                    string[] AlarmString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAILowAlarmStatus{0}", registerId_Number)));

                                    AlarmBit = AlarmString[0].ToString() + ":" + bitNumber;
                                }

                                string[] StatusAString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAILowStatus{0}", registerId_Number)));
                                string[] SetpointString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}LowAlarmValue", IONum)));
                                string[] PulsTotalString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAILow{0}PulsesTotal", IONum)));
                                string[] PulsTodayString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAILow{0}PulsesToday", IONum)));
                                string[] PulsYesterdayString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAILow{0}PulsesYesterday", IONum)));
                                string[] TotalTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAILow{0}TotalTime", IONum)));
                                string[] TodayTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAILow{0}TodayTime", IONum)));
                                string[] YesterdayTimeString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineVAILow{0}YesterdayTime", IONum)));

                                IORegReport.IORegHelpList.VAIRegValues tempLVobj = new IORegReport.IORegHelpList.VAIRegValues();
                                tempLVobj.SignalType = " ◦" + IOTypeAcronym + " " + IONum + " " + CompanyNameOEM.OEMLanguageString("Global_Low_abr");
                                tempLVobj.SignalName = LowAlaName;
                                tempLVobj.Status = StatusAString[0].ToString() + ":" + bitNumber;
                                tempLVobj.Alarm = AlarmBit;
                                tempLVobj.Setpoint = SetpointString[0].ToString();
                                tempLVobj.PulsesTotal = PulsTotalString[0].ToString();
                                tempLVobj.PulsesToday = PulsTodayString[0].ToString();
                                tempLVobj.PulsesYesterday = PulsYesterdayString[0].ToString();
                                tempLVobj.RunTotal = TotalTimeString[0].ToString();
                                tempLVobj.RunToday = TodayTimeString[0].ToString();
                                tempLVobj.RunYesterday = YesterdayTimeString[0].ToString();
                                tempLVobj.ScaledValue = "";
                                tempLVobj.MaxScaledValueToday = "";
                                tempLVobj.MaxScaledValueYesterday = "";
                                outList.Add(tempLVobj);
                            }

                        }
                    }
                }
                return outList;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IORegister and func. VAIList()", ex.Message);
                return outList;
            }
        }

        /// <summary>
        /// Builds internal flag rows for flags 1 to m_amountIF. These use the same show/hide rule
        /// as virtual analog inputs, with the output signal type instead of the function type. Each
        /// row has the same column layout and the same four-group register mapping and bit indexing
        /// as digital inputs.
        /// </summary>
        private List<object> IFList()
        {
            List<object> outList = new List<object>();
            try
            {
                // Ten widths match the IF columns: type, name, status, alarm, three pulse columns
                // and three run-time columns.
                m_columnWidth = new int[10] { 100, 168,115,115, 100,100, 115, 150, 150,150};
                IFLabel IFLabel = new IFLabel();
                this.m_IO_LinesLabel.Children.Add(IFLabel);
                for (int IONum = 1; IONum <= m_amountIF; IONum++)
                {

                    // Flag labels and settings are read from the "LogicalExpression" ids that
                    // share the flag's number.
                    object signalNameObject = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Label", IONum)));
                    object tempSignalType = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}OutputSignalType", IONum)));
                    // The signal type is read and parsed for every flag, even hidden ones. A
                    // missing value counts as NotInUse; a non-numeric one ends the list through
                    // the catch.
                    DeviceValueEnums.DigitalOutputAndIntFlag signalType = DeviceValueEnums.DigitalOutputAndIntFlag.NotInUse;
                    if (tempSignalType != null)
                    {
                        signalType = (DeviceValueEnums.DigitalOutputAndIntFlag)ushort.Parse(tempSignalType.ToString());
                    }
                    // A missing alarm-call value gives null here, which later leaves the alarm
                    // column at "not applicable".
                    string tempStr = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}AlarmCallOnOff", IONum)))?.ToString();
                    string IOTypeAcronym = EnumResolver.GetUIText(CommonReports.IOtypes.Internal_Flag_Acronym);

                    if (signalNameObject != null)
                    {
                        string nameContent = IOTypeAcronym + " " + IONum;

                        // A flag is hidden when both checkboxes are checked, when its label is the
                        // default and its signal type is NotInUse, when its type is NotInUse and
                        // "not in use" is checked, or when its label is the default and "default
                        // name" is checked.
                        bool noShow = ((this.m_DefaultName.IsChecked==true) && (this.m_NotInUse.IsChecked==true)) 
                            || (nameContent == signalNameObject.ToString().TrimEnd() && signalType == DeviceValueEnums.DigitalOutputAndIntFlag.NotInUse)
                            ||(signalType == DeviceValueEnums.DigitalOutputAndIntFlag.NotInUse && (bool)this.m_NotInUse.IsChecked) || (nameContent == signalNameObject.ToString().TrimEnd() && (bool)this.m_DefaultName.IsChecked);

                        if (!noShow)
                        {
                            // Flags use all four 8-signal groups. For example, flag 27 → "25_32"
                            // with signalNumber 27 - 24 = 3.
                            string registerId_Number = "";
                            int signalNumber = IONum;
                            if (IONum <= m_StatusAlarm1_8)
                            {

                                registerId_Number = "1_8";
                            }
                            else if (IONum <= m_StatusAlarm9_16)
                            {
                                signalNumber = IONum - m_StatusAlarm1_8;
                                registerId_Number = "9_16";
                            }
                            else if (IONum <= m_StatusAlarm17_24)
                            {
                                signalNumber = IONum - m_StatusAlarm9_16;
                                registerId_Number = "17_24";
                            }
                            else if (IONum <= m_StatusAlarm25_32)
                            {
                                signalNumber = IONum - m_StatusAlarm17_24;
                                registerId_Number = "25_32";
                            }



                            // Two bits per flag within the group register. Flag 27 → signalNumber
                            // 3 → bitNumber 4.
                            int bitNumber = (signalNumber - 1) * 2;
                            
                            DeviceValueEnums.InUseNotInUse inUSe = DeviceValueEnums.InUseNotInUse.NotInUse;
                            string AlarmBit = CompanyNameOEM.OEMLanguageString("Global_Not_Applicable_Abbr");

                            if (tempStr != null)
                            {
                                inUSe = (DeviceValueEnums.InUseNotInUse)ushort.Parse(tempStr.ToString());
                            }

                            // The alarm column references the group's alarm status register only
                            // when alarm calls are in use for this flag.
                            if (inUSe == DeviceValueEnums.InUseNotInUse.InUse)
                            {
                                string[] AlarmString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineIFAlarmStatus{0}", registerId_Number)));

                                AlarmBit = AlarmString[0].ToString() + ":" + bitNumber;
                            }

                            // The status register is per group and gets the bit index. The pulse
                            // and time registers are per flag.
                            string[] StatusString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineIFStatus{0}", registerId_Number)));
                            string[] PulsTotString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineIF{0}PulsesTotal", IONum)));
                            string[] PulsTodayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineIF{0}PulsesToday", IONum)));
                            string[] PulsYeserdayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineIF{0}PulsesYesterday", IONum)));
                            string[] RunTotString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineIF{0}TotalTime", IONum)));
                            string[] RunTodayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineIF{0}TodayTime", IONum)));
                            string[] RunYeserdayrString = GetRegInfo.Search_RegInfoFromDeviceId(EnumHelper.Parse<DeviceValueId>(string.Format("OnlineIF{0}YesterdayTime", IONum)));
                            
                            IORegReport.IORegHelpList.IFRegValues tempIFValues = new IORegReport.IORegHelpList.IFRegValues();
                            tempIFValues.SignalType = IOTypeAcronym + " " + IONum;
                            tempIFValues.SignalName = signalNameObject.ToString();
                            tempIFValues.Status = StatusString[0].ToString() + ":" + bitNumber;
                            tempIFValues.Alarm = AlarmBit;
                            tempIFValues.PulsesTotal = PulsTotString[0].ToString();
                            tempIFValues.PulsesToday = PulsTodayrString[0].ToString();
                            tempIFValues.PulsesYesterday = PulsYeserdayrString[0].ToString();
                            tempIFValues.RunTotal = RunTotString[0].ToString();
                            tempIFValues.RunToday = RunTodayrString[0].ToString();
                            tempIFValues.RunYesterday = RunYeserdayrString[0].ToString();

                            outList.Add(tempIFValues);

                        }
                    }
                }
                return outList;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IORegister and func. IFList()", ex.Message);
                return outList;
            }
        }


        /// <summary>
        /// This module cleans the panels
        /// </summary>
        private void CleanStackPanel(List<StackPanel> cleanHolders)
        {
            try
            {
                // Runs 1-based over the list and clears entry i - 1, so every panel in the list is
                // emptied once. Errors are logged and the remaining panels stay as they are.
                for (int i = 1; i <= cleanHolders.Count; i++)
                {
                    cleanHolders[i - 1].Children.RemoveRange(0, cleanHolders[i - 1].Children.Count);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoAlarmCode and func. CleanStackPanel()", ex.Message);
            }
        }

        /// <summary>
        /// Exports the register list to an Excel file
        /// </summary>
        private void m_Btn_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A fresh export helper is created per click and pointed at the user's IO reports
                // directory under the same directory key the browser panel uses.
                newExcelFile = new Common.ExcelOperations.ExportToExcel();
                newExcelFile.ExportDirectoryNameXLS = UserVariable.IOReportsDirectory;
                newExcelFile.ExportDirectoryTypeXLS = "IOReportsDirectory";

                // Each case uses one localized string for both file name and sheet name. It
                // creates the workbook, lets the type's Excel data class write m_List and then
                // saves, so the export holds exactly the rows currently shown with the current
                // filters.
                switch (m_IOType)
                {
                    case CommonReports.IOtypes.Digital_Output_Acronym:

                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym_Register");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym_Register");
                        // The workbook must exist before the data class writes into it through the
                        // shared helper, and saving comes last.
                        newExcelFile.CreateWorkBookAllSheets(0);
                        IORegReport.IORegHelpList.DORegxcelData CreateExcelDor = new IORegReport.IORegHelpList.DORegxcelData(m_List, this.newExcelFile);
                        CreateExcelDor.ExcelExportData();
                        newExcelFile.SaveWokSheet(DocType.Excel);
                        break;
                    case CommonReports.IOtypes.Digital_Input_Acronym:
                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Intput_Acronym_Register");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Intput_Acronym_Register");
                        newExcelFile.CreateWorkBookAllSheets(0);
                        IORegReport.IORegHelpList.DIRegxcelData CreateExceldir = new IORegReport.IORegHelpList.DIRegxcelData(m_List, this.newExcelFile);
                        CreateExceldir.ExcelExportData();
                        newExcelFile.SaveWokSheet(DocType.Excel);
                        break;
                    case CommonReports.IOtypes.Analog_Input_Acronym:
                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_Register");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_Register");
                        newExcelFile.CreateWorkBookAllSheets(0);
                        IORegReport.IORegHelpList.AIRegxcelData CreateExcelair = new IORegReport.IORegHelpList.AIRegxcelData(m_List, this.newExcelFile);
                        CreateExcelair.ExcelExportData();
                        newExcelFile.SaveWokSheet(DocType.Excel);
                        break;
                    case CommonReports.IOtypes.Analog_Output_Acronym:

                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym_Register");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym_Register");
                        newExcelFile.CreateWorkBookAllSheets(0);
                        IORegReport.IORegHelpList.AORegxcelData CreateExcelaor = new IORegReport.IORegHelpList.AORegxcelData(m_List, this.newExcelFile);
                        CreateExcelaor.ExcelExportData();
                        newExcelFile.SaveWokSheet(DocType.Excel);
                        break;
                    case CommonReports.IOtypes.Virtual_Analog_Input_Acronym:

                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_Register");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_Register");
                        newExcelFile.CreateWorkBookAllSheets(0);
                        IORegReport.IORegHelpList.VAIRegxcelData CreateExcelvair = new IORegReport.IORegHelpList.VAIRegxcelData(m_List, this.newExcelFile);
                        CreateExcelvair.ExcelExportData();
                        newExcelFile.SaveWokSheet(DocType.Excel);

                        break;
                    case CommonReports.IOtypes.Internal_Flag_Acronym:

                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Internal_Flag_Acronym_Register");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Internal_Flag_Acronym_Register");
                        newExcelFile.CreateWorkBookAllSheets(0);
                        IORegReport.IORegHelpList.IFIRegxcelData Createxcelifir = new IORegReport.IORegHelpList.IFIRegxcelData(m_List, this.newExcelFile);
                        Createxcelifir.ExcelExportData();
                        newExcelFile.SaveWokSheet(DocType.Excel);
                        break;
                }
                // Refreshes the directory browser so the newly saved file appears. It runs for
                // every I/O type, including ones with no export case.
                this.m_DirectoryObject.Refresh();
            }
            catch (Exception ex)
            {
                // Export errors are only logged. No file or message reaches the user when a step
                // throws.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOData and func. m_Btn_Export_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Starts with an empty handler so raising the event never meets a null delegate, even with
        /// no subscribers.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        /// <summary>
        /// Updated device values go straight to the container helper, which updates the bound
        /// checkboxes. The report rows are not rebuilt here.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Opens help with the keyword ShowWindow set for the current I/O type, or "0" if no type
        /// case matched.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            HelpFile.MyHelp.GetHelp(m_Keyword);
        }

        /// <summary>
        /// Any checkbox change triggers a full rebuild. All labels and settings are read again from
        /// the device value supplier, and m_List is replaced.
        /// </summary>
        private void m_DefaultName_Unchecked_Checked(object sender, RoutedEventArgs e)
        {
            this.ShowWindow();
        }
    }
}
