/*
 * Builds value-description lists for device info, function blocks, IO signals, alarm setup and
 * system setup by joining collections held by the class into new arrays. Concat keeps the order of
 * its sources, so each result lists its sets in the order written. Later variants call an earlier
 * getter and append more sets, forming chains such as GetDataFunction844018 resting on
 * GetDataFunction844015 and down to GetDataFunction. Concat removes no duplicates, so a set
 * reached twice appears twice. Each call returns a fresh array, so replacing entries in it leaves
 * the source collections unchanged.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using System.Linq;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    public partial class ConnectDescription
    {

        //--------------new dev------------
        public static DeviceValueDescription[] GetDataFwUpdate3() // 8440 09 Rev 2
        {
            // The two pump-control sets come first, then daylight saving time and modem strings,
            // in the order Concat visits them.
            return CTXDataAddOnPumControl1_V4.Concat(CTXDataAddOnPumControl2_V3).Concat(CTXDataAddOnDaylightSavingTime).Concat(CTXDataAddOnModemStrings).ToArray();
        }

        public static DeviceValueDescription[] GetDataFwUpdate4() // 8440 17 Rev 1
        {
            // ToArray copies the single set into a new array, so the caller never receives the
            // shared collection itself.
            return CTXDataAddOnComliHiModbus.ToArray();
        }

        public static DeviceValueDescription[] GetDataFwUpdate5() // 8440 15 Rev 6
        {
            // Holds the same three sets that GetDataFunction844015 appends to
            // GetDataFunction844014Rev3, with the service-mode set placed in front of them.
            return CTXDataAddOnServiceMode.Concat(CTXDataAddOnPumControl1_V5).Concat(CTXDataAddOnPumControl2_V4).Concat(CTXDataAddOnEnergyOptimizing_V6).ToArray();
        }

        public static DeviceValueDescription[] GetConnectLink_VD() // ConnectLinkSW
        {
            // Takes its entries from ConnectLinkDescription.CLinkIOInfo rather than from this
            // class's collections, and ToArray copies whatever sequence that call returns.
            return ConnectLinkDescription.CLinkIOInfo().ToArray();
        }

        //------------------SW1-----------------

        public static DeviceValueDescription[] GetDataDeviceInfoNC()
        {
            // Uses only the first IO board configuration set, whereas GetDataIOBoards also adds
            // the second one.
            return CTXDataAddOnGralInfo.Concat(CTXDataAddOnIOBoardConfiguration1).Concat(CTXDataAddOnFirmware).Concat(CTXDataAddOnDeviceType).ToArray();
        }

        public static DeviceValueDescription[] GetDataDeviceInfoNC844217()
        {
            // Starts with the full GetDataDeviceInfoNC result and appends the third general-info
            // set after it.
            return GetDataDeviceInfoNC().Concat(CTXDataAddOnGralInfo_V3).ToArray();
        }

        //----------------Rev 1--------------

        public static DeviceValueDescription[] GetDataDeviceInfo()
        {
            return CTXDataAddOnGralInfo.Concat(GetDataIOBoards()).Concat(CTXDataAddOnFirmware).Concat(CTXDataAddOnModbusSensors).ToArray();
        }

        //----------------Rev 5--------------

        public static DeviceValueDescription[] GetDataDeviceInfo844011Rev6()
        {
            // Matches GetDataDeviceInfo, with the device-type set inserted between the firmware
            // and Modbus sensor sets.
            return CTXDataAddOnGralInfo.Concat(GetDataIOBoards()).Concat(CTXDataAddOnFirmware).Concat(CTXDataAddOnDeviceType).Concat(CTXDataAddOnModbusSensors).ToArray();
        }

        //----------------Rev 7-----------------

        public static DeviceValueDescription[] GetDataDeviceInfo844014Rev3()
        {
            // Places the second general-info set directly after the first, ahead of the IO boards.
            return CTXDataAddOnGralInfo.Concat(CTXDataAddOnGralInfo_V2).Concat(GetDataIOBoards()).Concat(CTXDataAddOnFirmware).Concat(CTXDataAddOnDeviceType).Concat(CTXDataAddOnModbusSensors).ToArray();
        }

        //----------------Rev 18--------------

        public static DeviceValueDescription[] GetDataDeviceInfo844017()
        {
            // Extends GetDataDeviceInfo844014Rev3 the same way GetDataDeviceInfoNC844217 extends
            // the NC list.
            return GetDataDeviceInfo844014Rev3().Concat(CTXDataAddOnGralInfo_V3).ToArray();
        }

        public static DeviceValueDescription[] GetDataIOBoards()
        {
            // Shared by the device-info getters that need both IO board configurations, first
            // before second.
            return CTXDataAddOnIOBoardConfiguration1.Concat(CTXDataAddOnIOBoardConfiguration2).ToArray();
        }

        //---------Rev 2--------

        public static DeviceValueDescription[] GetDataFunctionNC()
        {
            // Lists all four pump-control-1 versions explicitly, followed by the logical function
            // and data logger sets.
            return CTXDataAddOnPumControl1.Concat(CTXDataAddOnPumControl1_V2).Concat(CTXDataAddOnPumControl1_V3).Concat(CTXDataAddOnPumControl1_V4).Concat(CTXDataAddOnLogicalFunction).Concat(CTXDataAddOnDataLogger).ToArray();
        }

        public static DeviceValueDescription[] GetDataFunction844215NC()
        {
            return GetDataFunctionNC().Concat(CTXDataAddOnPumControl1_V5).ToArray();
        }

        public static DeviceValueDescription[] GetDataFunction844218NC()
        {
            // For example, the result holds the six GetDataFunctionNC sets, then V5 from
            // GetDataFunction844215NC, then V6.
            return GetDataFunction844215NC().Concat(CTXDataAddOnPumControl1_V6).ToArray();
        }

        //----------Rev 3-----------------

        public static DeviceValueDescription[] GetDataFunction()
        {
            // Base of the non-NC chain, made of seven sets, and every later GetDataFunction
            // variant begins with these entries.
            return CTXDataAddOnPumControl1.Concat(CTXDataAddOnPumControl2).Concat(CTXDataAddOnEnergyOptimizing).Concat(CTXDataAddOnInterLock).Concat(CTXDataAddOnStormFlow).Concat(CTXDataAddOnLogicalFunction).Concat(CTXDataAddOnDataLogger).ToArray();
        }

        //-----------Rev 4-------------

        public static DeviceValueDescription[] GetDataFunctionRev2()
        {
            // The in-use energy-optimizing set is appended ahead of its companion V2 set.
            return GetDataFunction().Concat(CTXDataAddOnPumControl1_V2).Concat(CTXDataAddOnEnergyOptimizing_V2InUse).Concat(CTXDataAddOnEnergyOptimizing_V2).ToArray();
        }

        //-------------Rev 5---------------

        public static DeviceValueDescription[] GetDataFunctionRev3()
        {
            return GetDataFunctionRev2().Concat(CTXDataAddOnEnergyOptimizing_V3).ToArray();
        }

        //-------------Rev 6---------------

        public static DeviceValueDescription[] GetDataFunction844011()
        {
            // Besides the newer pump and rain-intensity sets, it appends GetDataModbus, so Smart
            // Run and Modbus slave entries end this list.
            return GetDataFunctionRev3().Concat(CTXDataAddOnPumControl1_V3).Concat(CTXDataAddOnPumControl2_V2).Concat(CTXDataAddOnRainIntensity).Concat(GetDataModbus()).ToArray();
        }

        //-------------Rev 7---------------

        public static DeviceValueDescription[] GetDataFunction844011Rev6()
        {
            return GetDataFunction844011().Concat(CTXDataAddOnPumControl1_V4).Concat(CTXDataAddOnPumControl2_V3).Concat(CTXDataAddOnEnergyOptimizing_V4).ToArray();
        }

		//-------------Rev 8---------------

        public static DeviceValueDescription[] GetDataFunction844014Rev3()
        {
            // Builds on GetDataFunction844011 rather than GetDataFunction844011Rev6, repeats the
            // three sets that method appends, then adds EnergyOptimizing_V5. Its leading entries
            // therefore equal Rev6's result.
            return GetDataFunction844011().Concat(CTXDataAddOnPumControl1_V4).Concat(CTXDataAddOnPumControl2_V3).Concat(CTXDataAddOnEnergyOptimizing_V4).Concat(CTXDataAddOnEnergyOptimizing_V5).ToArray();
        }

        //------------Rev 18---------------

        public static DeviceValueDescription[] GetDataFunction844015()
        {
            return GetDataFunction844014Rev3().Concat(CTXDataAddOnPumControl1_V5).Concat(CTXDataAddOnPumControl2_V4).Concat(CTXDataAddOnEnergyOptimizing_V6).ToArray();
        }

        //------------SW15---------------

        public static DeviceValueDescription[] GetDataFunction844018()
        {
            // The call chain runs from GetDataFunction through Rev2, Rev3, 844011, 844014Rev3 and
            // 844015 to here, and each level builds its own intermediate array.
            return GetDataFunction844015().Concat(CTXDataAddOnPumControl1_V6).Concat(CTXDataAddOnPumControl2_V5).ToArray();
        }

        //-----------Support---------------
        public static DeviceValueDescription[] GetDataModbus()
        {
            // The Smart Run in-use set precedes the Smart Run set, with Modbus slaves last.
            return CTXDataAddOnSmartRunInUse.Concat(CTXDataAddOnSmartRun).Concat(CTXDataAddOnModbusSlaves).ToArray();
        }

        //-----------SW1----------------
        public static DeviceValueDescription[] GetDataIOSignals()
        {
            return CTXDataAddOnDigitalInput.Concat(CTXDataAddOnDigitalOutput).Concat(CTXDataAddOnAnalogInput).Concat(CTXDataAddOnAnalogOutput).Concat(CTXDataAddOnVirtualAnalog).ToArray();
        }

        public static DeviceValueDescription[] GetDataIOSignalsNC()
        {
            // Same order as GetDataIOSignals but without the analog output set.
            return CTXDataAddOnDigitalInput.Concat(CTXDataAddOnDigitalOutput).Concat(CTXDataAddOnAnalogInput).Concat(CTXDataAddOnVirtualAnalog).ToArray();
        }


        public static DeviceValueDescription[] GetDataAlarmSetup()
        {
            return CTXDataAddOnAlarmSetUp.ToArray();
        }

        public static DeviceValueDescription[] GetDataAlarmSetup844011()
        {
            // The V2 alarm setup entries follow the base set from GetDataAlarmSetup.
            return GetDataAlarmSetup().Concat(CTXDataAddOnAlarmSetUpV2).ToArray();
        }

        public static DeviceValueDescription[] GetDataSystemSetupNC()
        {
            // The result of GetDataSCADAnConnect is placed between the Comli SCADA set and the
            // Wifi set.
            return CTXDataAddOnConnectionGral.Concat(CTXDataAddOnDayShift).Concat(CTXDataAddOnDaylightSavingTime).Concat(CTXDataAddOnSCADA).Concat(CTXDataAddOnSCADAComli).Concat(GetDataSCADAnConnect()).Concat(CTXDataAddOnWifi).ToArray();
        }
    }
}
