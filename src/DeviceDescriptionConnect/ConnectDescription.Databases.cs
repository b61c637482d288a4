using System.Linq;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    public partial class ConnectDescription
    {
        // Database contains: DeviceInfo, Function version 1, I/O Signals, Alarm set-up, System set-up
        public static DeviceValueDescription[] GetDataBase()
        {
            // Order matters: device info first, then function, I/O signals, alarm set-up and
            // system set-up. Concat keeps each block in that sequence, and ToArray runs the whole
            // chain at once. If any getter returns null, Concat throws ArgumentNullException.
            return GetDataDeviceInfo().Concat(GetDataFunction()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup()).Concat(GetDataSystemSetup()).ToArray();
        }

        // Database contains: DeviceInfo, Function version 2, I/O Signals, Alarm set-up, System set-up
        public static DeviceValueDescription[] GetData844003Rev2()
        {
            // Only the function block differs from GetDataBase; the other four blocks are the
            // same.
            return GetDataDeviceInfo().Concat(GetDataFunctionRev2()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup()).Concat(GetDataSystemSetup()).ToArray();
        }

        // Database contains: DeviceInfo, Function version 3, I/O Signals, Alarm set-up, System set-up
        public static DeviceValueDescription[] GetData844003Rev3()
        {
            return GetDataDeviceInfo().Concat(GetDataFunctionRev3()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup()).Concat(GetDataSystemSetup()).ToArray();
        }

        // Database contains: DeviceInfo, Function version 3, I/O Signals, Alarm set-up, System set-up 844006
        public static DeviceValueDescription[] GetData844006()
        {
            // Same blocks as GetData844003Rev3 except the 844006 system set-up.
            return GetDataDeviceInfo().Concat(GetDataFunctionRev3()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup()).Concat(GetDataSystemSetup844006()).ToArray();
        }

        // Database contains: DeviceInfo, Function version 3, I/O Signals, Alarm set-up, System set-up 844007 Rev4
        public static DeviceValueDescription[] GetData844007Rev4()
        {
            return GetDataDeviceInfo().Concat(GetDataFunctionRev3()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup()).Concat(GetDataSystemSetup844007Rev4()).ToArray();
        }

        // Database contains: DeviceInfo, Function version 3, I/O Signals, Alarm set-up, System set-up 844008
        public static DeviceValueDescription[] GetData844008()
        {
            return GetDataDeviceInfo().Concat(GetDataFunctionRev3()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup()).Concat(GetDataSystemSetup844008()).ToArray();
        }

        // Database contains: DeviceInfo, Function 844011, I/O Signals, Alarm set-up 844011, System set-up 840011
        public static DeviceValueDescription[] GetData844011()
        {
            // The first firmware here with its own function and alarm set-up blocks. The system
            // set-up uses the 840011 getter, not an 844011 one.
            return GetDataDeviceInfo().Concat(GetDataFunction844011()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup844011()).Concat(GetDataSystemSetup840011()).ToArray();
        }

        // Database contains: DeviceInfo 844011 Rev6, Function 844011 Rev6, I/O Signals, Alarm set-up 844011, System set-up 840011 Rev6
        public static DeviceValueDescription[] GetData844011Rev6()
        {
            // Device info changes here for the first time. Every earlier list shares
            // GetDataDeviceInfo.
            return GetDataDeviceInfo844011Rev6().Concat(GetDataFunction844011Rev6()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup844011()).Concat(GetDataSystemSetup840011Rev6()).ToArray();
        }

        // Database contains: DeviceInfo 844011 Rev6, Function 844011 Rev6, I/O Signals, Alarm set-up 844011, System set-up 840012
        public static DeviceValueDescription[] GetData844012()
        {
            // Same as GetData844011Rev6 except the 840012 system set-up.
            return GetDataDeviceInfo844011Rev6().Concat(GetDataFunction844011Rev6()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup844011()).Concat(GetDataSystemSetup840012()).ToArray();
        }

        // Database contains: DeviceInfo 844014 Rev3, Function 844014 Rev3, I/O Signals, Alarm set-up 844011, System set-up 840012
        public static DeviceValueDescription[] GetData844014Rev3()
        {
            return GetDataDeviceInfo844014Rev3().Concat(GetDataFunction844014Rev3()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup844011()).Concat(GetDataSystemSetup840012()).ToArray();
        }

        // Database contains: DeviceInfo 844014 Rev3, Function 844015, I/O Signals, Alarm set-up 844011, System set-up 840015, Label configuration
        public static DeviceValueDescription[] GetData844015()
        {
            // The label configuration block is added here and always comes last.
            return GetDataDeviceInfo844014Rev3().Concat(GetDataFunction844015()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup844011()).Concat(GetDataSystemSetup840015()).Concat(GetDataLabelConfiguration()).ToArray();
        }

        // Database contains: DeviceInfo 844017, Function 844015, I/O Signals, Alarm set-up 844011, System set-up 840015, Label configuration
        public static DeviceValueDescription[] GetData844017()
        {
            // Differs from GetData844015 only in the device info block.
            return GetDataDeviceInfo844017().Concat(GetDataFunction844015()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup844011()).Concat(GetDataSystemSetup840015()).Concat(GetDataLabelConfiguration()).ToArray();
        }

        // Database contains: DeviceInfo 844017, Function 844018, I/O Signals, Alarm set-up 844011, System set-up 840015, Label configuration
        public static DeviceValueDescription[] GetData844018()
        {
            // Differs from GetData844017 only in the function block. GetNewestFW returns this
            // list.
            return GetDataDeviceInfo844017().Concat(GetDataFunction844018()).Concat(GetDataIOSignals()).Concat(GetDataAlarmSetup844011()).Concat(GetDataSystemSetup840015()).Concat(GetDataLabelConfiguration()).ToArray();
        }

        // Newest FW database
        public static DeviceValueDescription[] GetNewestFW()
        {
            // ToArray on an existing array still builds a new array, so a caller that edits the
            // result does not change another caller's copy.
            return GetData844018().ToArray();
        }

        // Newest online FW database
        public static DeviceValueDescription[] GetNewestOnlineFW()
        {
            // The online list follows 844015 even though the newest offline list follows 844018,
            // so the two newest lists can differ.
            return GetDataOnline844015().ToArray();
        }

        // Get everything
        public static DeviceValueDescription[] GetDataAll()
        {
            // Concat keeps duplicates, so any description present in more than one of these sets
            // appears more than once in the result. The newest offline set comes first, then the
            // online set, I/O scan and the remaining add-ons.
            return GetNewestFW().Concat(GetNewestOnlineFW()).Concat(GetDataIOScan()).Concat(CTXDataAddOnNotInMyConnectLinkModule).ToArray();
        }

        // Get Energy PC-ME
        public static DeviceValueDescription[] GetDataEnergyPC_ME()
        {
            // Energy optimizing versions are appended in order, V1 through V5, and none replaces
            // an earlier one.
            return CTXDataAddOnEnergyOptimizing.Concat(CTXDataAddOnEnergyOptimizing_V2).Concat(CTXDataAddOnEnergyOptimizing_V3).Concat(CTXDataAddOnEnergyOptimizing_V4).Concat(CTXDataAddOnEnergyOptimizing_V5).ToArray();
        }

        // Get SmartRun
        public static DeviceValueDescription[] GetDataSmartRun_ME()
        {
            return CTXDataAddOnSmartRun.ToArray();
        }

        // Get SmartRun in use
        public static DeviceValueDescription[] GetDataSmartRunInUse_ME()
        {
            return CTXDataAddOnSmartRunInUse.ToArray();
        }

        // Get Modbus sensor PC-ME
        public static DeviceValueDescription[] GetDataINET_ME()
        {
            return CTXDataAddOnModbusSensors.ToArray();
        }

        // Get nConnect slaves
        public static DeviceValueDescription[] GetDataSCADAnConnect_ME()
        {
            return CTXDataAddOnnConnectSlaves.ToArray();
        }

        // Get SCADA Aq V2 description for PC-ME
        public static DeviceValueDescription[] GetDataSCADA_AqV2_ME()
        {
            // The AqV2 set includes a second WGS page plus MRC and ALNALR blocks that the AqV1 set
            // lacks.
            return CTXDataAddOnWGSPage1_AqV2.Concat(CTXDataAddOnWGSPage2_AqV2).Concat(CTXDataAddOnMCC_AqV2).Concat(CTXDataAddOnWGD_AqV2).Concat(CTXDataAddOnWGH_AqV2).Concat(CTXDataAddOnMRC_AqV2).Concat(CTXDataAddOnALNALR_AqV2).ToArray();
        }

        // Get SCADA Aq V1 description for PC-ME
        public static DeviceValueDescription[] GetDataSCADA_AqV1_ME()
        {
            // Block order matches the AqV2 set, minus the blocks that set adds.
            return CTXDataAddOnWGSPage1_AqV1.Concat(CTXDataAddOnMCC_AqV1).Concat(CTXDataAddOnWGD_AqV1).Concat(CTXDataAddOnWGH_AqV1).ToArray();
        }

        // Scan for I/Os
        public static DeviceValueDescription[] GetDataIOScan()
        {
            // Returns a new array on each call, so the caller can change it without touching the
            // shared add-on field.
            return CTXDataAddOnIOModule.ToArray();
        }

        // Scan for INET
        public static DeviceValueDescription[] GetDataINETScan()
        {
            return CTXDataAddOnINETModule.ToArray();
        }

        // Get CTXDataAddOnStatemachine
        public static DeviceValueDescription[] GetDataStateMachine()
        {
            return CTXDataAddOnStatemachine.ToArray();
        }

        // Fw Update: CTXDataAddOnConnection_V2
        public static DeviceValueDescription[] GetDataFwUpdate1()
        {
            return CTXDataAddOnConnection_V2.ToArray();
        }

        // Fw Update: CTXDataAddOnPumControl1_V3, CTXDataAddOnPumControl2_V2, CTXDataAddOnRainIntensity, GetDataModbus(), CTXDataAddOnAlarmSetUpV2, CTXDataAddOnConnection_V3
        public static DeviceValueDescription[] GetDataFwUpdate2()
        {
            // Order follows the comment above. GetDataModbus is rebuilt on each call, unlike the
            // add-on fields.
            return CTXDataAddOnPumControl1_V3.Concat(CTXDataAddOnPumControl2_V2).Concat(CTXDataAddOnRainIntensity).Concat(GetDataModbus()).Concat(CTXDataAddOnAlarmSetUpV2).Concat(CTXDataAddOnConnection_V3).ToArray();
        }

    }
}
