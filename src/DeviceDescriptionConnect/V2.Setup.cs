/*
 * Builds the register tables for the alarm, communication, modem-string, service-mode, day-shift,
 * daylight-saving, SCADA and label set-up groups, and the Ixrozo device tables, as arrays of
 * DeviceValueDescription made with DVDInit. Each builder with flags fills one fixed array and
 * passes it through Keep, so the settings flag decides whether its values survive. Every value
 * these builders list is ReadWrite, so settings false gives each of them an empty array. Of these
 * builders, only AddOnAlarmSetUp reads added, choosing between two tables that share no address.
 * The Ixrozo builders take no flags, skip Keep and return their arrays unchanged. Their AqV1 and
 * AqV2 variants reuse the same ids and start addresses with different entry counts.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    /// <summary>
    /// Alarm set-up, system set-up and the Ixrozo (SCADA) device tables.
    /// </summary>
    public static partial class V2
    {
        /// <summary>
        /// Alarm set-up: the first table (alarm calls, 9 call list entries, SMS group of 16 numbers) and, with
        /// added, the values of 844011 (alarm names and the test alarm).
        /// </summary>
        public static DeviceValueDescription[] AddOnAlarmSetUp(bool added, bool settings)
        {
            // Exactly one branch below sets this. The two tables share no register, so getting
            // both takes two calls, one with added false and one with true.
            DeviceValueDescription[] values;
            // With added false the first table is built. It holds the four switches at 12000 to
            // 12003, then the blocks for the nine call list entries, then the SMS group.
            if (!added)
            {
                // Each block starts where the previous one ends, with the third DVDInit argument
                // as the register step per entry. The phone numbers run from 12013 for 9 × 9 = 81
                // registers to 12093, so the messages start at 12094. The messages end at 12174,
                // so the intervals start at 12175, and the 16 group numbers take 12195 to 12338. A
                // String18 spans nine registers and a String20 ten (12185 to 12194). Changing any
                // count or string length therefore moves every later start address.
                values = new DeviceValueDescription[]
                {
                    DVDInit.SingleType(12000, DeviceValueId.AlarmSettingAutomaticAlarmOff, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.SingleType(12001, DeviceValueId.AlarmSettingCallAtOff, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.SingleType(12002, DeviceValueId.AlarmSettingCallAtVoltageDrop, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.SingleType(12003, DeviceValueId.AlarmSettingCallAtLowBatt, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.RangeType(12004, 9, 1, DeviceValueId.AlarmSettingCall__NUMBER_TAG__CallType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(AlarmCallType)),
                    DVDInit.Range(12013, 9, 9, DeviceValueId.AlarmSettingCall__NUMBER_TAG__PhoneNumber, DeviceValueDataType.String18, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(12094, 9, 9, DeviceValueId.AlarmSettingCall__NUMBER_TAG__SMSMessage, DeviceValueDataType.String18, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(12175, 9, 1, DeviceValueId.AlarmSettingCall__NUMBER_TAG__CallInterval, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(12184, DeviceValueId.AlarmGroupSmsPhoneNumberCount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(12185, DeviceValueId.AlarmGroupSmsMessage, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Range(12195, 16, 9, DeviceValueId.AlarmGroupSmsPhoneNumber__NUMBER_TAG__, DeviceValueDataType.String18, DeviceValueAllowedAccessDirection.ReadWrite),
                };
            }
            else
            {
                // These are the values the later firmware added, starting at 12400 and clear of
                // the first table, which ends at 12338. The two String20 names take ten registers
                // each (12400 and 12410). The test alarm name runs from 12421 to 12430, and the
                // UInt32 seconds value takes the two registers from 12432.
                values = new DeviceValueDescription[]
                {
                    DVDInit.Single(12400, DeviceValueId.AlarmNameSettingCallAtVoltageDrop, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.Single(12410, DeviceValueId.AlarmNameSettingCallAtLowBatt, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(12420, DeviceValueId.TestAlarmSettingInUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
                    DVDInit.Single(12421, DeviceValueId.TestAlarmNameSetting, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                    DVDInit.SingleType(12431, DeviceValueId.TestAlarmSettingWeekDay, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(Weekday)),
                    DVDInit.Single(12432, DeviceValueId.TestAlarmSettingSeconds, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                };
            }
            // Every value in both tables is ReadWrite, so with settings false Keep drops all of
            // them and the caller gets an empty array.
            return Keep(values, settings);
        }

        /// <summary>
        /// Communication set-up shown for every unit (connect id, master).
        /// </summary>
        public static DeviceValueDescription[] AddOnConnectionGral(bool added, bool settings)
        {
            // Four one-register values at 12500 to 12503. Added is not read here, so both flag
            // values give the same table.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(12500, DeviceValueId.ConnectIDCommodul, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(12501, DeviceValueId.IDSensitiv, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
                DVDInit.Single(12502, DeviceValueId.MasterIDNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(12503, DeviceValueId.MasterOrSlave, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(MasterOrSlave)),
            };
            // All four values are ReadWrite, so settings false yields an empty array.
            return Keep(values, settings);
        }

        /// <summary>
        /// Modem set-up: APN, connect timeout, baud rate.
        /// </summary>
        public static DeviceValueDescription[] AddOnConnectionGSMGPRS(bool added, bool settings)
        {
            // The APN is a String32 spanning 16 registers (12600 to 12615), which puts the timeout
            // at 12616. The baud rate sits apart at 64388, outside this build's 12600 block.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(12600, DeviceValueId.APNName, DeviceValueDataType.String32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(12616, DeviceValueId.ConnectTimeout, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(64388, DeviceValueId.BaudRate, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(BaudRate)),
            };
            // Added is ignored here, and with settings false none of the three values passes the
            // filter.
            return Keep(values, settings);
        }

        /// <summary>
        /// Communication values of 844007 Rev 4: modem init string, port, RS link.
        /// </summary>
        public static DeviceValueDescription[] AddOnConnection_V2(bool added, bool settings)
        {
            // The String20 init string takes ten registers, 12700 to 12709, so the port and the
            // three RS link enums follow at 12710 to 12713.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(12700, DeviceValueId.InitStringForModem, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(12710, DeviceValueId.PortNumber, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(12711, DeviceValueId.RSLinkInterfaceType, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InterfaceType)),
                DVDInit.SingleType(12712, DeviceValueId.RSLinkParity, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(Parity)),
                DVDInit.SingleType(12713, DeviceValueId.RSLinkFlowControl, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(FlowControl)),
            };
            // Every value is ReadWrite, so the result is empty unless settings is true.
            return Keep(values, settings);
        }

        /// <summary>
        /// Communication values of 844011: GPRS user and password, INET baud rate and parity.
        /// </summary>
        public static DeviceValueDescription[] AddOnConnection_V3(bool added, bool settings)
        {
            // The user name and password are String32 values of 16 registers each, at 12800 to
            // 12815 and 12816 to 12831. The INET baud rate uses the same BaudRate enum as the
            // modem table but has its own register, 12832.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(12800, DeviceValueId.GSMGPRSUsername, DeviceValueDataType.String32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(12816, DeviceValueId.GSMGPRSPassword, DeviceValueDataType.String32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(12832, DeviceValueId.BaudRateINET, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(BaudRate)),
                DVDInit.SingleType(12833, DeviceValueId.ParityINET, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(Parity)),
            };
            // As in the other single-table builders, added has no effect and settings false
            // empties the array.
            return Keep(values, settings);
        }

        /// <summary>
        /// The 10 modem strings.
        /// </summary>
        public static DeviceValueDescription[] AddOnModemStrings(bool added, bool settings)
        {
            // The count and the timeout come first. They are followed by ten String40 strings of
            // 20 registers each, so the strings span 12902 to 13101 and pass the 13000 mark. The
            // next block starts at 13200, clear of them.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(12900, DeviceValueId.ModemStringsNumberOf, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(12901, DeviceValueId.ModemStringsTimeout, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(12902, 10, 20, DeviceValueId.ModemStringsString__NUMBER_TAG__, DeviceValueDataType.String40, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            // All twelve values are ReadWrite, so Keep removes every one when settings is false.
            return Keep(values, settings);
        }

        /// <summary>
        /// TCP service mode set-up.
        /// </summary>
        public static DeviceValueDescription[] AddOnServiceMode(bool added, bool settings)
        {
            // Three one-register values. Only the call-on-alarm switch carries an enum type; the
            // port configuration and timeout are plain UInt16 numbers.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(13200, DeviceValueId.ServiceModePortConfiguration, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Single(13201, DeviceValueId.ServiceModeTimeout, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(13202, DeviceValueId.ServiceModeCallOnAlarm, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
            };
            // Settings false gives an empty array, since all three values are ReadWrite.
            return Keep(values, settings);
        }

        /// <summary>
        /// Day shift moment (seconds after midnight).
        /// </summary>
        public static DeviceValueDescription[] AddOnDayShift(bool added, bool settings)
        {
            // A single UInt32 over two registers, 13300 and 13301, counted in seconds after
            // midnight. For example, a shift at 6:00 is 6 × 3600 = 21600.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.Single(13300, DeviceValueId.DayShiftMoment, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
            // The one value is ReadWrite, so settings false returns an empty array.
            return Keep(values, settings);
        }

        /// <summary>
        /// Daylight saving time.
        /// </summary>
        public static DeviceValueDescription[] AddOnDaylightSavingTime(bool added, bool settings)
        {
            // One InUseNotInUse switch at 13400, with added ignored.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.SingleType(13400, DeviceValueId.DaylightSavingTimeInUse, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(InUseNotInUse)),
            };
            // With settings false the switch is filtered out and the array is empty.
            return Keep(values, settings);
        }

        /// <summary>
        /// SCADA (SRO) set-up.
        /// </summary>
        public static DeviceValueDescription[] AddOnSCADA(bool added, bool settings)
        {
            // SRO sits at 13500, inside this build's block. The no-status value and the customized
            // register list switch use 64405 and 64422, outside it. All three are ReadWrite.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.SingleType(13500, DeviceValueId.SRO, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(SROType)),
                DVDInit.Single(64405, DeviceValueId.NoStatusTLG, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.SingleType(64422, DeviceValueId.CustomizedRegisterlisteYesNo, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
            };
            // Settings false leaves nothing, as all three values are settings.
            return Keep(values, settings);
        }

        /// <summary>
        /// Comli response (nConnect).
        /// </summary>
        public static DeviceValueDescription[] AddOnSCADAComli(bool added, bool settings)
        {
            // A single YesNo switch at 13600.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.SingleType(13600, DeviceValueId.ComliRespons, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite, typeof(YesNo)),
            };
            // Keep returns the switch only when settings is true.
            return Keep(values, settings);
        }

        /// <summary>
        /// The 10 user labels (Label351 to Label360, the CustomDataLabels values).
        /// </summary>
        public static DeviceValueDescription[] AddOnLabelInfo(bool added, bool settings)
        {
            // The ids are numbered from 350 onward, so the ten entries become Label351 to
            // Label360. Each is a String20 of ten registers, so the block runs from 15800 to
            // 15899.
            DeviceValueDescription[] values = new DeviceValueDescription[]
            {
                DVDInit.RangeStart(15800, 350, 10, 10, DeviceValueId.Label__NUMBER_TAG__, DeviceValueDataType.String20, DeviceValueAllowedAccessDirection.ReadWrite, null),
            };
            // All ten labels are ReadWrite, so settings false yields an empty array.
            return Keep(values, settings);
        }

        /// <summary>
        /// Ixrozo device table, WGS page 1 of the first Ixrozo table: 110 signals.
        /// </summary>
        public static DeviceValueDescription[] AddOnWGSPage1_AqV1()
        {
            // This builder has no flags and no Keep, so callers always get both values, ReadWrite
            // included. The amount is a UInt32 at 13700 and 13701, and the 110 entries follow two
            // registers apart. They end at 13702 + 110 × 2 − 1 = 13921, below the page 2 block at
            // 14000.
            return new DeviceValueDescription[]
            {
                DVDInit.Single(13700, DeviceValueId.WGSPage1Amount, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(13702, 110, 2, DeviceValueId.WGSData__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite, typeof(WGSDataFormat)),
            };
        }

        /// <summary>
        /// Ixrozo device table, MCC states of the first Ixrozo table: 108.
        /// </summary>
        public static DeviceValueDescription[] AddOnMCC_AqV1()
        {
            // The amount is a single UInt16 register, so the entries start right after it at
            // 14301, and 108 entries two registers apart end at 14516. AddOnMCC_AqV2 uses the same
            // ids and the same addresses 14300 and 14301, with 250 entries.
            return new DeviceValueDescription[]
            {
                DVDInit.Single(14300, DeviceValueId.MCCAmount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(14301, 108, 2, DeviceValueId.MCCDataSetUp__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
        }

        /// <summary>
        /// Ixrozo device table, WGD signal pairs of the first Ixrozo table: 15.
        /// </summary>
        public static DeviceValueDescription[] AddOnWGD_AqV1()
        {
            // The amount is a UInt32 spanning two registers, so the 15 entries start at 14902 and
            // end at 14931.
            return new DeviceValueDescription[]
            {
                DVDInit.Single(14900, DeviceValueId.WGDAmount, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(14902, 15, 2, DeviceValueId.WGDRegAdrSignal__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
        }

        /// <summary>
        /// Ixrozo device table, WGH log channel pairs of the first Ixrozo table: 10.
        /// </summary>
        public static DeviceValueDescription[] AddOnWGH_AqV1()
        {
            // A UInt16 amount at 15000, then ten two-register entries from 15001 to 15020.
            return new DeviceValueDescription[]
            {
                DVDInit.Single(15000, DeviceValueId.WGHAmount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(15001, 10, 2, DeviceValueId.WGHLogChannel__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
        }

        /// <summary>
        /// Ixrozo device table, WGS page 1: signals 1 to 110.
        /// </summary>
        public static DeviceValueDescription[] AddOnWGSPage1_AqV2()
        {
            // Identical to AddOnWGSPage1_AqV1, with the same amount id, start address 13702 and
            // 110 entries. The first and second Ixrozo tables differ in the other builders, not on
            // page 1.
            return new DeviceValueDescription[]
            {
                DVDInit.Single(13700, DeviceValueId.WGSPage1Amount, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeType(13702, 110, 2, DeviceValueId.WGSData__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite, typeof(WGSDataFormat)),
            };
        }

        /// <summary>
        /// Ixrozo device table, WGS page 2: signals 111 to 220.
        /// </summary>
        public static DeviceValueDescription[] AddOnWGSPage2_AqV2()
        {
            // The two 110 arguments give 110 entries numbered from 111 to 220 under the same
            // WGSData id pattern as page 1. Their addresses run from 14002 to 14221, below the MCC
            // block at 14300.
            return new DeviceValueDescription[]
            {
                DVDInit.Single(14000, DeviceValueId.WGSPage2Amount, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.RangeTypeStart(14002, 110, 110, 2, DeviceValueId.WGSData__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite, "", typeof(WGSDataFormat)),
            };
        }

        /// <summary>
        /// Ixrozo device table, MCC states: 250.
        /// </summary>
        public static DeviceValueDescription[] AddOnMCC_AqV2()
        {
            // The 250 entries of two registers from 14301 reach 14800, just below the WGD block at
            // 14900. The count cannot grow past 299 without overlapping that block.
            return new DeviceValueDescription[]
            {
                DVDInit.Single(14300, DeviceValueId.MCCAmount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(14301, 250, 2, DeviceValueId.MCCDataSetUp__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
        }

        /// <summary>
        /// Ixrozo device table, WGD signal pairs: 32.
        /// </summary>
        public static DeviceValueDescription[] AddOnWGD_AqV2()
        {
            // The 32 entries from 14902 end at 14965. The room up to 15000 allows at most 49
            // entries.
            return new DeviceValueDescription[]
            {
                DVDInit.Single(14900, DeviceValueId.WGDAmount, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(14902, 32, 2, DeviceValueId.WGDRegAdrSignal__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
        }

        /// <summary>
        /// Ixrozo device table, WGH log channel pairs: 15.
        /// </summary>
        public static DeviceValueDescription[] AddOnWGH_AqV2()
        {
            // The 15 entries from 15001 occupy 15001 to 15030, leaving the MRC block at 15100
            // untouched.
            return new DeviceValueDescription[]
            {
                DVDInit.Single(15000, DeviceValueId.WGHAmount, DeviceValueDataType.UInt16, DeviceValueAllowedAccessDirection.ReadWrite),
                DVDInit.Range(15001, 15, 2, DeviceValueId.WGHLogChannel__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite),
            };
        }

        /// <summary>
        /// Ixrozo device table, MRC values: 4.
        /// </summary>
        public static DeviceValueDescription[] AddOnMRC_AqV2()
        {
            // This table has no amount register: four two-register entries at 15100 to 15107,
            // typed with the same WGSDataFormat enum as the WGS signals.
            return new DeviceValueDescription[]
            {
                DVDInit.RangeType(15100, 4, 2, DeviceValueId.MRCData__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite, typeof(WGSDataFormat)),
            };
        }

        /// <summary>
        /// Ixrozo device table, ALN/ALR values: 4.
        /// </summary>
        public static DeviceValueDescription[] AddOnALNALR_AqV2()
        {
            // Same shape as the MRC table: four two-register entries at 15200 to 15207, also
            // formatted with WGSDataFormat and returned without filtering.
            return new DeviceValueDescription[]
            {
                DVDInit.RangeType(15200, 4, 2, DeviceValueId.ALNALRData__NUMBER_TAG__, DeviceValueDataType.UInt32, DeviceValueAllowedAccessDirection.ReadWrite, typeof(WGSDataFormat)),
            };
        }
    }
}
