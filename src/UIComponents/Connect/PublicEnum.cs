/*
 * Declares enumerations only, with no logic, across four namespaces: tree node identifiers and
 * task lists, a Rev3 set, and the DeviceValueEnums set of device settings, signal kinds and unit
 * codes. The using directives bring both value-enum namespaces into scope for the whole file. Many
 * enums share member names but not numbers, so an int cast between two of them keeps the meaning
 * only where the numbers agree. FlowUnit, LevelUnit, OtherUnit, ReferenceUnit and DissolvedOxygen
 * reuse AllUnitType codes. FrequencyConverterType and LogicalFunctionOperationTypes are each
 * declared twice in different namespaces, so code importing both must qualify the name.
 */
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.DeviceValueEnumsRev3;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public enum LineCommandTask
    {
        LineSelected,

        StatemachineHeader
    }

    public enum OperationType
    {
        Delete,
        Insert,
        Replace,
        Reset,
        Select
    }

    /// <summary>
    /// Every member is numbered by position from DeviceOverView = 0, so PumpControl1Root is 11 and
    /// the last, PC2cwPump, is 117. Inserting a member anywhere but the end shifts the number of
    /// each member after it, which changes any value already held as an integer. The trailing comma
    /// after PC2cwPump is legal C# and adds no member.
    /// </summary>
    public enum TreeNodeIdentifier
    {
        DeviceOverView,
        Functions,
        MainFunctions,
        DigitalInputsAll,
        DigitalInput,
        DigitalOutputsAll,
        DigitalOutput,
        AnalogInputsAll,
        AnalogInput,
        AnalogOutputsAll,
        AnalogOutput,
        PumpControl1Root,
        PumpControl1Pumps,
        PumpControl1PumpNumber,
        PumpControl1AdditionalFunctions,
        PumpControl2Root,
        PumpControl2RootControlWord,
        PumpControl2Pumps,
        PumpControl2PumpNumber,
        PumpControl2PumpNumberCW,
        PumpControl2PumpsControlWord,
        PumpControl2AdditionalFunctions,
        EnergyOptimizing,
        EnergyOptimizingPumpControlRoot,
        EnergyOptimizingPumpControlPumps,
        EnergyOptimizingPumpControlPumpNumber,
        EnergyOptimizingPumpControlAdditionalFunctions,
        InterlocknConnect,
        InterlockRoot,
        InterlockNumber,
        StormFlow,
        RainIntensity,
        LogicalFunction,
        LogicalFunctionAll,
        DataLogger,
        ModbusUnit,
        SmartrunVFD,
        ModbusSlaves,
        ModbusSensors,
        AlarmSetup,
        AlarmSetupandTest,
        SystemSetup,
        Communication,
        DayShiftMoment,
        DaylightSavingTime,
        SROSetup,
        IxrozoSetupPage1WGS,
        IxrozoSetupPage2WGS,
        IxrozoSetupMCC,
        IxrozoSetupWGD_WGH,
        IxrozoSetupMRC,
        IxrozoSetupALN_ALR,
        IxrozoSetupRemoteControl,
        IxrozoSetupParameter,
        IxrozoLanguages,
        IxrozoLanguagesSelection,
        IxrozoLanguagesList,
        IxrozoLanguagesExcel,
        IxrozoTemplates,
        IxrozoAlarmcode,
        nConnectSetup,
        ComliHiModbusSetup,
        LiveDataPC1,
        LiveDataPC2,
        LiveDataIOPC1,
        LiveDataIOPC2,
        LiveDataEOPump,
        LiveDataEOIOPump,
        LiveInterlock,
        LiveDataDI,
        LiveDataDO,
        LiveDataAI,
        LiveDataAO,
        LiveDataIF,
        LiveDataOverview,
        LiveDataVAI,
        LiveDataSmartrun,
        AlarmList,
        AlarmRetention,
        AlarmStatus,
        LiveCommStatus,
        LiveStatemchineStatus,
        LiveRegisteReadWriteFunction,
        WiFi,
        VirtualAnalogInputsAll,
        VirtualAnalogInput,
        VirtualAnalogInput1,
        VirtualAnalogInput2,
        LiveINETScanning,
        LiveINETTransactions,
        StateMachineFunction,
        StateMachineAllFunction,
        LiveViewDataPC1,
        LiveModbusSlavesOperation,
        DocAttachements,
        LanguagesConnectLink,
        LabelConfiguration,
        IOReports,
        IOData,
        AIData,
        AOData,
        DIData,
        DOData,
        IFData,
        VAIData,
        AllIOData,
        IORegister,
        AIReg,
        AOReg,
        DIReg,
        DOReg,
        IFReg,
        VAIReg,
        AllIOReg,
        PC1Reg,
        PC1cwPump,
        PC2Reg,
        PC2cwPump,
    }

}

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3
{


    /// <summary>
    /// AND through CLOCK take 0 to 6 implicitly and INTEGRATOR is set to 8, so 7 has no member;
    /// casting 7 to this type still compiles and yields an unnamed value. The names and numbers
    /// match the enum of the same name in DeviceValueEnums, so an int cast converts between the two
    /// types without changing the operation.
    /// </summary>
    public enum LogicalFunctionOperationTypes
    {
        AND,
        NAND,
        OR,
        NOR,
        SETRESET,
        PRESETCOUNTER,
        CLOCK,
        INTEGRATOR = 8
    }
}

namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.DeviceValueEnumsRev3
{
    /// <summary>
    /// Members are listed out of numeric order. Sorted, they run DANFOSS_FC202 0, OMRON_V1000 1,
    /// ABB_ACS550 2, SCHNEIDER_ATV71 3, VELDELOR_PS200 4, Others 5, CONCERTOR_FPG412 7,
    /// SCHNEIDER_ATV600_900 8, DELTA_CP2000 9 and CONCERTOR_FPG414 10, with 6 unused. The
    /// DeviceValueEnums enum of this name has Others = 1, so casting that Others through int gives
    /// OMRON_V1000 here.
    /// </summary>
    public enum FrequencyConverterType
    {
        ABB_ACS550 = 2,
        DANFOSS_FC202 = 0,
        DELTA_CP2000 = 9,
        CONCERTOR_FPG412 = 7,
        CONCERTOR_FPG414 = 10,
        VELDELOR_PS200 = 4,
        OMRON_V1000 = 1,
        SCHNEIDER_ATV71 = 3,
        SCHNEIDER_ATV600_900 = 8,
        Others = 5
    }
}

namespace Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums
{
    /// <summary>
    /// Has no access modifier, so like ModemStatus it is internal to the assembly; its explicit
    /// numbers 0 to 6 equal the positional ones, so reordering the lines does not change any value.
    /// </summary>
    enum ConnectionStatus
    {
        NO_CARRIER = 0,
        OK = 1,
        CONNECT = 2,
        RING = 3,
        BUSY = 4,
        LISTEN = 5,
        CMTI = 6
    }

    /// <summary>
    /// Internal; Idle is 0 and is therefore the default value of a new ModemStatus, and Alarm is 6.
    /// </summary>
    internal enum ModemStatus
    {
        Idle,
        ms_resetter,
        ms_opkaldt,
        ms_opkald,
        ms_master,
        ms_tbstelegram,
        Alarm
    }

    /// <summary>
    /// Numbered by position from All 0 to AllOperatingSignal 12. DigitalOutputAndOther,
    /// DigitalOutputAndNetwork and DigitalOutputAndIntFlag are members here and also separate enums
    /// below; the member DigitalOutputAndOther is 4 and has no numeric link to that enum's values.
    /// </summary>
    public enum SignalPickerType
    {
        All,
        AllNoNotInUse,
        DigitalInput,
        DigitalOutput,
        DigitalOutputAndOther,
        DigitalOutputAndNetwork,
        DigitalOutputAndIntFlag,
        AllNoNotInUseNoLogicalFunction,
        NoAIHighNoAILow,
        AnalogInput,
        AnalogInputIntegrator,
        AllAndControlWord,
        AllOperatingSignal
    }

    /// <summary>
    /// None is 0, Analog_Input_Acronym_n is n for n from 1 to 16, and
    /// Virtual_Analog_Input_Acronym_n is n + 16, so Virtual_Analog_Input_Acronym_3 is 19. The first
    /// 17 members have the same names and numbers as AnalogInputMeasurement.
    /// </summary>
    public enum LogChannelType
    {
        None,
        Analog_Input_Acronym_1,
        Analog_Input_Acronym_2,
        Analog_Input_Acronym_3,
        Analog_Input_Acronym_4,
        Analog_Input_Acronym_5,
        Analog_Input_Acronym_6,
        Analog_Input_Acronym_7,
        Analog_Input_Acronym_8,
        Analog_Input_Acronym_9,
        Analog_Input_Acronym_10,
        Analog_Input_Acronym_11,
        Analog_Input_Acronym_12,
        Analog_Input_Acronym_13,
        Analog_Input_Acronym_14,
        Analog_Input_Acronym_15,
        Analog_Input_Acronym_16,
        /// <summary>
        /// The virtual block starts at 17 only because it follows the sixteen analog members
        /// without an explicit number; adding an analog member before it would raise every virtual
        /// value by one.
        /// </summary>
        Virtual_Analog_Input_Acronym_1,
        Virtual_Analog_Input_Acronym_2,
        Virtual_Analog_Input_Acronym_3,
        Virtual_Analog_Input_Acronym_4,
        Virtual_Analog_Input_Acronym_5,
        Virtual_Analog_Input_Acronym_6,
        Virtual_Analog_Input_Acronym_7,
        Virtual_Analog_Input_Acronym_8,
        Virtual_Analog_Input_Acronym_9,
        Virtual_Analog_Input_Acronym_10,
        Virtual_Analog_Input_Acronym_11,
        Virtual_Analog_Input_Acronym_12,
        Virtual_Analog_Input_Acronym_13,
        Virtual_Analog_Input_Acronym_14,
        Virtual_Analog_Input_Acronym_15,
        Virtual_Analog_Input_Acronym_16,
    }

    public enum AdaptiveOptimizingType
    {
        No,
        Flow_vs_Energy,
        LevelDeviation_vs_Energy,
    }

    public enum NumericTypeConditions
    {
        None,
        SignalPicker,
    }

