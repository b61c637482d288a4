/*
 * Groups the numeric codes used by the device connection UI: signal type sets, SmartRun status and
 * data type codes, measurement unit codes, data formats, and small mode or yes/no choices. Every
 * enum here keeps the default int underlying type, and all but SyncPCToDeviceType give each member
 * an explicit hex value, so a member's stored or compared number is that value and not its
 * position. The same name often appears in several enums, sometimes with the same number, as in
 * the signal type sets, and sometimes with a different one, as with NetDataType_UInt_U16. A cast
 * between two enums lands on the same-named member only where both give that number that name.
 * Enum.GetValues returns members in numeric order, which here often differs from declaration
 * order.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums
{
    /// <summary>
    /// Codes fall in ranges: 0x00–0x05, the virtual analog pair 0x14–0x15, control words 0x1C–0x1E,
    /// SmartRunVFD 0x26–0x28, PC3 words 0x29–0x38 and register-bit types 0x3B–0x3C; a number in a
    /// gap between these ranges casts to a value that Enum.IsDefined rejects.
    /// </summary>
    public enum SignalTypeOptionCW
    {
        NotInUse = 0x00,
        Digital_Input_Acronym = 0x01,
        Digital_Output_Acronym = 0x02,
        Analog_Input_Acronym_High = 0x03,
        Analog_Input_Acronym_Low = 0x04,
        Internal_Flag = 0x05,
        /// <summary>
        /// These are declared before the virtual analog pair but numbered after it, so
        /// Enum.GetValues yields 0x14 and 0x15 ahead of Control_Word_PC1 at 0x1C.
        /// </summary>
        Control_Word_PC1 = 0x1C,
        Control_Word_PC2 = 0x1D,
        Control_Word_PC3 = 0x1E,

        Virtual_Analog_Input_Acronym_High = 0x14,
        Virtual_Analog_Input_Acronym_Low = 0x15,

        SmartRunVFD1 = 0x26,
        SmartRunVFD2 = 0x27,
        SmartRunVFD3 = 0x28,

        /// <summary>
        /// The alarm word for Pn is 0x28 + n, so P1 is 0x29 and P8 is 0x30.
        /// </summary>
        PC3_P1_ALARM_WORD = 0x29,
        PC3_P2_ALARM_WORD = 0x2A,
        PC3_P3_ALARM_WORD = 0x2B,
        PC3_P4_ALARM_WORD = 0x2C,
        PC3_P5_ALARM_WORD = 0x2D,
        PC3_P6_ALARM_WORD = 0x2E,
        PC3_P7_ALARM_WORD = 0x2F,
        PC3_P8_ALARM_WORD = 0x30,
        /// <summary>
        /// The status word for Pn is 0x30 + n, so P1 is 0x31 and P8 is 0x38, one block of eight
        /// after the alarm words.
        /// </summary>
        PC3_P1_STATUS_WORD = 0x31,
        PC3_P2_STATUS_WORD = 0x32,
        PC3_P3_STATUS_WORD = 0x33,
        PC3_P4_STATUS_WORD = 0x34,
        PC3_P5_STATUS_WORD = 0x35,
        PC3_P6_STATUS_WORD = 0x36,
        PC3_P7_STATUS_WORD = 0x37,
        PC3_P8_STATUS_WORD = 0x38,

        /// <summary>
        /// 0x39 and 0x3A have no member, so the register-bit types start two codes after the PC3
        /// block ends.
        /// </summary>
        NetDataType_UInt_U16_reg_bit = 0x3B,
        NetDataType_UInt_U32_reg_bit = 0x3C,
    }

    /// <summary>
    /// Same members and numbers as SignalTypeOptionCW except the sixteen PC3 alarm and status words
    /// 0x29–0x38, so every value here casts to the same-named SignalTypeOptionCW member, while a
    /// PC3 word cast the other way is undefined here.
    /// </summary>
    public enum SignalTypeOptionCWstd
    {
        NotInUse = 0x00,
        Digital_Input_Acronym = 0x01,
        Digital_Output_Acronym = 0x02,
        Analog_Input_Acronym_High = 0x03,
        Analog_Input_Acronym_Low = 0x04,
        Internal_Flag = 0x05,
        Control_Word_PC1 = 0x1C,
        Control_Word_PC2 = 0x1D,
        Control_Word_PC3 = 0x1E,

        Virtual_Analog_Input_Acronym_High = 0x14,
        Virtual_Analog_Input_Acronym_Low = 0x15,

        SmartRunVFD1 = 0x26,
        SmartRunVFD2 = 0x27,
        SmartRunVFD3 = 0x28,

        NetDataType_UInt_U16_reg_bit = 0x3B,
        NetDataType_UInt_U32_reg_bit = 0x3C,
    }

    /// <summary>
    /// Shares most names and numbers with SignalTypeOptionCW but has no register-bit types 0x3B and
    /// 0x3C, and adds Analog_Input_Acronym and ten codes 0x60–0x69; a value from those additions
    /// cast to SignalTypeOptionCW or SignalTypeOptionCWstd is undefined there.
    /// </summary>
    public enum SignalTypeOptionGral
    {
        NotInUse = 0x00,
        Digital_Input_Acronym = 0x01,
        Digital_Output_Acronym = 0x02,
        Analog_Input_Acronym_High = 0x03,
        Analog_Input_Acronym_Low = 0x04,
        Internal_Flag = 0x05,
        /// <summary>
        /// At 0x0A, this is the same number IOtypes and SMSignalTypeAll give to
        /// Analog_Input_Acronym.
        /// </summary>
        Analog_Input_Acronym = 0x0A,
        Control_Word_PC1 = 0x1C,
        Control_Word_PC2 = 0x1D,
        Control_Word_PC3 = 0x1E,

        Virtual_Analog_Input_Acronym_High = 0x14,
        Virtual_Analog_Input_Acronym_Low = 0x15,

        SmartRunVFD1 = 0x26,
        SmartRunVFD2 = 0x27,
        SmartRunVFD3 = 0x28,

        PC3_P1_ALARM_WORD = 0x29,
        PC3_P2_ALARM_WORD = 0x2A,
        PC3_P3_ALARM_WORD = 0x2B,
        PC3_P4_ALARM_WORD = 0x2C,
        PC3_P5_ALARM_WORD = 0x2D,
        PC3_P6_ALARM_WORD = 0x2E,
        PC3_P7_ALARM_WORD = 0x2F,
        PC3_P8_ALARM_WORD = 0x30,
        PC3_P1_STATUS_WORD = 0x31,
        PC3_P2_STATUS_WORD = 0x32,
        PC3_P3_STATUS_WORD = 0x33,
        PC3_P4_STATUS_WORD = 0x34,
        PC3_P5_STATUS_WORD = 0x35,
        PC3_P6_STATUS_WORD = 0x36,
        PC3_P7_STATUS_WORD = 0x37,
        PC3_P8_STATUS_WORD = 0x38,

        LabelConfiguration = 0x60,
        CallAtLowBattery = 0x61,
        CallAtVoltageDrop = 0x62,
        RainIntensity = 0x63,
        Fail = 0x64,
        High_Temporary_Abbreviation = 0x65,
        Leak = 0x66,
        Level_High = 0x67,
        Sensor_Error = 0x68,
        Communication_Error_Abbreviation = 0x69
    }

    /// <summary>
    /// Eighty members, each SmartErrorCodeN set to N from 0 to 79 (0x4F), so SmartErrorCode42 is
    /// 0x2A = 42, and (SmartErrorCode)80 is undefined.
    /// </summary>
    public enum SmartErrorCode
    {
        SmartErrorCode0 = 0x00,
        SmartErrorCode1 = 0x01,
        SmartErrorCode2 = 0x02,
        SmartErrorCode3 = 0x03,
        SmartErrorCode4 = 0x04,
        SmartErrorCode5 = 0x05,
        SmartErrorCode6 = 0x06,
        SmartErrorCode7 = 0x07,
        SmartErrorCode8 = 0x08,
        SmartErrorCode9 = 0x09,
        SmartErrorCode10 = 0x0A,
        SmartErrorCode11 = 0x0B,
        SmartErrorCode12 = 0x0C,
        SmartErrorCode13 = 0x0D,
        SmartErrorCode14 = 0x0E,
        SmartErrorCode15 = 0x0F,
        SmartErrorCode16 = 0x10,
        SmartErrorCode17 = 0x11,
        SmartErrorCode18 = 0x12,
        SmartErrorCode19 = 0x13,
        SmartErrorCode20 = 0x14,
        SmartErrorCode21 = 0x15,
        SmartErrorCode22 = 0x16,
        SmartErrorCode23 = 0x17,
        SmartErrorCode24 = 0x18,
        SmartErrorCode25 = 0x19,
        SmartErrorCode26 = 0x1A,
        SmartErrorCode27 = 0x1B,
        SmartErrorCode28 = 0x1C,
        SmartErrorCode29 = 0x1D,
        SmartErrorCode30 = 0x1E,
        SmartErrorCode31 = 0x1F,
        SmartErrorCode32 = 0x20,
        SmartErrorCode33 = 0x21,
        SmartErrorCode34 = 0x22,
        SmartErrorCode35 = 0x23,
        SmartErrorCode36 = 0x24,
        SmartErrorCode37 = 0x25,
        SmartErrorCode38 = 0x26,
        SmartErrorCode39 = 0x27,
        SmartErrorCode40 = 0x28,
        SmartErrorCode41 = 0x29,
        SmartErrorCode42 = 0x2A,
        SmartErrorCode43 = 0x2B,
        SmartErrorCode44 = 0x2C,
        SmartErrorCode45 = 0x2D,
        SmartErrorCode46 = 0x2E,
        SmartErrorCode47 = 0x2F,
        SmartErrorCode48 = 0x30,
        SmartErrorCode49 = 0x31,
        SmartErrorCode50 = 0x32,
        SmartErrorCode51 = 0x33,
        SmartErrorCode52 = 0x34,
        SmartErrorCode53 = 0x35,
        SmartErrorCode54 = 0x36,
        SmartErrorCode55 = 0x37,
        SmartErrorCode56 = 0x38,
        SmartErrorCode57 = 0x39,
        SmartErrorCode58 = 0x3A,
        SmartErrorCode59 = 0x3B,
        SmartErrorCode60 = 0x3C,
        SmartErrorCode61 = 0x3D,
        SmartErrorCode62 = 0x3E,
        SmartErrorCode63 = 0x3F,
        SmartErrorCode64 = 0x40,
        SmartErrorCode65 = 0x41,
        SmartErrorCode66 = 0x42,
        SmartErrorCode67 = 0x43,
        SmartErrorCode68 = 0x44,
        SmartErrorCode69 = 0x45,
        SmartErrorCode70 = 0x46,
        SmartErrorCode71 = 0x47,
        SmartErrorCode72 = 0x48,
        SmartErrorCode73 = 0x49,
        SmartErrorCode74 = 0x4A,
        SmartErrorCode75 = 0x4B,
        SmartErrorCode76 = 0x4C,
        SmartErrorCode77 = 0x4D,
        SmartErrorCode78 = 0x4E,
        SmartErrorCode79 = 0x4F,
    }

    /// <summary>
    /// InUse is 0x06 rather than 0x01, so a raw value of 1 cast here is undefined, and only 0x06
    /// compares equal to InUse.
    /// </summary>
    public enum SmartRunInUseNotInUse
    {
        NotInUse = 0x00,
        InUse = 0x06
    }

    /// <summary>
    /// Codes run 0x00–0x06 with no gaps. NetDataType_UInt_U16 is 0 here but 0x01 in WGSDataFormat,
    /// so a plain cast changes the member: (WGSDataFormat)SmartRunNetDataType.NetDataType_UInt_U16
    /// is Raw_Value.
    /// </summary>
    public enum SmartRunNetDataType
    {
        NetDataType_UInt_U16 = 0x00,
        NetDataType_UInt_F16 = 0x01,
        NetDataType_UInt_U32 = 0x02,
        NetDataType_UInt_U32WS = 0x03,
        NetDataType_Float_F32 = 0x04,
        NetDataType_Float_F32WS = 0x05,
        NetDataType_Int_S16 = 0x06
    }

    /// <summary>
    /// Each member is a single bit from 0x01 to 0x80, so several can share one byte and be tested
    /// with a mask; with no [Flags] attribute, a combination such as Standby | NormalRun = 0x24
    /// gives "36" from ToString.
    /// </summary>
    public enum SmartRunProcessStatus
    {
        SmartRun_ProcessStatus_SumpCleaning=0x01,
        SmartRun_ProcessStatus_PumpCleaning = 0x02,
        SmartRun_ProcessStatus_Standby=0x04,
        SmartRun_ProcessStatus_Initialization=0x08,
        SmartRun_ProcessStatus_Maintenance=0x10,
        SmartRun_ProcessStatus_NormalRun=0x20,
        SmartRun_ProcessStatus_InflowControl=0x40,
        SmartRun_ProcessStatus_HighLevel=0x80
    }

    /// <summary>
    /// Six single bits from 0x01 to 0x20, so bits 0x40 and 0x80 map to no member; Drive_Running |
    /// Drive_Enabled, for example, is 0x09.
    /// </summary>
    public enum SmartRunSystemStatus
    {
        SmartRun_SystemStatus_Drive_Running=0x01,
        SmartRun_SystemStatus_Drive_Tripped=0x02,
        SmartRun_SystemStatus_Process_Alarm = 0x04,
        SmartRun_SystemStatus_Drive_Enabled=0x08,
        SmartRun_SystemStatus_Drive_Blocked = 0x10,
        SmartRun_SystemStatus_Hand_Mode=0x20
    }

    /// <summary>
    /// Values are sparse codes, not positions: MilliGramsPerLiter is the fourth member but has the
    /// value 0xF7 (247), so a list index has to be mapped to a code rather than cast.
    /// </summary>
    public enum SuspendedSolid
    {
        Percent_Symbol = 0x39,
        KilogramsPerLiter = 0x60,
        GramsPerLiter = 0x61,
        MilliGramsPerLiter = 0xF7
    }

    /// <summary>
    /// No explicit values, so members take 0–3 in declaration order, and inserting or reordering a
    /// member renumbers every member after it.
    /// </summary>
    public enum SyncPCToDeviceType
    {
        ConfigurationOnly,
        ConfigurationAndStateMachine,
        StatemachineOnly,
        OneFile
    }

    /// <summary>
    /// Each _Pending member is one below its like-named state: TCP_Run_Pending 1 before TCP_Run 2,
    /// and TCP_Configuration_Pending 3 before TCP_Configuration 4; Unknown 0 is the default value.
    /// </summary>
    public enum TCPServiceMode
    {
        Unknown = 0x00,
        TCP_Run_Pending = 0x01,
        TCP_Run = 0x02,
        TCP_Configuration_Pending = 0x03,
        TCP_Configuration = 0x04
    }
    public enum Temperature
    {
        DegreesCelsius = 0x20,
        DegreesFahrenheit = 0x21
    }

    /// <summary>
    /// sec is 0 and so the default value of a field of this type; min is 1.
    /// </summary>
    public enum TimeUnit
    {
        sec = 0x00,
        min = 0X01
    }

    /// <summary>
    /// 0xF7, between NTU 0xF6 and FNU 0xF8, has no member here; in SuspendedSolid it is
    /// MilliGramsPerLiter.
    /// </summary>
    public enum Turbidity
    {
        NTU = 0xF6,
        FNU = 0xF8,
        EBC = 0xF9,
        FTU = 0xFA
    }

    public enum TypeImageMessage
    {
        None = 0x00,
        Error = 0x01,
        Question = 0x02,
        Warning = 0x03
    }

    /// <summary>
    /// Values are neither consecutive nor in declaration order, so Enum.GetValues yields NotInUse,
    /// Other (2), Flow (5), Volume (7), Level (8).
    /// </summary>
    public enum UnitType
    {
        NotInUse = 0x00,
        Level = 0x08,
        Flow = 0x05,
        Volume = 0x07,
        Other = 0x02
    }

    /// <summary>
    /// Its first three numbers match VolumeFlowInputConverterType: 0 for the MagFlux members, 1 for
    /// the Others members and 2 for NotInUse, so a cast of those values lands on the corresponding
    /// member. Codes 3–7 exist only here and are undefined in the other enum.
    /// </summary>
    public enum VolumeFlowInputConcerterType
    {
        MagFlux_legacy = 0x00,
        Others_legacy = 0x01,
        NotInUse = 0x02,
        Analog_Input_Acronym = 0x03,
        Virtual_Analog_Input_Acronym = 0x04,
        Analog_Output_Acronym = 0x05,
        INET_PV1 = 0x06,
        INET_PV2 = 0x07
    }

    public enum VolumeFlowInputConverterType
    {
        Dorderex_MagFlux = 0x00,
        Others = 0x01,
        NotInUse = 0x02
    }

    /// <summary>
    /// DORDEREX_KiloLiters 0x103 and DORDEREX_MegaGallons 0x102 do not fit in a byte, unlike the
    /// other codes here.
    /// </summary>
    public enum VolumeUnit
    {
        Liters = 0x29,
        HectoLiters = 0xEC,
        /// <summary>
        /// A cast to byte keeps the low eight bits, so (byte)DORDEREX_KiloLiters is 0x03 and
        /// (byte)DORDEREX_MegaGallons is 0x02, and neither is a VolumeUnit member.
        /// </summary>
        DORDEREX_KiloLiters = 0x103,
        CubicMeters = 0x2B,
        CubicFeet = 0x70,
        Gallons = 0x28,
        DORDEREX_MegaGallons = 0x102
    }

    /// <summary>
    /// Values run 0x00–0x38 with no gaps: fixed formats 0x00–0x03, decimal formats 0x04–0x08, then
    /// one code per bit of a 16-bit value and one per bit of a 32-bit value.
    /// </summary>
    public enum WGSDataFormat
    {
        Raw_Value = 0x00,
        NetDataType_UInt_U16 = 0x01,
        NetDataType_UInt_U32 = 0x02,
        String_Uppercase = 0x03,
        /// <summary>
        /// The number of decimals is the code minus 0x04, so Float_numberDecimals_3 is 0x07.
        /// </summary>
        Float_numberDecimals_0 = 0x04,
        Float_numberDecimals_1 = 0x05,
        Float_numberDecimals_2 = 0x06,
        Float_numberDecimals_3 = 0x07,
        Float_numberDecimals_4 = 0x08,
        /// <summary>
        /// Bit n of a 16-bit value is 0x09 + n for n from 0 to 15, so bit 10 is 0x13 and bit 15 is
        /// 0x18.
        /// </summary>
        NetDataType_UInt_U16_bit_0 = 0x09,
        NetDataType_UInt_U16_bit_1 = 0x0A,
        NetDataType_UInt_U16_bit_2 = 0x0B,
        NetDataType_UInt_U16_bit_3 = 0x0C,
        NetDataType_UInt_U16_bit_4 = 0x0D,
        NetDataType_UInt_U16_bit_5 = 0x0E,
        NetDataType_UInt_U16_bit_6 = 0x0F,
        NetDataType_UInt_U16_bit_7 = 0x10,
        NetDataType_UInt_U16_bit_8 = 0x11,
        NetDataType_UInt_U16_bit_9 = 0x12,
        NetDataType_UInt_U16_bit_10 = 0x13,
        NetDataType_UInt_U16_bit_11 = 0x14,
        NetDataType_UInt_U16_bit_12 = 0x15,
        NetDataType_UInt_U16_bit_13 = 0x16,
        NetDataType_UInt_U16_bit_14 = 0x17,
        NetDataType_UInt_U16_bit_15 = 0x18,
        /// <summary>
        /// Bit n of a 32-bit value is 0x19 + n for n from 0 to 31, so bit 20 is 0x2D and bit 31 is
        /// 0x38; subtracting 0x19 recovers n.
        /// </summary>
        NetDataType_UInt_U32_bit_0 = 0x19,
        NetDataType_UInt_U32_bit_1 = 0x1A,
        NetDataType_UInt_U32_bit_2 = 0x1B,
        NetDataType_UInt_U32_bit_3 = 0x1C,
        NetDataType_UInt_U32_bit_4 = 0x1D,
        NetDataType_UInt_U32_bit_5 = 0x1E,
        NetDataType_UInt_U32_bit_6 = 0x1F,
        NetDataType_UInt_U32_bit_7 = 0x20,
        NetDataType_UInt_U32_bit_8 = 0x21,
        NetDataType_UInt_U32_bit_9 = 0x22,
        NetDataType_UInt_U32_bit_10 = 0x23,
        NetDataType_UInt_U32_bit_11 = 0x24,
        NetDataType_UInt_U32_bit_12 = 0x25,
        NetDataType_UInt_U32_bit_13 = 0x26,
        NetDataType_UInt_U32_bit_14 = 0x27,
        NetDataType_UInt_U32_bit_15 = 0x28,
        NetDataType_UInt_U32_bit_16 = 0x29,
        NetDataType_UInt_U32_bit_17 = 0x2A,
        NetDataType_UInt_U32_bit_18 = 0x2B,
        NetDataType_UInt_U32_bit_19 = 0x2C,
        NetDataType_UInt_U32_bit_20 = 0x2D,
        NetDataType_UInt_U32_bit_21 = 0x2E,
        NetDataType_UInt_U32_bit_22 = 0x2F,
        NetDataType_UInt_U32_bit_23 = 0x30,
        NetDataType_UInt_U32_bit_24 = 0x31,
        NetDataType_UInt_U32_bit_25 = 0x32,
        NetDataType_UInt_U32_bit_26 = 0x33,
        NetDataType_UInt_U32_bit_27 = 0x34,
        NetDataType_UInt_U32_bit_28 = 0x35,
        NetDataType_UInt_U32_bit_29 = 0x36,
        NetDataType_UInt_U32_bit_30 = 0x37,
        NetDataType_UInt_U32_bit_31 = 0x38,
    }

    /// <summary>
    /// Sunday 0 through Saturday 6 matches System.DayOfWeek, so a cast between the two keeps the
    /// day.
    /// </summary>
    public enum Weekday
    {
        Weekday_Sunday = 0x0,
        Weekday_Monday = 0x1,
        Weekday_Tuesday = 0x2,
        Weekday_Wednesday = 0x3,
        Weekday_Thursday = 0x4,
        Weekday_Friday = 0x5,
        Weekday_Saturday = 0x6,
    }
    /// <summary>
    /// BothWord 0x03 equals LowWord | HighWord, so masking with 0x01 or with 0x02 is also true for
    /// BothWord.
    /// </summary>
    public enum WordUint32
    {
        None = 0x00,
        LowWord = 0x01,
        HighWord = 0x02,
        BothWord = 0x03
    }

    /// <summary>
    /// No is 0 and so the default value; Yes is 1.
    /// </summary>
    public enum YesNo
    {
        No = 0x00,
        Yes = 0x01
    }
}
