/*
 * Turns the device's raw log registers into one wide DataTable for display and export. The
 * constructor reads the log interval, the device time, each input's number of decimals and the
 * enabled-input mask. It then builds separate one-column tables and copies them cell by cell into
 * m_allLogOneTable, using LogRegNr to find which registers belong to each input. An exception in
 * the constructor is only written to the program log and leaves AllLogDataTables as the empty
 * table it starts as.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceCommunication;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Devices.ValueVirtualizers;
using System;
using System.Collections.Generic;
using System.Data;

namespace Dorderex.InstrumentLink.UIComponents.HistoricalLogs {
    /// <summary>
    /// Builds one table of stored input-signal logs that carry no timestamps: a LogNumber column,
    /// one column per input enabled in the device mask, and a computed Timestamp column, with one
    /// row per log index from minLog to maxLog (2880 rows).
    /// </summary>
    public class LogDataReceived {
        #region Variables
        /// <summary>
        /// Read by callers; it is replaced by m_allLogOneTable only after the whole build succeeds,
        /// so it stays an empty table without columns when the mask is missing or unparseable or
        /// any step throws.
        /// </summary>
        public DataTable AllLogDataTables = new DataTable("LogsWithoutTime");
        /// <summary>
        /// Register index to raw register value, filled from logsList; keys are each item's
        /// StartRegister, so two items with the same start register make Add throw and end the
        /// build.
        /// </summary>
        Dictionary<int, short> m_AllRegList = new Dictionary<int, short>();
        /// <summary>
        /// Holds the one-column tables in column order: LogNumber first, enabled inputs in enum
        /// order, Timestamp last; the merge relies on table c holding merged column c.
        /// </summary>
        private DataSet m_logsMultipleTables = new DataSet();
        private DataTable m_allLogOneTable = new DataTable("LogsWithoutTime");
        /// <summary>
        /// Device time in seconds, used as the time of the newest log (index 0); older logs step
        /// back from it by m_Interval.
        /// </summary>
        private uint m_TimestampSec = 0;
        /// <summary>
        /// Inclusive log index range, so every input has 2880 rows; it must match the block width
        /// in LogRegNr, because the merge reads row r of every table.
        /// </summary>
        const int minLog = 0;
        const int maxLog = 2879;
        private ushort m_Interval = 10;
        IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Number of decimals per input, filled by getDecimalSeparator.
        /// </summary>
        Dictionary<IOLogs, ushort> m_DecimalSeparetorList = new Dictionary<IOLogs, ushort>();
        double m_DecSeptDivisor = 10.0;
        #endregion Variables

        #region Constructors
        public LogDataReceived(IDeviceValueSupplier deviceValueSupplier, DeviceValueDataItem[] logsList) {
            m_DeviceValueSupplier = deviceValueSupplier;
            try {
                // A value that is present but not a number leaves m_Interval at 0, because
                // TryParse writes 0 to its out argument on failure; the same holds for
                // m_TimestampSec below.
                var device = deviceValueSupplier.GetCurrentValue(DeviceValueId.DataLogExtLogInterval);
                if (device != null)
                    if (ushort.TryParse(device.ToString(), out m_Interval)) ;

                Object interval = deviceValueSupplier.GetCurrentValue(DeviceValueId.FirmwareDetailsDeviceTimeandDate);
                if (interval != null)
                    if (UInt32.TryParse(interval.ToString(), out m_TimestampSec)) ;
                // Must run before the loop below, which reads the decimal counts stored by this
                // call.
                getDecimalSeparator();
                LogRegNr regNr = new LogRegNr();
                var ioMask = deviceValueSupplier.GetCurrentValue(DeviceValueId.IOLogsWithoutTimeStamp);
                foreach (DeviceValueDataItem dataItem in logsList) {
                    m_AllRegList.Add(dataItem.Description.StartRegister, (short)dataItem.Value);
                }

                ulong ioMaskvalue;
                if (ioMask != null)
                    if (ulong.TryParse(ioMask.ToString(), out ioMaskvalue)) {
                        EnumValueWithRawValue[] ioArr = EnumHelper.GetAllValues(typeof(IOLogs));
                        // Added first so LogNumber becomes column 0 of the merged table.
                        m_logsMultipleTables.Tables.Add(LogNr(minLog, maxLog));
                        foreach (EnumValueWithRawValue ioEnum in ioArr) {
                            IOLogs io = (IOLogs)ioEnum.EnumValue;
                            // Inputs without an entry keep 0 decimals, so their raw values are
                            // stored unchanged.
                            ushort decimalSeparator = 0;
                            if (m_DecimalSeparetorList.ContainsKey(io)) {
                                decimalSeparator = m_DecimalSeparetorList[io];
                            }
                            double ioRawValue = Math.Pow(2, ioEnum.RawValue);
                            ulong ioRawMask;
                            if (ulong.TryParse(ioRawValue.ToString(), out ioRawMask)) {
                                ulong tempValue = ioRawMask & ioMaskvalue;
                                if (tempValue != 0) {
                                    DataTable IO = new DataTable(ioEnum.EnumValue.ToString());
                                    IO.Columns.Add(ioEnum.EnumValue.ToString(), typeof(double));
                                    // LogRegNr is keyed by raw value and its blocks are 2880
                                    // registers wide, so this table gets exactly one row per log,
                                    // the same count as LogNr and LogTimeStamp.
                                    int ioStartLog = regNr.IOStartLogMin((IOLogs)ioEnum.RawValue);
                                    int ioEndLog = regNr.IOStartLogMax((IOLogs)ioEnum.RawValue);

                                    for(int i= ioStartLog; i<=ioEndLog;i++) {
                                        
                                        // A register missing from the device data still adds a row
                                        // with 0, which keeps every table's rows aligned by log
                                        // index.
                                        if (m_AllRegList.ContainsKey(i)) {
                                            double convertToDecimal = 0;
                                            if (double.TryParse(m_AllRegList[i].ToString(), out convertToDecimal)) {
                                                // Example: raw 1234 with 2 decimals gives 1234 /
                                                // 10^2 = 12.34, rounded to 2 places with midpoints
                                                // away from zero.
                                                if (decimalSeparator > 0) {
                                                    double PoWeroff = Math.Pow(m_DecSeptDivisor, decimalSeparator);
                                                    double getdecimalSeparetor = convertToDecimal / PoWeroff;
                                                    convertToDecimal = Math.Round(getdecimalSeparetor, decimalSeparator, MidpointRounding.AwayFromZero);
                                                }
                                            }
                                            IO.Rows.Add(convertToDecimal);
                                        }
                                        else {
                                            IO.Rows.Add(0);
                                        }
                                    }
                                    m_logsMultipleTables.Tables.Add(IO);
                                }
                            }
                        }
                        // Added last; LogResultGraph and LogsResult read the timestamp from the
                        // last column.
                        m_logsMultipleTables.Tables.Add(LogTimeStamp(minLog, maxLog));
                        // Copies the schema: each table contributes its columns in order, so a
                        // column name used by two tables would make Columns.Add throw.
                        for (int tables = 0; tables < m_logsMultipleTables.Tables.Count; tables++) {

                            int numberOfColmn = m_logsMultipleTables.Tables[tables].Columns.Count;

                            for (int column = 0; column < numberOfColmn; column++) {

                                m_allLogOneTable.Columns.Add(m_logsMultipleTables.Tables[tables].Columns[column].ColumnName, m_logsMultipleTables.Tables[tables].Columns[column].DataType);

                            }
                        }

                        // Merged column c is read from column 0 of table c, which holds only while
                        // every source table has exactly one column.
                        for (int r = minLog; r <= maxLog; r++) {
                            DataRow dr = m_allLogOneTable.NewRow();
                            for (int c = 0; c < m_allLogOneTable.Columns.Count; c++) {
                                string columnName = m_allLogOneTable.Columns[c].ColumnName;
                                object dataField = m_logsMultipleTables.Tables[c].Rows[r].ItemArray[0];
                                dr[columnName] = dataField;
                            }
                            m_allLogOneTable.Rows.Add(dr);
                        }
                        AllLogDataTables = m_allLogOneTable;
                    }
            }
            catch (Exception ex) {
                // The partly built m_allLogOneTable is discarded here, since AllLogDataTables is
                // assigned only at the end of the try.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LogDataReceived", ex.Message);
            }
        }
        #endregion Constructors

        #region Private Functions
        /// <summary>
        /// Raw values 0 to 15 read AnalogInput{raw+1}NumberFormat (raw 3 gives
        /// AnalogInput4NumberFormat); higher raw values read VirtualAnalogInput{raw-15}NumberFormat
        /// (raw 16 gives VirtualAnalogInput1NumberFormat).
        /// </summary>
        void getDecimalSeparator() {
            try {
                EnumValueWithRawValue[] ioArr = EnumHelper.GetAllValues(typeof(IOLogs));
                ushort decimalSeperator = 0;
                foreach(EnumValueWithRawValue ioEnum in ioArr) {
                    if(ioEnum.RawValue <= 15) {
                        var getInputNumber = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>((string.Format("AnalogInput{0}NumberFormat", ioEnum.RawValue + 1))));
                        if(getInputNumber != null)
                            if(ushort.TryParse(getInputNumber.ToString(), out decimalSeperator)) ;
                        m_DecimalSeparetorList.Add((IOLogs)ioEnum.RawValue, decimalSeperator);
                    }
                    else {
                        int virtualInput = ioEnum.RawValue - 15;
                        int getVirtualInNumber = 1;
                        if(int.TryParse(virtualInput.ToString(), out getVirtualInNumber)) ;
                        var getVirtualNumber = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>((string.Format("VirtualAnalogInput{0}NumberFormat", getVirtualInNumber))));
                        if(getVirtualNumber != null)
                            if(ushort.TryParse(getVirtualNumber.ToString(), out decimalSeperator)) ;
                        m_DecimalSeparetorList.Add((IOLogs)ioEnum.RawValue, decimalSeperator);
                    }
                }
            }catch(Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LogDataReceivedand func. getDecimalSeparator()", ex.Message);
            }
        }

        /// <summary>
        /// Numbers are 1-based: indexes 0 to 2879 give LogNumber 1 to 2880.
        /// </summary>
        private DataTable LogNr(int min, int max) {
            DataTable table = new DataTable("LogNumber");
            try {

                table.Columns.Add("LogNumber", typeof(int));

                for (int i = min; i <= max; i++) {

                    int num = i + 1;
                    table.Rows.Add(num);
                }
                return table;
            }
            catch (Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LogDataReceived and func. LogNr()", ex.Message);
                return table;
            }
        }
        /// <summary>
        /// The column is added without a type, so DataTable makes it a string column;
        /// LogResultGraph parses the values back with DateTime.TryParse.
        /// </summary>
        private DataTable LogTimeStamp(int min, int max) {
            DataTable table = new DataTable("LogTimeStamp");
            try {
                table.Columns.Add("Timestamp");
                for (int i = min; i <= max; i++) {
                    IValueVirtualizer virtualizer = new SecondsFrom1970Virtualizer();
                    object tstamp = virtualizer.ToVirtualRepresentation(getTimeStamp(min, i));
                    table.Rows.Add(tstamp);

                }
                return table;
            }
            catch (Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LogDataReceived and func. LogTimeStamp()", ex.Message);
                return table;
            }
        }
        /// <summary>
        /// Example: with interval 10, index 3 gives m_TimestampSec - 30. The subtraction of uint
        /// minus int is computed as long, so a result below zero fails the UInt32 parse and returns
        /// 0.
        /// </summary>
        private UInt32 getTimeStamp(int min, int regLog) {
            try {
                uint timestampReturn = 0;
                int devideInterval = regLog - min;
                if(UInt32.TryParse((m_TimestampSec - (m_Interval * devideInterval)).ToString(), out timestampReturn)) ;
                return timestampReturn;
            }
            catch (Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LogDataReceived and func. getTimeStamp()", ex.Message);
                return m_TimestampSec;

            }
        }
        #endregion Private Functions
                
    }
}