    public enum GetValuesClasses
    {
        GetMCCPosition,
        GetMCCDataForm
    }

    public enum MainWindowState
    {
        MainConfiguration,
        OnlineConfiguration,
        StatemachineConfiguration,
        StateMachineConfigurationStop
    }

    /// <summary>
    /// Each value equals the digit in the name, so (int)Decimals._3 is 3; the leading underscore is
    /// there because a C# identifier cannot begin with a digit.
    /// </summary>
    public enum Decimals
    {
        _0,
        _1,
        _2,
        _3,
        _4,
        _5,
        _6,
        _7,
        _8
    }

    /// <summary>
    /// Internal; the value equals the number in each name: No is 0, Yes_Fixed_1P is 1,
    /// Alternating_2P is 2 and Alternating_8P is 8.
    /// </summary>
    internal enum DepthPumpningInUse
    {
        No,
        Yes_Fixed_1P,
        Alternating_2P,
        Alternating_3P,
        Alternating_4P,
        Alternating_5P,
        Alternating_6P,
        Alternating_7P,
        Alternating_8P
    }

    /// <summary>
    /// Delay_OFF is 2 here and also 2 in PumpControlFunctionTimed, while the members at 0 and 1
    /// have different names in the two enums.
    /// </summary>
    public enum ConstantTimed
    {
        Constant,
        Timed,
        Delay_OFF
    }

    public enum PumpControlFunctionTimed
    {
        Timed_Not,
        Runtime_Max,
        Delay_OFF
    }

    /// <summary>
    /// Numbered by position from Pstn 0; MaxInterface is 9, which equals the number of members
    /// declared before it, and adding a member ahead of it raises it by one.
    /// </summary>
    public enum ConnectCommunicationUnitType
    {
       Pstn,
        Gsm,
        Gprs,
        RS232,
        RS485,
        Bluetooth,
        NoInterface,
        Profibus,
        RS485NoRepeat,
        MaxInterface
    }

    /// <summary>
    /// None 0, Odd 1, Even 2; INETParity numbers None and Even differently, so only Odd keeps its
    /// number across an int cast between the two.
    /// </summary>
    public enum Parity
    {
        None,
        Odd,
        Even
    }

    /// <summary>
    /// Only Vlt_FC202 0 and Others 1; these numbers do not match the Rev3 enum of the same name.
    /// </summary>
    public enum FrequencyConverterType
    {
        Vlt_FC202,
        Others
    }

    public enum LocalRemote
    {
        Local,
        Remote
    }

    /// <summary>
    /// Starts at 4, so each value is the decimal count in the name plus 4: Float_numberDecimals_2
    /// is 6. MCCDataFormat has members with the same names but the numbers 47 and 49 to 52.
    /// </summary>
    public enum FloatFormat
    {
        Float_numberDecimals_0 = 4,
        Float_numberDecimals_1,
        Float_numberDecimals_2,
        Float_numberDecimals_3,
        Float_numberDecimals_4,/* values to be used when selecting Number_of_Decimals in Special SensorSettings. Note not to be used for DataFormat */
    }

    public enum NoNc
    {
        NormallyOpen,
        NormallyClosed
    }

    public enum NumeralSystem
    {
        NS_binary,
        NS_decimal,
        NS_hexadecimal,
        NS_octal
    } //0=binary, 1=decimal, 2=hexadecimal, 3=octal

    /// <summary>
    /// None 0, LowByte 1, HighByte 2, BothBye 3; 3 equals the bitwise OR of LowByte and HighByte,
    /// though the enum has no Flags attribute.
    /// </summary>
    public enum ByteUint16
    {
        None,
        LowByte,
        HighByte,
        BothBye
    }

    /// <summary>
    /// Numbered by position from NetDataType_UInt_U16 0 to NetDataType_Int_S32 4.
    /// </summary>
    public enum NetDataType
    {
        NetDataType_UInt_U16,
        NetDataType_UInt_U32,
        NetDataType_Float_F32,
        NetDataType_Int_S16,
        NetDataType_Int_S32
    }

    /// <summary>
    /// Inactive is declared first, so it is 0 and is the default value, as NotInUse is in
    /// InUseNotInUse.
    /// </summary>
    public enum ActiveInactive
    {
        Inactive,
        Active
    }

    public enum MasterOrSlave
    {
        Master,
        Slave
    }

    internal enum AlarmCallType
    {
        NotUsed,
        PC,
        Call,
        Sms,
        GroupSms,
        Sms_Alarm_Active,
        Sms_Alarm_List
    }

    public enum AlarmRetentionStatus
    {
        Alarm_Status_Enabled,
        Alarm_Status_Disabled,
        Alarm_Status_Until_Midnight,
        Alarm_Status_Disabled_Calls,
        Alarm_Status_Until_Midnight_Calls
    }

