/*
 * Defines static tables of DeviceValueDescription entries for a device's setup, online, live-view
 * and state-machine data, and methods that combine them into one list per device variant, named by
 * the numbers in the method names. Each table is built once, during type initialization, by a V2
 * or V3 factory call. A combined setup array then joins many of these tables in a fixed order,
 * passing some through FieldHelper.Fill first. The public Get methods build their result with LINQ
 * Concat and ToArray. Several of them extend another Get method by appending sections, so later
 * variants keep the earlier entries at the same positions, and every call returns a freshly built
 * array.
 */
namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    using System.Linq;
    using Dorderex.InstrumentLink.DeviceInfo;

    public partial class ConnectDescription
    {
        /// <summary>
        /// Static field initializers run in the order they appear in this file, and every table
        /// that CTXDataAddOn reads is declared before it. Moving that combined array above one of
        /// them would make it read a field that is still null during type initialization. Any
        /// exception thrown by a factory here fails type initialization, and every later use of the
        /// class then throws TypeInitializationException. GralInfo is built three times with
        /// different flag lists, and only the first array goes into the combined setup array.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnGralInfo = V2.AddOnGralInfo(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnGralInfo_V2 = V2.AddOnGralInfo(true, true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnGralInfo_V3 = V2.AddOnGralInfo(true, true, true,true);

        /// <summary>
        /// Both IO board configuration sections enter the combined setup array through
        /// FieldHelper.Fill, with 46 and 50 respectively, rather than being concatenated directly.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnIOBoardConfiguration1 = V2.AddOnIOBoardConfiguration1();
        private static readonly DeviceValueDescription[] CTXDataAddOnIOBoardConfiguration2 = V2.AddOnIOBoardConfiguration2();

        /// <summary>
        /// The combined setup array uses the firmware section built with flags (false, true). The
        /// _V2 array comes from a three-flag call and is a separate array.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnFirmware = V2.AddOnFirmware(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnFirmware_V2 = V2.AddOnFirmware(true, false, true);

        private static readonly DeviceValueDescription[] CTXDataAddOnDeviceType = V2.AddOnDeviceType();

        /// <summary>
        /// Pump control 1 has six arrays. The first two come from the same factory with only the
        /// first flag changed, while _V3 to _V6 each use their own factory method. The combined
        /// setup array takes only the first one.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnPumControl1 = V2.AddOnPumControl1(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnPumControl1_V2 = V2.AddOnPumControl1(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnPumControl1_V3 = V2.AddOnPumControl1_V3(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnPumControl1_V4 = V2.AddOnPumControl1_V4(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnPumControl1_V5 = V2.AddOnPumControl1_V5(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnPumControl1_V6 = V2.AddOnPumControl1_V6(true, true);

        /// <summary>
        /// Pump control 2 follows the same pattern with five arrays, and again only the (false,
        /// true) one goes into the combined setup array.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnPumControl2 = V2.AddOnPumControl2(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnPumControl2_V2 = V2.AddOnPumControl2(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnPumControl2_V3 = V2.AddOnPumControl2_V3(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnPumControl2_V4 = V2.AddOnPumControl2_V4(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnPumControl2_V5 = V2.AddOnPumControl2_V5(true, true);

        /// <summary>
        /// The first three energy-optimizing arrays share one factory and differ only in flags: the
        /// first flag is false only in the plain array, and the third flag is true only in the
        /// InUse array. The combined setup array uses the (false, true, false) one.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnEnergyOptimizing = V2.AddOnEnergyOptimizing(false, true, false);
        private static readonly DeviceValueDescription[] CTXDataAddOnEnergyOptimizing_V2InUse = V2.AddOnEnergyOptimizing(true, true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnEnergyOptimizing_V2 = V2.AddOnEnergyOptimizing(true, true, false);
        private static readonly DeviceValueDescription[] CTXDataAddOnEnergyOptimizing_V3 = V2.AddOnEnergyOptimizing_V3(true, true, false);
        private static readonly DeviceValueDescription[] CTXDataAddOnEnergyOptimizing_V4 = V2.AddOnEnergyOptimizing_V4(true, true, false);
        private static readonly DeviceValueDescription[] CTXDataAddOnEnergyOptimizing_V5 = V2.AddOnEnergyOptimizing_V5(true, true, false);
        private static readonly DeviceValueDescription[] CTXDataAddOnEnergyOptimizing_V6 = V2.AddOnEnergyOptimizing_V6(true, true, false);

        /// <summary>
        /// In this pair only the nC interlock array is taken from V3. The combined setup array uses
        /// the V2 one.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnInterLock = V2.AddOnInterLock(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnInterLocknC = V3.AddOnInterLocknC(true, true);

        private static readonly DeviceValueDescription[] CTXDataAddOnStormFlow = V2.AddOnStormFlow(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnRainIntensity = V2.AddOnRainIntensity(true, true);

        private static readonly DeviceValueDescription[] CTXDataAddOnLogicalFunction = V2.AddOnLogicalFunction(true, true);

        private static readonly DeviceValueDescription[] CTXDataAddOnDataLogger = V2.AddOnDataLogger(true, true, true);

        /// <summary>
        /// SmartRun is built twice from the same five-flag factory, and the two arrays differ only
        /// in the third and fourth flags. Both go into the combined setup array, with the InUse
        /// array first.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnSmartRunInUse = V2.AddOnSmartRun(true, true, true, false, false);
        private static readonly DeviceValueDescription[] CTXDataAddOnSmartRun = V2.AddOnSmartRun(true, true, false, true, false);

        /// <summary>
        /// Both Modbus sections enter the combined setup array through FieldHelper.Fill, with 122
        /// for the slaves and 450 for the sensors. The sensors array comes from the factory's _V2
        /// method even though this field name has no version suffix.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnModbusSlaves = V3.AddOnModbusSlaves(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnModbusSensors = V3.AddOnModbusSensors_V2(true, true);

        /// <summary>
        /// The four physical IO sections and the virtual analog section are concatenated into the
        /// combined setup array in the order declared here.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnDigitalInput = V2.AddOnDigitalInput(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnDigitalOutput = V2.AddOnDigitalOutput(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnAnalogInput = V2.AddOnAnalogInput(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnAnalogOutput = V2.AddOnAnalogOutput(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnVirtualAnalog = V2.AddOnVirtualAnalog(true, true);

        /// <summary>
        /// Two alarm setup arrays come from one factory and differ only in the first flag. The
        /// combined setup array uses the (false, true) one.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmSetUp = V2.AddOnAlarmSetUp(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnAlarmSetUpV2 = V2.AddOnAlarmSetUp(true, true);

        /// <summary>
        /// The combined setup array uses the general and GSM/GPRS connection sections, then the
        /// modem strings, then the service mode section passed through FieldHelper.Fill with 186.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnConnectionGral = V2.AddOnConnectionGral(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnConnectionGSMGPRS = V2.AddOnConnectionGSMGPRS(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnConnection_V2 = V2.AddOnConnection_V2(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnConnection_V3 = V2.AddOnConnection_V3(true, true);

        private static readonly DeviceValueDescription[] CTXDataAddOnModemStrings = V2.AddOnModemStrings(true, true);

        private static readonly DeviceValueDescription[] CTXDataAddOnServiceMode = V2.AddOnServiceMode(false, true);

        private static readonly DeviceValueDescription[] CTXDataAddOnDayShift = V2.AddOnDayShift(false, true);

        private static readonly DeviceValueDescription[] CTXDataAddOnDaylightSavingTime = V2.AddOnDaylightSavingTime(true, true);

        private static readonly DeviceValueDescription[] CTXDataAddOnSCADA = V2.AddOnSCADA(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnSCADAComli = V2.AddOnSCADAComli(true, true);

        //Esoan
        private static readonly DeviceValueDescription[] CTXDataAddOnWGSPage1_AqV1 = V2.AddOnWGSPage1_AqV1();
        /// <summary>
        /// Unlike most tables above, these are built by factory methods that take no flag
        /// arguments.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnMCC_AqV1 = V2.AddOnMCC_AqV1();
        private static readonly DeviceValueDescription[] CTXDataAddOnWGD_AqV1 = V2.AddOnWGD_AqV1();
        private static readonly DeviceValueDescription[] CTXDataAddOnWGH_AqV1 = V2.AddOnWGH_AqV1();
        //Esoan V2
        private static readonly DeviceValueDescription[] CTXDataAddOnWGSPage1_AqV2 = V2.AddOnWGSPage1_AqV2();
        private static readonly DeviceValueDescription[] CTXDataAddOnWGSPage2_AqV2 = V2.AddOnWGSPage2_AqV2();
        private static readonly DeviceValueDescription[] CTXDataAddOnMCC_AqV2 = V2.AddOnMCC_AqV2();
        private static readonly DeviceValueDescription[] CTXDataAddOnWGD_AqV2 = V2.AddOnWGD_AqV2();
        private static readonly DeviceValueDescription[] CTXDataAddOnWGH_AqV2 = V2.AddOnWGH_AqV2();
        private static readonly DeviceValueDescription[] CTXDataAddOnMRC_AqV2 = V2.AddOnMRC_AqV2();
        private static readonly DeviceValueDescription[] CTXDataAddOnALNALR_AqV2 = V2.AddOnALNALR_AqV2();

        /// <summary>
        /// The nConnect slaves section goes near the end of the combined setup array through
        /// FieldHelper.Fill with 500, followed only by the Wifi section.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnnConnectSlaves = V3.AddOnnConnectSlaves(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnComliHiModbus = V3.AddOnComliHiModbus(true, true);
        
        private static readonly DeviceValueDescription[] CTXDataAddOnWifi = V3.AddOnWifi(true, true);

        /// <summary>
        /// The label info section is passed through FieldHelper.Fill with 212 and sits just before
        /// the nConnect slaves in the combined setup array. That array is declared after this line,
        /// so it is initialized after every table it reads.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnLabelInfo = V2.AddOnLabelInfo(true, true);

        // all Setup 
        private static readonly DeviceValueDescription[] CTXDataAddOn = CTXDataAddOnGralInfo
            .Concat(FieldHelper.Fill(CTXDataAddOnIOBoardConfiguration1, 46))
            .Concat(FieldHelper.Fill(CTXDataAddOnIOBoardConfiguration2, 50))
            .Concat(CTXDataAddOnFirmware)
            .Concat(FieldHelper.Fill(CTXDataAddOnDeviceType, 240))

            .Concat(CTXDataAddOnPumControl1)
            .Concat(CTXDataAddOnPumControl2)
            .Concat(CTXDataAddOnEnergyOptimizing)
            .Concat(CTXDataAddOnInterLock)
            .Concat(CTXDataAddOnStormFlow)
            .Concat(CTXDataAddOnRainIntensity)
            .Concat(CTXDataAddOnLogicalFunction)
            .Concat(CTXDataAddOnDataLogger)
            .Concat(CTXDataAddOnSmartRunInUse)
            .Concat(CTXDataAddOnSmartRun)

            .Concat(FieldHelper.Fill(CTXDataAddOnModbusSlaves, 122))
            .Concat(FieldHelper.Fill(CTXDataAddOnModbusSensors, 450))

            .Concat(CTXDataAddOnDigitalInput)
            .Concat(CTXDataAddOnDigitalOutput)
            .Concat(CTXDataAddOnAnalogInput)
            .Concat(CTXDataAddOnAnalogOutput)
            .Concat(CTXDataAddOnVirtualAnalog)

            .Concat(CTXDataAddOnAlarmSetUp)

            .Concat(CTXDataAddOnConnectionGral)
            .Concat(CTXDataAddOnConnectionGSMGPRS)
            .Concat(CTXDataAddOnModemStrings)
            .Concat(FieldHelper.Fill(CTXDataAddOnServiceMode, 186))

            .Concat(CTXDataAddOnDayShift)
            .Concat(CTXDataAddOnDaylightSavingTime)

            .Concat(CTXDataAddOnSCADA)

            .Concat(FieldHelper.Fill(CTXDataAddOnLabelInfo, 212))
            .Concat(FieldHelper.Fill(CTXDataAddOnnConnectSlaves, 500))
            .Concat(CTXDataAddOnWifi)
            .ToArray();



        //online PC1
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlinePC1 = V2.AddOnOnlinePC1(false, true);
        /// <summary>
        /// PC2 is not in the base online list. It is appended only by GetDataOnline844011 and by
        /// the variants built on that method.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlinePC2 = V2.AddOnOnlinePC2(true, true);//neue Felderzn für PC-Some
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlinePEO = V2.AddOnOnlinePEO(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlinePEO_V2 = V2.AddOnOnlinePEO_V2(true, true);//neue Felderzn für PEO in CTX NC
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineSmartRun = V2.AddOnOnlineSmartRun(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineInterLock = V2.AddOnOnlineInterLock(true, true);//neue Felderzn für InterLock in C2
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineDI= V2.AddOnOnlineDI(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineDO = V2.AddOnOnlineDO(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineAI = V2.AddOnOnlineAI(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineAO = V2.AddOnOnlineAO(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineVAI = V2.AddOnOnlineVAI(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineIF = V2.AddOnOnlineIF(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineModbusSlaveOp = V2.AddOnOnlineModbusSlaveOp(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineAlarmHistory = V2.AddOnOnlineAlarmHistory(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineAlarmRetention = V2.AddOnOnlineAlarmRetention(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineConnectionInfo = V2.AddOnOnlineConnectionInfo(true, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnOnlineStatemachine = V2.AddOnOnlineStatemachine(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnStatemachine = V2.AddOnStatemachine(false, true);
        private static readonly DeviceValueDescription[] CTXDataAddOnIOModule = V2.AddOnIOModule(true, true);
        /// <summary>
        /// The INET module section is the last of the twelve sections in GetDataOnline, and it is
        /// absent from the nConnect and live-view lists.
        /// </summary>
        private static readonly DeviceValueDescription[] CTXDataAddOnINETModule = V3.AddOnINETModule(false, true);


        
        // NC
        private static readonly DeviceValueDescription[] CTXDataAddOnNotInMyConnectLinkModule = V3.AddOnNotInMyConnectLinkModule(false, true);

        /// <summary>
        /// Builds the base online list from twelve sections in a fixed order, from PC1 to the INET
        /// module. The 844011 chain appends to this result, so inserting a section here shifts the
        /// position of every entry those variants add after it.
        /// </summary>
        public static DeviceValueDescription[] GetDataOnline()
        {
            return CTXDataAddOnOnlinePC1//844011
                .Concat(CTXDataAddOnOnlinePEO)
                .Concat(CTXDataAddOnOnlineDI)
                .Concat(CTXDataAddOnOnlineDO)
                .Concat(CTXDataAddOnOnlineAI)
                .Concat(CTXDataAddOnOnlineAO)
                .Concat(CTXDataAddOnOnlineVAI)
                .Concat(CTXDataAddOnOnlineIF)
                .Concat(CTXDataAddOnOnlineAlarmHistory)
                .Concat(CTXDataAddOnOnlineConnectionInfo)
                .Concat(CTXDataAddOnOnlineStatemachine)
                .Concat(CTXDataAddOnINETModule)
                .ToArray();
        }
        /// <summary>
        /// Appends four sections to the base online list. Each call rebuilds the base array first,
        /// so it allocates two arrays.
        /// </summary>
        public static DeviceValueDescription[] GetDataOnline844011()
        {
            return GetDataOnline()
                .Concat(CTXDataAddOnOnlinePC2)
                .Concat(CTXDataAddOnOnlineSmartRun)
                .Concat(CTXDataAddOnOnlineModbusSlaveOp)
                .Concat(CTXDataAddOnOnlineAlarmRetention)
                .ToArray();
        }
        /// <summary>
        /// Appends the second PEO section after everything from GetDataOnline844011, so the result
        /// holds both the first PEO section from the base list and this one.
        /// </summary>
        public static DeviceValueDescription[] GetDataOnline844014Rev3()
        {
            return GetDataOnline844011()
                .Concat(CTXDataAddOnOnlinePEO_V2)
                .ToArray();
        }
        /// <summary>
        /// Ends the 844011 chain. A call runs GetDataOnline, GetDataOnline844011 and
        /// GetDataOnline844014Rev3 in turn and materializes four arrays. It returns 18 sections:
        /// the base twelve, then PC2, SmartRun, Modbus slave operation, alarm retention, PEO_V2 and
        /// InterLock.
        /// </summary>
        public static DeviceValueDescription[] GetDataOnline844015()
        {
            return GetDataOnline844014Rev3()
                .Concat(CTXDataAddOnOnlineInterLock)
                .ToArray();
        }
        /// <summary>
        /// Starts a separate base list of seven sections. Compared with GetDataOnline it leaves out
        /// PEO, AO, connection info, the online state machine and the INET module. It therefore is
        /// not a prefix of that list: its second section is DI, where GetDataOnline has PEO.
        /// </summary>
        public static DeviceValueDescription[] GetDataOnlinenConnect()
        {
            return CTXDataAddOnOnlinePC1//8442xx
                .Concat(CTXDataAddOnOnlineDI)
                .Concat(CTXDataAddOnOnlineDO)
                .Concat(CTXDataAddOnOnlineAI)
                .Concat(CTXDataAddOnOnlineVAI)
                .Concat(CTXDataAddOnOnlineIF)
                .Concat(CTXDataAddOnOnlineAlarmHistory)
                .ToArray();
        }
        /// <summary>
        /// Appends connection info, which the base nConnect list leaves out, at the end of the list
        /// instead of at the position it has in GetDataOnline.
        /// </summary>
        public static DeviceValueDescription[] GetDataOnlinenConnect844214()
        {
            return GetDataOnlinenConnect()
                .Concat(CTXDataAddOnOnlineConnectionInfo)
                .ToArray();
        }
        /// <summary>
        /// Appends the same online InterLock section that GetDataOnline844015 adds to the other
        /// chain.
        /// </summary>
        public static DeviceValueDescription[] GetDataOnlinenConnect844215()
        {
            return GetDataOnlinenConnect844214()
                .Concat(CTXDataAddOnOnlineInterLock)
                .ToArray();
        }


        /// <summary>
        /// Builds six sections directly from the static tables rather than from another Get method,
        /// so changes to GetDataOnline or the nConnect lists do not affect it.
        /// </summary>
        public static DeviceValueDescription[] GetDataLiveView()
        {
            return CTXDataAddOnOnlinePC1
                .Concat(CTXDataAddOnOnlineDI)
                .Concat(CTXDataAddOnOnlineDO)
                .Concat(CTXDataAddOnOnlineAI)
                .Concat(CTXDataAddOnOnlineAlarmHistory)
                .Concat(CTXDataAddOnOnlineConnectionInfo)
                .ToArray();
        }

        /// <summary>
        /// Returns a copy made by ToArray, so a caller replacing entries in the result leaves the
        /// static table unchanged.
        /// </summary>
        public static DeviceValueDescription[] GetDataStatemachine()
        {
            return CTXDataAddOnStatemachine.ToArray();
        }

        /// <summary>
        /// Composes the NC data from four part lists in the order device info, function, IO
        /// signals, system setup. The numbered variants below keep this order and only swap or add
        /// parts.
        /// </summary>
        public static DeviceValueDescription[] GetDataBaseNC()
        {
            return GetDataDeviceInfoNC()
                .Concat(GetDataFunctionNC())
                .Concat(GetDataIOSignalsNC())
                .Concat(GetDataSystemSetupNC())
                .ToArray();
        }
        /// <summary>
        /// Matches GetDataBaseNC except that the system setup part comes from the 844214 method.
        /// </summary>
        public static DeviceValueDescription[] GetData844214NC()
        {
            return GetDataDeviceInfoNC()
                .Concat(GetDataFunctionNC())
                .Concat(GetDataIOSignalsNC())
                .Concat(GetDataSystemSetup844214NC())
                .ToArray();
        }
        /// <summary>
        /// Switches both the function part and the system setup part to the 844215 methods, and
        /// appends label configuration as a fifth part.
        /// </summary>
        public static DeviceValueDescription[] GetData844215NC()
        {
            return GetDataDeviceInfoNC()
                .Concat(GetDataFunction844215NC())
                .Concat(GetDataIOSignalsNC())
                .Concat(GetDataSystemSetup844215NC())
                .Concat(GetDataLabelConfiguration())
                .ToArray();
        }
        /// <summary>
        /// Differs from the 844215 list only in its device info part.
        /// </summary>
        public static DeviceValueDescription[] GetData844217NC()
        {
            return GetDataDeviceInfoNC844217()
                .Concat(GetDataFunction844215NC())   // 844217NC die gleichen Funktion wie in 844215NC
                .Concat(GetDataIOSignalsNC())
                .Concat(GetDataSystemSetup844215NC())// 844217NC die gleichen Systemsetup wie in 844215NC
                .Concat(GetDataLabelConfiguration())
                .ToArray();
        }
        /// <summary>
        /// Differs from the 844217 list only in the function part. Device info, IO signals, system
        /// setup and label configuration are the same.
        /// </summary>
        public static DeviceValueDescription[] GetData844218NC()
        {
            return GetDataDeviceInfoNC844217()  // 844218NC die gleichen DeviceInfo wie in 844217NC
                .Concat(GetDataFunction844218NC())  // 844218NC mit anders Funktion wie in 844215NC
                .Concat(GetDataIOSignalsNC())
                .Concat(GetDataSystemSetup844215NC())// 844218NC die gleichen Systemsetup wie in 844215NC
                .Concat(GetDataLabelConfiguration())
                .ToArray();
        }

        /// <summary>
        /// Callers that want the latest NC list go through this method, so adding a newer variant
        /// means changing this call. The extra ToArray copies an array that GetData844218NC has
        /// already built fresh.
        /// </summary>
        public static DeviceValueDescription[] GetNewestNCFW()
        {
            return GetData844218NC().ToArray();
        }

    }
}
