/*
 * Reduces current device values to yes/no answers for the UI. Each helper asks the
 * IDeviceValueSupplier for a value, parses its text form as a number and compares it with a fixed
 * code. A null or unparsable value always gives false.
 */
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;

namespace Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues {
    public static class CurrentValues {

        /// <summary>
        /// True only when SmartRunVFDInUse parses as an int equal to 6; any other number gives
        /// false.
        /// </summary>
        public static bool IsSmartRun(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier) {
            bool retVal = false;
            object vfdInUse = deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.SmartRunVFDInUse);
            int vfdInUseValue;
            if (vfdInUse != null && int.TryParse(vfdInUse.ToString(), out vfdInUseValue)) {
                if (vfdInUseValue == 6) {
                    retVal = true;
                }
            }
            return retVal;
        }

        public static bool IsPumpControlEnable(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier, PumpControlNumber pc) {
            bool retVal;
            bool pc_enable = false;
            bool pc_inUse = false;
            ushort selPump = 0;
            // The DeviceValueId is looked up by name from the numeric value of pc, so pc with
            // value 2 reads "PumpControl2PumpsCount"; a matching DeviceValueId member must exist
            // for each pump-control number.
            object pumpsCount = deviceValueSupplier.GetCurrentValue(
                EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}PumpsCount", (ushort)pc)));
            if (pumpsCount != null && ushort.TryParse(pumpsCount.ToString(), out selPump)) {
                if (selPump > 0) {
                    pc_enable = true;
                }
            }
            ushort inUseValue;
            object inUseYesNo = deviceValueSupplier.GetCurrentValue(
                EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}InUseYesNo", (ushort)pc)));
            if (inUseYesNo != null && ushort.TryParse(inUseYesNo.ToString(), out inUseValue)) {
                if (inUseValue == 1) {
                    pc_inUse = true;
                }
            }
            // Both conditions must hold: for example a pumps count of 3 with an in-use value of 0
            // gives false, and a count of 0 gives false whatever the in-use value.
            retVal = ((!(pc_enable)) ? false : pc_inUse);
            return retVal;
        }

        public static bool IsTransmitterInUse(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier) {
            bool retVal = false;
            
            object inUseYesNo = deviceValueSupplier.GetCurrentValue(DeviceValueId.InterLockTranmitterYesNo);
            ushort inUseValue = 0;
            DeviceValueEnums.YesNo yon = DeviceValueEnums.YesNo.No;
            if (inUseYesNo != null && ushort.TryParse(inUseYesNo.ToString(), out inUseValue)) {
                // The raw number is cast straight to YesNo, so any value other than the one equal
                // to Yes leaves the result false.
                yon = (DeviceValueEnums.YesNo)inUseValue;
                if (yon == DeviceValueEnums.YesNo.Yes) { 
                    retVal = true;
                }
            }
            return retVal;
         }
    }

}