    /// <summary>
    /// Same names and numbers as the first 17 members of LogChannelType, so an int cast keeps the
    /// channel for 0 to 16; LogChannelType values 17 to 32 have no member here.
    /// </summary>
    public enum AnalogInputMeasurement
    {
        None,
        Analog_Input_Acronym_1,
        Analog_Input_Acronym_2,
        Analog_Input_Acronym_3,
        Analog_Input_Acronym_4,
        Analog_Input_Acronym_5,
        Analog_Input_Acronym_6,
        Analog_Input_Acronym_7,
        Analog_Input_Acronym_8,
        Analog_Input_Acronym_9,
        Analog_Input_Acronym_10,
        Analog_Input_Acronym_11,
        Analog_Input_Acronym_12,
        Analog_Input_Acronym_13,
        Analog_Input_Acronym_14,
        Analog_Input_Acronym_15,
        Analog_Input_Acronym_16
    }

    /// <summary>
    /// NotInUse 0 and Analog_Input_Acronym 1, the same numbering as DigitalInputOption;
    /// DigitalOutputOption instead puts its acronym member at 2.
    /// </summary>
    public enum AnalogInputOption
    {
        NotInUse,
        Analog_Input_Acronym
    }

    /// <summary>
    /// The explicit numbers match position; None at 0 means a default value names no page.
    /// </summary>
    public enum IxrozoWGSPage
    {
        None = 0,
        WGSPage1 = 1,
        WGSPage2 = 2
    }

    /// <summary>
    /// Each value is the baud rate divided by 100: BaudRate_B9600 is 96 and BaudRate_B115200 is
    /// 1152, so the int value times 100 gives the rate. The numbers are not consecutive, so they
    /// cannot be used as list indices.
    /// </summary>
    public enum BaudRate
    {
        BaudRate_B600 = 6,
        BaudRate_B1200 = 12,
        BaudRate_B2400 = 24,
        BaudRate_B4800 = 48,
        BaudRate_B9600 = 96,
        BaudRate_B19200 = 192,
        BaudRate_B38400 = 384,
        BaudRate_B57600 = 576,
        BaudRate_B115200 = 1152
    }

    public enum CallType
    {
        DialUp,
        Network
    }

    /// <summary>
    /// Both is 3, the bitwise OR of ReadAndSave (1) and OpenSend (2), though the enum has no Flags
    /// attribute.
    /// </summary>
    public enum CountersAction
    {
        None,
        ReadAndSave,
        OpenSend,
        Both
    }

    public enum CustomDataSignalType
    {
        None,
        High_Float_PC1,
        High_Float_PC2,
        High_Float_PC3
    }

    /// <summary>
    /// Label1 is set to 351 and each later member adds one, so LabelN is 350 + N and Label10 is
    /// 360.
    /// </summary>
    public enum CustomDataLabels
    {
        Label1 = 351,
        Label2,
        Label3,
        Label4,
        Label5,
        Label6,
        Label7,
        Label8,
        Label9,
        Label10
    }

    public enum DataloggerCurrentValue
    {
        Actual_Value,
        Average_Value
    } // 0, 1

    public enum DigitalInputOption
    {
        NotInUse,
        Digital_Input_Acronym
    }

    /// <summary>
    /// Digital_Output_Acronym is 1 here but 2 in DigitalOutputAndOther, DigitalOutputAndNetwork,
    /// DigitalOutputOption, SignalType and SignalTypeOption, so an int cast from this enum to those
    /// does not keep the meaning.
    /// </summary>
    public enum DigitalOutputAndIntFlag
    {
        NotInUse=0,
        Digital_Output_Acronym = 1,
        Internal_Flag = 2
    }

    /// <summary>
    /// Only 2 and 20 are named; 0, the default value of the type, has no member.
    /// </summary>
    public enum DigitalOutputAndOther
    {
        Digital_Output_Acronym = 2,

        OtherSignal = 20
    }

    /// <summary>
    /// Network is 88; as in DigitalOutputAndOther, the default value 0 has no member.
    /// </summary>
    public enum DigitalOutputAndNetwork
    {
        Digital_Output_Acronym = 2,

        Network = 88
    }

    /// <summary>
    /// None is 0 and Digital_Output_Acronym_n is n for n from 1 to 32.
    /// </summary>
    public enum DigitalOutputControlOutput
    {
        None,
        Digital_Output_Acronym_1,
        Digital_Output_Acronym_2,
        Digital_Output_Acronym_3,
        Digital_Output_Acronym_4,
        Digital_Output_Acronym_5,
        Digital_Output_Acronym_6,
        Digital_Output_Acronym_7,
        Digital_Output_Acronym_8,
        Digital_Output_Acronym_9,
        Digital_Output_Acronym_10,
        Digital_Output_Acronym_11,
        Digital_Output_Acronym_12,
        Digital_Output_Acronym_13,
        Digital_Output_Acronym_14,
        Digital_Output_Acronym_15,
        Digital_Output_Acronym_16,
        Digital_Output_Acronym_17,
        Digital_Output_Acronym_18,
        Digital_Output_Acronym_19,
        Digital_Output_Acronym_20,
        Digital_Output_Acronym_21,
        Digital_Output_Acronym_22,
        Digital_Output_Acronym_23,
        Digital_Output_Acronym_24,
        Digital_Output_Acronym_25,
        Digital_Output_Acronym_26,
        Digital_Output_Acronym_27,
        Digital_Output_Acronym_28,
        Digital_Output_Acronym_29,
        Digital_Output_Acronym_30,
        Digital_Output_Acronym_31,
        Digital_Output_Acronym_32
    }

    /// <summary>
    /// NotInUse 0 and Digital_Output_Acronym 2, leaving 1 unnamed; 2 is the same number SignalType
    /// gives Digital_Output_Acronym.
    /// </summary>
    public enum DigitalOutputOption
    {
        NotInUse,
        Digital_Output_Acronym = 2
    }

    public enum DownloadOptions
    {
        None,
        InstallDownload,
        FirmwareDownload,
        ManualDownload
    }

    /// <summary>
    /// Only 0 and 6 are named.
    /// </summary>
    public enum EnergyOptTypeAvaliable
    {
        Energy_Optimizing_Pump_Control = 0,
        Smartrun_VFD = 6
    }

    /// <summary>
    /// The explicit numbers rank None below Warning below Error, so a comparison such as value
    /// &gt;= ErrorType.Warning selects warnings and errors.
    /// </summary>
    public enum ErrorType
    {
        None = 0,
        Warning = 1,
        Error = 2
    }

    /// <summary>
    /// Its only member, Concertor, is 0, which is also the default value of the type.
    /// </summary>
    public enum ExtendedFunctionaliesFlag
    {
        Concertor = 0x0
    }

    public enum FirmwareOptions
    {
        None,
        CheckFirmwareUpdates,
        CheckFirmwareConnectUpdates,
        CheckFirmwarenConnectUpdates,
        LoadFirmware
    }

    public enum FlowControl
    {
        None,
        Hardware,
        Software
    }

    /// <summary>
    /// Every member has the same number as its namesake in AllUnitType, for example LitersPerSecond
    /// 24 and LitersPerHour 138, so an int cast converts a FlowUnit to AllUnitType without changing
    /// the unit.
    /// </summary>
    public enum FlowUnit
    {
        CubicMetersPerSecond = 28,
        CubicMetersPerHour = 19,
        LitersPerSecond = 24,
        LitersPerMinute = 17,
        LitersPerHour = 138,
        CubicFeetPerHour = 130,
        MillionGallonsPerDay = 23,
        GallonsPerMinute = 16
    }

    public enum FunctionType
    {
        NotInUse,
        Analog_Input_Acronym_Difference,
        Register_Address,
        AI_Sum,
        VAI_Difference,
        VAI_Sum
    }

    /// <summary>
    /// Parity_Even is 0, Parity_Odd follows it as 1 and None is 2, whereas Parity has None 0, Odd
    /// 1, Even 2; a Parity.Even (2) cast to this type becomes None.
    /// </summary>
    public enum INETParity
    {
        None = 2,
        Parity_Even = 0,
        Parity_Odd,
    }

    /// <summary>
    /// Sparse explicit values 0, 2, 3, 9, 11 and 57; any number in between casts to an unnamed
    /// value.
    /// </summary>
    public enum INETSensorType
    {
        NotInUse = 0,
        Magflux = 2,
        Connect_IO_exp = 3,
        SuSix = 9,
        Oxix = 11,
        Sensor3400D = 57,
    }

    public enum InterfaceType
    {
        NoDataRadio,
        TP6000,
        Niros,
        RS232_Transparent,
        RS485_Terminering_without,
        RS485_Terminering_with,
        Modem_External
    }

    /// <summary>
    /// Starts at 2, so 0, the default, and 1 have no member.
    /// </summary>
    public enum InterLockOtherSignal
    {
        SetpointOffest = 2,
        DisablePumpController1 = 3
    }

    public enum InternalModem
    {
        Modem_Info_available_No = 0,
        Modem_No,
        Modem_Recognized_No,
        Modem_Failed_Answer,
        Modem_Enfora_2G,
        Modem_Telit_GC864_2G,
        Modem_Telit_GE910_2G,
        Modem_Telit_HE910_3G,
        Modem_Telit_LE910_4G,
        Modem_Telit_ME910_4G,
        Modem_Telit_UC864_3G
    } // 0, 1, ...

    public enum InUseNotInUse
    {
        NotInUse,
        InUse
    }

    /// <summary>
    /// The numbers are unit codes shared with AllUnitType; for example, Meters is 45 in both.
    /// DORDEREX_NAP matches AllUnitType.NAP, which is 262.
    /// </summary>
    public enum LevelUnit
    {
        Millimeters = 49,
        Centimeters = 48,
        Meters = 45,
        Inches = 47,
        Feet = 44,
        DORDEREX_NAP = 262
    }

    /// <summary>
    /// MilliGramsPerLiter takes its value from OtherUnit, so changing
    /// OtherUnit.DORDEREX_MilliGramsPerLiter also changes this member. Percent_Symbol is 57, the
    /// same as OtherUnit.Percent.
    /// </summary>
    public enum DissolvedOxygen
    {
        Percent_Symbol = 57,
        /// <summary>
        /// 139 is also AllUnitType.PartsPerMillion.
        /// </summary>
        PartsPerMillion = 139,
        /// <summary>
        /// Resolves to 247, the same number as AllUnitType.DORDEREX_MilliGramsPerLiter.
        /// </summary>
        MilliGramsPerLiter = (int)OtherUnit.DORDEREX_MilliGramsPerLiter
    }

    /// <summary>
    /// Numbered by position, DI 0 through VAI 3.
    /// </summary>
    public enum LiveType
    {
        DI,
        DO,
        IF,
        VAI
    }

    /// <summary>
    /// Same names and numbers, including the gap at 7, as the enum of this name in
    /// Connect844003Rev3.
    /// </summary>
    public enum LogicalFunctionOperationTypes
    {
        AND,
        NAND,
        OR,
        NOR,
        SETRESET,
        PRESETCOUNTER,
        CLOCK,
        INTEGRATOR = 8
    }

    /// <summary>
    /// Integer_U16_U32 is 48; it is declared last but falls between Float_numberDecimals_0 (47) and
    /// Float_numberDecimals_1 (49).
    /// </summary>
    public enum MCCDataFormat
    {
        Float_numberDecimals_0 = 47, // MCC_DataFormat = 0, Float_numberDecimals = 0, 
        Float_numberDecimals_1 = 49, // MCC_DataFormat = 1, Float_numberDecimals = 1
        Float_numberDecimals_2 = 50, // MCC_DataFormat = 2 Float_numberDecimals = 2
        Float_numberDecimals_3 = 51, // MCC_DataFormat = 3 Float_numberDecimals = 3
        Float_numberDecimals_4 = 52, // MCC_DataFormat = 4 Float_numberDecimals = 4
        Analog = 65,
        Integer = 68,
        IntegerTime60 = 72,
        Text = 84,
        Integer_U16_U32 = 48
    }

    /// <summary>
    /// Numbered from 2, NotInUse 2 to INET_PV2 7, so 0, the default value, and 1 have no member.
    /// </summary>
    public enum MeasuremenIOType
    {
        NotInUse=2,
        Analog_Input_Acronym = 3,
        Virtual_Analog_Input_Acronym = 4,
        Analog_Output_Acronym = 5,
        INET_PV1 = 6,
        INET_PV2 = 7
    }

    public enum ModbusInterval // Modbus polling freq
    {
        /// <summary>
        /// The value is a position, not a number of seconds: Interval_sec_30 is 3.
        /// </summary>
        Interval_sec_1,
        Interval_sec_5,
        Interval_sec_10,
        Interval_sec_30
    } // 0,1,2,3

    /// <summary>
    /// Every member uses the same number as its namesake in AllUnitType, for example Bars 7,
    /// Amperes 263 and DORDEREX_MeterWaterColumn 269.
    /// </summary>
    public enum OtherUnit
    {
        Bars = 7,
        PoundsPerSquareInch = 6,
        Hertz = 38,
        Percent = 57,
        pH = 59,
        DORDEREX_MilliGramsPerLiter = 247,
        DORDEREX_NTU = 246,
        DORDEREX_EBC = 249,
        DORDEREX_FNU = 248,
        DegreesCelsius = 32,
        DegreesFahrenheit = 33,
        MilliAmperes = 39,
        Amperes = 263,
        DORDEREX_MeterWaterColumn = 269,
        DORDEREX_CentimeterWaterColum = 270
    }

    /// <summary>
    /// Only 2 and 7 are named; the default value 0 has no member.
    /// </summary>
    public enum PrimaryFunction
    {
        PumpControl1and2 = 2,
        PumpControl2and3 = 7,
    }

    /// <summary>
    /// Numbered from 1, PumpControl1 1 to PumpControlSmartRun 4, so the default value 0 is not a
    /// named member.
    /// </summary>
    public enum PumpControlNumber
    {
        PumpControl1 = 1,
        PumpControl2 = 2,
        PumpControlEnergyOptimizing = 3,
        PumpControlSmartRun = 4
    }

    /// <summary>
    /// Hertz 38 and Percent 57 equal the same names in AllUnitType and OtherUnit.
    /// </summary>
    public enum ReferenceUnit
    {
        NotInUse_Obsolete = 0,
        Hertz = 38,
        Percent = 57
    }

    /// <summary>
    /// Value 2 is skipped: IGSS_driver54 is 1 and CITECT is 3.
    /// </summary>
    public enum SROType
    {
        SYSTEM2000 = 0,
        IGSS_driver54 = 1,
        CITECT = 3,
        SYSTEM2000_60COMMAND = 4,
        VA_ING = 5,
        UNIVIEW = 6,
        Ixrozo = 7
    }

    public enum SeqType
    {
        None,
        FlowCalcPC1,
        FlowCalcPC2,
        FlowCalcPCenergy,
        Qpoints
    }

    /// <summary>
    /// Manual is 1025, which is 1024 + 1, so it sets bit 0 like Auto (1) plus bit 10; a test of bit
    /// 0 alone is true for both.
    /// </summary>
    public enum ServiceModePortValue
    {
        NotInUse,
        Auto = 1,
        Manual = 1025
    }

    public enum SetDateAndTime
    {
        None,
        PCTime,
        ManualInputTime
    }

    /// <summary>
    /// Set_Admin_Mode is 6 here but 3 in SettingsTasksConnectLink, so a number moved between the
    /// two enums selects a different task.
    /// </summary>
    public enum SettingsTasks
    {
        None,
        Factory_Reset,
        Modem_Reset,
        Scan_IOModules,
        Device_Restart,
        Set_Device_Time,
        Set_Admin_Mode,
        Get_Firmware,
        Scan_INETModules,
        Reset_AlarmList,
        Check_FirmwareUpdate,
        Reset_INETTransactions
    }

    public enum SettingsTasksConnectLink
    {
        None,
        Set_Aqv_Mode,
        Set_App_Mode,
        Set_Admin_Mode,
        Upgrade_Config,
        Communication_Monitor,
        Modem_Local_Configuration,
        Counters,
        Logs
    }

    /// <summary>
    /// SignalTypeOption, SignalTypeNoAI and SignalTypeIOBoard use these same numbers for the same
    /// names, so an int cast between them keeps the signal kind wherever both enums define it.
    /// </summary>
    public enum SignalType
    {
        Digital_Input_Acronym = 1,
        Digital_Output_Acronym = 2,
        Analog_Input_Acronym_High = 3,
        Analog_Input_Acronym_Low = 4,
        Internal_Flag = 5
    }

    /// <summary>
    /// Adds NotInUse 0 and the virtual analog high and low at 20 and 21 to the SignalType numbers;
    /// 6 to 19 are unnamed.
    /// </summary>
    public enum SignalTypeOption
    {
        NotInUse = 0,
        Digital_Input_Acronym = 1,
        Digital_Output_Acronym = 2,
        Analog_Input_Acronym_High = 3,
        Analog_Input_Acronym_Low = 4,
        Internal_Flag = 5,
        Virtual_Analog_Input_Acronym_High = 20,
        Virtual_Analog_Input_Acronym_Low = 21,
    }

    /// <summary>
    /// Leaves out 3 and 4, the numbers of the analog high and low members in SignalType.
    /// </summary>
    public enum SignalTypeNoAI
    {
        NotInUse = 0,
        Digital_Input_Acronym = 1,
        Digital_Output_Acronym = 2,
        Internal_Flag = 5,
    }

    /// <summary>
    /// Single member at 10, a number no other signal enum in this namespace uses.
    /// </summary>
    public enum SignalTypeIntegrator
    {
        Analog_Input_Acronym = 10
    }

    public enum SignalTypeIOBoard
    {
        Digital_Input_Acronym = 1,
        Digital_Output_Acronym = 2,
        Analog_Input_Acronym_High = 3,
        Analog_Input_Acronym_Low = 4
    }
    
    /// <summary>
    /// Members are grouped by quantity, not sorted by number. Empty is 0 and None is 251, so the
    /// default value of the type is Empty rather than None; Special is 253.
    /// </summary>
    public enum AllUnitType
    {
        MilliVolts = 36,
        Volts = 58,
        Ohms = 37,
        KOhms = 163,

        MilliAmperes = 39,
        DORDEREX_MicroAmperes = 260,
        Amperes = 263,

        NewtonMeter = 69,
        DekaTherm = 89,
        FootPoundForce = 126,
        KiloWattHour = 128,
        MegaCalorie = 162,
        MegaJoule = 164,
        Btu = 165,
        KilogramsPerSecond = 73,
        KiloWatt = 127,
        Horsepower = 129,
        MegaCaloriePerHour = 140,
        MegaJoulePerHour = 141,
        BTUPerHour = 142,


        Empty = 0,
        None = 251,
        Special = 253,
        Feet = 44,
        Meters = 45,
        Inches = 47,
        Centimeters = 48,
        Millimeters = 49,
        NAP = 262,
        GramsPerSecond = 70,
        GramsPerMinute = 71,
        GramsPerHour = 72,
        KilogramsPerMinute = 74,
        KilogramsPerHour = 75,
        KilogramsPerDay = 76,
        MetricTonsPerMinute = 77,
        MetricTonsPerHour = 78,
        MetricTonsPerDay = 79,
        PoundsPerSecond = 80,
        PoundsPerMinute = 81,
        PoundsPerHour = 82,
        PoundsPerDay = 83,
        ShortTonsPerMinute = 84,
        ShortTonsPerHour = 85,
        ShortTonsPerDay = 86,
        LongTonsPerHour = 87,
        LongTonsPerDay = 88,
        SpecificGravityUnits = 90,
        GramsPerCubicCentimeter = 91,
        KilogramsPerCubicMeter = 92,
        PoundsPerGallon = 93,
        PoundsPerCubicFoot = 94,
        GramsPerMilliliter = 95,
        KilogramsPerLiter = 96,
        GramsPerLiter = 97,
        PoundsPerCubicInch = 98,
        ShortTonsPerCubicYard = 99,
        DegreesTwaddell = 100,
        DegreesBaumeHeavy = 102,
        DegreesBaumeLight = 103,
        DegreesApi = 104,
        MicrogramsPerLiter = 146,
        MicrogramsPerCubicMeter = 147,
        DORDEREX_MilliGramsPerLiter = 247,
        RevolutionsPerSecond = 118,
        RevolutionsPerMinute = 119,
        Grams = 60,
        Kilograms = 61,
        MetricTons = 62,
        Pounds = 63,
        ShortTons = 64,
        LongTons = 65,
        Ounce = 125,
        Hertz = 38,
        MicroSiemens = 56,
        Percent = 57,
        pH = 59,
        MilliSiemensPerCentimeter = 66,
        MicroSiemensPerCentimeter = 67,
        Newton = 68,
        DegreesBrix = 101,
        PercentSolidsPerWeight = 105,
        PercentSolidsPerVolume = 106,
        DegreesBalling = 107,
        ProofPerVolume = 108,
        ProofPerMass = 109,
        PartsPerMillion = 139,
        Degrees = 143,
        Radian = 144,
        PercentConsistency = 148,
        VolumePercent = 149,
        PercentSteamQuality = 150,
        FeetInSixteeenths = 151,
        CubicFeetPerPound = 152,
        picofarads = 153,
        MililitersPerLiter = 154,
        MicrolitersPerLiter = 155,
        PercentPlato = 160,
        PercenterExplosionLevel = 161,
        PartsPerBillion = 169,
        DORDEREX_NTU = 246,
        DORDEREX_FNU = 248,
        DORDEREX_EBC = 249,
        DORDEREX_FTU = 250,

        DORDEREX_PercentSat = 265,

        InchesOfWaterAt68DegreesF = 1,
        inchesOfMercuryAt0DegreesC = 2,
        FeetOfWaterAt68DegreesF = 3,
        MillimetersOfWaterAt68DegreesF = 4,
        MillimetersOfMercuryAt0DegreesC = 5,
        PoundsPerSquareInch = 6,
        Bars = 7,
        MilliBars = 8,
        GramsPerSquareCentimeter = 9,
        KiloGramsPerSquareCentimeter = 10,
        Pascals = 11,
        KiloPascals = 12,
        Torr = 13,
        Atmospheres = 14,
        InchesOfWaterAt60DegreesF = 145,
        MegaPascals = 237,
        InchesOfWaterAt4DegreesC = 238,
        MillimetersOfWaterAt4DegreesC = 239,
        DegreesCelsius = 32, //temperature
        DegreesFahrenheit = 33,
        DegreesRankine = 34,
        KelvinPressure = 35,
        DORDEREX_MeterWaterColumn = 269,
        DORDEREX_CentimeterWaterColum = 270,
        Minutes = 50,
        Seconds = 51,
        Hours = 52,
        Days = 53,
        DORDEREX_TimeSecSince1970 = 266,
        DORDEREX_TimeSecSince2000 = 267,
        CubicMetersPerHour = 19,
        FeetPerSecond = 20,
        MetersPerSecond = 21,
        InchesPerSecond = 114,
        InchesPerMinute = 115,
        FeetPerMinute = 116,
        MetersPerHour = 120, //velocity
        DORDEREX_MilliMetersPerSecond = 256,
        Centistokes = 54,
        Centipoise = 55,
        Gallons = 40,
        Liters = 41,
        ImperialGallons = 42,
        CubicMeters = 43,
        Barrels = 46,
        Bushels = 110,
        CubicYards = 111,
        CubicFeet = 112,
        CubicInches = 113,
        Bbl = 124,
        NormalCubicMeterMKS = 166, //volume
        NormalLiterMKS = 167,   
        StandardCubicFeetUS = 168,
        HectoLiters = 236,
        DORDEREX_CubicMilliMeter = 257,
        DORDEREX_MegaGallons = 258,
        DORDEREX_KiloLiters = 259,
        DORDEREX_MegaLiter = 261,
        DORDEREX_Acre_foot = 264,
        CubicFeetPerMinute = 15,
        GallonsPerMinute = 16,
        LitersPerMinute = 17,
        ImperialGallonsPerMinute = 18,
        /// <summary>
        /// CubicMeterPerHour and CubicMetersPerHour both equal 19, so ToString or Enum.GetName on
        /// 19 returns one of the two names with no guaranteed choice, while parsing either name
        /// gives 19.
        /// </summary>
        CubicMeterPerHour = 19, //flow
        GallonsPerSecond = 22,
        MillionGallonsPerDay = 23,
        LitersPerSecond = 24,
        MillionLitersPerDay = 25,
        CubicFeetPerSecond = 26,
        CubicFeetPerDay = 27,
        CubicMetersPerSecond = 28,
        CubicMetersPerDay = 29,
        ImperialGallonsPerHour = 30,
        ImperialGallonsPerDay = 31,
        NormalCubicMeterPerHourMKSSystem = 121, //Volume Flow
        NormalLiterPerHourMKSSystem = 122,
        StdCubicFeetPerMinuteUSSystem = 123,
        CubicFeetPerHour = 130,
        CubicMetersPerMinute = 131,
        BarrelsPerSecond = 132,
        BarrelsPerMinute = 133,
        BarrelsPerHour = 134,
        BarrelsPerDay = 135,
        GallonsPerHour = 136,
        ImperialGallonsPerSecond = 137,
        LitersPerHour = 138,
        GallonsPerDay = 235,
        /// <summary>
        /// DORDEREX_Months 10000 and DORDEREX_Years 10001 lie far above every other code here,
        /// whose largest is 270.
        /// </summary>
        DORDEREX_Months = 10000, //time
        DORDEREX_Years = 10001,
    }
}
